/*
 * Checks that frames from the panel update the LED status and the zone names, and that the names
 * grids, paste and copy read and write the configuration held by panel_protocol.Instance. Frames
 * are built by PanelFrames.Frame and passed to PanelFrames.Receive. Window steps run on the
 * window's thread through ProgramStart.OnWindow, with controls and handlers reached by field and
 * method name. Each test that opens the names view with ts_button_show_names clicks tsb_fascia at
 * its end.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    [Collection("configurator")]
    public class MimicAndNamesTests
    {
        [Fact]
        public void LED_data_decodes_every_three_bit_field_including_earth_and_the_split_ones()
        {
            // Byte 6: alarm OFF, fault FAST, disable's low bits 0; byte 7: disable's third bit,
            // system FAST; byte 9: aux's third bit; byte 10: earth STEADY; byte 11: test's third bit.
            PanelFrames.Receive(PanelFrames.Frame(panel_protocol.IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_LED_DATA,
                                                  0x18, 0x0E, 0x00, 0x02, 0x01, 0x02));

            panel_data status = panel_protocol.Instance.panel_status;
            Assert.Equal(LED.FLASH_STATES.FLASH_OFF, status.alarm_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_FAST, status.fault_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_SLOWER, status.disable_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_FAST, status.system_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_SLOWER, status.aux_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_STEADY, status.earth_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_SLOWER, status.test_led);
        }

        [Fact]
        public void A_zone_name_read_from_the_panel_refreshes_its_own_grid_row()
        {
            // Names are read from the text names view, with the second panel chosen.
            DataGridView grid = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("text_names_grid_view"));
            ProgramStart.OnWindow(() =>
            {
                ProgramStart.Field<ToolStripButton>("ts_button_show_names").PerformClick();
                ProgramStart.Field<ComboBox>("cb_tb_panel_selector").SelectedIndex = 1;
                ProgramStart.Call("refresh_all_zone_names");
            });
            // Row 9 is read before the name arrives, so the test can show afterwards that a
            // received name changes only its own row.
            string next_row = ProgramStart.OnWindow(() => (string)grid.Rows[9].Cells[2].Value);

            // Zone 41 is row 9 of the second panel.
            List<byte> data = new List<byte> { 0xF0, 0, 0, 0, 1, (byte)computer_protocol.protocol_messages.MSG_TEXT_NAMES_UPLOAD, 0,
                                               (byte)computer_protocol.TEXT_NAME_T.TEXT_NAME_TYPE_ZONE_NAME, 41, 0 };
            data.AddRange(Encoding.ASCII.GetBytes(text_names.GetFixedLengthString("Plant room", 40)));
            PanelFrames.Receive(PanelFrames.Frame(panel_protocol.IB_COMMS_MESS_TYPES.PC_COMMS_MESSAGE_PC_PROTOCOL, data.ToArray()));

            // Zone numbers in the message are one based, so zone 41 is stored at zone_names[40].
            Assert.Equal("Plant room", panel_protocol.Instance.panel_config.names.zone_names[40].TrimEnd());
            Assert.Equal("Plant room", ProgramStart.OnWindow(() => (string)grid.Rows[8].Cells[2].Value).TrimEnd());
            Assert.Equal(next_row, ProgramStart.OnWindow(() => (string)grid.Rows[9].Cells[2].Value));
            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick());
        }

        [Fact]
        public void Names_pasted_into_the_zone_grid_are_stored_in_the_configuration_as_is_a_cleared_name()
        {
            DataGridView grid = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("text_names_grid_view"));
            DataGridView panels = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("panel_names_grid_view"));
            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("ts_button_show_names").PerformClick());
            // Paste goes to the grid that has the focus, which it gets once the window is active.
            ProgramStart.Wait(() => ProgramStart.OnWindow(() => grid.Focus() && grid.Focused), 30);
            ProgramStart.OnWindow(() =>
            {
                // A cell the user clears holds a null Value.
                panels.Rows[2].Cells[1].Value = null;
                // Setting Value in code does not raise CellEndEdit, so the handler is called
                // directly for column 1, row 2. The cleared panel name is then expected to be
                // stored as 40 spaces.
                ProgramStart.Call("panel_names_grid_view_CellEndEdit", panels, new DataGridViewCellEventArgs(1, 2));
                ProgramStart.Field<ComboBox>("cb_tb_panel_selector").SelectedIndex = 2;
                ProgramStart.Call("refresh_all_zone_names");
                // Row 5 is emptied before the paste, so the second pasted line goes into a cell
                // whose Value is null.
                grid.Rows[5].Cells[2].Value = null;
                // The paste starts at the current cell, row 4, and fills one row per line going
                // down.
                grid.CurrentCell = grid.Rows[4].Cells[2];
                Clipboard.SetText("North stair\nSouth stair\n");
                ProgramStart.Field<ToolStripButton>("pasteToolStripButton").PerformClick();
                ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick();
            });

            // The third panel starts at zone 65, so rows 5 and 6 are zones 69 and 70.
            Assert.Equal(text_names.GetFixedLengthString("North stair", 40), panel_protocol.Instance.panel_config.names.zone_names[68]);
            Assert.Equal(text_names.GetFixedLengthString("South stair", 40), panel_protocol.Instance.panel_config.names.zone_names[69]);
            Assert.Equal(text_names.GetFixedLengthString("", 40), panel_protocol.Instance.panel_config.names.panel_names[2]);
        }

        [Fact]
        public void Edit_text_names_gives_zone_32_and_panel_8_rows_that_show_their_names()
        {
            DataGridView zones = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("text_names_grid_view"));
            DataGridView panels = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("panel_names_grid_view"));
            ProgramStart.OnWindow(() =>
            {
                ProgramStart.Field<ToolStripButton>("ts_button_show_names").PerformClick();
                ProgramStart.Field<ComboBox>("cb_tb_panel_selector").SelectedIndex = 0;
                ProgramStart.Call("refresh_all_zone_names");
            });

            text_names names = panel_protocol.Instance.panel_config.names;
            // IsNewRow being false for index 31 and index 7 shows these are data rows and not the
            // grid's blank row for a new entry, so zone 32 of the first panel and panel 8 each
            // have a row showing the stored name.
            Assert.False(ProgramStart.OnWindow(() => zones.Rows[31].IsNewRow));
            Assert.Equal(names.zone_names[31], ProgramStart.OnWindow(() => (string)zones.Rows[31].Cells[2].Value));
            Assert.False(ProgramStart.OnWindow(() => panels.Rows[7].IsNewRow));
            Assert.Equal(names.panel_names[7], ProgramStart.OnWindow(() => (string)panels.Rows[7].Cells[1].Value));
            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick());
        }

        [Fact]
        public void Copy_takes_the_zone_name_whose_cell_is_being_edited()
        {
            DataGridView grid = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("text_names_grid_view"));
            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("ts_button_show_names").PerformClick());
            ProgramStart.Wait(() => ProgramStart.OnWindow(() => grid.Focus() && grid.Focused), 30);
            string[] name_and_copied = ProgramStart.OnWindow(() =>
            {
                grid.CurrentCell = grid.Rows[6].Cells[2];
                // BeginEdit(true) moves the focus to the cell's editing control, so the grid
                // itself no longer has it, and the copy must take the text that is being edited.
                Assert.True(grid.BeginEdit(true) && !grid.Focused);
                ProgramStart.Field<ToolStripButton>("copyToolStripButton").PerformClick();
                grid.EndEdit();
                ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick();
                // Both values are read on the window's thread after EndEdit and are compared
                // without trailing spaces, because stored names are padded.
                return new string[] { (string)grid.Rows[6].Cells[2].Value, Clipboard.GetText() };
            });

            Assert.Equal(name_and_copied[0].TrimEnd(), name_and_copied[1].TrimEnd());
        }
    }
}
