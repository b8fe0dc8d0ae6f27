/*
 * Builds outgoing byte frames for the panel protocol and decodes received frames into the shared
 * panel state on panel_protocol. Each builder starts from build_pc_prot_header, a seven-byte
 * header, and appends a type-specific payload; each call post-increments the shared
 * sequence_number. Most builders address the panel whose address process_message stored from a
 * received welcome frame. build_send_text_name and the upload branch of process_message each
 * advance a text-name state machine kept on panel_protocol, one name per call. process_message
 * reads the type byte at index 5, records it for display and dispatches on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace conventional_Configurator
{
    // Singleton
    public class computer_protocol
    {

        // _________________________________________ Messages  ____________________________________________________________
        public enum protocol_messages
        {
            /// <summary>
            /// Each value is sent as the message type byte and also indexes
            /// protocol_message_strings, so this order must match that array; type 0 is also used
            /// for the null poll.
            /// </summary>
            MSG_NOT_HANDLED = 0,
            MSG_WELCOME,
            MSG_ISOLATION_MESSAGE,
            MSG_ACK,
            MSG_TEST_MODE_MESSAGE,
            MSG_TIME_DATE,
            MSG_ANALOGUES,
            MSG_TEXT_NAMES,
            MSG_DST_SETTINGS,
            MSG_LCD,
            MSG_TEXT_NAMES_UPLOAD,
            MSG_REPEATER_CONFIGURATION,
            /// <summary>
            /// Last member, value 12; set_last_message_rx clamps any received type above it to this
            /// index, so the lookup stays inside the 13-entry string array.
            /// </summary>
            MSG_OUT_RANGE
        }


        /// <summary>
        /// Returns the enum member name such as "MSG_ACK", not the display text; a type byte with
        /// no matching member comes back as its number in text.
        /// </summary>
        public string get_last_message()
        {
            return last_message.ToString();
        }


        /// <summary>
        /// Pushes the display text only when the type differs from the previous one, so a run of
        /// identical frames causes a single update.
        /// </summary>
        private void set_last_message_rx(protocol_messages value)
        {
            if (value != last_message)
            {
                // An out-of-range byte such as 200 casts to an undefined enum value; Math.Min(200,
                // 12) then selects "Out Range" for display.
                last_message = value;
                // see if we need to change the string
                UpdateTextNames.ThreadSafeComms_rx_change(protocol_message_strings[Math.Min((int)value, (int)protocol_messages.MSG_OUT_RANGE)]);
            }
        }

        // display text for each message type
        public string[] protocol_message_strings = new string[13]{"No Message",
                        "Welcome msg",
                        "Isolation Msg",
                        "Acknowledgement",
                        "Test Mode Message",
                        "Time And Date",
                        "Analogues",
                        "Text Names",
                        "DST Settings",
                        "Mimic Display",
                        "Text Name Upload",
                        "Repeater Configuration",
                        "Out Range"
        };

        // message we last heard on the network
        protocol_messages last_message;

        // header addresses
        private const panel_protocol.REMOTE_BOARD_ADDRESS PC_ADDRESS_COMPUTER = panel_protocol.REMOTE_BOARD_ADDRESS.REMOTE_ADDRESS_PC;
        private const panel_protocol.REMOTE_BOARD_ADDRESS PC_ADDRESS_BROADCAST = panel_protocol.REMOTE_BOARD_ADDRESS.REMOTE_ADDRESS_GLOBAL;

        // singleton code starts here
        private static object syncRoot = new object();
        /// <summary>
        /// volatile so that a thread passing the unlocked null test sees a fully constructed
        /// object.
        /// </summary>
        private static volatile computer_protocol instance;

        /// <summary>
        /// Stamped into byte 4 of every header; each builder post-increments it, so the first frame
        /// built carries 1.
        /// </summary>
        byte sequence_number;

        private computer_protocol()
        {
            sequence_number = 1;
            // last_message already defaults to MSG_NOT_HANDLED (0), so this call finds no change
            // and sends no display update.
            set_last_message_rx(protocol_messages.MSG_NOT_HANDLED);
        }

        public enum PC_PROTOCOL_ISOL_TYPE
        {
	        ISOL_TYPE_ZONE,
	        ISOL_TYPE_SOUNDERS,
	        ISOL_TYPE_AUX,
	        ISOL_TYPE_FARE,
	        ISOL_TYPE_DELAYS,
	        ISOL_TYPE_ZONE_FLAGS,
	        ISOL_TYPE_MISC,
        }

        /// <summary>
        /// Sent as the first payload byte of text-name frames and read back from index 7 of upload
        /// replies.
        /// </summary>
        public enum TEXT_NAME_T
        {
	        TEXT_NAME_TYPE_COMPANY_NAME,     /* 40 character text line */
	        TEXT_NAME_TYPE_PANEL_NAME,       /* 16 character text line */
	        TEXT_NAME_TYPE_ZONE_NAME         /* 40 character text line */
        }

        /// <summary>
        /// Same double-checked locking as the other shared instances: the lock is taken only while
        /// the instance is still null.
        /// </summary>
        public static computer_protocol Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new computer_protocol();
                    }
                }

                return instance;
            }
        }

        // ___________________________________________________MESSAGE GENERATION_______________________________________________
        public List<byte> build_set_time()
        {
            System.TimeZone localZone = System.TimeZone.CurrentTimeZone;
            System.Globalization.DaylightTime dst;
            dst = localZone.GetDaylightChanges(DateTime.Today.Year);
            DateTime now;

            // Read once, so every time field below comes from the same instant.
            now = DateTime.Now;

            const protocol_messages msg_type = protocol_messages.MSG_TIME_DATE;

            // Both board addresses are 0 and the network target is the global address, so the time
            // is broadcast rather than sent to the learned panel address.
            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;

            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;
            const panel_protocol.REMOTE_BOARD_ADDRESS nw_to = PC_ADDRESS_BROADCAST;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;

            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            // Eight-byte payload: hour, minute, second, a zero byte, day, month, day of week
            // (DayOfWeek gives Sunday as 0) and year. For example, 14:05:09 gives the first three
            // bytes 14, 5, 9.
            message.Add((byte)now.Hour);
            message.Add((byte)now.Minute);
            message.Add((byte)now.Second);
            message.Add((byte)0); // could use this to store TM in 10ths
            message.Add((byte)now.Day);
            message.Add((byte)now.Month);
            message.Add((byte)now.DayOfWeek);
            // One byte holding the year minus 2000; the cast keeps only the low 8 bits of that
            // difference.
            message.Add((byte)(now.Year - 2000));


            return message;
        }

        /// <summary>
        /// Header-only broadcast with no payload. The board type and address that later builders
        /// use are taken by process_message from a received MSG_WELCOME frame.
        /// </summary>
        public List<byte> build_welcome_msg()
        {
            const protocol_messages msg_type = protocol_messages.MSG_WELCOME;

            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;
            const panel_protocol.REMOTE_BOARD_ADDRESS nw_to = PC_ADDRESS_BROADCAST;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;

            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            // message is empty no payload

            return message;
        }

        public List<byte> build_request_lcd_line(byte line_number)
        {
            const protocol_messages msg_type = protocol_messages.MSG_LCD;

            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;
            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;

            // The address comes from the last welcome frame handled by process_message.
            panel_protocol.REMOTE_BOARD_ADDRESS nw_to = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            message.Add(line_number);

            return message;
        }



        /// <summary>
        /// Header layout differs from the other builders: the learned panel address goes in
        /// network-from, PC_ADDRESS_COMPUTER in board-from, board-to is 0, and the caller picks the
        /// destination.
        /// </summary>
        public List<byte> build_disablements(panel_protocol.REMOTE_BOARD_ADDRESS address_to, uint disablement_flags)
        {
            const protocol_messages msg_type = protocol_messages.MSG_ISOLATION_MESSAGE;

            panel_protocol.REMOTE_BOARD_ADDRESS nw_from = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = PC_ADDRESS_COMPUTER;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;

            List<byte> message = build_pc_prot_header(msg_type,
                                                      address_to,
                                                      nw_from,
                                                      0,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            // Seven-byte payload: this 5, two zero bytes, then the 32-bit flags.
            message.Add((byte)5); // force an overwrite

            // data is zero's as we are changing our local set
            message.Add((byte)0);
            message.Add((byte)0);

            // Least significant byte first; for example, 0x12345678 is sent as 0x78, 0x56, 0x34,
            // 0x12.
            message.Add((byte)(disablement_flags & 0x00FF));        // this is the lowest byte transmitted
            message.Add((byte)((disablement_flags & 0xFF00) >> 8));
            message.Add((byte)((disablement_flags & 0xFF0000) >> 16));
            message.Add((byte)((disablement_flags & 0xFF000000) >> 24));

            return message;

        }

        /// <summary>
        /// Header-only frame with type 0 sent to the learned panel address.
        /// </summary>
        public List<byte> build_null_poll()
        {
            const protocol_messages msg_type = protocol_messages.MSG_NOT_HANDLED;

            panel_protocol.REMOTE_BOARD_ADDRESS nw_to = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;

            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            return message;

        }

        /// <summary>
        /// Builds one frame of the name download and advances the state on panel_protocol: zone
        /// names from 1 up to the zone maximum, then panel names 1 to 8, then the company name,
        /// then finished. The caller passes the current number; the next number is written to
        /// current_text_name and the state to current_text_name_state. It returns null when the
        /// number exceeds the zone maximum, or when the state is not one of the three download
        /// states, because then no frame is built.
        /// </summary>
        public List<byte> build_send_text_name(int text_name_number)
        {
            bool first_message = false;
            bool last_message = false;

            List<byte> message = null;
            TEXT_NAME_T ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_ZONE_NAME;
            panel_protocol.text_name_download_states new_text_name_state = panel_protocol.text_name_download_states.zone_names;
            string FromString = string.Empty;
            byte[] text_name_bytes = null;

            // This bound applies in every state, including panel and company names, which use much
            // smaller numbers.
            if (text_name_number <= text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES)
            {
                // Default next number; a branch resets it to 1 when its section ends.
                int temp_text_name_number = text_name_number + 1;

                switch (panel_protocol.Instance.current_text_name_state)
                {
                    case panel_protocol.text_name_download_states.company_name:
                        // Only a call with number 1 marks the frame as both first and last; after
                        // one company frame the state always becomes finished.
                        if (text_name_number == 1)
                        {
                            first_message = true;
                            last_message = true;
                            temp_text_name_number = 1;
                        }

                        ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_COMPANY_NAME;
                        new_text_name_state = panel_protocol.text_name_download_states.finished;
                        FromString = panel_protocol.Instance.panel_config.names.company_name;
                        text_name_bytes = Encoding.ASCII.GetBytes(FromString);

                        break;
                    case panel_protocol.text_name_download_states.panel_names:
                        if (text_name_number == 1)
                        {
                            first_message = true;
                        }

                        // The 8th panel name ends the section: the next number resets to 1 and the
                        // state moves to company_name; otherwise the download stays in
                        // panel_names.
                        if (text_name_number == 8)
                        {
                            last_message = true;
                            temp_text_name_number = 1;
                            new_text_name_state = panel_protocol.text_name_download_states.company_name;
                        }
                        else
                            new_text_name_state = panel_protocol.text_name_download_states.panel_names;

                        ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_PANEL_NAME;
                        FromString = panel_protocol.Instance.panel_config.names.panel_names.ElementAt(text_name_number - 1);
                        text_name_bytes = Encoding.ASCII.GetBytes(FromString);
                        // This is applied after the lookup, so the index and the wire number stay
                        // distinct; for example, panel 3 is read from index 2 and sent as 33.
                        text_name_number += 30; // which is the offset we use on the network
                        break;

                    case panel_protocol.text_name_download_states.zone_names:
                        if (text_name_number == 1)
                        {
                            first_message = true;

                        }

                        // ThisTextName keeps its zone default here; the last zone moves the state
                        // to panel_names with the next number reset to 1.
                        if (text_name_number == text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES)
                        {
                            last_message = true;
                            temp_text_name_number = 1;
                            new_text_name_state = panel_protocol.text_name_download_states.panel_names;
                        }

                        // The number must be at least 1 and within the list, or
                        // ElementAt(text_name_number - 1) throws.
                        FromString = panel_protocol.Instance.panel_config.names.zone_names.ElementAt(text_name_number - 1);
                        text_name_bytes = Encoding.ASCII.GetBytes(FromString);
                        break;
                }

                // update our screen
                UpdateTextNames.ThreadSafeTextNameChange(FromString);

                // text_name_bytes is still null only when the state matched none of the three
                // download cases; the method then returns null but still writes the state fields
                // below.
                if (null != text_name_bytes)
                {
                    const protocol_messages msg_type = protocol_messages.MSG_TEXT_NAMES;

                    const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;
                    const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
                    const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;

                    const bool acked_flag = false;
                    bool first_config = first_message;
                    bool last_config = last_message;

                    panel_protocol.REMOTE_BOARD_ADDRESS nw_to = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

                    message = build_pc_prot_header(msg_type,
                                                   nw_to,
                                                   nw_from,
                                                   board_to,
                                                   board_from,
                                                   acked_flag,
                                                   first_config,
                                                   last_config,
                                                   sequence_number++);

                    // Payload: name type, the name number as a low byte and a zero high byte, then
                    // the ASCII bytes of the name with no length prefix or terminator.
                    message.Add((byte)ThisTextName);


                    // add in the text name number
                    message.Add((byte)(text_name_number));
                    // The high byte is always 0, and the cast above keeps only the low 8 bits of
                    // the number.
                    message.Add((byte)0);

                    // The length follows the stored string; Encoding.ASCII replaces non-ASCII
                    // characters with '?'.
                    message.AddRange(text_name_bytes);
                }

                // Written even when no frame was built, so the next call reads this value.
                panel_protocol.Instance.current_text_name = temp_text_name_number;

                panel_protocol.Instance.current_text_name_state = new_text_name_state;
            }
            else
            {
                return null; // we are finished a.k.a zone 255 has been sent
            }
            return message;

        }


        /// <summary>
        /// Requests one name from the panel during upload. The type byte follows
        /// current_text_name_state: u_company_name selects the company type, u_panel_names selects
        /// the panel type and adds the offset of 30, and every other state sends a zone request.
        /// The reply is handled by the MSG_TEXT_NAMES_UPLOAD branch of process_message, which sets
        /// the next state.
        /// </summary>
        public List<byte> build_read_text_name(int text_name_number)
        {
            TEXT_NAME_T ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_ZONE_NAME;
            // which text name are we reading

            switch (panel_protocol.Instance.current_text_name_state)
            {
                case panel_protocol.text_name_download_states.u_company_name:
                    ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_COMPANY_NAME;
                    break;
                case panel_protocol.text_name_download_states.u_panel_names:
                    ThisTextName = TEXT_NAME_T.TEXT_NAME_TYPE_PANEL_NAME;
                    text_name_number += 30; // which is the offset we use on the network
                    break;
            }

            const protocol_messages msg_type = protocol_messages.MSG_TEXT_NAMES_UPLOAD;
            panel_protocol.REMOTE_BOARD_ADDRESS nw_to = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;


            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            message.Add((byte)ThisTextName);


            // add in the text name number
            message.Add((byte)(text_name_number));
            // The high byte of the name number is always 0.
            message.Add((byte)0);

            return message;
        }

        /// <summary>
        /// Eleven-byte payload: repeater address, four access code bytes, then six flags as 1 or 0.
        /// The order of the Add calls is the wire layout.
        /// </summary>
        public List<byte> build_repeater_configuration()
        {
            const protocol_messages msg_type = protocol_messages.MSG_REPEATER_CONFIGURATION;

            panel_protocol.REMOTE_BOARD_ADDRESS nw_to = (panel_protocol.REMOTE_BOARD_ADDRESS)panel_protocol.Instance.panel_status.address;

            const panel_protocol.REMOTE_BOARD_ADDRESS board_to = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS board_from = 0;
            const panel_protocol.REMOTE_BOARD_ADDRESS nw_from = PC_ADDRESS_COMPUTER;

            const bool acked_flag = false;
            const bool first_config = false;
            const bool last_config = false;


            List<byte> message = build_pc_prot_header(msg_type,
                                                      nw_to,
                                                      nw_from,
                                                      board_to,
                                                      board_from,
                                                      acked_flag,
                                                      first_config,
                                                      last_config,
                                                      sequence_number++);

            message.Add((byte)panel_protocol.Instance.panel_config.r_config.address);

            // access_code needs at least four elements or the indexer throws; each element is cast
            // to a single byte.
            message.Add((byte)panel_protocol.Instance.panel_config.r_config.access_code[0]);
            message.Add((byte)panel_protocol.Instance.panel_config.r_config.access_code[1]);
            message.Add((byte)panel_protocol.Instance.panel_config.r_config.access_code[2]);
            message.Add((byte)panel_protocol.Instance.panel_config.r_config.access_code[3]);

            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.pca12_present ? 1 : 0));
            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.disable_battery_test ? 1 : 0));
            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.display_names ? 1 : 0));
            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.buzzer_is_mutable ? 1 : 0));
            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.serialised_zones ? 1 : 0));
            message.Add((byte)(panel_protocol.Instance.panel_config.r_config.fault_buzzer_quiet ? 1 : 0));

            return message;
        }


        ///// END OF MESSAGE GENERATION /////////////////////////////////////////////////////////    

        /// <summary>
        /// Generates just the header part of the protocol messages
        /// </summary>
        /// <param name="msg_type">message type</param>
        /// <param name="nw_to">network board to</param>
        /// <param name="nw_from">network board from</param>
        /// <param name="board_to">device board to</param>
        /// <param name="board_from">device board from</param>
        /// <param name="acked_flag">acked requested</param>
        /// <param name="first_config">first in configuration</param>
        /// <param name="last_config">last in configuration</param>
        /// <param name="sequence_no">sequence no</param>
        /// <returns></returns>
        public List<byte> build_pc_prot_header(protocol_messages msg_type,
                                       panel_protocol.REMOTE_BOARD_ADDRESS nw_to, panel_protocol.REMOTE_BOARD_ADDRESS nw_from,
                                       panel_protocol.REMOTE_BOARD_ADDRESS board_to, panel_protocol.REMOTE_BOARD_ADDRESS board_from,
                                       bool acked_flag, bool first_config, bool last_config,
                                       byte sequence_no)
        {
            // Builds the header that starts every frame; callers append the payload. Bytes are
            // network-to, network-from, board-to, board-from, sequence number, type and flags.
            // process_message reads the type back at index 5 and payloads from index 7.
            List<byte> ret = new List<byte>();

            // add the fields
            ret.Add((byte)nw_to);
            ret.Add((byte)nw_from);
            ret.Add((byte)board_to);
            ret.Add((byte)board_from);
            ret.Add(sequence_no);
            ret.Add((byte)msg_type);

            // Bit 0 requests an acknowledgement, bit 1 marks the first frame of a configuration
            // run and bit 2 the last; for example, first and last together give 0x06.
            byte flags = 0;

            if (acked_flag)
            {
                flags = 0x01;
            }

            if (first_config)
            {
                flags |= 0x02;
            }

            if (last_config)
            {
                flags |= 0x04;
            }

            ret.Add(flags);

            return ret;


        }

        /*********************  MESSAGE PROCESSING **************************************/

        /// <summary>
        /// Processes a message we just heard on the network
        /// </summary>
        /// <param name="msg_to_proc"> list obtain from head of the rx ringbuffer</param>
        /// <returns></returns>
        public bool process_message(List<byte> msg_to_proc)
        {
            // Stays false for short or unhandled frames and for MSG_ACK; only a fully accepted
            // welcome, LCD or upload frame sets it true.
            bool ret_val = false;

            // Without at least six bytes there is no type at index 5, so the frame is dropped with
            // no state change.
            if (msg_to_proc == null || msg_to_proc.Count < 6)
            {
                return ret_val;
            }

            // Any byte value is accepted; values with no enum member fall through to the default
            // branch.
            protocol_messages ThisMessage = (protocol_messages)msg_to_proc[5];

            // Recorded before any length check, so the display shows the type even for frames
            // rejected below.
            set_last_message_rx(ThisMessage);

            Debug.WriteLine("");

            switch (ThisMessage)
            {
                case protocol_messages.MSG_WELCOME:
                    {
                        // Needs the board type at index 7 and the address at index 8; a break
                        // inside this block leaves the switch with false.
                        if (msg_to_proc.Count < 9)
                        {
                            break;
                        }

                        panel_protocol.Instance.panel_status.curr_board_type = (panel_data.BOARD_TYPES)msg_to_proc[7];
                        // This address becomes the destination of later LCD, poll, text-name and
                        // repeater frames.
                        panel_protocol.Instance.panel_status.address = msg_to_proc[8];
                        Debug.WriteLine("msg: Welcome");
                        ret_val = true;
                    }
                    break;
                case protocol_messages.MSG_LCD:
                    {
                        // Needs the 7 header bytes, the line number at index 7 and two
                        // 40-character lines.
                        if (msg_to_proc.Count < 8 + 80)
                        {
                            break;
                        }

                        byte LINE = msg_to_proc[7];
                        // now pop off existing data
                        msg_to_proc.RemoveRange(0, 8);
                        // RemoveRange has already cut 8 bytes from the caller's own list, so the
                        // first 80 bytes left are the two lines.
                        List<byte> line0 = new List<byte>(msg_to_proc.GetRange(0, 40));
                        List<byte> line1 = new List<byte>(msg_to_proc.GetRange(40, 40));
                        string text1 = Encoding.ASCII.GetString(line0.ToArray());
                        string text2 = Encoding.ASCII.GetString(line1.ToArray());

                        Debug.WriteLine("msg: " + text1 + " " + text2);

                        // Each reply carries two display lines. A line value other than 1 or 3 is
                        // only logged, but the frame still returns true.
                        if (1 == LINE)
                        {
                            panel_protocol.Instance.panel_status.lcd_data.line1_data = text1;
                            panel_protocol.Instance.panel_status.lcd_data.line2_data = text2;
                        }
                        else if (3 == LINE)
                        {
                            panel_protocol.Instance.panel_status.lcd_data.line3_data = text1;
                            panel_protocol.Instance.panel_status.lcd_data.line4_data = text2;
                        }
                        else
                            Debug.WriteLine("line" + LINE);
                        ret_val = true;
                    }
                    break;
                // ret_val stays false for an acknowledgement, although Communications is still
                // told about it.
                case protocol_messages.MSG_ACK:
                    {
                        // we have been acknowledged
                        Debug.WriteLine("ACK");

                        // we have been acknowledged we can now resent the next message in the queue
                        Communications.Instance.ACk_last_msg();
                    }
                    break;
                case protocol_messages.MSG_TEXT_NAMES_UPLOAD:
                    {
                        Debug.Write("TXT NAME:");
                        // The payload starts after the 7-byte header: type byte, 16-bit name
                        // number low byte first, then fixed-length text.
                        int offset = 7; // get rid of the message header

                        if (msg_to_proc.Count < offset + 3)
                        {
                            break;
                        }

                        // get the text name type
                        TEXT_NAME_T NameType = (TEXT_NAME_T)msg_to_proc[offset++];

                        // text name number (16bit)
                        int TextNameNumber = msg_to_proc[offset++];
                        // For example, bytes 0x21 and 0x00 give 33, which the panel branch below
                        // treats as panel 3.
                        TextNameNumber += msg_to_proc[offset++] << 8;

                        // work out what size we actually have dependent on the text name type
                        int textNameLength = text_names.MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME;

                        if (NameType == TEXT_NAME_T.TEXT_NAME_TYPE_PANEL_NAME)
                        {
                            textNameLength = text_names.MAXIMUM_NUMBER_CHARACTERS_PER_PANEL_NAME;
                        }

                        // The frame must hold the whole fixed-length field. This break, like the
                        // checks below, leaves the outer switch, skips ret_val = true, and so
                        // returns false.
                        if (msg_to_proc.Count < offset + textNameLength)
                        {
                            break;
                        }

                        // Zone numbers outside 1 to the maximum are rejected, which keeps the
                        // TextNameNumber - 1 index used below in range.
                        if (NameType == TEXT_NAME_T.TEXT_NAME_TYPE_ZONE_NAME &&
                            (TextNameNumber < 1 || TextNameNumber > text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES))
                        {
                            break;
                        }

                        if (NameType == TEXT_NAME_T.TEXT_NAME_TYPE_PANEL_NAME)
                        {
                            // Accepts both numberings: 31 to 38 map to 1 to 8, and 1 to 8 pass
                            // through unchanged. For example, 33 and 3 both mean panel 3, while 9
                            // to 30 are rejected.
                            int panelNumber = (TextNameNumber >= 31) ? TextNameNumber - 30 : TextNameNumber;
                            if (panelNumber < 1 || panelNumber > 8)
                            {
                                break;
                            }
                        }

                        // The full fixed-length field is decoded, so any trailing bytes in it
                        // remain part of the stored string.
                        string FromString = Encoding.UTF8.GetString(msg_to_proc.GetRange(offset, textNameLength).ToArray());

                        // Default is the next zone in u_zone_names; the cases below override both
                        // values at the end of a section and for panel and company names.
                        int NextTextNumber = TextNameNumber + 1;
                        panel_protocol.text_name_download_states nextTextState =
                            panel_protocol.text_name_download_states.u_zone_names;


                        Debug.WriteLine(FromString);

                        switch (NameType)
                        {
                            case TEXT_NAME_T.TEXT_NAME_TYPE_ZONE_NAME:
                                {
                                    panel_protocol.Instance.panel_config.names.set_zone_text_name(TextNameNumber - 1, FromString);

                                    // After the last zone the upload moves to panel names starting
                                    // at 1.
                                    if (TextNameNumber == text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES)
                                    {
                                        nextTextState = panel_protocol.text_name_download_states.u_panel_names;
                                        NextTextNumber = 1;
                                    }

                                    UpdateTextNames.refresh_text_names(TextNameNumber - 1);
                                }
                                break;
                            case TEXT_NAME_T.TEXT_NAME_TYPE_PANEL_NAME:
                                {
                                    // Converted back to 1 to 8 before being used as an index and
                                    // in the end test.
                                    if (TextNameNumber >= 31)
                                    {
                                        TextNameNumber -= 30;
                                    }

                                    // Panel 8 ends the panel section; the company name is
                                    // requested next.
                                    if (TextNameNumber == 8)
                                    {
                                        nextTextState = panel_protocol.text_name_download_states.u_company_name;
                                        NextTextNumber = 1;
                                    }
                                    else
                                    {
                                        nextTextState = panel_protocol.text_name_download_states.u_panel_names;
                                        NextTextNumber = TextNameNumber + 1;
                                    }

                                    panel_protocol.Instance.panel_config.names.set_panel_text_name(TextNameNumber - 1, FromString);
                                    UpdateTextNames.refresh_panel_names(TextNameNumber);
                                }
                                break;
                            case TEXT_NAME_T.TEXT_NAME_TYPE_COMPANY_NAME:
                                // The company name ends the upload with state u_finished.
                                panel_protocol.Instance.panel_config.names.set_company_text_name(FromString);
                                nextTextState = panel_protocol.text_name_download_states.u_finished;
                                NextTextNumber = 1;
                                UpdateTextNames.refresh_company_name();
                                break;
                            default:
                                break;

                        }

                        // update our internal status variables

                        panel_protocol.Instance.current_text_name_state = nextTextState;
                        // The state written here is what build_read_text_name reads to choose the
                        // type of the next request.
                        panel_protocol.Instance.current_text_name = NextTextNumber;
                        // set the last text name we processed
                        Communications.Instance.last_text_name = FromString;
                        UpdateTextNames.ThreadSafeTextNameChange(FromString);

                    }
                    // Reached only when the frame passed every length and range check above.
                    ret_val = true; // we want the system to process again
                    break;
                // Types this class can send, such as MSG_TIME_DATE, are not handled on receipt
                // either, and return false.
                default:
                    {
                        Debug.WriteLine("msg: NYH " + ThisMessage.ToString());
                        ret_val = false;
                    }
                    break;
            }

            return ret_val;

        }
    }
}
