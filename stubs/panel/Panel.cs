// Stand-in for the fire panel (a device), not the panel's firmware: it answers the configurator's
// link on the far end of a pseudo-terminal so that the configurator's own code can run. Written
// from the configurator's protocol code; it does not link the configurator's classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace panel_stand_in
{
    class Panel
    {
        // Message types of the link's header and of the PC protocol, as the configurator numbers them.
        const byte TYPE_LED_DATA = 1;
        const byte TYPE_KEYS = 2;
        const byte TYPE_PC_PROTOCOL = 15;
        const byte MSG_NOT_HANDLED = 0;
        const byte MSG_WELCOME = 1;
        const byte MSG_ISOLATION_MESSAGE = 2;
        const byte MSG_ACK = 3;
        const byte MSG_TIME_DATE = 5;
        const byte MSG_TEXT_NAMES = 7;
        const byte MSG_LCD = 9;
        const byte MSG_TEXT_NAMES_UPLOAD = 10;
        const byte MSG_REPEATER_CONFIGURATION = 11;
        const byte TEXT_NAME_COMPANY = 0;
        const byte TEXT_NAME_PANEL = 1;
        const byte ADDRESS_PC = 0xF0;
        const byte STX = 0x02;
        const byte ETX = 0x03;
        const byte ESC = 0x1B;
        const int NETWORKED_PANEL_1 = 30;

        static readonly string[] led_names = { "alarm", "fault", "disable", "system", "sounder", "psu", "repeater", "aux", "delay", "battery", "earth", "access", "test" };
        static readonly string[] flash_states = { "OFF", "STEADY", "SLOW", "FAST", "SLOWER" };

        readonly Stream link;
        byte board_type = 20; // LCD MIMIC
        byte address = 1;
        readonly Dictionary<string, int> leds = new Dictionary<string, int>();
        readonly string[] zone_names = new string[255];
        readonly string[] panel_names = new string[8];
        string company_name = "PANEL STAND-IN";
        string last_keys = "NO KEYS RECEIVED";
        string clock = "CLOCK NOT SET";
        string last_settings = "NO CONFIGURATION RECEIVED";
        byte sequence;

        Panel(Stream link)
        {
            this.link = link;
            foreach (string led in led_names)
            {
                leds[led] = 0;
            }
            leds["alarm"] = 1;
            leds["disable"] = 4;
            for (int i = 0; i < zone_names.Length; i++)
            {
                zone_names[i] = "ZONE " + (i + 1);
            }
            for (int i = 0; i < panel_names.Length; i++)
            {
                panel_names[i] = "PANEL " + (i + 1);
            }
        }

        /// <summary>
        /// panel PTY [--board-type N] [--address N] [--led NAME=OFF|STEADY|SLOW|FAST|SLOWER]...
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: panel PTY [--board-type N] [--address N] [--led NAME=STATE]...");
                return 2;
            }
            using (FileStream link = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Panel panel = new Panel(link);
                for (int i = 1; i + 1 < args.Length; i += 2)
                {
                    if (args[i] == "--board-type")
                    {
                        panel.board_type = byte.Parse(args[i + 1]);
                    }
                    else if (args[i] == "--address")
                    {
                        panel.address = byte.Parse(args[i + 1]);
                    }
                    else if (args[i] == "--led")
                    {
                        string[] setting = args[i + 1].Split('=');
                        if (!panel.leds.ContainsKey(setting[0]) || Array.IndexOf(flash_states, setting[1]) < 0)
                        {
                            Console.Error.WriteLine("unknown LED setting " + args[i + 1]);
                            return 2;
                        }
                        panel.leds[setting[0]] = Array.IndexOf(flash_states, setting[1]);
                    }
                }
                Console.WriteLine("panel stand-in on " + args[0] + ", board type " + panel.board_type + ", address " + panel.address);
                panel.run();
            }
            return 0;
        }

        /// <summary>
        /// Reads frames until the configurator's end of the link closes.
        /// </summary>
        void run()
        {
            byte[] buffer = new byte[256];
            List<byte> frame = null;
            bool escaped = false;
            int count;

            try
            {
                while ((count = link.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        if (b == STX)
                        {
                            frame = new List<byte>();
                            escaped = false;
                        }
                        else if (frame == null)
                        {
                        }
                        else if (b == ETX)
                        {
                            process(frame);
                            frame = null;
                        }
                        else if (b == ESC)
                        {
                            escaped = true;
                        }
                        else
                        {
                            frame.Add(escaped ? (byte)(b & 0x7F) : b);
                            escaped = false;
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The configurator closed its end of the pseudo-terminal.
            }
        }

        /// <summary>
        /// CRC-32 with polynomial 0x04C11DB7 and seed 0xFFFFFFFF, each byte XORed in and then
        /// shifted 32 times.
        /// </summary>
        static uint crc32(List<byte> bytes, int count)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 32; bit++)
                {
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// A frame is the header [length][to][from][type][repeater], the data and a big-endian
        /// CRC-32 over both.
        /// </summary>
        void process(List<byte> frame)
        {
            if (frame.Count < 9)
            {
                Console.WriteLine("short frame dropped");
                return;
            }
            int end = frame.Count - 4;
            uint crc = (uint)(frame[end] << 24 | frame[end + 1] << 16 | frame[end + 2] << 8 | frame[end + 3]);
            if (crc != crc32(frame, end))
            {
                Console.WriteLine("frame with a bad CRC dropped");
                return;
            }
            List<byte> data = frame.GetRange(5, end - 5);

            if (frame[3] == TYPE_KEYS)
            {
                List<string> codes = new List<string>();
                for (int i = 3; i < data.Count; i++)
                {
                    codes.Add(data[i].ToString());
                }
                last_keys = "KEYS " + string.Join(" ", codes);
                Console.WriteLine("keys " + string.Join(" ", codes));
                send_leds();
            }
            else if (frame[3] == TYPE_PC_PROTOCOL && data.Count >= 7)
            {
                process_pc_message(data);
            }
            else
            {
                Console.WriteLine("frame of type " + frame[3] + " not answered");
            }
        }

        /// <summary>
        /// The data starts with nw_to, nw_from, board_to, board_from, sequence, message type and
        /// flags.
        /// </summary>
        void process_pc_message(List<byte> data)
        {
            switch (data[5])
            {
                case MSG_WELCOME:
                    Console.WriteLine("welcome");
                    send_pc_message(MSG_WELCOME, board_type, address);
                    break;
                case MSG_LCD:
                    {
                        int line = data[7];
                        Console.WriteLine("lcd line " + line);
                        string[] lines = { company_name, last_keys, clock, last_settings };
                        List<byte> reply = new List<byte> { (byte)line };
                        for (int i = line - 1; i <= line; i++)
                        {
                            reply.AddRange(text(i >= 0 && i < lines.Length ? lines[i] : "", 40));
                        }
                        send_pc_message(MSG_LCD, reply.ToArray());
                        break;
                    }
                case MSG_NOT_HANDLED:
                    Console.WriteLine("poll");
                    send_leds();
                    break;
                case MSG_TEXT_NAMES:
                    {
                        int number = data[8] | data[9] << 8;
                        string name = Encoding.ASCII.GetString(data.GetRange(10, data.Count - 10).ToArray());
                        Console.WriteLine("text name " + data[7] + " " + number + ": " + name);
                        if (data[7] == TEXT_NAME_COMPANY)
                        {
                            company_name = name;
                        }
                        else if (data[7] == TEXT_NAME_PANEL && number > NETWORKED_PANEL_1 && number <= NETWORKED_PANEL_1 + panel_names.Length)
                        {
                            panel_names[number - NETWORKED_PANEL_1 - 1] = name;
                        }
                        else if (number >= 1 && number <= zone_names.Length)
                        {
                            zone_names[number - 1] = name;
                        }
                        send_pc_message(MSG_ACK);
                        break;
                    }
                case MSG_TEXT_NAMES_UPLOAD:
                    {
                        int number = data[8] | data[9] << 8;
                        Console.WriteLine("read text name " + data[7] + " " + number);
                        List<byte> reply = new List<byte> { data[7], data[8], data[9] };
                        if (data[7] == TEXT_NAME_COMPANY)
                        {
                            reply.AddRange(text(company_name, 40));
                        }
                        else if (data[7] == TEXT_NAME_PANEL)
                        {
                            int panel = number - NETWORKED_PANEL_1 - 1;
                            reply.AddRange(text(panel >= 0 && panel < panel_names.Length ? panel_names[panel] : "", 16));
                        }
                        else
                        {
                            reply.AddRange(text(number >= 1 && number <= zone_names.Length ? zone_names[number - 1] : "", 40));
                        }
                        send_pc_message(MSG_TEXT_NAMES_UPLOAD, reply.ToArray());
                        break;
                    }
                case MSG_TIME_DATE:
                    // hour, minute, second, spare, day, month, day of week, year - 2000
                    clock = string.Format("CLOCK {0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", data[11], data[12], data[14], data[7], data[8], data[9]);
                    Console.WriteLine("time and date: " + clock);
                    send_pc_message(MSG_ACK);
                    break;
                case MSG_REPEATER_CONFIGURATION:
                    {
                        StringBuilder flags = new StringBuilder();
                        for (int i = 12; i < 18; i++)
                        {
                            flags.Append(data[i]);
                        }
                        last_settings = string.Format("CONFIG ADDRESS {0} CODE {1}{2}{3}{4} FLAGS {5}", data[7], data[8], data[9], data[10], data[11], flags);
                        Console.WriteLine("repeater configuration: " + last_settings);
                        send_pc_message(MSG_ACK);
                        break;
                    }
                case MSG_ISOLATION_MESSAGE:
                    {
                        uint zones = (uint)(data[10] | data[11] << 8 | data[12] << 16 | data[13] << 24);
                        last_settings = string.Format("ISOLATE PANEL {0} ZONES {1:X8}", data[0] - NETWORKED_PANEL_1 + 1, zones);
                        Console.WriteLine("isolation: " + last_settings);
                        send_pc_message(MSG_ACK);
                        break;
                    }
                default:
                    Console.WriteLine("message " + data[5] + " not answered");
                    break;
            }
        }

        static byte[] text(string value, int length)
        {
            return Encoding.ASCII.GetBytes(value.Length > length ? value.Substring(0, length) : value.PadRight(length));
        }

        /// <summary>
        /// Six bytes of 3-bit LED fields; disable, aux and test have their third bit in bit 1 of
        /// the byte after their first two.
        /// </summary>
        void send_leds()
        {
            byte[] bytes = new byte[6];
            bytes[0] = (byte)(leds["alarm"] | leds["fault"] << 3 | (leds["disable"] & 3) << 6);
            bytes[1] = (byte)((leds["disable"] >> 2) << 1 | leds["system"] << 2 | leds["sounder"] << 5);
            bytes[2] = (byte)(leds["psu"] | leds["repeater"] << 3 | (leds["aux"] & 3) << 6);
            bytes[3] = (byte)((leds["aux"] >> 2) << 1 | leds["delay"] << 2 | leds["battery"] << 5);
            bytes[4] = (byte)(leds["earth"] | leds["access"] << 3 | (leds["test"] & 3) << 6);
            bytes[5] = (byte)((leds["test"] >> 2) << 1);
            send(TYPE_LED_DATA, bytes);
        }

        void send_pc_message(byte message, params byte[] payload)
        {
            List<byte> data = new List<byte> { ADDRESS_PC, address, 0, 0, sequence++, message, 0 };
            data.AddRange(payload);
            send(TYPE_PC_PROTOCOL, data.ToArray());
        }

        void send(byte type, byte[] data)
        {
            List<byte> frame = new List<byte> { (byte)data.Length, ADDRESS_PC, 0, type, 0 };
            frame.AddRange(data);
            uint crc = crc32(frame, frame.Count);
            frame.AddRange(new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });

            List<byte> escaped = new List<byte> { STX };
            foreach (byte b in frame)
            {
                if (b == STX || b == ETX || b == ESC)
                {
                    escaped.Add(ESC);
                    escaped.Add((byte)(b | 0x80));
                }
                else
                {
                    escaped.Add(b);
                }
            }
            escaped.Add(ETX);
            link.Write(escaped.ToArray(), 0, escaped.Count);
            link.Flush();
        }
    }
}
