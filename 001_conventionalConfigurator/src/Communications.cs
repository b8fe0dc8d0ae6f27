/*
 * Runs the serial link to a panel as a state machine driven by a timer. start_comms lists the
 * serial ports and tries each one at 115200 baud, 8N1, until one opens; timer ticks then send
 * connect messages. Incoming bytes are passed one at a time to panel_protocol until it reports a
 * complete message, which moves the state on and restarts the timer. On the following tick,
 * build_and_send_next_message sends one pending request, chosen in a fixed priority order, or a
 * poll if nothing is pending. The public request methods only set flags or queue keys, most of
 * them only when connected; the state is static and shared by caller threads, timer ticks and
 * serial receive callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using System.Text;
using System.Threading;
using System.Media;

namespace conventional_Configurator
{
    public sealed class Communications
    {
        #region Singleton_Constructor
        /// <summary>
        /// Volatile together with the double-checked lock in Instance means other threads see a
        /// fully built object, and the private constructor runs at most once.
        /// </summary>
        private static volatile Communications instance;
        private static object syncRoot = new object();
        public static Communications Instance
        {
            get
            {
                // The outer check avoids taking the lock on every access; the inner check stops
                // two threads that both saw null from each building an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Communications();
                    }
                }

                return instance;
            }
        }

        #endregion Singleton_Constructor

        #region Fields

        /// <summary>
        /// Indexed by the integer value of comms_state_t, so the order must match the enum with one
        /// entry per member; values 8 and 9 both show "Awaiting Ack".
        /// </summary>
        static string[] comms_state_strings = { "Idle",
                                                "Getting List of Com Ports",
                                                "Trying To Open Port",
                                                "Port Opened",
                                                "Connecting",
                                                "Received Response",
                                                "Processing",
                                                "Sending",
                                                "Awaiting Ack",
                                                "Awaiting Ack",
                                                "Awaiting Response",
                                                "TimeOut",
                                                "Failed To Connect"};


        /// <summary>
        /// check_comm_port returns only COM_PORT_OK or NO_MORE_COMM_PORTS, and callers treat
        /// anything other than COM_PORT_OK as failure.
        /// </summary>
        private enum COM_PORT_RESPONSE
        {
            GENERAL_ERROR = (-3),
            NO_MORE_COMM_PORTS = (-2),
            COM_PORT_FAILED_TO_OPEN = (-1),
            COM_PORT_OK = 0
        }
        /// <summary>
        /// Each value is used directly as an index into comms_state_strings.
        /// </summary>
        private enum comms_state_t
        {
            IDLE = 0,
            GETTING_COM_PORTS_LIST = 1,
            OPENING_PORT = 2,
            PORT_OPENED = 3,
            CONNECT_COMMAND = 4,
            RECEIVE_RESPONSE = 5,
            PROCESSING = 6,
            SEND_COMMAND = 7,
            AWAITING_ACK = 8,
            AWAITING_ACK_POLL = 9,
            AWAITING_RESPONSE = 10,
            TIMEOUT = 11,
            FAILED_TO_CONNECT = 12,

        };

        /// <summary>
        /// Port and timer are static so the static receive handler and the Mono thread can reach
        /// them; the singleton's constructor creates both.
        /// </summary>
        static SerialPort comms_serial_port;
        static Thread mono_receive_thread;
        static System.Timers.Timer comms_timer;
        /// <summary>
        /// Counts timer ticks in the waiting states. send_message resets it to 0, so every timeout
        /// is measured from the most recent send.
        /// </summary>
        static int comms_time_out_counter;

        List<String> com_ports;
        /// <summary>
        /// Kept between calls to check_comm_port, so a retry from the timer carries on with the
        /// next untried port; only start_comms resets it to 0.
        /// </summary>
        int com_ports_itr;
        /// <summary>
        /// Static so that DataReceivedHandler can read and change it; changes normally go through
        /// change_current_comms_state so the status text follows.
        /// </summary>
        static comms_state_t comms_curr_state;

        /// <summary>
        /// Set true by DataReceivedHandler after the first complete message; add_key, set_clock and
        /// the start_ methods do nothing while it is false.
        /// </summary>
        public bool connected;

        /// <summary>
        /// Request flags set by the public methods on the caller's thread and cleared by
        /// build_and_send_next_message on the timer thread.
        /// </summary>
        bool set_time_requested;
        bool text_download_requested;
        bool text_upload_requested;
        bool configuration_download_requested;
        /// <summary>
        /// Locked both in add_key and while dequeuing, because those two run on different threads.
        /// </summary>
        Queue<Keys> keys_to_send;

        int disablements_zones;
        panel_protocol.REMOTE_BOARD_ADDRESS disablements_for;
        bool disablements_to_send;

        public string last_text_name { get; set; }

        /// <summary>
        /// Steps through 0, 1 and 2 while polling an LCD mimic board.
        /// </summary>
        int current_send_message;

        /// <summary>
        /// Numbers each logged send; it only ever increases.
        /// </summary>
        int msg_number;

        #endregion  Fields

        #region Constructors

        /// <summary>
        /// The timer gets a 1000 ms interval but is not started; start_comms or timer_start starts
        /// it.
        /// </summary>
        private Communications()
        {
            change_current_comms_state(comms_state_t.IDLE);
            this.com_ports = new List<String>();
            comms_serial_port = new SerialPort();
            Communications.comms_timer = new System.Timers.Timer(1000);
            Communications.comms_timer.Elapsed += comms_timer_Elapsed;
            keys_to_send = new Queue<Keys>();
            current_send_message = 0;
            connected = false;
            this.text_upload_requested = false;
        }

        /// <summary>
        /// The status text is posted only when the state really changes, so setting the same state
        /// again on each tick sends no update.
        /// </summary>
        static void change_current_comms_state(comms_state_t value)
        {
            if (value != comms_curr_state)
            {
                comms_curr_state = value;
                UpdateTextNames.ThreadSafeComms_status_change(comms_state_strings[(int)(value)]);
            }
        }
        
        #endregion Constructors
        
        #region Public_Functions

        /// <summary>
        /// Builds the progress label for a text-name transfer; a download takes priority over an
        /// upload, and "None" is returned when neither is running. Example: current_text_name 4 in
        /// zone_names gives curr_text_name 5, so "5: " plus zone_names element 4, the fifth name,
        /// provided 5 is below MAXIMUM_NUMBER_ZONE_TEXT_NAMES; otherwise only "5".
        /// </summary>
        public string Get_current_text_name_download()
        {
            StringBuilder sb = new StringBuilder();
            int curr_text_name;

            if (this.text_download_requested)
            {

                curr_text_name = panel_protocol.Instance.current_text_name + 1;

                sb.Append(curr_text_name.ToString());

                switch (panel_protocol.Instance.current_text_name_state)
                {
                    case panel_protocol.text_name_download_states.zone_names:
                        if (curr_text_name < text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES)
                        {
                            sb.Append(": " + panel_protocol.Instance.panel_config.names.zone_names.ElementAt(curr_text_name - 1));
                        }


                        break;
                    case panel_protocol.text_name_download_states.panel_names:
                        if (curr_text_name < text_names.MAXIMUM_NUMBER_PANEL_TEXT_NAMES)
                        {
                            sb.Append(": " + panel_protocol.Instance.panel_config.names.panel_names.ElementAt(curr_text_name - 1));
                        }
                        break;
                    case panel_protocol.text_name_download_states.company_name:
                        sb.Append(": " + panel_protocol.Instance.panel_config.names.company_name);
                        break;
                    // For the configuration part, the number added above is cleared and replaced
                    // by a fixed word.
                    case panel_protocol.text_name_download_states.configuration:
                        sb.Clear();
                        sb.Append("Configuration");
                        break;



                }
            }
            else if (this.text_upload_requested)
            {
                
               // During an upload the name comes from last_text_name rather than from
               // panel_config.
               curr_text_name = panel_protocol.Instance.current_text_name + 1;

                sb.Append(curr_text_name.ToString());
                sb.Append(": " + this.last_text_name);
            }
            else
            {
                sb.Append("None");
            }
            return sb.ToString();
        }

        #endregion Public_Functions

        #region Private_Functions

        /// <summary>
        /// The timer is stopped first so ticks cannot overlap; each branch that needs another tick
        /// restarts it. IDLE, GETTING_COM_PORTS_LIST, PROCESSING, TIMEOUT and FAILED_TO_CONNECT
        /// leave it stopped, so the machine waits until something calls timer_start again.
        /// </summary>
        void comms_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            comms_timer.Stop();

            switch (comms_curr_state)
            {
                case comms_state_t.IDLE:

                    break;
                case comms_state_t.GETTING_COM_PORTS_LIST:

                    break;
                // Tries the remaining ports; once the list is used up the state becomes
                // FAILED_TO_CONNECT and the timer stays stopped.
                case comms_state_t.OPENING_PORT:
                    if (check_comm_port() == COM_PORT_RESPONSE.COM_PORT_OK)
                    {
                        change_current_comms_state(comms_state_t.PORT_OPENED);
                        timer_start(false);
                    }
                    else
                    {
                        change_current_comms_state(comms_state_t.FAILED_TO_CONNECT);
                    }

                    break;
                case comms_state_t.PORT_OPENED:
                    if (send_message(panel_protocol.Instance.build_send_connect()))
                    {
                        Debug.WriteLine("send CONNECT");
                        change_current_comms_state(comms_state_t.CONNECT_COMMAND);
                    }
                    else
                    {
                        // A failed write goes back to OPENING_PORT, so the next tick moves on to
                        // the next port in the list.
                        change_current_comms_state(comms_state_t.OPENING_PORT);
                        timer_start(false);
                    }
                    break;
                case comms_state_t.CONNECT_COMMAND:
                    // Post-increment: after a send leaves the counter at 0, the test first passes
                    // on the twelfth tick (counter 11), about 12 seconds. The port is then closed
                    // and the next tick tries the next port.
                    if (comms_time_out_counter++ > 10)
                    {
                        change_current_comms_state(comms_state_t.OPENING_PORT);
                        comms_time_out_counter = 0;

                        try
                        {
                            if (comms_serial_port.IsOpen)
                            {
                                comms_serial_port.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("error trying to close open port " + ex.ToString());
                        }
                    }
                    timer_start(false);
                    break;
                // DataReceivedHandler sets this state after a complete message, so the next
                // request goes out on this tick.
                case comms_state_t.RECEIVE_RESPONSE:
                    Debug.WriteLine("RX response");
                    build_and_send_next_message();                    
                    break;
                case comms_state_t.PROCESSING:
                    break;
                case comms_state_t.TIMEOUT:
                    break;
                case comms_state_t.SEND_COMMAND:
                    // Pre-increment: from 0 the sixth tick (counter 6) passes the test, about 6
                    // seconds. The code then moves on to the next message and does not resend this
                    // one.
                    if (++comms_time_out_counter > 5)
                    {
                        Debug.WriteLine("Time OUt");
                        comms_time_out_counter = 0;
                        build_and_send_next_message();
                    }
                    else
                    {
                        Debug.Write(" " + comms_time_out_counter);
                        timer_start(false);
                    }
                    break;
                case comms_state_t.AWAITING_ACK:
                    // Gives up after 21 ticks. Because the state is still AWAITING_ACK,
                    // build_and_send_next_message sends a connect message.
                    if (++comms_time_out_counter > 20)
                    {
                        Debug.WriteLine("Time OUt awaiting ACk");
                        build_and_send_next_message();
                        comms_time_out_counter = 0;
                    }
                    else
                    {
                        Debug.Write(" " + comms_time_out_counter);
                        timer_start(false);
                    }
                    break;
                // Reached when a complete message arrives during AWAITING_ACK. Setting
                // AWAITING_ACK before the call makes build_and_send_next_message send a connect,
                // and the state stays AWAITING_ACK.
                case comms_state_t.AWAITING_ACK_POLL:
                    change_current_comms_state(comms_state_t.AWAITING_ACK);
                    build_and_send_next_message();
                    break;
                // After 6 ticks with no reply the code acts as if a reply had come, so the upload
                // carries on with the next tick.
                case comms_state_t.AWAITING_RESPONSE:
                    if (++comms_time_out_counter > 5)
                    {
                        comms_time_out_counter = 0;
                        change_current_comms_state(comms_state_t.RECEIVE_RESPONSE);
                    }
                    timer_start(false);
                    break;
            }
        }

        public string get_current_state()
        {
            return comms_state_strings[(int)comms_curr_state];
        }

        /// <summary>
        /// Only acts in the two ack-waiting states. It sets IDLE before building so that
        /// build_and_send_next_message sends the next pending request and not a connect; it returns
        /// false when no ack was awaited.
        /// </summary>
        public bool ACk_last_msg()
        {
            bool ret_val = false;
            if (comms_curr_state == comms_state_t.AWAITING_ACK || comms_curr_state == comms_state_t.AWAITING_ACK_POLL)
            {
                change_current_comms_state(comms_state_t.IDLE);
                ret_val = true;
                build_and_send_next_message();
                comms_time_out_counter = 0;
            }
            return ret_val;
        }


        /// <summary>
        /// Copies the system's port names into a new list, which is empty when there are no ports.
        /// </summary>
        public List<String> get_available_com_port_list()
        {
            List<String> com_port_list = new List<string>();

            string[] comPortArray = SerialPort.GetPortNames();
            foreach (String comPort in comPortArray)
            {
                 com_port_list.Add(comPort);
            }
            return com_port_list;
        }

        /// <summary>
        /// Resets the port list and position, and closes any open port so its settings can be
        /// changed. On success the 25 ms timer gets the first connect out quickly.
        /// </summary>
        public void start_comms()
        {

            this.com_ports.Clear();
            change_current_comms_state(comms_state_t.GETTING_COM_PORTS_LIST);
            this.com_ports_itr = 0;
            this.com_ports = get_available_com_port_list();

            if (comms_serial_port.IsOpen)
            {
                try
                {
                    comms_serial_port.Close();
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Error Closing Port" + e.ToString());
                }
            }

            if(check_comm_port() == COM_PORT_RESPONSE.COM_PORT_OK)
            {
                change_current_comms_state(comms_state_t.PORT_OPENED);
                timer_start(true);
            }
            else
            {
                change_current_comms_state(comms_state_t.FAILED_TO_CONNECT);
            }

        }

        /// <summary>
        /// Tries ports in order from com_ports_itr. com_port_configure_and_open sets OPENING_PORT
        /// on every attempt, and success switches to PORT_OPENED, which ends the loop. Example:
        /// with ports A, B and C, if A fails and B opens, the position ends at 2 and a later retry
        /// starts at C.
        /// </summary>
        COM_PORT_RESPONSE check_comm_port()
        {
            COM_PORT_RESPONSE ret_val = COM_PORT_RESPONSE.GENERAL_ERROR;

            if (this.com_ports.Count != 0)
            {
                change_current_comms_state(comms_state_t.OPENING_PORT);

                while (comms_curr_state == comms_state_t.OPENING_PORT && com_ports_itr < com_ports.Count)
                {

                    if (com_port_configure_and_open(com_ports.ElementAt(com_ports_itr++)))
                    {
                        ret_val = COM_PORT_RESPONSE.COM_PORT_OK;
                        change_current_comms_state(comms_state_t.PORT_OPENED);
                    }
                    else
                    {
                        ret_val = COM_PORT_RESPONSE.COM_PORT_FAILED_TO_OPEN;
                    }

                }
                // The loop only ends without success when the list is used up, so a failure is
                // always reported as NO_MORE_COMM_PORTS.
                if (ret_val != COM_PORT_RESPONSE.COM_PORT_OK)
                {
                    ret_val = COM_PORT_RESPONSE.NO_MORE_COMM_PORTS;
                }
            }
            else
            {
                ret_val = COM_PORT_RESPONSE.NO_MORE_COMM_PORTS;
            }
            return ret_val;
        }

        bool com_port_configure_and_open(String name)
        {
            bool ret_val = true;
            // Set directly rather than through change_current_comms_state, so no status update is
            // posted here.
            comms_curr_state = comms_state_t.OPENING_PORT;


            try
            {
                comms_serial_port.PortName = name;
                comms_serial_port.BaudRate = 115200;

                comms_serial_port.Parity = Parity.None;
                comms_serial_port.StopBits = StopBits.One;
                comms_serial_port.DataBits = 8;
                // Removing before adding keeps a single subscription when the same port object is
                // reopened. Removing a delegate that is not subscribed does nothing, and a new
                // delegate for the same static method compares equal to the old one.
                comms_serial_port.ErrorReceived -= new SerialErrorReceivedEventHandler(ErrorReceivedHandler);
                comms_serial_port.ErrorReceived += new SerialErrorReceivedEventHandler(ErrorReceivedHandler);
                comms_serial_port.Open();
                comms_serial_port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                comms_serial_port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                // Mono never raises DataReceived, so there a thread calls the handler while the port
                // is open and bytes are waiting; the first open starts it for every later port.
                if (Type.GetType("Mono.Runtime") != null && mono_receive_thread == null)
                {
                    mono_receive_thread = new Thread(mono_receive);
                    mono_receive_thread.IsBackground = true;
                    mono_receive_thread.Start();
                }

                // Reaching this line means Open did not throw, so the method returns true.
                Debug.WriteLine("attempting to open port" + name);
                 
            }
            catch (Exception e)
            {
                Debug.WriteLine("Failed To Open Com " + name + " execption:" + e.ToString());
                ret_val = false;
            }
            return ret_val;
        }

        /// <summary>
        /// Reads one byte at a time and feeds each to ib_comms_dl_receive until it reports a
        /// complete frame, so bytes after the frame stay in the port buffer for the next call. The
        /// event args are never read, which lets mono_receive pass null. Exceptions are logged and
        /// swallowed.
        /// </summary>
        static void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            bool message_complete = false;
            byte[] read_buff = new byte[10];
            try
            {
                if (sp.IsOpen)
                {
                    while (!message_complete && sp.BytesToRead != 0)
                    {
                        sp.Read(read_buff, 0, 1);

                        message_complete = panel_protocol.Instance.ib_comms_dl_receive(read_buff[0]);

                        Debug.Write(String.Format("R{0} ", read_buff[0]));
                    }
                    if (message_complete)
                    {
                        bool timer_restart = false;
                        // A true result from process_message selects the 25 ms timer and not the 1
                        // second one.
                        if (panel_protocol.Instance.process_message())
                        {
                            timer_restart = true;
                        }
                        if (Communications.comms_curr_state == comms_state_t.AWAITING_RESPONSE)
                        {
                            change_current_comms_state(comms_state_t.RECEIVE_RESPONSE);
                        }

                        // The net effect: AWAITING_ACK becomes AWAITING_ACK_POLL, and every other
                        // state becomes RECEIVE_RESPONSE, so the next tick builds the next
                        // message.
                        if (Communications.comms_curr_state == comms_state_t.AWAITING_ACK)
                        {
                            change_current_comms_state(comms_state_t.AWAITING_ACK_POLL);

                        }
                        else
                        {
                            change_current_comms_state(comms_state_t.RECEIVE_RESPONSE);
                        }

                        // Reached through Instance because this handler is static.
                        Communications.Instance.timer_start(timer_restart);
                        Communications.Instance.connected = true;
                    }                   
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("RX on serial port excetion " + ex.ToString());
            }
        }

        /// <summary>
        /// Loops for the life of the process. While bytes are waiting it calls the handler again
        /// with no sleep; otherwise it sleeps 5 ms. An exception is logged and polling goes on.
        /// </summary>
        static void mono_receive()
        {
            while (true)
            {
                try
                {
                    if (comms_serial_port.IsOpen && comms_serial_port.BytesToRead != 0)
                    {
                        DataReceivedHandler(comms_serial_port, null);
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("RX on serial port excetion " + ex.ToString());
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Only logs the error; the state and the timer are left as they are.
        /// </summary>
        static void ErrorReceivedHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            Debug.WriteLine("serial Error" + e.ToString());
        }

        /// <summary>
        /// Returns false if the port is closed or the write throws; a null msg also throws inside
        /// the try and gives false. On success it resets the timeout counter and starts the 1
        /// second timer, but it never changes the state, which callers set.
        /// </summary>
        public bool send_message(List<byte> msg)
        {
            bool ret_val = false;
            try
            {
                if (comms_serial_port.IsOpen)
                {
                    comms_serial_port.Write(msg.ToArray(), 0, msg.Count);


                    StringBuilder sb = new StringBuilder();

                    sb.Append("send mn:" + msg_number++);
                    foreach (byte b in msg)
                    {
                        sb.Append(" " + b);
                    }
                    Console.WriteLine(sb.ToString());
                    comms_time_out_counter = 0;
                    timer_start(false);
                    ret_val = true;
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("Error sending " + e.ToString());
                ret_val = false;
            }
            return ret_val;
        }


        /// <summary>
        /// Sends at most one thing per call, in this priority order: connect after a missed ack,
        /// keys, clock, text download, text upload, disablements, configuration, then a poll. If
        /// not yet connected it sends connect. Every path except a successful unconnected connect
        /// restarts the 1 second timer at the end.
        /// </summary>
        void build_and_send_next_message()
        {
            bool restart = true;
            if (connected)
            {
                if (comms_curr_state == comms_state_t.AWAITING_ACK)
                {
                    // we have not got an ack
                    // make sure we send a connect as its more likely to get an ack
                    send_message(panel_protocol.Instance.build_send_connect());
                }
                else if (keys_to_send.Count != 0)
                {
                    // Takes up to four keys under the lock; for example, with 6 queued, 4 go now
                    // and 2 go on a later call.
                    List<Keys> keys = new List<Keys>();

                    lock (keys_to_send)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            if (keys_to_send.Count != 0)
                            {
                                keys.Add(keys_to_send.Dequeue());
                            }
                        }
                    }

                    if (send_message(panel_protocol.Instance.build_send_key(keys)))
                    {
                        change_current_comms_state(comms_state_t.SEND_COMMAND);
                    }
                }
                else if (set_time_requested)
                {

                    // The flag is cleared before sending, so a failed send is not retried.
                    set_time_requested = false;
                    if (send_message(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_TIME_DATE)))
                    {
                        change_current_comms_state(comms_state_t.SEND_COMMAND);
                    }
                }
                else if (text_download_requested)
                {
                    
                    // A null result means there is nothing left to send, which ends the download
                    // and returns to IDLE. Otherwise each part waits for an ack, and the flag
                    // clears once the protocol reports finished.
                    List<byte> bytes = panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_TEXT_NAMES);

                    if (null != bytes)
                    {

                        if (send_message(bytes))
                        {
                            if (panel_protocol.Instance.current_text_name_state == panel_protocol.text_name_download_states.finished)
                            {
                                text_download_requested = false;
                            }

                            change_current_comms_state(comms_state_t.AWAITING_ACK);
                        }
                    }
                    else
                    {
                        change_current_comms_state(comms_state_t.IDLE);
                        text_download_requested = false;

                    }
                }
                else if (text_upload_requested)
                {
                    

                    // The upload ends when the protocol reaches u_finished; each part waits in
                    // AWAITING_RESPONSE, whose timeout moves it on.
                    if (panel_protocol.Instance.current_text_name_state == panel_protocol.text_name_download_states.u_finished)
                    {
                        text_upload_requested = false;
                    }
                    else
                    {                        
                        if (send_message(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_TEXT_NAMES_UPLOAD)))
                        {
                            change_current_comms_state(comms_state_t.AWAITING_RESPONSE);
                        }
                    }
                }
                else if (disablements_to_send)
                {
                    // Cleared before sending; if the send fails, SEND_COMMAND lets the timeout
                    // move on to other work.
                    disablements_to_send = false;
                    if (send_message(panel_protocol.Instance.build_send_disablements(disablements_for, (uint)disablements_zones)))
                    {
                        change_current_comms_state(comms_state_t.AWAITING_ACK);
                    }
                    else
                    {
                        change_current_comms_state(comms_state_t.SEND_COMMAND);
                    }
                }
                else if (configuration_download_requested)
                {
                    

                    configuration_download_requested = false;
                    if (send_message(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_REPEATER_CONFIGURATION)))
                    {
                    }

                    // Set whatever the send returned, so the normal SEND_COMMAND timeout applies
                    // either way.
                    change_current_comms_state(comms_state_t.SEND_COMMAND);
                }
                else
                {
                    // Polls when nothing is pending. LCD mimic boards get the sequence 0 for
                    // MSG_LCD, 1 for MSG_LCD, 2 for MSG_NOT_HANDLED and then back to 0; any other
                    // board type gets a connect.
                    if (panel_protocol.Instance.panel_status.curr_board_type == panel_data.BOARD_TYPES.BOARD_TYPE_LCD_MIMIC)
                    {

                        switch (current_send_message)
                        {
                            case (0):
                            case (1):
                                {
                                    if (send_message(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_LCD)))
                                    {
                                        change_current_comms_state(comms_state_t.SEND_COMMAND);
                                    }
                                    current_send_message++;
                                    break;
                                }
                            case (2):
                                {
                                    if (send_message(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_NOT_HANDLED)))
                                    {
                                        change_current_comms_state(comms_state_t.SEND_COMMAND);
                                    }
                                    current_send_message = 0;
                                    break;
                                }
                            default:
                                {
                                    current_send_message = 0;
                                    break;
                                }
                        }

                    }
                    else if (send_message(panel_protocol.Instance.build_send_connect()))
                    {
                        Debug.WriteLine("Sending Connect");
                        change_current_comms_state(comms_state_t.CONNECT_COMMAND);
                    }
                }
            }
            else
            {
                // Before the first complete reply, each call retries the connect; a failed write
                // sends the machine back to trying ports.
                if (send_message(panel_protocol.Instance.build_send_connect()))
                {
                    change_current_comms_state(comms_state_t.CONNECT_COMMAND);
                    restart = false;
                }
                else
                {
                    change_current_comms_state(comms_state_t.OPENING_PORT);
                }
            }
            if (restart)
            {
                timer_start(false);
            }
        }

        /// <summary>
        /// Keys are dropped while not connected.
        /// </summary>
        public void add_key(Keys key_to_add)
        {
            if (connected)
            {
                lock (keys_to_send)
                {
                    keys_to_send.Enqueue(key_to_add);
                }
            }
        }

        public void set_clock()
        {
            if (connected)
            {
                set_time_requested = true;
            }
        }

        /// <summary>
        /// Sets 25 ms or 1000 ms and starts the timer; the tick handler stops it again on entry.
        /// </summary>
        public void timer_start(bool short_time)
        {
            if (short_time)
            {
                comms_timer.Interval = 25;
            }
            else
            {
                comms_timer.Interval = 1000;
            }
            comms_timer.Start();
        }

        /// <summary>
        /// Resets the shared protocol position to name 1 of the zone names; returns false and
        /// changes nothing when not connected.
        /// </summary>
        public bool start_text_name_download()
        {
            bool ret_val = false;

            if (connected)
            {
                text_download_requested = true;
                panel_protocol.Instance.current_text_name = 1;
                panel_protocol.Instance.current_text_name_state = panel_protocol.text_name_download_states.zone_names;
                ret_val = true;
            }
            return ret_val;
        }

        /// <summary>
        /// Same as the download start, but starting from the upload zone-names state.
        /// </summary>
        public bool start_text_name_upload()
        {
            bool ret_val = false;

            if (connected)
            {
                this.text_upload_requested = true;
                panel_protocol.Instance.current_text_name = 1;
                panel_protocol.Instance.current_text_name_state = panel_protocol.text_name_download_states.u_zone_names;
                ret_val = true;
            }
            return ret_val;
        }

        /// <summary>
        /// Accepted only when no disablement is pending, whether or not the link is connected. The
        /// panel number is offset by 30 to give the address; for example, panel 2 gives 32. It
        /// returns false while an earlier request is still unsent.
        /// </summary>
        public bool send_disablements(int panel_number, int disablements)
        {
            bool ret_val = false;

            if (!this.disablements_to_send)
            {
                ret_val = true;
                disablements_for = (panel_protocol.REMOTE_BOARD_ADDRESS)(panel_number + 30);
                disablements_zones = disablements;
                disablements_to_send = true;
            }

            return ret_val;

        }

        /// <summary>
        /// Returns false and sets nothing when not connected; otherwise the next
        /// build_and_send_next_message call sends it.
        /// </summary>
        public bool start_configuration_download()
        {
            bool ret_val = false;

            if (connected)
            {
                configuration_download_requested = true;
                ret_val = true;
            }
            return ret_val;
        }
        #endregion Private_Functions

    }


}
