/*
 * Main window of a configurator that edits a panel configuration held in
 * panel_protocol.Instance.panel_config and talks to the hardware through Communications.Instance.
 * Four views share one position: a clickable fascia mimic, the zone and panel text-name grids, a
 * disablements page and the repeater options, and select_form_active shows one at a time. Edits in
 * grids, text box, check boxes and spinners write straight into panel_config, while refresh
 * methods copy panel_config back into the controls. UpdateTextNames events, which may arrive off
 * the UI thread, are marshalled back with Invoke. A requiresSaving flag, set by change events and
 * cleared after save, open or new, drives the unsaved-data prompts, and Files.Instance writes and
 * reads the whole configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;

namespace conventional_Configurator
{
    public partial class main_form : Form
    {
        private enum DataGridFocus { Text_names, Panel_names };
        /// <summary>
        /// Names the four overlaid views; select_form_active makes exactly the chosen one visible.
        /// </summary>
        public enum pnl_types { fascia, text_names, disablements, repeater_config}
        /// <summary>
        /// Drives the fascia mimic; drawing_timer_Tick refreshes its LCD text and LEDs once a
        /// second while connected.
        /// </summary>
        Mimic FPM;
        Image FPM_image_eclipse;
        Image LCD_repeater_image;
        /// <summary>
        /// One check box per zone of a panel on the disablements page; index i stands for zone i+1
        /// and for bit i in build_disablements.
        /// </summary>
        CheckBox[] zone_cb;
        /// <summary>
        /// Plays the key-press sound loaded from resources each time add_keys sends a key.
        /// </summary>
        System.Media.SoundPlayer snd;

        /// <summary>
        /// Folder last used by the open or save dialog, reused as their starting folder; seeded
        /// with the user's documents folder in main_form_Load.
        /// </summary>
        private string previousPath;
        private string currentFileName;
        /// <summary>
        /// Unsaved-changes flag: set by cell and company-name changes, cleared after a successful
        /// save, an open or a new, and checked by the New button and on closing.
        /// </summary>
        private bool requiresSaving = false;

        public main_form()
        {
            InitializeComponent();

            FPM = new Mimic(pb_fascia_image.Controls);
            // The designer leaves this timer off; enabling it here starts the once-a-second mimic
            // refresh as soon as the form exists.
            drawing_timer.Enabled = true;

            string startupPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // Image.FromFile throws if a file is missing, so both images must sit in an images
            // folder beside the executable or the form cannot be created. Path.Combine keeps the
            // path valid on every platform.
            FPM_image_eclipse = Image.FromFile(Path.Combine(startupPath, "images", "eclipse-mimic-background.png"));
            LCD_repeater_image = Image.FromFile(Path.Combine(startupPath, "images", "LCD repeater background.png"));

            // Must run after the images are loaded, since it scales LCD_repeater_image into the
            // fascia picture.
            setup_fascia();

            connect_to_database();
            // Sizes both grids and fills them from panel_config before any change handlers are
            // attached, so the first fill does not mark the data as unsaved.
            setup_text_edit_view();
            
            // MyRenderer paints the strip white and fills checked view buttons blue, which is how
            // the current view is shown.
            tsMainToolStrip.Renderer = new MyRenderer();

            //  Ideda is to keep the 3 panels that show together in the same position and size so they can be seen e.g. no jumbled sizes
            //  no matter which panel is currently being viewed.
            //  0,0 is the client area  left - top
            Point q = new System.Drawing.Point(0, 40);
            pnl_fascia_panel.Location = q;
            text_names_panel.Location = q;
            pnl_repeater_configuration.Location = q;
            // In the designer these panels sit inside one another (disablements in fascia, text
            // names in disablements, repeater options in text names); giving each the form as
            // parent makes them siblings, so hiding one in select_form_active no longer hides the
            // views nested in it.
            this.pnl_fascia_panel.Parent = this;
            this.text_names_panel.Parent = this;
            this.pnl_repeater_configuration.Parent = this;
            this.panel_disablements.Location = q;
            this.panel_disablements.Parent = this;

            // Builds the zone check boxes in two columns with rows 20 pixels apart: indexes 0 to
            // 15 go at X 20 with Y from 50 to 350, later ones at X 120 starting again at Y 50. For
            // example index 3 lands at (20, 110) and index 16 at (120, 50).
            zone_cb = new CheckBox[text_names.NUMBER_NAMES_PER_PANEL];
            for( int i = 0; i < text_names.NUMBER_NAMES_PER_PANEL; ++i)
            {
                if (i > 15)
                {
                    q.X = 120;
                    q.Y = 30 + ((i - 15) * 20);
                }
                else
                {
                    q.X = 20;
                    q.Y = 30 + ((i + 1) * 20);
                }
                zone_cb[i] = new CheckBox();
                zone_cb[i].Parent = this.pnl_zone_selection;
                zone_cb[i].Location = q;
                zone_cb[i].Text = "Zone " + Convert.ToString(i + 1);
                zone_cb[i].Width = 80;
            }

            //
            //  Register the delegates so that datagrid of panels and zones can be refreshed/ updated when other threads receive data.
            //
            UpdateTextNames.OnUpdateTextNames += new UpdateTextNamesDelegate(UpdateTextNames_RefreshNames);
            UpdateTextNames.OnUpdatePanelNames += new UpdatePanelNamesDelegate(UpdatePanelNames_RefreshNames);
            UpdateTextNames.OnUpdateCompanyName += new UpdateCompanyNameDelegate(UpdateCompanyName_RefreshNames);
            UpdateTextNames.OnTextNameChange += new refresh_current_Text_name_delegate(redraw_text_name);
            // These handlers may be raised away from the UI thread; the zone, panel, company-name
            // and comms status methods they reach check InvokeRequired and re-run themselves on
            // the UI thread.
            UpdateTextNames.OnCommsStatusChange += new refresh_comms_status_bar_text_delegate(redraw_comms_status_bar);
            UpdateTextNames.OnCommsRxChange += new refresh_comms_status_bar_text_delegate(redraw_comms_rx_status_bar);

            // Copies the repeater options into the spinners and check boxes; each access-code
            // digit must lie within the spinners' 1 to 4 range, since NumericUpDown.Value throws
            // outside Minimum and Maximum.
            refresh_display_from_repeater_config();
        }
        /// <summary>
        /// Shows one of the four overlaid panels, hides the other three and sets the Checked state
        /// of the view buttons so the renderer highlights the right one. The disablements case
        /// clears the three view buttons it touches and checks none.
        /// </summary>
        private void select_form_active(pnl_types selection)
        {
            switch (selection)
            {
                case pnl_types.fascia:
                    {
                        this.pnl_fascia_panel.Visible = true;
                        this.text_names_panel.Visible = false;
                        this.panel_disablements.Visible = false;
                        this.pnl_repeater_configuration.Visible = false;
                        this.ts_button_show_names.Checked = false;
                        this.tsb_fascia.Checked = true;
                        this.ts_button_repeater_config.Checked = false;
                        break;
                    }
                case pnl_types.text_names:
                    {
                        this.pnl_fascia_panel.Visible = false;
                        this.text_names_panel.Visible = true;
                        this.panel_disablements.Visible = false;
                        this.pnl_repeater_configuration.Visible = false;
                        this.ts_button_show_names.Checked = true;
                        this.tsb_fascia.Checked = false;
                        this.ts_button_repeater_config.Checked = false;
                        break;
                    }
                case pnl_types.disablements:
                    {
                        this.pnl_fascia_panel.Visible = false;
                        this.text_names_panel.Visible = false;
                        this.panel_disablements.Visible = true;
                        this.pnl_repeater_configuration.Visible = false;
                        ts_button_show_names.Checked = false;
                        this.tsb_fascia.Checked = false;
                        this.ts_button_repeater_config.Checked = false;
                        break;
                    }
                case pnl_types.repeater_config:
                    {
                        this.pnl_fascia_panel.Visible = false;
                        this.text_names_panel.Visible = false; 
                        this.panel_disablements.Visible = false;
                        this.pnl_repeater_configuration.Visible = true;
                        this.ts_button_show_names.Checked = false;
                        this.tsb_fascia.Checked = false;
                        this.ts_button_repeater_config.Checked = true;
                        break;
                    }
            }
        }
        #region update_datagrids_of_text_names
        /// <summary>
        /// Signature shared by refresh_zone_name and refresh_panel_name, so both use it to
        /// re-invoke themselves on the UI thread.
        /// </summary>
        public delegate void refresh_zone_nameDelegate(int number);
        //
        //  One Zone has been changed  so only refresh that.
        public void refresh_zone_name(int zone_number)
        {
            // zone_number is a 0-based index into zone_names; values of 256 and above are ignored.
            // The grid is only touched when the zone belongs to the panel currently chosen in the
            // selector.
            if (zone_number < 256)
            {
                // Called from another thread, the method re-runs itself through Invoke on the UI
                // thread, which blocks the caller until it finishes.
                if (text_names_grid_view.InvokeRequired)
                {
                    refresh_zone_nameDelegate d = new refresh_zone_nameDelegate(refresh_zone_name);
                    this.Invoke(d, new object[] { zone_number });
                }
                else
                {
                    // get_zone_offset takes a 1-based zone number and returns its 1-based row
                    // within the shown panel, or -1. Taking NUMBER_NAMES_PER_PANEL as 32 with the
                    // second panel selected, index 40 becomes zone 41, row 41 - 32 = 9, so grid
                    // row 8 gets the new name.
                    int row = get_zone_offset(zone_number + 1);
                    if ((row != -1) && (row < 33))
                    {
                        text_names_grid_view.Rows[row-1].Cells[0].Value = Convert.ToString(row);
                        text_names_grid_view.Rows[row-1].Cells[2].Value = panel_protocol.Instance.panel_config.names.zone_names.ElementAt(zone_number);
                    }
                }
            }
        }
        /// <summary>
        /// Checks whether a 1-based zone number falls in the block of the selected panel: above
        /// NUMBER_NAMES_PER_PANEL times the panel index and no more than the next multiple. Taking
        /// 32 per panel and panel index 2, zones 65 to 96 are displayed and zone 64 is not.
        /// </summary>
        private bool is_zone_number_displayed(int zone_number)
        {
            bool result = false;

            int panel_idx = get_selected_idx();
            int lower_bar = text_names.NUMBER_NAMES_PER_PANEL * panel_idx;
            int upper_bar = text_names.NUMBER_NAMES_PER_PANEL * (panel_idx + 1);
            if ((zone_number > lower_bar) && (zone_number <= upper_bar))
            {
                result = true;
            }
            return result;
        }
        //
        //  Panel is selected so return the offset to the start of the panel selected
        private int get_zone_offset(int zone_number)
        {
            int result = -1;

            // Returns the zone's 1-based position within the selected panel, so the first zone of
            // any panel gives 1; zones on other panels give -1.
            if (is_zone_number_displayed(zone_number) == true)
            {
                int panel_idx = get_selected_idx();
                int lower_bar = text_names.NUMBER_NAMES_PER_PANEL * panel_idx;
                result = zone_number - lower_bar;
            }
            return result;
        }

        //
        //  One Panel has been changed  so only refresh that.
        public void refresh_panel_name(int offset)
        {
            // offset here is a 1-based panel number: row offset-1 and panel_names element offset-1
            // are updated, matching the 1 to 8 loop in the open handler. Values at or above
            // MAXIMUM_NUMBER_PANEL_TEXT_NAMES are ignored.
            if (offset < text_names.MAXIMUM_NUMBER_PANEL_TEXT_NAMES)
            {
                if (panel_names_grid_view.InvokeRequired)
                {
                    refresh_zone_nameDelegate d = new refresh_zone_nameDelegate(refresh_panel_name);
                    this.Invoke(d, new object[] { offset});
                }
                else
                {
                    panel_names_grid_view.Rows[offset-1].Cells[0].Value = Convert.ToString(offset);
                    panel_names_grid_view.Rows[offset-1].Cells[1].Value = panel_protocol.Instance.panel_config.names.panel_names.ElementAt(offset-1);
                    // The selector labels include the panel names, so they are rebuilt to show the
                    // new name.
                    populate_panel_selector_box();
                }
            }
        }
        public delegate void refresh_company_nameDelegate();
        //
        //  Comapny name has been changed  so only refresh that.
        public void refresh_company_name()
        {
            // Same UI-thread marshalling as refresh_zone_name; the empty argument array matches
            // the parameterless delegate. Setting the text raises TextChanged, which writes the
            // name back into panel_config and marks the data unsaved.
            if (tb_company_name.InvokeRequired)
            {
                refresh_company_nameDelegate d = new refresh_company_nameDelegate(refresh_company_name);
                this.Invoke(d, new object[] { });
            }
            else
            {
                tb_company_name.Text = panel_protocol.Instance.panel_config.names.company_name;
            }
        }

        private void populate_panel_selector_box()
        {
            StringBuilder sb = new StringBuilder();
            // Items.Clear resets the selection, so the current index is captured first and
            // restored after the list is rebuilt.
            int curr_item = cb_tb_panel_selector.SelectedIndex;
            cb_tb_panel_selector.Items.Clear();
           for (int i = 0; i < 8; ++i)
            {
                sb.Clear();
                // Each entry reads as the 1-based panel number, a colon and the stored panel name,
                // e.g. "3:" followed by the third name.
                sb.Append((i + 1) + ":");
                sb.Append(panel_protocol.Instance.panel_config.names.panel_names.ElementAt(i));
                cb_tb_panel_selector.Items.Add(sb.ToString());

            }
           //  immdediately this method is called there won't be a selected offset untill the user selects one.  hence the use of the
           //  previous item for the combo box.
           if (curr_item == -1 || curr_item >= text_names.MAXIMUM_NUMBER_PANEL_TEXT_NAMES)
           {
               // With no earlier selection, or an index out of range, the first panel is selected.
               cb_tb_panel_selector.SelectedIndex = 0;
           }
           else
           {
               cb_tb_panel_selector.SelectedIndex = curr_item;
           }
        }
        //
        //  Function to return the  Panel selected value in the combo box.
        public int get_selected_idx()
        {
            // The combo reports -1 when nothing is selected; treating that as 0 keeps callers'
            // offset arithmetic on the first panel instead of going negative.
            int result = cb_tb_panel_selector.SelectedIndex;
            if (result < 0) result = 0;
            return result;
        }
        //
        //  Refresh the Zone Names to show the selected panel on selecting a different panel.
        public void refresh_all_zone_names()
        {
            int panel_selected = get_selected_idx();
            int zone_offset = text_names.NUMBER_NAMES_PER_PANEL * panel_selected;
            // Fills every row for the selected panel: column 0 gets the 1-based row, column 1 the
            // 1-based absolute zone number and column 2 the stored name. Taking 32 per panel with
            // the third panel selected, row 0 shows 1, zone 65 and zone_names element 64.
            for (int zone_pointer = 0; zone_pointer < text_names.NUMBER_NAMES_PER_PANEL; ++zone_pointer)
            {
                text_names_grid_view.Rows[zone_pointer].Cells[1].Value = Convert.ToString(zone_offset + zone_pointer + 1);
                text_names_grid_view.Rows[zone_pointer].Cells[0].Value = Convert.ToString(zone_pointer + 1);
                // The last row of the eighth panel (index 7, row 31) is shown blank and its name
                // is not read from zone_names.
                if ((panel_selected == 7) && (zone_pointer == 31))  
                {
                    text_names_grid_view.Rows[zone_pointer].Cells[2].Value = string.Empty;
                }
                else
                {
                    text_names_grid_view.Rows[zone_pointer].Cells[2].Value = panel_protocol.Instance.panel_config.names.zone_names.ElementAt(zone_offset + zone_pointer);
                }
            }
        }
        //
        //  Refresh all the Panel and Zone Names.
        public void refresh_text_names()
        {
            refresh_all_zone_names();
            // Empties the panel selector without refilling it, so callers follow with
            // populate_panel_selector_box; refresh_all_zone_names runs first so it still sees the
            // old selection.
            cb_tb_panel_selector.Items.Clear();
            // Writes rows 0 to 7, which relies on setup_text_edit_view having set the panel grid's
            // RowCount to 8.
            for (int panel_pointer = 0; panel_pointer < 8; ++panel_pointer)
            {
                panel_names_grid_view.Rows[panel_pointer].Cells[0].Value = Convert.ToString(panel_pointer + 1);
                panel_names_grid_view.Rows[panel_pointer].Cells[1].Value = panel_protocol.Instance.panel_config.names.panel_names.ElementAt(panel_pointer);
            }
            tb_company_name.Text = panel_protocol.Instance.panel_config.names.company_name;
        }
        #endregion
        //
        //  Timer to show the board type that is found when a panel is connected.
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms from the designer setup. The progress value comes from
            // panel_protocol's current_text_name and has to stay within the bar's 0 to 256 range
            // set in the designer.
            ts_Board_type.Text = panel_protocol.Instance.panel_status.get_board_type();
            ts_download_progress.ProgressBar.Value = panel_protocol.Instance.current_text_name;
        }

        private void drawing_timer_Tick(object sender, EventArgs e)
        {
            // Only while connected is the mimic refreshed; otherwise the LCD box and LEDs are left
            // as they were.
            if (Communications.Instance.connected == true)
            {
                FPM.update_lcd(tb_LCD_display);
                FPM.update_leds();
            }
        }
        //
        //  Helper function to set up the pictures for the fascia page
        //
        private void setup_fascia()
        {
            Point p1 = new Point(3, 3);
            Size s1 = new Size(1160, 560);
            // Scales the repeater background to 1160 by 560 pixels and sizes the picture box to
            // match, so the image maps one-to-one onto the control.
            Bitmap b1 = new Bitmap(LCD_repeater_image, s1);
            pb_fascia_image.Image = b1;
            pb_fascia_image.Size = s1;
            pb_fascia_image.Location = p1;
            // The designer places this picture box inside the repeater options panel; this moves
            // it onto the fascia panel alongside the key panels and LCD box.
            pb_fascia_image.Parent = this.pnl_fascia_panel;

            Point loc = new Point(187, 85);
            Size size = new Size(718, 139);
            tb_LCD_display.Location = loc;
            tb_LCD_display.Size = size;

            key_panel.Location = new Point(112, 420 + 5);
            key_panel.BackColor = ColorTranslator.FromHtml("#A3A2A0");
            RSR_key_panel.BackColor = ColorTranslator.FromHtml("#A3A2A0");
            RSR_key_panel.Location = new Point(130, 280 + 45);
            UP_key_panel.BackColor = ColorTranslator.FromHtml("#A3A2A0");
            UP_key_panel.Location = new Point(1060, 70);
            pb_fascia_image.BackColor = ColorTranslator.FromHtml("#A3A2A0");

            // The keypress resource stream is handed to one SoundPlayer here; add_keys replays it
            // for each key sent.
            Stream str = Properties.Resources.keypress;

            snd = new System.Media.SoundPlayer(str);

        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
 
        }

        private void connect_to_database()
        {
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
           Communications.Instance.set_clock();
        }

        private void ts_button_show_names_Click(object sender, EventArgs e)
        {
            select_form_active(pnl_types.text_names);
        }

        private void tb_strip_connect_Click(object sender, EventArgs e)
        {
            Communications.Instance.start_comms();
        }
        //
        //  Custom Sorting Function for zone names to sort numerically based on the zone number not the displayed text.
        private void customSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the Zone column is compared as numbers, so zone 9 sorts before zone 10 rather
            // than after it as text; other columns keep the grid's default comparison. int.Parse
            // throws if a cell in that column holds anything but an integer.
            if (e.Column.HeaderText == "Zone")
            {
                int i = int.Parse(e.CellValue1.ToString());
                int j = int.Parse(e.CellValue2.ToString());

                e.SortResult = i.CompareTo(j);
                e.Handled = true;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts sending the names to the panel; the progress bar is reset only when the
            // transfer actually started.
            if (Communications.Instance.start_text_name_download() == true)
            {
                ts_download_progress.ProgressBar.Value = 0;
            }
        }
        //
        //  Function that returns a string of a fixed length. either by truncating a long string or padding a short string.
        public static string GetFixedLengthString(string input, int length)
        {
            // Always returns exactly length characters: null or empty gives all spaces, longer
            // input is cut and shorter input is padded on the right. With length 5, "ABCDEFG"
            // gives "ABCDE" and "ABC" gives "ABC" plus two spaces.
            string result = string.Empty;
            if( string.IsNullOrEmpty(input) == true)
            {
                result = new string(' ', length);
            }
            else
            {
                if (input.Length > length)
                {
                    result = input.Substring(0, length);
                }
                else
                {
                    result = input.PadRight(length);
                }
            }
            return result;
        }
        //
        //  Helper function that updates the backing store of Zone Text Name
        //  IT takes a zone offset (0 - 255)  .
        //
        private void update_panel_zone_data_string(string text, int offset)
        {
            // offset is the absolute 0-based zone index; the name is stored padded or cut to
            // MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME.
            panel_protocol.Instance.panel_config.names.set_zone_text_name(offset, GetFixedLengthString (text, text_names.MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME));
       }

        //
        //  Helper function that updates the backing store of Panel Text Name
        //
        private void update_panel_panel_data_string(string text, int offset)
        {
            // offset is the 0-based grid row; rows at or beyond MAXIMUM_NUMBER_PANEL_TEXT_NAMES
            // are not stored.
            if (offset < text_names.MAXIMUM_NUMBER_PANEL_TEXT_NAMES)
            {
                panel_protocol.Instance.panel_config.names.set_panel_text_name(offset, GetFixedLengthString(text, text_names.MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME));
            }
        }

        private void text_names_grid_view_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //  Read the panel number from the combo box, 
            //  calculate the radat the cell.
            //  sned the data back as a string, after truncating it if too long.
            if (e.ColumnIndex == 2)
            {
                // Only the name column (2) is stored. The absolute index is the selected panel
                // times NUMBER_NAMES_PER_PANEL plus the row: taking 32 per panel, row 5 of the
                // third panel becomes 2 * 32 + 5 = 69.
                int curr_offset = cb_tb_panel_selector.SelectedIndex * text_names.NUMBER_NAMES_PER_PANEL;
                curr_offset += e.RowIndex;
                string temp_string = string.Empty;
                // A cleared cell holds null, which is stored as an empty string and therefore as a
                // name of all spaces.
                if( text_names_grid_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    temp_string = text_names_grid_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                update_panel_zone_data_string(temp_string, curr_offset);
            }
        }

        private void ts_st_comms_Click(object sender, EventArgs e)
        {

        }

        private void fascia_panel_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void ts_button_disablements_Click(object sender, EventArgs e)
        {
            select_form_active(pnl_types.disablements);
        }

        private void btn_send_disablements_Click(object sender, EventArgs e)
        {
            // The panel spinner is 1-based for the user and is passed on 0-based; a beep confirms
            // the send was accepted.
            if (Communications.Instance.send_disablements((int)Nud_panel.Value - 1, build_disablements()) == true)
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }
        //
        //  Read the CheckBoxes on the Disablements Tab create an int where each bit represents a Zone, 1 is disabled
        private int build_disablements()
        {
            // Bit i is set when the check box for zone i+1 is ticked: ticking zones 1 and 3 sets
            // bits 0 and 2, giving 5.
            int result = 0;
            for (int i = 0; i < text_names.NUMBER_NAMES_PER_PANEL; ++ i)
            {
                if (zone_cb[i].Checked == true)
                {
                    result |= ( 1 << i);
                }
            }
            return result;
        }

        private void panel_names_grid_view_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Convert.ToString turns a null cell into an empty string, which is then stored
                // padded with spaces; the selector labels are rebuilt so they show the edited
                // name.
                update_panel_panel_data_string(Convert.ToString(panel_names_grid_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), e.RowIndex);
                populate_panel_selector_box();
            }
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            // The flag is cleared only when the file was written; a cancelled dialog or failed
            // save leaves it set.
            if (do_saving() == true)
            {
                requiresSaving = false;
            }
        }

        private bool do_saving()
        {
            bool result = false;
            // Starts in the last used folder. A cancelled dialog returns false and changes
            // nothing; otherwise the folder, file name and window title are updated and the result
            // of Files.Instance.Serialize is returned.
            saveFileDialog1.InitialDirectory = previousPath;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                previousPath = Path.GetDirectoryName(saveFileDialog1.FileName);

                currentFileName = Path.GetFileName(saveFileDialog1.FileName);
                this.Text = "Syvevex Conventional Configurator - " + currentFileName;

                result = Files.Instance.Serialize(saveFileDialog1.FileName, panel_protocol.Instance.panel_config);
            }
            return result;
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            //
            //  try to read it and restore it into memory
            //
            openFileDialog1.InitialDirectory = previousPath;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                panel_configuration loaded_data;
                // A null result from Load is treated as a failed load: the data in memory is left
                // as it was, though previousPath still moves to the chosen folder.
                loaded_data = Files.Instance.Load(openFileDialog1.FileName);
                previousPath = Path.GetDirectoryName(openFileDialog1.FileName);

                if (loaded_data != null)
                {
                    // The old names lists are emptied and the loaded names object takes their
                    // place; the repeater options are taken over after the names are pushed to the
                    // view.
                    panel_protocol.Instance.panel_config.names.zone_names.Clear();
                    panel_protocol.Instance.panel_config.names.panel_names.Clear();
                    panel_protocol.Instance.panel_config.names = loaded_data.names;
                    UpdateTextNames.refresh_company_name();
                    // Refreshes go through UpdateTextNames for every zone index from 0, then for
                    // panel numbers 1 to 8, the 1-based numbering that refresh_panel_name takes.
                    for (int idx = 0; idx < text_names.MAXIMUM_NUMBER_ZONE_TEXT_NAMES; ++idx)
                    {
                        UpdateTextNames.refresh_text_names(idx);
                    }
                    for (int idx = 1; idx < 9; ++idx)
                    {
                        UpdateTextNames.refresh_panel_names(idx);
                    }
                    panel_protocol.Instance.panel_config.r_config = loaded_data.r_config;
                    refresh_display_from_repeater_config();

                    currentFileName = Path.GetFileName(openFileDialog1.FileName);
                    this.Text = "Syvevex Conventional Configurator - " + currentFileName;
                    // Cleared last, after every refresh above, since grid and company-name changes
                    // raise events that set the flag.
                    requiresSaving = false;
                }
            }
        }

        void main_form_Load(object sender, EventArgs e)
        {
            // The user's documents folder is the starting folder for both dialogs until a file is
            // opened or saved.
            previousPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            //  Configure open and select open and save file dialogs
            //
            openFileDialog1.DefaultExt = "*.hcf";
            openFileDialog1.Filter = "Syvevex Configuration files (*.hcf)|*.hcf|All files (*.*)|*.*";
            openFileDialog1.InitialDirectory = previousPath;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openFileDialog1.RestoreDirectory = true;

            saveFileDialog1.DefaultExt = ".hcf";
            saveFileDialog1.Filter = "Syvevex Configuration files (*.hcf)|*.hcf|All files (*.*)|*.*";
            saveFileDialog1.InitialDirectory = previousPath;
            saveFileDialog1.RestoreDirectory = true;
        }
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            bool do_command = false;
            // The overwrite prompt appears only when there are unsaved changes; answering No
            // leaves everything untouched.
            if (requiresSaving == true)
            {
                DialogResult dialogResult;

                dialogResult = MessageBox.Show("This will Overwrite any unsaved Data" + "\n" + "Are you Sure?", "OverWrite All Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    do_command = true;
                }
            }
            else
            {
                do_command = true;
            }
            if (do_command == true)
            {
                // After clear_all the views are rebuilt in order: refresh_text_names empties the
                // panel selector, populate_panel_selector_box refills and reselects it, and
                // refresh_all_zone_names then redraws the zones for that selection.
                panel_protocol.Instance.panel_config.clear_all();
                refresh_text_names();
                populate_panel_selector_box();
                refresh_all_zone_names();
                refresh_display_from_repeater_config();
                // Cleared after the refreshes, whose cell and text changes set it.
                requiresSaving = false;
            }
        }

        private void tb_company_name_TextChanged(object sender, EventArgs e)
        {
             // Runs on every text change, including programmatic ones from refresh_company_name,
             // so panel_config always holds the box's current text; the designer's MaxLength of 40
             // limits typing.
             panel_protocol.Instance.panel_config.names.set_company_text_name(tb_company_name.Text);
        }

        private void SomethingChanged(object sender, EventArgs e)
        {
            // Shared change handler, attached to the company-name box in setup_text_edit_view.
            requiresSaving = true;
        }

        //
        //  Do all the Egde event for the two datagrids .
        //  
        private void setup_text_edit_view()
        {
            //  32 Rows for the zones of one panel and 8 Rows for the Panel Names.
            this.text_names_grid_view.RowCount = text_names.NUMBER_NAMES_PER_PANEL;
            // Row counts must be set before refresh_text_names, which indexes rows directly and
            // would throw on a grid with fewer rows.
            this.panel_names_grid_view.RowCount = 8;
            //  Refresh the grid widgets after loading
            refresh_text_names();
            // Needed after refresh_text_names, which leaves the panel selector empty.
            populate_panel_selector_box();

            //  Allow custom sorting for the Zone Number Column (Column 1 )
            this.text_names_grid_view.SortCompare += new DataGridViewSortCompareEventHandler(this.customSortCompare);

            // Only the name column can be edited; the row number and zone number columns are
            // filled by refresh_all_zone_names.
            text_names_grid_view.Columns[0].ReadOnly = true;
            text_names_grid_view.Columns[1].ReadOnly = true;
            text_names_grid_view.Columns[2].ReadOnly = false;
            // Restrict the cell text length to 40 chars )
            (text_names_grid_view.Columns[2] as DataGridViewTextBoxColumn).MaxInputLength = text_names.MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME;

            panel_names_grid_view.Columns[0].ReadOnly = true;
            panel_names_grid_view.Columns[1].ReadOnly = false;
            // Restrict the cell text length to 16 chars )
            (panel_names_grid_view.Columns[1] as DataGridViewTextBoxColumn).MaxInputLength = text_names.MAXIMUM_NUMBER_CHARACTERS_PER_PANEL_NAME;

            // Listen to changes to the Company  (textBox)
            tb_company_name.TextChanged += new EventHandler(SomethingChanged);
            // Listen to changes in the 2 datagrids
            panel_names_grid_view.CellValueChanged += new DataGridViewCellEventHandler(CellChanged_event);
            // Attached after the initial fill so loading the grids at start-up does not mark the
            // data unsaved; every later change to a cell value, typed, pasted or written by a
            // refresh, sets the flag.
            text_names_grid_view.CellValueChanged += new DataGridViewCellEventHandler(CellChanged_event);

        }

        /// <summary>
        /// Marks the data unsaved for any cell value change in either grid.
        /// </summary>
        private void CellChanged_event(object sender, DataGridViewCellEventArgs e)
        {
            requiresSaving = true;
        }

        private void paste_clipboard()
        {
            //  High light one or more cells and then  .....
            //
            //  Add the text from the clipboard to the grid View.
            //  MUST Collect the data from the grid view and sort it back into the panel_config structure.
            //  IF the data extends beyond the current range, then it won't be pasted becuase it will
            //  be read only.

            DataGridView dgv;

            // Pastes into whichever grid holds the focus, falling back to the panel grid when
            // neither does.
            if (this.panel_names_grid_view.ContainsFocus == true)
            {
                dgv = panel_names_grid_view;
            }
            else if (this.text_names_grid_view.ContainsFocus == true)
            {
                dgv = text_names_grid_view;
            }
            else
            {
                dgv = panel_names_grid_view;
            }
            try
            {
                string t = Clipboard.GetText();            //get clipboard text

                // Rows are split on line feeds and cells on tabs, so a block copied from a grid
                // pastes back as rows and columns.
                string[] lines = t.Split('\n');            //split into lines
                int read_only_count = 0;

                int j, column, row;
                // Pasting starts at the current cell and fills right and down from it.
                row = dgv.CurrentCell.RowIndex;             //start row
                column = dgv.CurrentCell.ColumnIndex;           //start column

                //  Each line of the copied data is separated by a space character 
                foreach (string line in lines)
                {
                    //  Start below the current cell 
                    if ((row < dgv.RowCount) && (line.Length > 0))
                    {
                        // Each line fills one row from the start column rightward; cells that
                        // would fall past the last column are dropped. Pasting "A", tab, "B" then
                        // "C" into the zone grid at row 2, column 1 counts two read-only hits (the
                        // Zone column on rows 2 and 3) and stores B as the name on row 2.
                        string[] cells = line.Split('\t');     //split each line into the cells
                        for (j = 0; j < cells.GetLength(0); ++j)
                        {
                            //  Process a whole row before moving down a row
                            if ((column + j) < dgv.ColumnCount)
                            {
                                DataGridViewCell cd = dgv[column + j, row];
                                if (!cd.ReadOnly)
                                {
                                    // Unchanged cells are skipped, so only real edits store names
                                    // and raise change events.
                                    if (Convert.ToString(cd.Value) != cells[j])
                                    {
                                        // ChangeType converts the text to the column's value type;
                                        // a FormatException ends the paste at that cell with a
                                        // message, keeping the cells already pasted.
                                        cd.Value = Convert.ChangeType(cells[j], cd.ValueType);
                                        // Setting Value raises no CellEndEdit, so the name is
                                        // stored the way an edit of the cell stores it.
                                        DataGridViewCellEventArgs pasted = new DataGridViewCellEventArgs(column + j, row);
                                        if (dgv == text_names_grid_view)
                                        {
                                            text_names_grid_view_CellEndEdit(dgv, pasted);
                                        }
                                        else
                                        {
                                            panel_names_grid_view_CellEndEdit(dgv, pasted);
                                        }
                                    }
                                }
                                else
                                {
                                    // Read-only hits are counted and reported once at the end
                                    // instead of stopping the paste.
                                    ++read_only_count;
                                }
                            }
                            else
                            {
                                break;
                            }   
                            
                        }
                        row++;
                    }
                    else
                    {
                        // The paste stops at the first empty line or once it runs past the last
                        // grid row, so data below the grid is dropped rather than adding rows.
                        break;
                    }
                }
                if (read_only_count > 0)
                {
                    MessageBox.Show(string.Format("{0} updates failed due to read only column setting", read_only_count));
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("The data you pasted is in the wrong format for the cell");
            }
        }
        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            do_copy_routine();
        }

        private void do_copy_routine()
        {
            DataGridView dgv;

            // Copies the selected cells of the focused grid, with the same fallback to the panel
            // grid as paste_clipboard.
            if (this.panel_names_grid_view.ContainsFocus == true)
            {
                dgv = panel_names_grid_view;
            }
            else if (this.text_names_grid_view.ContainsFocus == true)
            {
                dgv = text_names_grid_view;
            }
            else 
            {
                dgv = panel_names_grid_view;
            }
  
            DataObject dataObj = dgv.GetClipboardContent();
            Clipboard.SetDataObject(dataObj);
        }
        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
               //  Try to read the clipboard and add t to the Grid view.
               paste_clipboard();
        }

        private void tsb_fascia_Click(object sender, EventArgs e)
        {
            select_form_active(pnl_types.fascia);
        }

        private void ts_button_zone_config_Click(object sender, EventArgs e)
        {
            select_form_active(pnl_types.repeater_config);
        }

        private void btn_read_text_names_Click(object sender, EventArgs e)
        {
            // Asks the panel for its text names; the progress bar restarts only when the request
            // was started.
            if (Communications.Instance.start_text_name_upload()  == true)
            {
                ts_download_progress.ProgressBar.Value  = 0;
            }

        }
        //  These two methods (1 of which gets the details of the class  is to inform the main window that a different thread has
        //  received an undated text Name, which we need to show on the main form
        public void UpdateTextNames_RefreshNames(int zone_number)
        {
            // Forward the UpdateTextNames events to the refresh methods, which do their own thread
            // marshalling.
            refresh_zone_name(zone_number);
        }

        public void UpdatePanelNames_RefreshNames(int offset)
        {
            refresh_panel_name(offset);
        }

        public void UpdateCompanyName_RefreshNames()
        {
            refresh_company_name();
        }

        public void redraw_text_name(string value)
        {
            // Shows the given text in the status bar's current text name label.
            ts_curr_text_name.Text = value;
        }

        public delegate void refresh_comms_status_bar_delegate(string value);
        public void redraw_comms_status_bar(string value)
        {
            // Marshals onto the UI thread, as the grid refreshes do, before writing the comms
            // status label.
            if (this.ss_main_form.InvokeRequired)
            {
                refresh_comms_status_bar_delegate d = new refresh_comms_status_bar_delegate(redraw_comms_status_bar);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                ts_st_comms.Text = value;
            }
        }
        //
        //
        public void redraw_comms_rx_status_bar(string value)
        {
            if (this.ss_main_form.InvokeRequired)
            {
                refresh_comms_status_bar_delegate d = new refresh_comms_status_bar_delegate(redraw_comms_rx_status_bar);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                ts_sl_comms_rx.Text = value;
            }
        }

        private void cb_tb_panel_selector_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user choices, so the programmatic reselect
            // in populate_panel_selector_box does not redraw the zone grid.
            refresh_all_zone_names();
        }

        private void cb_tb_panel_selector_MouseClick(object sender, MouseEventArgs e)
        {
            // Rebuilds the labels on click so the drop-down reflects any panel names changed since
            // it was last filled.
            populate_panel_selector_box();
        }

        private void nup_access_code_forth_digit_ValueChanged(object sender, EventArgs e)
        {
            // Each access-code spinner writes its own digit slot, index 0 for the first digit up
            // to index 3 for the fourth.
            panel_protocol.Instance.panel_config.r_config.access_code[3] = (int)nup_access_code_forth_digit.Value ;
        }

        private void refresh_repeater_options()
        {
            panel_protocol.Instance.panel_config.r_config.access_code[0] = (int)nup_access_code_first_digit.Value;
            panel_protocol.Instance.panel_config.r_config.access_code[1] = (int)nup_access_code_second_digit.Value;
            panel_protocol.Instance.panel_config.r_config.access_code[2] = (int)nup_access_code_third_digit.Value;
            panel_protocol.Instance.panel_config.r_config.access_code[3] = (int)nup_access_code_forth_digit.Value;

            panel_protocol.Instance.panel_config.r_config.pca12_present = cb_PCA12_present.Checked;
            panel_protocol.Instance.panel_config.r_config.disable_battery_test = cb_battery_test_disabled.Checked;
            panel_protocol.Instance.panel_config.r_config.display_names = cb_display_names.Checked;
            panel_protocol.Instance.panel_config.r_config.buzzer_is_mutable = cb_buzzer_mutable.Checked;
            panel_protocol.Instance.panel_config.r_config.serialised_zones = cb_serialised_zones.Checked;
        }
        private void refresh_display_from_repeater_config()
        {
            // Setting each control raises its change handler, which writes the same value straight
            // back into r_config.
            nup_access_code_first_digit.Value = panel_protocol.Instance.panel_config.r_config.access_code[0];
            nup_access_code_second_digit.Value = panel_protocol.Instance.panel_config.r_config.access_code[1];
            nup_access_code_third_digit.Value = panel_protocol.Instance.panel_config.r_config.access_code[2];
            nup_access_code_forth_digit.Value = panel_protocol.Instance.panel_config.r_config.access_code[3];

            cb_PCA12_present.Checked = panel_protocol.Instance.panel_config.r_config.pca12_present;
            cb_battery_test_disabled.Checked = panel_protocol.Instance.panel_config.r_config.disable_battery_test;
            cb_display_names.Checked = panel_protocol.Instance.panel_config.r_config.display_names;
            cb_buzzer_mutable.Checked = panel_protocol.Instance.panel_config.r_config.buzzer_is_mutable;
            cb_serialised_zones.Checked = panel_protocol.Instance.panel_config.r_config.serialised_zones;
        }

        private void cb_PCA12_present_CheckStateChanged(object sender, EventArgs e)
        {
            // Uses CheckStateChanged, unlike the other option boxes, but stores the same Checked
            // value.
            panel_protocol.Instance.panel_config.r_config.pca12_present = cb_PCA12_present.Checked;
        }

        private void btn_send_repeater_config_Click(object sender, EventArgs e)
        {
           // Sends the repeater options; the progress bar is reset only when the transfer began.
           if ( Communications.Instance.start_configuration_download() == true)
           {
              ts_download_progress.ProgressBar.Value = 0;
           }
        }

        private void nup_access_code_third_digit_ValueChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.access_code[2] = (int)nup_access_code_third_digit.Value;
        }

        private void nup_access_code_second_digit_ValueChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.access_code[1] = (int)nup_access_code_second_digit.Value;
        }

        private void nup_access_code_first_digit_ValueChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.access_code[0] = (int)nup_access_code_first_digit.Value;
        }

        private void cb_battery_test_disabled_CheckedChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.disable_battery_test = cb_battery_test_disabled.Checked;
        }

        private void cb_display_names_CheckedChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.display_names = cb_display_names.Checked;
        }

        private void cb_buzzer_mutable_CheckedChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.buzzer_is_mutable = cb_buzzer_mutable.Checked;
        }

        private void cb_serialised_zones_CheckedChanged(object sender, EventArgs e)
        {
            panel_protocol.Instance.panel_config.r_config.serialised_zones = cb_serialised_zones.Checked;
        }

        private void key_down_timer_Tick(object sender, EventArgs e)
        {
            // Fires once the hold delay (2000 ms in the designer) passes with a fascia key still
            // pressed; the held-key code stored in Tag by the MouseDown handler is sent, and
            // add_keys stops the timer so it fires once per press.
            if (null != key_down_timer.Tag)
            {
                add_keys((Keys)this.key_down_timer.Tag);
            }
        }
        //
        //  Intercept Ctrl + C and Ctrl   Shortcus to copy ad paste the Datagrid contents
        //  Copy and paste the text of whatever is highlighted - contiguous
        //  
 
        private void text_names_grid_view_KeyDown(object sender, KeyEventArgs e)
        {
            // Bound to both grids. Ctrl+C and Ctrl+V run the form's own copy and paste, and
            // SuppressKeyPress keeps the grid from acting on the key as well.
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
            {
                this.do_copy_routine();
                e.SuppressKeyPress = true;
            }
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                this.paste_clipboard();
                e.SuppressKeyPress = true;
            }
        }
        private void add_keys(Keys key_to_add)
        {
            // Keys are sent, with the click sound, only while connected; either way the timer is
            // stopped and Tag cleared so a later MouseUp sends nothing.
            if (Communications.Instance.connected)
            {
                snd.Play();
                Communications.Instance.add_key(key_to_add);
            }
            key_down_timer.Tag = null;
            key_down_timer.Stop();
        }
        private void pb_evac_MouseLeave(object sender, EventArgs e)
        {
            // Shared by every fascia key: leaving the key stops the timer, so the release that
            // follows sends no key at all.
            key_down_timer.Stop();
        }


        private void pb_evac_MouseDown(object sender, MouseEventArgs e)
        {
            // Press-and-hold scheme used by every fascia key: MouseDown stores the held code and
            // starts the timer; a release before it fires sends the short-press code, and holding
            // until it fires sends the held code instead. Keys here is not
            // System.Windows.Forms.Keys but a type carrying Key_codes, so the grid KeyDown handler
            // needs the full name for the framework enum.
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_RESOUND_HELD);
            key_down_timer.Start();
        }

        private void pb_evac_MouseUp(object sender, MouseEventArgs e)
        {
            // The timer still running means the key was released before the hold delay, so this
            // counts as a short press.
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_RESOUND));
            }
        }

        private void pb_silence_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_SILENCE_HELD);
            key_down_timer.Start();
        }


        private void pb_silence_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_SILENCE));
            }
        }

        private void pb_reset_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_RESET_HELD);
            key_down_timer.Start();
        }

        private void pb_reset_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_RESET));
            }
        }

        private void pb_button_up_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_UP_HELD);
            key_down_timer.Start();
        }

        private void pb_button_up_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_UP));
            }
        }

        private void pb_button_down_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_DOWN_HELD);
            key_down_timer.Start();
        }

        private void pb_button_down_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_DOWN));
            }
        }

        private void button_1_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_ONE_HELD);
            key_down_timer.Start();
        }

        private void button_1_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_ONE));
            }
        }

        private void button_2_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_TWO_HELD);
            key_down_timer.Start();
        }

        private void button_2_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_TWO));
            }
        }

        private void button_3_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_THREE_HELD);
            key_down_timer.Start();
        }

        private void button_3_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_THREE));
            }
        }

        private void button_4_MouseDown(object sender, MouseEventArgs e)
        {
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_FOUR_HELD);
            key_down_timer.Start();
        }

        private void button_4_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_FOUR));
            }
        }

        private void button_enter_MouseDown(object sender, MouseEventArgs e)
        {
            // The enter picture sends the FIVE key codes, held and short, under the same scheme.
            key_down_timer.Tag = new Keys(Keys.Key_codes.KEY_FIVE_HELD);
            key_down_timer.Start();
        }

        private void button_enter_MouseUp(object sender, MouseEventArgs e)
        {
            if (key_down_timer.Enabled)
            {
                add_keys(new Keys(Keys.Key_codes.KEY_FIVE));
            }
        }
        private void main_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with unsaved data offers Yes, No or Cancel: Yes closes only if the save
            // succeeds, No closes without saving, and Cancel or a failed or cancelled save keeps
            // the form open.
            if (requiresSaving == true)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("There is Unsaved Data"+ "\n" + "Do You Want To Save File First?", "Save File", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    if (do_saving() == true)
                    {
                        requiresSaving = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if(dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        //
        //  Renderer that highlights the checked tool strip buttons and paints a white background.
        private class MyRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Checked buttons that toggle on click are filled solid blue over their content area;
            /// all other buttons get the default background.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripButton btn = e.Item as ToolStripButton;
                if (btn != null && btn.CheckOnClick && btn.Checked)
                {
                    e.Graphics.FillRectangle(Brushes.Blue, e.Item.ContentRectangle);
                }
                else
                {
                    base.OnRenderButtonBackground(e);
                }
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // Paints the whole tool strip white instead of the professional renderer's
                // background.
                e.Graphics.FillRectangle(Brushes.White, e.AffectedBounds);
            }
        }
    }
}
