/*
 * Builds framed, escaped and CRC-protected messages for the panel, and unpacks incoming frames one
 * byte at a time into a shared receive buffer. A single instance, reached through Instance, holds
 * the receive state, the buffer, the panel_data status and the panel_configuration. Received bytes
 * go to ib_comms_dl_receive, which returns true once a raw ETX closes a frame; process_message
 * then reads that frame from msg_data and either decodes LED states into panel_status or hands the
 * payload to computer_protocol. Outgoing builders put a five-byte header before a payload, append
 * a big-endian CRC over both, then pass the result to check_esc_characters for STX/ETX framing and
 * escaping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace conventional_Configurator
{
    public sealed class panel_protocol
    {
        /// <summary>
        /// Single-bit masks. The LED decoder adds them together to build multi-bit masks, for
        /// example BIT_0 + BIT_1 + BIT_2 = 0x07.
        /// </summary>
        private enum BITS
        {
            BIT_0 = 0x01,
            BIT_1 = 0x02,
            BIT_2 = 0x04,
            BIT_3 = 0x08,
            BIT_4 = 0x10,
            BIT_5 = 0x20,
            BIT_6 = 0x40,
            BIT_7 = 0x80
        };

        /// <summary>
        /// Receive states: wait for an STX, then collect bytes until a raw ETX.
        /// </summary>
        public enum DATA_LINK_LAYER_STATES
        {
            DL_LAYER_RX_STX,
            DL_LAYER_RX_DATA,
        };

        /// <summary>
        /// Codes are numbered from 0 in order and travel as one header byte, so
        /// PC_COMMS_MESSAGE_KEYS is 2 and PC_COMMS_MESSAGE_PC_PROTOCOL is 15.
        /// </summary>
        public enum IB_COMMS_MESS_TYPES
        {
            PC_COMMS_MESSAGE_0,
            PC_COMMS_MESSAGE_LED_DATA,
            PC_COMMS_MESSAGE_KEYS,
            PC_COMMS_MESSAGE_EXP_BOARD_MESSAGE,
            PC_COMMS_MESSAGE_EXP_CIR_STATES,
            PC_COMMS_MESSAGE_MIMIC_LEDS,
            PC_COMMS_MESSAGE_KEY_ONLINE_REQ,
            PC_COMMS_MESSAGE_NETWORK_STATUS,
            PC_COMMS_MESSAGE_NETWORK_CIRCUIT_STATUS,
            PC_COMMS_MESSAGE_MIMIC_LEDS_NETWORKED,
            PC_COMMS_MESSAGE_FREE,
            PC_COMMS_MESSAGE_RELAYS,
            PC_COMMS_MESSAGE_RELAYS_RESPONSE,
            PC_COMMS_MESSAGE_POWER_SUPPLY_COMMS,
            PC_COMMS_MESSAGE_POWER_SUPPLY_RESPONSE,
            PC_COMMS_MESSAGE_PC_PROTOCOL,
            PC_COMMS_MESS_OUT_RANGE
        };  /* PC_COMMS_MESSAGE_TYPE */

        /// <summary>
        /// Members after an alias keep counting from the alias's value, so REMOTE_DISPLAY_10 is 14,
        /// REMOTE_BOARD_VDR_CARD is 46, and REMOTE_BOARD_LAST_REPEATER_ADDRESS equals
        /// REMOTE_DISPLAY_10. Addresses are cast to a byte in the header, so values must stay below
        /// 256.
        /// </summary>
        public enum REMOTE_BOARD_ADDRESS
        {
            REMOTE_BOARD_MAIN_BOARD,			//IF THIS CHANGES ALSO CHANGE IN exi_addressing.h
            REMOTE_BOARD_FASCIA_BOARD,
            REMOTE_BOARD_EXP_BOARD_1,
            REMOTE_BOARD_EXP_BOARD_2,
            REMOTE_BOARD_EXP_COMMS_BOARD,
            REMOTE_DISPLAY_1,
            REMOTE_DISPLAY_2,
            REMOTE_DISPLAY_3,
            REMOTE_DISPLAY_4,
            REMOTE_DISPLAY_5,
            REMOTE_DISPLAY_6,
            REMOTE_DISPLAY_7,
            REMOTE_DISPLAY_8,
            REMOTE_DISPLAY_9,
            REMOTE_DISPLAY_LAST_POLLED = REMOTE_DISPLAY_9,		
            REMOTE_DISPLAY_10,
            REMOTE_DISPLAY_11,
            REMOTE_DISPLAY_12,
            REMOTE_DISPLAY_13,
            REMOTE_DISPLAY_14,
            REMOTE_DISPLAY_15,
            REMOTE_DISPLAY_16,
            REMOTE_BOARD_RELAY_BOARD_1,
            REMOTE_BOARD_RELAY_BOARD_2,
            REMOTE_BOARD_RELAY_BOARD_3,
            REMOTE_BOARD_RELAY_BOARD_4,
            REMOTE_BOARD_RELAY_BOARD_5,
            REMOTE_BOARD_RELAY_BOARD_6,
            REMOTE_BOARD_RELAY_BOARD_7,
            REMOTE_BOARD_RELAY_BOARD_8,
            REMOTE_BOARD_POWER_SUPPLY_BOARD,
            NETWORKED_PANEL_1,
            NETWORKED_PANEL_2,
            NETWORKED_PANEL_3,
            NETWORKED_PANEL_4,
            NETWORKED_PANEL_5,
            NETWORKED_PANEL_6,
            NETWORKED_PANEL_7,
            NETWORKED_PANEL_8,
            NETWORKED_PANEL_9,
            NETWORKED_PANEL_LAST_POLLED = NETWORKED_PANEL_9,		
            NETWORKED_PANEL_10,
            NETWORKED_PANEL_11,
            NETWORKED_PANEL_12,
            NETWORKED_PANEL_13,
            NETWORKED_PANEL_14,
            NETWORKED_PANEL_15,
            NETWORKED_PANEL_16,
            REMOTE_BOARD_VDR_CARD,
            REMOTE_BOARD_ADDRESS_OUT_RANGE,
            REMOTE_BOARD_LAST_REPEATER_ADDRESS = REMOTE_DISPLAY_10,
            REMOTE_ADDRESS_PC = 0xF0,
            REMOTE_ADDRESS_GLOBAL = 0xFF
        }; /* REMOTE_BOARD_ADDRESS */

        public enum text_name_download_states
        {
            zone_names,
            panel_names,
            company_name,
            configuration,
            finished,

            u_zone_names,
            u_panel_names,
            u_company_name,
            u_configurtion,
            u_finished,			
        };
        /// <summary>
        /// Capacity of the receive buffer, counting the leading STX and the trailing ETX.
        /// </summary>
        const int MAX_MSG_SIZE = 200;
        /// <summary>
        /// Frame start, frame end and escape bytes; none of them appears raw inside an outgoing
        /// frame body.
        /// </summary>
        const byte IB_COMMS_STX = 0x02;
        const byte IB_COMMS_ETX = 0x03;
        const byte IB_COMMS_ESC = 0x1B;

        /// <summary>
        /// Each follower is the byte it replaces with bit 7 set: 0x02 | 0x80 = 0x82, 0x03 | 0x80 =
        /// 0x83, 0x1B | 0x80 = 0x9B.
        /// </summary>
        const byte IB_COMMS_STX_FOLLOWER = 0x82;
        const byte IB_COMMS_ETX_FOLLOWER  = 0x83;
        const  byte IB_COMMS_ESC_FOLLOWER  = 0x9B;

        /// <summary>
        /// Volatile so that the unlocked null check in Instance sees a fully constructed object
        /// once another thread has assigned it.
        /// </summary>
        private static volatile panel_protocol instance;
        private static object syncRoot = new Object();

        private int msg_length;

        public byte msg_rx_count;
        /// <summary>
        /// Receive buffer. Index 0 holds the STX and the header follows from index 1, so the
        /// message code is at index 4 and the payload starts at index 6. It is overwritten in
        /// place, not cleared, between frames.
        /// </summary>
        public byte[] msg_data;
        
        public panel_data panel_status;

        public panel_configuration panel_config;

        /// <summary>
        /// Private so that Instance is the only way to obtain the object; the configuration is
        /// cleared before first use.
        /// </summary>
        private panel_protocol()
        {
            msg_data = new byte[MAX_MSG_SIZE];
            panel_status = new panel_data();
            panel_config = new panel_configuration();
            panel_config.clear_all();
        }

        public static panel_protocol Instance
        {
            get 
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new panel_protocol();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Index passed to computer_protocol when building MSG_TEXT_NAMES and MSG_TEXT_NAMES_UPLOAD
        /// frames; this class only reads it.
        /// </summary>
        public int current_text_name = 0;
        public text_name_download_states current_text_name_state = text_name_download_states.zone_names;

        /// <summary>
        /// Feeds one received byte. True means a whole frame now sits in msg_data, ready for
        /// process_message; the next byte may begin overwriting it.
        /// </summary>
        public bool ib_comms_dl_receive(byte rxByte)
        {
            return ib_comms_dl_decode(rxByte);
        }

        /// <summary>
        /// Set when the previous data byte was ESC, so the next byte is read as a follower.
        /// </summary>
        public bool f_last_was_esc = false;
        /// <summary>
        /// The decoded byte that ib_comms_check_esc_chars hands back to ib_comms_dl_decode for
        /// storage.
        /// </summary>
        private byte char_check;

        public DATA_LINK_LAYER_STATES rx_currState = DATA_LINK_LAYER_STATES.DL_LAYER_RX_STX;

        /// <summary>
        /// Bytes before an STX are dropped. After it, each byte is unescaped and stored until a raw
        /// ETX, which is stored too, sets msg_length and makes the call return true.
        /// </summary>
        private bool ib_comms_dl_decode(byte dc)
        {
            bool message_is_complete = false;

            switch (this.rx_currState)
            {
                case DATA_LINK_LAYER_STATES.DL_LAYER_RX_STX:
                    {
                        if (IB_COMMS_STX == dc)
                        {
                            // Count restarts so the STX lands at index 0 and data follows from
                            // index 1.
                            this.rx_currState = DATA_LINK_LAYER_STATES.DL_LAYER_RX_DATA;
                            this.msg_rx_count = 0;
                            this.msg_data[this.msg_rx_count++] = IB_COMMS_STX;
                        }
                        else
                        {
                        }
                        break;
                    }

                case DATA_LINK_LAYER_STATES.DL_LAYER_RX_DATA:
                    {
                        // A raw ETX is tested before escape decoding, so it always ends the frame.
                        if (IB_COMMS_ETX == dc)
                        {
                            // When the buffer is already full the ETX is not stored, but the frame
                            // still completes.
                            if (msg_rx_count < MAX_MSG_SIZE)
                            {
                                msg_data[msg_rx_count++] = IB_COMMS_ETX;
                            }
                            msg_length = msg_rx_count;

                            this.rx_currState = DATA_LINK_LAYER_STATES.DL_LAYER_RX_STX;

                            message_is_complete = true;
                            break;
                        }
                        else if (ib_comms_check_esc_chars(dc))
                        {
                            // ib_comms_check_esc_chars returned true, so char_check holds a byte
                            // to store.
                            if (this.msg_rx_count < MAX_MSG_SIZE)
                            {
                                this.msg_data[this.msg_rx_count] = char_check;
                            }
                            // Bytes past the buffer are counted but not stored, and the frame is
                            // dropped once the count passes 200. From a count of 199: that byte
                            // goes to index 199, the next is counted from 200 to 201 without
                            // storage, and the one after sees 201 > 200 and returns to waiting for
                            // STX.
                            if (this.msg_rx_count++ > MAX_MSG_SIZE)
                            {
                                this.rx_currState = DATA_LINK_LAYER_STATES.DL_LAYER_RX_STX;
                            }
                        }

                        break;
                    }
            }
            return message_is_complete;
        }

        /// <summary>
        /// Returns true when char_check holds a data byte to store, and false when the byte is
        /// consumed instead: an ESC that sets the flag, an unknown follower after ESC, or a raw STX
        /// that restarts the frame.
        /// </summary>
        private bool ib_comms_check_esc_chars(byte charcheck)
        {
            bool esc_char = true;

            if (this.f_last_was_esc)
            {
                this.f_last_was_esc = false;
                // A follower after ESC becomes the byte it stands for; ESC followed by 0x82 stores
                // 0x02.
                if (charcheck == IB_COMMS_STX_FOLLOWER)
                {
                    this.char_check = IB_COMMS_STX;
                }
                else if (charcheck == IB_COMMS_ETX_FOLLOWER)
                {
                    this.char_check = IB_COMMS_ETX;
                }
                else if (charcheck == IB_COMMS_ESC_FOLLOWER)
                {
                    this.char_check = IB_COMMS_ESC;
                }
                else
                {
                    // Any other byte after ESC is dropped, and the ESC with it.
                    esc_char = false;
                }
            }
            else if (charcheck == IB_COMMS_ESC)
            {
                // The ESC itself is never stored; only the byte after it decides what is.
                this.f_last_was_esc = true;
                esc_char = false;
            }
            else if (charcheck == IB_COMMS_STX)//in the case where the start of packet is sent but we are in data loop
            {
                this.rx_currState = DATA_LINK_LAYER_STATES.DL_LAYER_RX_DATA;
                // Index 0 keeps the STX, as at the start of a frame, so the restarted frame is
                // read from index 1.
                this.msg_rx_count = 1;
                this.f_last_was_esc = false;
                esc_char = false;
                this.char_check = IB_COMMS_STX;
            }
            else
            {
                // A plain byte is stored unchanged.
                this.f_last_was_esc = false;
                this.char_check = charcheck;
            }

            return esc_char;
        }

        public List<byte> build_send_connect()
        {
            System.Diagnostics.Debug.WriteLine("Build Connect");

            // The connection request is the MSG_WELCOME frame.
            return build_pc_message(computer_protocol.protocol_messages.MSG_WELCOME);
        }

        /// <summary>
        /// Builds a complete outgoing frame: header, payload from computer_protocol, big-endian CRC
        /// over both, then framing and escaping. Returns null only when MSG_TEXT_NAMES gets no
        /// payload.
        /// </summary>
        public List<byte> build_pc_message(computer_protocol.protocol_messages msg_to_build)
        {
            bool message_ok = true;

            // reset supplies the CRC's starting value; each unescaped header and payload byte is
            // folded in further down.
            uint crc = crc32.Instance.reset();

            // The length byte starts at 0 and each case replaces it with the payload size. A
            // message type not in the switch leaves a header-only frame whose length byte is 0.
            List<byte> send_message_list = this.build_header_packet(0, REMOTE_BOARD_ADDRESS.REMOTE_BOARD_MAIN_BOARD,
                                                                        REMOTE_BOARD_ADDRESS.REMOTE_ADDRESS_PC,
                                                                        IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_PC_PROTOCOL);

            System.Diagnostics.Debug.WriteLine(msg_to_build.ToString());
            List<byte> message_data_block;

            switch (msg_to_build)
            {
			    case computer_protocol.protocol_messages.MSG_TIME_DATE:
				    message_data_block = computer_protocol.Instance.build_set_time();
				    // The length byte counts the payload only, not the header or CRC, and the cast
				    // keeps only the low 8 bits of the count.
				    send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    break;			

                case computer_protocol.protocol_messages.MSG_WELCOME:
                    message_data_block = computer_protocol.Instance.build_welcome_msg();
				    send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    break;

                case computer_protocol.protocol_messages.MSG_LCD:
				    message_data_block = computer_protocol.Instance.build_request_lcd_line(this.panel_status.lcd_line_number);
				    send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    panel_status.inc_lcd_line_number();
				    break;

                case computer_protocol.protocol_messages.MSG_NOT_HANDLED:
				    message_data_block = computer_protocol.Instance.build_null_poll();
				    send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    break;

                case computer_protocol.protocol_messages.MSG_TEXT_NAMES:
				    message_data_block = computer_protocol.Instance.build_send_text_name(this.current_text_name);
					//if current_text_name returns a null then we have completed downloading all text names
				    if (null != message_data_block)
				    {
						send_message_list[0] = (byte)message_data_block.Count();
					    send_message_list.AddRange(message_data_block);
					}
					else
					{
						// No frame is built and the method returns null, so callers asking for
						// MSG_TEXT_NAMES must check for null.
						message_ok = false;
					}
				    break;

                case computer_protocol.protocol_messages.MSG_TEXT_NAMES_UPLOAD:
					message_data_block = computer_protocol.Instance.build_read_text_name(this.current_text_name);
					send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    break;

                case computer_protocol.protocol_messages.MSG_REPEATER_CONFIGURATION:
				    message_data_block = computer_protocol.Instance.build_repeater_configuration();
				    send_message_list[0] = (byte)message_data_block.Count();
				    send_message_list.AddRange(message_data_block);
				    break;			

            }



            if (message_ok)
            {
                // The CRC covers the unescaped header and payload, but not the STX, ETX or escape
                // bytes added later.
                foreach (byte b in send_message_list)
                {
                    crc = crc32.Instance.calculate(crc, b);
                }

                // CRC bytes go most significant first: 0x12345678 is sent as 0x12, 0x34, 0x56,
                // 0x78.
                send_message_list.Add((byte)((crc & 0xFF000000) >> 24));
                send_message_list.Add((byte)((crc & 0x00FF0000) >> 16));
                send_message_list.Add((byte)((crc & 0x0000FF00) >> 8));
                send_message_list.Add((byte)((crc & 0x000000FF)));

                // Escaping comes after the CRC, so any CRC byte equal to STX, ETX or ESC is
                // escaped too.
                return check_esc_characters(send_message_list);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Five bytes: length, destination, source, message code and repeater number, each cast to
        /// a byte.
        /// </summary>
        public List<byte> build_header_packet(uint length, REMOTE_BOARD_ADDRESS to_addr,
                                                         REMOTE_BOARD_ADDRESS from_addr, 
                                                         IB_COMMS_MESS_TYPES message_type)
        {
            List<byte> send_message_list = new List<byte>();
		    send_message_list.Add((byte)length);//byte 0 length
		    send_message_list.Add((byte)to_addr);//byte 1 remote board
		    send_message_list.Add((byte)from_addr);//pc board
		    send_message_list.Add((byte)message_type);//code
		    send_message_list.Add(0);//repeater number

            return send_message_list;
        }

        public List<byte> build_send_key(List<Keys> key_to_send)
        {
            // Key frames use a fixed eight-byte start instead of build_header_packet: bytes 1 to 4
            // equal REMOTE_BOARD_MAIN_BOARD, REMOTE_ADDRESS_PC, PC_COMMS_MESSAGE_KEYS and repeater
            // 0, followed by three zero bytes.
            uint crc = crc32.Instance.reset();
            //General Packet	
            byte[] key_packet_header = new byte[] {   0x04,  
						                            0x00,    
						                            0xF0, 
						                            0x02, 
						                            0x00,
						                            
						                            0x00, 
						                            0x00, 
						                            0x00};
            // The length counts the three zero bytes plus one byte per key: two keys give 3 + 2 =
            // 5.
            key_packet_header[0] = (byte)(3 + key_to_send.Count);

  		    //Build message
		    List<byte> send_byte_list =  new List<byte>(key_packet_header);
            // Each key adds one byte, its curr_key value cast to byte.
            foreach(Keys key in key_to_send)
            {
                send_byte_list.Add((byte)(key.curr_key));
            }

		    // CRC, byte order and escaping follow the same steps as build_pc_message.
		    foreach(byte b in send_byte_list)
		    {
			    crc = crc32.Instance.calculate(crc, b);
		    }

		    send_byte_list.Add((byte)((crc & 0xFF000000) >> 24));
		    send_byte_list.Add((byte)((crc & 0x00FF0000) >> 16));
		    send_byte_list.Add((byte)((crc & 0x0000FF00) >> 8));
		    send_byte_list.Add((byte)((crc & 0x000000FF)));

            return check_esc_characters(send_byte_list);
        }


        /// <summary>
        /// Same construction as build_pc_message, with the payload from
        /// computer_protocol.build_disablements for the given panel and flags; the length byte
        /// again counts only that payload.
        /// </summary>
        public List<byte> build_send_disablements(REMOTE_BOARD_ADDRESS pnl_for, uint disablement_flags)
        {
            uint crc = crc32.Instance.reset();

            List<byte> send_message_list = this.build_header_packet(0, REMOTE_BOARD_ADDRESS.REMOTE_BOARD_MAIN_BOARD,
                                                                        REMOTE_BOARD_ADDRESS.REMOTE_ADDRESS_PC,
                                                                        IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_PC_PROTOCOL);

            System.Diagnostics.Debug.WriteLine("Disablements");

            List<byte> message_data_block = computer_protocol.Instance.build_disablements(pnl_for, disablement_flags);
		    send_message_list[0] = (byte)message_data_block.Count();
		    send_message_list.AddRange(message_data_block);

            foreach (byte b in send_message_list)
            {
                crc = crc32.Instance.calculate(crc, b);
            }

            send_message_list.Add((byte)((crc & 0xFF000000) >> 24));
            send_message_list.Add((byte)((crc & 0x00FF0000) >> 16));
            send_message_list.Add((byte)((crc & 0x0000FF00) >> 8));
            send_message_list.Add((byte)((crc & 0x000000FF)));

            return check_esc_characters(send_message_list);
        }

        /// <summary>
        /// Wraps a message in STX and ETX and replaces each STX, ETX or ESC inside it with ESC plus
        /// a follower, the reverse of ib_comms_check_esc_chars. Example: 01 02 1B becomes 02 01 1B
        /// 82 1B 9B 03.
        /// </summary>
        public List<byte> check_esc_characters(List<byte> msg_to_send)
        {
            List<byte> esc_char_list = new List<byte>();
            esc_char_list.Add(IB_COMMS_STX);

            foreach (byte b in msg_to_send)
            {
                if (IB_COMMS_ESC == b)
                {
                    esc_char_list.Add(IB_COMMS_ESC);
                    esc_char_list.Add(IB_COMMS_ESC_FOLLOWER);
                }
                else if (IB_COMMS_STX == b)
                {
                    esc_char_list.Add(IB_COMMS_ESC);
                    esc_char_list.Add(IB_COMMS_STX_FOLLOWER);
                }
                else if (IB_COMMS_ETX == b)
                {
                    esc_char_list.Add(IB_COMMS_ESC);
                    esc_char_list.Add(IB_COMMS_ETX_FOLLOWER);
                }
                else
                {
                    esc_char_list.Add(b);
                }
            }
            // No raw ETX remains in the body, so the receiver sees ETX only here at the end.
            esc_char_list.Add(IB_COMMS_ETX);

            return esc_char_list;
        }

        /// <summary>
        /// Reads the frame left in msg_data by ib_comms_dl_receive and returns true when it was
        /// handled. The message code is at index 4 because the STX at index 0 shifts the five-byte
        /// header by one. Codes other than LED data and PC protocol return false.
        /// </summary>
        public bool process_message()
        {
            bool message_ok = false;

            switch ((IB_COMMS_MESS_TYPES)msg_data[4])
            {
                // Thirteen 3-bit LED fields are packed from byte 6 to byte 11, and every LED
                // property is overwritten. disable_led, aux_led and test_led take their low two
                // bits from bits 6 and 7 and their third bit from bit 1 of the following byte; bit
                // 0 of bytes 7, 9 and 11 is not read.
                case IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_LED_DATA:
                    {
                        //Byte 6
                        byte led_byte = msg_data[6];

                        //Get Value and shift into lsb
                        byte test_byte = (byte)(led_byte & ((byte)BITS.BIT_0 + (byte)BITS.BIT_1 + (byte)BITS.BIT_2));

                        // Each LED is a 3-bit field. Some fields use the top two bits of one byte
                        // plus bit 1 of the next byte, which is shifted left by 1 to become the
                        // field's third bit.
                        panel_status.alarm_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_3 + (byte)BITS.BIT_4 + (byte)BITS.BIT_5));
                        test_byte = (byte)(test_byte >> 3);

                        panel_status.fault_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_6 + (byte)BITS.BIT_7));
                        // Only the low two bits of disable_led come from byte 6; byte 7 supplies
                        // the third.
                        test_byte = (byte)(test_byte >> 6);

                        //Byte 7
                        led_byte = msg_data[7];
                        byte temp_byte = (byte)(led_byte & ((byte)BITS.BIT_1));

                        temp_byte = (byte)(temp_byte << 1);

                        // Example: byte 6 = 0xC0 gives 3, and byte 7 with bit 1 set gives 2 << 1 =
                        // 4, so disable_led is 3 + 4 = 7. The two parts never overlap, so adding
                        // them equals OR-ing them.
                        test_byte = (byte)(test_byte + temp_byte);

                        panel_status.disable_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_2 + (byte)BITS.BIT_3 + (byte)BITS.BIT_4));
                        test_byte = (byte)(test_byte >> 2);

                        panel_status.system_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_5 + (byte)BITS.BIT_6 + (byte)BITS.BIT_7));
                        test_byte = (byte)(test_byte >> 5);

                        panel_status.sounder_led = (LED.FLASH_STATES)test_byte;

                        //Byte 8
                        led_byte = msg_data[8];

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_0 + (byte)BITS.BIT_1 + (byte)BITS.BIT_2));

                        panel_status.psu_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_3 + (byte)BITS.BIT_4 + (byte)BITS.BIT_5));
                        test_byte = (byte)(test_byte >> 3);

                        panel_status.repeater_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_6 + (byte)BITS.BIT_7));
                        // Low two bits of aux_led; bit 1 of byte 9 supplies the third.
                        test_byte = (byte)(test_byte >> 6);

                        //Byte 9
                        led_byte = msg_data[9];
                        temp_byte = (byte)(led_byte & ((byte)BITS.BIT_1));

                        temp_byte = (byte)(temp_byte << 1);

                        test_byte = (byte)(test_byte + temp_byte);

                        panel_status.aux_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_2 + (byte)BITS.BIT_3 + (byte)BITS.BIT_4));
                        test_byte = (byte)(test_byte >> 2);

                        panel_status.delay_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_5 + (byte)BITS.BIT_6 + (byte)BITS.BIT_7));
                        test_byte = (byte)(test_byte >> 5);

                        panel_status.battery_led = (LED.FLASH_STATES)test_byte;

                        //Byte 10
                        led_byte = msg_data[10];

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_0 + (byte)BITS.BIT_1 + (byte)BITS.BIT_2));

                        panel_status.earth_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_3 + (byte)BITS.BIT_4 + (byte)BITS.BIT_5));
                        test_byte = (byte)(test_byte >> 3);

                        panel_status.access_led = (LED.FLASH_STATES)test_byte;

                        //Get Value and shift into lsb
                        test_byte = (byte)(led_byte & ((byte)BITS.BIT_6 + (byte)BITS.BIT_7));
                        // Low two bits of test_led; bit 1 of byte 11 supplies the third.
                        test_byte = (byte)(test_byte >> 6);

                        //Byte 11
                        led_byte = msg_data[11];
                        temp_byte = (byte)(led_byte & ((byte)BITS.BIT_1));

                        temp_byte = (byte)(temp_byte << 1);

                        test_byte = (byte)(test_byte + temp_byte);

                        panel_status.test_led = (LED.FLASH_STATES)test_byte;
                        message_ok = true;
                        break;
                    }
                case IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_PC_PROTOCOL:
                    {
                        List<byte> msg_list = new List<byte>();

                        // Copies the whole 200-byte buffer, not just the msg_length bytes of the
                        // current frame.
                        msg_list.AddRange(msg_data);

                        // Drops the STX and the five header bytes, so the list handed on starts at
                        // the first payload byte and still holds everything after it in the
                        // buffer.
                        msg_list.RemoveRange(0, 6);

                        // The result of computer_protocol.process_message becomes this method's
                        // result.
                        if (computer_protocol.Instance.process_message(msg_list))
                        {
                            message_ok = true;
                        }

                        break;
                    }
            }

            return message_ok;
        }
    }
}
