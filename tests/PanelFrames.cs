using System.Collections.Generic;
using Xunit;

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// Frames as the panel sends them, fed to panel_protocol byte by byte as the serial receive
    /// handler does.
    /// </summary>
    static class PanelFrames
    {
        public static List<byte> Frame(panel_protocol.IB_COMMS_MESS_TYPES type, params byte[] data)
        {
            List<byte> frame = panel_protocol.Instance.build_header_packet((uint)data.Length, panel_protocol.REMOTE_BOARD_ADDRESS.REMOTE_ADDRESS_PC,
                                                                           panel_protocol.REMOTE_BOARD_ADDRESS.REMOTE_BOARD_MAIN_BOARD, type);
            frame.AddRange(data);
            uint crc = crc32.Instance.reset();
            foreach (byte b in frame)
            {
                crc = crc32.Instance.calculate(crc, b);
            }
            frame.AddRange(new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            return panel_protocol.Instance.check_esc_characters(frame);
        }

        /// <summary>
        /// Feeds every byte, as the serial receive handler does; true when the last one ends a frame.
        /// </summary>
        public static bool Feed(IEnumerable<byte> bytes)
        {
            bool complete = false;
            foreach (byte b in bytes)
            {
                complete = panel_protocol.Instance.ib_comms_dl_receive(b);
            }
            return complete;
        }

        /// <summary>
        /// Feeds a whole frame and processes it.
        /// </summary>
        public static void Receive(IEnumerable<byte> bytes)
        {
            Assert.True(Feed(bytes));
            panel_protocol.Instance.process_message();
        }
    }
}
