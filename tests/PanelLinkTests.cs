using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// The panel link, against the panel stand-in that stubs/panel/run-with-panel.sh
    /// starts with its default options: LCD MIMIC board, alarm LED steady, disable LED slower.
    /// Once connected the link polls without end, so these run on their own (trait panel=live),
    /// apart from the tests that feed the receiver directly.
    /// </summary>
    [Collection("configurator")]
    [Trait("panel", "live")]
    public class PanelLinkTests
    {
        static panel_data Status
        {
            // Re-reads the singleton on every access, so each Wait condition sees the newest
            // status from the receiver.
            get { return panel_protocol.Instance.panel_status; }
        }

        static void Click(string button)
        {
            // PerformClick is found by reflection, so the same helper works for a Button and a
            // ToolStripButton, which share no base type that declares it.
            ProgramStart.OnWindow(() =>
            {
                object item = ProgramStart.Field<object>(button);
                item.GetType().GetMethod("PerformClick").Invoke(item, null);
            });
        }

        /// <summary>
        /// Connects once for the run, as "Connect To Panel" does: connecting again would close the
        /// pseudo-terminal under the stand-in.
        /// </summary>
        static void Connect()
        {
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PANEL_PORT")),
                         "run through stubs/panel/run-with-panel.sh, which hides the machine's console ports");
            // Clicks only when not yet connected, so later tests reuse the earlier connection
            // instead of reopening the port.
            if (!Communications.Instance.connected)
            {
                Click("tb_strip_connect");
            }
            // Waits up to 60 seconds for the link, whether this call clicked or an earlier test
            // did.
            ProgramStart.Wait(() => Communications.Instance.connected, 60);
        }

        [Fact]
        public void Connect_finds_the_panel_and_shows_its_board_type()
        {
            Connect();

            Assert.Equal(panel_data.BOARD_TYPES.BOARD_TYPE_LCD_MIMIC, Status.curr_board_type);
            // The label is set on the window thread after the status arrives, so it is polled
            // rather than read once.
            ProgramStart.Wait(() => ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripStatusLabel>("ts_Board_type").Text) == "LCD MIMIC", 10);
            // Both status labels must have moved away from these texts, which shows the link is
            // sending and receiving.
            Assert.NotEqual("Comms State", ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripStatusLabel>("ts_st_comms").Text));
            Assert.NotEqual("Comms Receive", ProgramStart.OnWindow(() => ProgramStart.Field<ToolStripStatusLabel>("ts_sl_comms_rx").Text));
        }

        [Fact]
        public void The_mimic_shows_the_panels_lcd_lines_and_leds()
        {
            Connect();
            TextBox lcd = ProgramStart.OnWindow(() => ProgramStart.Field<TextBox>("tb_LCD_display"));

            // Line 3 of the stand-in is its clock and comes with line 4; line 2 comes with line 1.
            ProgramStart.Wait(() => ProgramStart.OnWindow(() => lcd.Lines.Length >= 4 && lcd.Lines[1].Contains("KEYS") && lcd.Lines[2].StartsWith("CLOCK")), 20);
            Assert.Equal(LED.FLASH_STATES.FLASH_STEADY, Status.alarm_led);
            Assert.Equal(LED.FLASH_STATES.FLASH_SLOWER, Status.disable_led);
            Mimic mimic = ProgramStart.Field<Mimic>("FPM");
            // The mimic's LEDs are updated from the status asynchronously, so they are polled.
            ProgramStart.Wait(() => mimic.fire.flash == LED.FLASH_STATES.FLASH_STEADY && mimic.disable.flash == LED.FLASH_STATES.FLASH_SLOWER, 10);
        }

        [Fact]
        public void A_click_and_a_held_key_reach_the_panel()
        {
            Connect();

            ProgramStart.Call("pb_silence_MouseDown", null, null);
            ProgramStart.Call("pb_silence_MouseUp", null, null);
            ProgramStart.Wait(() => Status.lcd_data.line2_data.TrimEnd() == "KEYS 1", 20);

            // Reset stays pressed while the test waits, so the panel must see the held key before
            // MouseUp, giving "KEYS 12" after silence's "KEYS 1".
            ProgramStart.Call("pb_reset_MouseDown", null, null);
            ProgramStart.Wait(() => Status.lcd_data.line2_data.TrimEnd() == "KEYS 12", 20);
            ProgramStart.Call("pb_reset_MouseUp", null, null);
        }

        [Fact]
        public void Set_clock_sends_the_pcs_time_to_the_panel()
        {
            Connect();

            Click("toolStripButton1");

            ProgramStart.Wait(() => Status.lcd_data.line3_data.StartsWith("CLOCK " + DateTime.Now.ToString("dd/MM/yy")), 20);
        }

        [Fact]
        public void Names_sent_to_the_panel_are_read_back()
        {
            Connect();
            text_names names = panel_protocol.Instance.panel_config.names;
            // Zone 9 and panel 2 are set here, then checked after the round trip.
            names.set_zone_text_name(9, "Stairwell B");
            names.set_panel_text_name(2, "West block");
            names.set_company_text_name("Acme Fire Ltd");

            Click("ts_button_show_names");
            Click("button1");
            // The company name goes last; the stand-in shows it on line 1.
            ProgramStart.Wait(() => Status.lcd_data.line1_data.StartsWith("Acme Fire Ltd"), 60);

            // clear_all restores the default names, as the "TENTH Zone" check confirms, so the
            // values read back afterwards can only have come from the panel.
            panel_protocol.Instance.panel_config.clear_all();
            Assert.StartsWith("TENTH Zone", names.zone_names[9]);
            Click("btn_read_text_names");
            // The text-name download state machine reaches u_finished once every name has been
            // read.
            ProgramStart.Wait(() => panel_protocol.Instance.current_text_name_state == panel_protocol.text_name_download_states.u_finished, 60);

            Assert.StartsWith("Stairwell B", names.zone_names[9]);
            Assert.StartsWith("West block", names.panel_names[2]);
            Assert.StartsWith("Acme Fire Ltd", ProgramStart.OnWindow(() => ProgramStart.Field<TextBox>("tb_company_name").Text));
            Click("tsb_fascia");
        }

        [Fact]
        public void Repeater_options_are_sent_to_the_panel()
        {
            Connect();

            ProgramStart.OnWindow(() =>
            {
                ProgramStart.Field<ToolStripButton>("ts_button_repeater_config").PerformClick();
                CheckBox pca12 = ProgramStart.Field<CheckBox>("cb_PCA12_present");
                // Toggling the checkbox guarantees a change, whatever its starting state.
                pca12.Checked = !pca12.Checked;
                ProgramStart.Field<NumericUpDown>("nup_access_code_first_digit").Value = 4;
                ProgramStart.Field<Button>("btn_send_repeater_config").PerformClick();
                ProgramStart.Field<ToolStripButton>("tsb_fascia").PerformClick();
            });

            repeater_configuration options = panel_protocol.Instance.panel_config.r_config;
            // The flags form a six-character bit string in this fixed order; for example, only
            // pca12_present set gives "100000".
            string flags = string.Concat(new[] { options.pca12_present, options.disable_battery_test, options.display_names,
                                                 options.buzzer_is_mutable, options.serialised_zones, options.fault_buzzer_quiet }.Select(flag => flag ? "1" : "0"));
            Assert.Equal(4, options.access_code[0]);
            // The expected line is built from the options as sent, so the toggled PCA12 flag is
            // covered either way.
            ProgramStart.Wait(() => Status.lcd_data.line4_data.TrimEnd() == "CONFIG ADDRESS 0 CODE " + string.Concat(options.access_code) + " FLAGS " + flags, 20);
        }

        [Fact]
        public void Disablements_for_a_networked_panel_are_sent()
        {
            Connect();

            ProgramStart.OnWindow(() =>
            {
                ProgramStart.Field<NumericUpDown>("Nud_panel").Value = 2;
                CheckBox[] zones = ProgramStart.Field<CheckBox[]>("zone_cb");
                zones[0].Checked = true;
                zones[2].Checked = true;
                ProgramStart.Call("btn_send_disablements_Click", null, EventArgs.Empty);
            });

            ProgramStart.Wait(() => Status.lcd_data.line4_data.TrimEnd() == "ISOLATE PANEL 2 ZONES 00000005", 20);
        }
    }
}
