/*
 * Checks the rules of the serial link: the CRC, how sent frames are escaped and framed, how the
 * receiver handles escapes, a repeated STX and an overlong frame, how an unknown message type
 * shows in the status bar, and the order in which text names are sent. Frames to send are built by
 * panel_protocol.Instance and computer_protocol.Instance. Received bytes go in through
 * PanelFrames.Feed or Receive, and what the receiver kept is read back from
 * panel_protocol.Instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    [Collection("configurator")]
    public class LinkRuleTests
    {
        /// <summary>
        /// Drops the first and last bytes, the STX and ETX, and turns each ESC together with the
        /// byte after it into that byte with bit 7 cleared, for example 1B 82 into 02. It expects a
        /// well-formed frame with no ESC just before the ETX.
        /// </summary>
        static List<byte> Unescape(List<byte> frame)
        {
            List<byte> body = new List<byte>();
            for (int i = 1; i < frame.Count - 1; i++)
            {
                body.Add(frame[i] == 0x1B ? (byte)(frame[++i] & 0x7F) : frame[i]);
            }
            return body;
        }

        [Fact]
        public void Frames_are_escaped_wrapped_and_end_in_a_big_endian_crc_of_the_stm32_kind()
        {
            // The STM32 CRC unit gives 0xC704DD7B for one zero word from its reset value.
            Assert.Equal(0xC704DD7Bu, crc32.Instance.calculate(crc32.Instance.reset(), 0));
            // The input is wrapped in STX and ETX, and each STX, ETX or ESC inside it becomes ESC
            // followed by the byte with bit 7 set, so 02 41 03 1B becomes 02, 1B 82, 41, 1B 83, 1B
            // 9B, 03.
            Assert.Equal(new byte[] { 0x02, 0x1B, 0x82, 0x41, 0x1B, 0x83, 0x1B, 0x9B, 0x03 },
                         panel_protocol.Instance.check_esc_characters(new List<byte> { 0x02, 0x41, 0x03, 0x1B }));

            List<byte> frame = panel_protocol.Instance.build_send_key(new List<Keys> { new Keys(Keys.Key_codes.KEY_SILENCE), new Keys(Keys.Key_codes.KEY_RESET_HELD) });
            Assert.Equal(0x02, frame.First());
            Assert.Equal(0x03, frame.Last());
            Assert.DoesNotContain(frame.Skip(1).Take(frame.Count - 2), b => b == 0x02 || b == 0x03);
            List<byte> body = Unescape(frame);
            // After unescaping, the first five bytes are the header, whose first byte 5 counts the
            // data bytes that follow it. The next five bytes are that data, and the rest must be
            // the four CRC bytes.
            Assert.Equal(new byte[] { 5, 0x00, 0xF0, 2, 0, 0, 0, 0, 1, 12 }, body.Take(10));
            // The CRC is run one byte at a time from the reset value over the header and data, and
            // its bytes are expected high byte first.
            uint crc = crc32.Instance.reset();
            foreach (byte b in body.Take(10))
            {
                crc = crc32.Instance.calculate(crc, b);
            }
            Assert.Equal(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, body.Skip(10));
        }

        [Fact]
        public void The_receiver_decodes_escapes_restarts_on_stx_and_drops_an_overlong_frame()
        {
            panel_protocol receiver = panel_protocol.Instance;
            Assert.True(PanelFrames.Feed(new byte[] { 0x02, 0x05, 0x1B, 0x82, 0x1B, 0x83, 0x1B, 0x9B, 0x03 }));
            // The receiver's msg_data keeps the STX and ETX around the unescaped bytes, so the
            // three escaped pairs come out as 02, 03 and 1B between them.
            Assert.Equal(new byte[] { 0x02, 0x05, 0x02, 0x03, 0x1B, 0x03 }, receiver.msg_data.Take(6));

            Assert.True(PanelFrames.Feed(new byte[] { 0x02, 0x11, 0x12, 0x02, 0x21, 0x22, 0x03 }));
            // A second STX before any ETX drops 11 12 and starts the frame again, so only 21 22 is
            // kept.
            Assert.Equal(new byte[] { 0x02, 0x21, 0x22, 0x03 }, receiver.msg_data.Take(4));

            List<byte> overlong = new List<byte> { 0x02 };
            overlong.AddRange(Enumerable.Repeat((byte)0x41, 210));
            overlong.Add(0x03);
            // Feed gives false for the 210-byte frame, yet the short frame that follows still
            // gives true, so the receiver accepts the next frame after dropping one.
            Assert.False(PanelFrames.Feed(overlong));
            Assert.True(PanelFrames.Feed(new byte[] { 0x02, 0x07, 0x03 }));
        }

        [Fact]
        public void A_message_of_a_type_past_the_known_ones_shows_as_out_of_range()
        {
            ToolStripStatusLabel rx = ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripStatusLabel>("ts_sl_comms_rx"));
            // The data holds the PC address 0xF0, three zero addresses, sequence 1, message type
            // 20 and zero flags. Type 20 is the value this test treats as past the known types.
            PanelFrames.Receive(PanelFrames.Frame(panel_protocol.IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_PC_PROTOCOL, 0xF0, 0, 0, 0, 1, 20, 0));

            Assert.Equal("Out Range", ProgramStart.OnWindow(() => rx.Text));
        }

        [Fact]
        public void Text_names_are_sent_zone_255_then_panels_31_to_38_then_the_company_then_none()
        {
            Assert.NotNull(ProgramStart.Form);
            // Starting at zone 255 in the zone_names state makes the last zone the first name
            // sent, so ten calls cover the change to panel names and then to the company name.
            panel_protocol.Instance.current_text_name = 255;
            panel_protocol.Instance.current_text_name_state = panel_protocol.text_name_download_states.zone_names;

            List<string> sent = new List<string>();
            for (int i = 0; i < 10; i++)
            {
                // Reading current_text_name again on each pass works only because
                // build_send_text_name moves both it and the state on. data[7] is the name type
                // and data[8] is the low byte of the number, which is enough here because every
                // number is below 256.
                List<byte> data = computer_protocol.Instance.build_send_text_name(panel_protocol.Instance.current_text_name);
                sent.Add((computer_protocol.TEXT_NAME_T)data[7] + " " + data[8]);
            }

            Assert.Equal(new[] { "TEXT_NAME_TYPE_ZONE_NAME 255",
                                 "TEXT_NAME_TYPE_PANEL_NAME 31", "TEXT_NAME_TYPE_PANEL_NAME 32", "TEXT_NAME_TYPE_PANEL_NAME 33", "TEXT_NAME_TYPE_PANEL_NAME 34",
                                 "TEXT_NAME_TYPE_PANEL_NAME 35", "TEXT_NAME_TYPE_PANEL_NAME 36", "TEXT_NAME_TYPE_PANEL_NAME 37", "TEXT_NAME_TYPE_PANEL_NAME 38",
                                 "TEXT_NAME_TYPE_COMPANY_NAME 1" }, sent);
            Assert.Equal(panel_protocol.text_name_download_states.finished, panel_protocol.Instance.current_text_name_state);
            // Once the state is finished, build_pc_message is expected to give null for
            // MSG_TEXT_NAMES.
            Assert.Null(panel_protocol.Instance.build_pc_message(computer_protocol.protocol_messages.MSG_TEXT_NAMES));
        }
    }
}
