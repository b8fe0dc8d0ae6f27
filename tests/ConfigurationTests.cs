/*
 * Checks how the configuration is saved and loaded through Files.Instance, the default names and
 * fixed lengths of text_names, and how the names grid shows a file opened from the window. The
 * file tests fill a panel_configuration after clear_all, serialize it to a temporary file and
 * compare what Load gives back. The window test runs its steps on the window's thread through
 * ProgramStart.OnWindow and reaches the window's controls and handlers by their field and method
 * names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so this class never runs at the
    /// same time as the other classes that name this collection and drive the same window.
    /// </summary>
    [Collection("configurator")]
    public class ConfigurationTests
    {
        [Fact]
        public void A_saved_configuration_file_restores_names_and_repeater_options()
        {
            panel_configuration saved = new panel_configuration();
            saved.clear_all();
            saved.names.set_zone_text_name(40, "Boiler room");
            saved.names.set_panel_text_name(1, "East wing");
            saved.names.set_company_text_name("Acme Fire");
            saved.r_config.access_code[2] = 1;
            saved.r_config.pca12_present = true;
            saved.r_config.display_names = false;
            string file = Path.GetTempFileName();

            Assert.True(Files.Instance.Serialize(file, saved));
            panel_configuration loaded = Files.Instance.Load(file);

            Assert.Equal(saved.names.zone_names, loaded.names.zone_names);
            Assert.Equal(saved.names.panel_names, loaded.names.panel_names);
            Assert.Equal(saved.names.company_name, loaded.names.company_name);
            // This holds only if clear_all leaves the first, second and fourth digits at 1, 2 and
            // 4, because the test changes only the third digit, index 2, to 1.
            Assert.Equal(new[] { 1, 2, 1, 4 }, loaded.r_config.access_code);
            Assert.True(loaded.r_config.pca12_present);
            Assert.False(loaded.r_config.display_names);
            File.Delete(file);
        }

        [Fact]
        public void Open_and_New_with_the_third_panel_chosen_show_the_chosen_panels_zones()
        {
            DataGridView grid = ProgramStart.OnWindow(() => ProgramStart.Field<DataGridView>("text_names_grid_view"));
            ComboBox selector = ProgramStart.OnWindow(() => ProgramStart.Field<ComboBox>("cb_tb_panel_selector"));
            panel_configuration saved = new panel_configuration();
            saved.clear_all();
            saved.names.set_zone_text_name(65, "Boiler room");
            string file = Path.GetTempFileName();
            Assert.True(Files.Instance.Serialize(file, saved));

            ProgramStart.OnWindow(() =>
            {
                ProgramStart.Field<ToolStripButton>("ts_button_show_names").PerformClick();
                // With 32 zones to a panel, index 2 puts zones 65 to 96 in the grid, so
                // zone_names[65], set above, falls in the second row.
                selector.SelectedIndex = 2;
                ProgramStart.Call("refresh_all_zone_names");
                // The open dialog is modal; a timer on the window's thread clicks its Open button.
                ProgramStart.Field<OpenFileDialog>("openFileDialog1").FileName = file;
                Timer accept = new Timer { Interval = 500 };
                // The timer fires every 500 ms until a form other than the main window is open
                // with an accept button. It stops itself before clicking that button, so it clicks
                // only once.
                accept.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms)
                    {
                        if (dialog != ProgramStart.Form && dialog.AcceptButton != null)
                        {
                            accept.Stop();
                            dialog.AcceptButton.PerformClick();
                            return;
                        }
                    }
                };
                accept.Start();
                ProgramStart.Field<ToolStripButton>("openToolStripButton").PerformClick();
            });
            File.Delete(file);

            // Zone 66 is row 2 of the third panel.
            Assert.Equal("Boiler room", ProgramStart.OnWindow(() => (string)grid.Rows[1].Cells[2].Value).TrimEnd());

            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("newToolStripButton").PerformClick());
            // After New, the first row's zone number is expected to be 32 times the panel index
            // plus one, for example 65 for index 2. The index is read again after New rather than
            // assumed, so the check holds whether or not New changes the selection.
            Assert.Equal(Convert.ToString(32 * ProgramStart.OnWindow(() => selector.SelectedIndex) + 1),
                         ProgramStart.OnWindow(() => (string)grid.Rows[0].Cells[1].Value));
            // Like the other tests that open the names view, this one clicks tsb_fascia before it
            // ends.
            ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick());
        }

        [Fact]
        public void A_missing_or_malformed_configuration_file_loads_as_null()
        {
            string file = Path.GetTempFileName();
            // An unclosed root element makes this text malformed XML. The second Load, after the
            // file is deleted, covers a file that does not exist.
            File.WriteAllText(file, "<panel_configuration><names>");

            Assert.Null(Files.Instance.Load(file));
            File.Delete(file);
            Assert.Null(Files.Instance.Load(file));
        }

        [Fact]
        public void Default_names_are_ordinals_per_panel_at_their_fixed_lengths()
        {
            text_names names = new text_names();
            names.clear_all();

            Assert.Equal(255, names.zone_names.Count);
            // Index 22 is zone 23 of panel 1, and index 32 + 29 = 61 is zone 30 of panel 2, so
            // each panel counts its own zones.
            Assert.Equal(text_names.GetFixedLengthString("TWENTY THIRD Zone on Panel 1", 40), names.zone_names[22]);
            Assert.Equal("THIRTIETH Zone on Panel 2", names.zone_names[32 + 29].TrimEnd());
            // Index 254, the last of the 255 zones, is 7 * 32 + 30, the thirty-first zone of panel
            // 8, so panel 8 has one zone fewer than the other panels.
            Assert.Equal("THIRTY FIRST Zone on Panel 8", names.zone_names[254].TrimEnd());
            Assert.Equal(text_names.GetFixedLengthString("Panel 3", 40), names.panel_names[2]);
        }

        [Fact]
        public void Names_are_padded_or_cut_to_their_length()
        {
            // Shorter text is padded with spaces on the right, longer text is cut, and null gives
            // all spaces, so each result has exactly the given length.
            Assert.Equal("Hall    ", text_names.GetFixedLengthString("Hall", 8));
            Assert.Equal("Receptio", text_names.GetFixedLengthString("Reception area", 8));
            Assert.Equal("        ", text_names.GetFixedLengthString(null, 8));
        }

        [Fact]
        public void A_zone_name_outside_the_255_zones_is_refused()
        {
            text_names names = new text_names();
            names.clear_all();

            // The index is zero based: 254 is the last of the 255 zones, and both 255 and -1 give
            // false.
            Assert.True(names.set_zone_text_name(254, "Last zone"));
            Assert.False(names.set_zone_text_name(255, "No such zone"));
            Assert.False(names.set_zone_text_name(-1, "No such zone"));
            // Checking index 254 again shows that the refused call for 255 did not overwrite the
            // last zone.
            Assert.Equal(text_names.GetFixedLengthString("Last zone", 40), names.zone_names[254]);
        }
    }
}
