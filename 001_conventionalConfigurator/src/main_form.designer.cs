namespace conventional_Configurator
{
    using System.Windows.Forms;
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Drawing.Design;

    partial class main_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsMainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_fascia = new System.Windows.Forms.ToolStripButton();
            this.ts_button_show_names = new System.Windows.Forms.ToolStripButton();
            this.ts_button_disablements = new System.Windows.Forms.ToolStripButton();
            this.ts_button_repeater_config = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tb_strip_connect = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ss_main_form = new System.Windows.Forms.StatusStrip();
            this.ts_st_comms = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_sl_comms_rx = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Board_type = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_curr_text_name = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_download_progress = new System.Windows.Forms.ToolStripProgressBar();
            this.pnl_fascia_panel = new System.Windows.Forms.Panel();
            this.UP_key_panel = new System.Windows.Forms.Panel();
            this.pb_up_button = new System.Windows.Forms.PictureBox();
            this.pb_down_button = new System.Windows.Forms.PictureBox();
            this.RSR_key_panel = new System.Windows.Forms.Panel();
            this.pb_Reset = new System.Windows.Forms.PictureBox();
            this.pb_evac = new System.Windows.Forms.PictureBox();
            this.pb_Silence_key = new System.Windows.Forms.PictureBox();
            this.tb_LCD_display = new System.Windows.Forms.TextBox();
            this.key_panel = new System.Windows.Forms.Panel();
            this.button_enter = new System.Windows.Forms.PictureBox();
            this.button_4 = new System.Windows.Forms.PictureBox();
            this.button_3 = new System.Windows.Forms.PictureBox();
            this.button_2 = new System.Windows.Forms.PictureBox();
            this.button_1 = new System.Windows.Forms.PictureBox();
            this.panel_disablements = new System.Windows.Forms.Panel();
            this.pnl_zone_selection = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.lbl_pnl = new System.Windows.Forms.Label();
            this.Nud_panel = new System.Windows.Forms.NumericUpDown();
            this.btn_send_disablements = new System.Windows.Forms.Button();
            this.text_names_panel = new System.Windows.Forms.Panel();
            this.tb_company_name = new System.Windows.Forms.TextBox();
            this.pnl_repeater_configuration = new System.Windows.Forms.Panel();
            this.btn_send_repeater_config = new System.Windows.Forms.Button();
            this.pnl_access_code = new System.Windows.Forms.Panel();
            this.nup_access_code_forth_digit = new System.Windows.Forms.NumericUpDown();
            this.nup_access_code_third_digit = new System.Windows.Forms.NumericUpDown();
            this.nup_access_code_second_digit = new System.Windows.Forms.NumericUpDown();
            this.nup_access_code_first_digit = new System.Windows.Forms.NumericUpDown();
            this.lbl_access_code = new System.Windows.Forms.Label();
            this.pnl_repeater_psu_options = new System.Windows.Forms.Panel();
            this.cb_serialised_zones = new System.Windows.Forms.CheckBox();
            this.cb_buzzer_mutable = new System.Windows.Forms.CheckBox();
            this.cb_display_names = new System.Windows.Forms.CheckBox();
            this.cb_battery_test_disabled = new System.Windows.Forms.CheckBox();
            this.pb_fascia_image = new System.Windows.Forms.PictureBox();
            this.cb_PCA12_present = new System.Windows.Forms.CheckBox();
            this.lbl_repeater_options = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_tb_panel_selector = new System.Windows.Forms.ComboBox();
            this.btn_read_text_names = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_names_grid_view = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.text_names_grid_view = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zone_text_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drawing_timer = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.repeater_options_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.key_down_timer = new System.Windows.Forms.Timer(this.components);
            this.tsMainToolStrip.SuspendLayout();
            this.ss_main_form.SuspendLayout();
            this.pnl_fascia_panel.SuspendLayout();
            this.UP_key_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_up_button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_down_button)).BeginInit();
            this.RSR_key_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_evac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Silence_key)).BeginInit();
            this.key_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.button_enter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_1)).BeginInit();
            this.panel_disablements.SuspendLayout();
            this.text_names_panel.SuspendLayout();
            this.pnl_repeater_configuration.SuspendLayout();
            this.pnl_access_code.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_forth_digit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_third_digit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_second_digit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_first_digit)).BeginInit();
            this.pnl_repeater_psu_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_fascia_image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_names_grid_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_names_grid_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nud_panel)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMainToolStrip
            // 
            this.tsMainToolStrip.AutoSize = false;
            this.tsMainToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsMainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton,
            this.toolStripSeparator3,
            this.tsb_fascia,
            this.ts_button_show_names,
            this.ts_button_disablements,
            this.ts_button_repeater_config,
            this.toolStripButton1,
            this.tb_strip_connect});
            this.tsMainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsMainToolStrip.Name = "tsMainToolStrip";
            this.tsMainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMainToolStrip.Size = new System.Drawing.Size(1292, 45);
            this.tsMainToolStrip.TabIndex = 1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.saveToolStripButton.Text = "&Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.printToolStripButton.Text = "&Print";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 45);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripButton.Image")));
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.cutToolStripButton.Text = "C&ut";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.copyToolStripButton.Text = "&Copy";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripButton.Image")));
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.pasteToolStripButton.Text = "&Paste";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 45);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(36, 42);
            this.helpToolStripButton.Text = "He&lp";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 45);
            // 
            // tsb_fascia
            // 
            this.tsb_fascia.Checked = true;
            this.tsb_fascia.CheckOnClick = true;
            this.tsb_fascia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsb_fascia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_fascia.Image = ((System.Drawing.Image)(resources.GetObject("tsb_fascia.Image")));
            this.tsb_fascia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_fascia.Name = "tsb_fascia";
            this.tsb_fascia.Size = new System.Drawing.Size(36, 42);
            this.tsb_fascia.Text = "Connect";
            this.tsb_fascia.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsb_fascia.ToolTipText = "Show Fascia";
            this.tsb_fascia.Click += new System.EventHandler(this.tsb_fascia_Click);
            // 
            // ts_button_show_names
            // 
            this.ts_button_show_names.CheckOnClick = true;
            this.ts_button_show_names.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_button_show_names.Image = ((System.Drawing.Image)(resources.GetObject("ts_button_show_names.Image")));
            this.ts_button_show_names.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_button_show_names.Name = "ts_button_show_names";
            this.ts_button_show_names.Size = new System.Drawing.Size(36, 42);
            this.ts_button_show_names.Text = "Edit Text Names";
            this.ts_button_show_names.Click += new System.EventHandler(this.ts_button_show_names_Click);
            // 
            // ts_button_disablements
            // 
            this.ts_button_disablements.CheckOnClick = true;
            this.ts_button_disablements.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_button_disablements.Image = ((System.Drawing.Image)(resources.GetObject("ts_button_disablements.Image")));
            this.ts_button_disablements.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_button_disablements.Name = "ts_button_disablements";
            this.ts_button_disablements.Size = new System.Drawing.Size(36, 42);
            this.ts_button_disablements.Text = "DIsablements";
            this.ts_button_disablements.Visible = false;
            this.ts_button_disablements.Click += new System.EventHandler(this.ts_button_disablements_Click);
            // 
            // ts_button_repeater_config
            // 
            this.ts_button_repeater_config.CheckOnClick = true;
            this.ts_button_repeater_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_button_repeater_config.Image = ((System.Drawing.Image)(resources.GetObject("ts_button_repeater_config.Image")));
            this.ts_button_repeater_config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_button_repeater_config.Name = "ts_button_repeater_config";
            this.ts_button_repeater_config.Size = new System.Drawing.Size(36, 42);
            this.ts_button_repeater_config.Text = "toolStripButton2";
            this.ts_button_repeater_config.ToolTipText = "Repeater Options";
            this.ts_button_repeater_config.Click += new System.EventHandler(this.ts_button_zone_config_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 42);
            this.toolStripButton1.Text = "ts_set_clock_button";
            this.toolStripButton1.ToolTipText = "Set Clock to PC time";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tb_strip_connect
            // 
            this.tb_strip_connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_strip_connect.Image = ((System.Drawing.Image)(resources.GetObject("tb_strip_connect.Image")));
            this.tb_strip_connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_strip_connect.Name = "tb_strip_connect";
            this.tb_strip_connect.Size = new System.Drawing.Size(36, 42);
            this.tb_strip_connect.Text = "Connect To Panel";
            this.tb_strip_connect.Click += new System.EventHandler(this.tb_strip_connect_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ss_main_form
            // 
            this.ss_main_form.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ss_main_form.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_st_comms,
            this.ts_sl_comms_rx,
            this.ts_Board_type,
            this.ts_curr_text_name,
            this.ts_download_progress});
            this.ss_main_form.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ss_main_form.Location = new System.Drawing.Point(0, 790);
            this.ss_main_form.Name = "ss_main_form";
            this.ss_main_form.ShowItemToolTips = true;
            this.ss_main_form.Size = new System.Drawing.Size(1292, 21);
            this.ss_main_form.SizingGrip = false;
            this.ss_main_form.TabIndex = 2;
            this.ss_main_form.Text = "statusStrip1";
            // 
            // ts_st_comms
            // 
            this.ts_st_comms.AutoSize = false;
            this.ts_st_comms.Name = "ts_st_comms";
            this.ts_st_comms.Size = new System.Drawing.Size(250, 16);
            this.ts_st_comms.Text = "Comms State";
            this.ts_st_comms.ToolTipText = "The Comms Messages";
            this.ts_st_comms.Click += new System.EventHandler(this.ts_st_comms_Click);
            // 
            // ts_sl_comms_rx
            // 
            this.ts_sl_comms_rx.Name = "ts_sl_comms_rx";
            this.ts_sl_comms_rx.Size = new System.Drawing.Size(92, 15);
            this.ts_sl_comms_rx.Text = "Comms Receive";
            // 
            // ts_Board_type
            // 
            this.ts_Board_type.Name = "ts_Board_type";
            this.ts_Board_type.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ts_Board_type.Size = new System.Drawing.Size(100, 15);
            this.ts_Board_type.Text = "ts_Board_type";
            // 
            // ts_curr_text_name
            // 
            this.ts_curr_text_name.AutoSize = false;
            this.ts_curr_text_name.Image = ((System.Drawing.Image)(resources.GetObject("ts_curr_text_name.Image")));
            this.ts_curr_text_name.Name = "ts_curr_text_name";
            this.ts_curr_text_name.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ts_curr_text_name.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ts_curr_text_name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ts_curr_text_name.Size = new System.Drawing.Size(300, 16);
            this.ts_curr_text_name.Text = "Text:";
            // 
            // ts_download_progress
            // 
            this.ts_download_progress.Maximum = 256;
            this.ts_download_progress.Name = "ts_download_progress";
            this.ts_download_progress.Size = new System.Drawing.Size(100, 15);
            this.ts_download_progress.ToolTipText = "Download Progress";
            // 
            // pnl_fascia_panel
            // 
            this.pnl_fascia_panel.BackColor = System.Drawing.Color.White;
            this.pnl_fascia_panel.Controls.Add(this.UP_key_panel);
            this.pnl_fascia_panel.Controls.Add(this.RSR_key_panel);
            this.pnl_fascia_panel.Controls.Add(this.tb_LCD_display);
            this.pnl_fascia_panel.Controls.Add(this.key_panel);
            this.pnl_fascia_panel.Controls.Add(this.panel_disablements);
            this.pnl_fascia_panel.Location = new System.Drawing.Point(0, 40);
            this.pnl_fascia_panel.Name = "pnl_fascia_panel";
            this.pnl_fascia_panel.Size = new System.Drawing.Size(1160, 562);
            this.pnl_fascia_panel.TabIndex = 3;
            this.pnl_fascia_panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fascia_panel_MouseMove);
            // 
            // UP_key_panel
            // 
            this.UP_key_panel.Controls.Add(this.pb_up_button);
            this.UP_key_panel.Controls.Add(this.pb_down_button);
            this.UP_key_panel.Location = new System.Drawing.Point(1060, 32);
            this.UP_key_panel.Name = "UP_key_panel";
            this.UP_key_panel.Size = new System.Drawing.Size(47, 164);
            this.UP_key_panel.TabIndex = 41;
            // 
            // pb_up_button
            // 
            this.pb_up_button.BackColor = System.Drawing.Color.Transparent;
            this.pb_up_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_up_button.Image = ((System.Drawing.Image)(resources.GetObject("pb_up_button.Image")));
            this.pb_up_button.Location = new System.Drawing.Point(3, 3);
            this.pb_up_button.Name = "pb_up_button";
            this.pb_up_button.Size = new System.Drawing.Size(40, 45);
            this.pb_up_button.TabIndex = 34;
            this.pb_up_button.TabStop = false;
            this.pb_up_button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_button_up_MouseDown);
            this.pb_up_button.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.pb_up_button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_button_up_MouseUp);
            // 
            // pb_down_button
            // 
            this.pb_down_button.Image = ((System.Drawing.Image)(resources.GetObject("pb_down_button.Image")));
            this.pb_down_button.Location = new System.Drawing.Point(3, 113);
            this.pb_down_button.Name = "pb_down_button";
            this.pb_down_button.Size = new System.Drawing.Size(40, 45);
            this.pb_down_button.TabIndex = 35;
            this.pb_down_button.TabStop = false;
            this.pb_down_button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_button_down_MouseDown);
            this.pb_down_button.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.pb_down_button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_button_down_MouseUp);
            // 
            // RSR_key_panel
            // 
            this.RSR_key_panel.Controls.Add(this.pb_Reset);
            this.RSR_key_panel.Controls.Add(this.pb_evac);
            this.RSR_key_panel.Controls.Add(this.pb_Silence_key);
            this.RSR_key_panel.Location = new System.Drawing.Point(103, 284);
            this.RSR_key_panel.Name = "RSR_key_panel";
            this.RSR_key_panel.Size = new System.Drawing.Size(322, 87);
            this.RSR_key_panel.TabIndex = 40;
            // 
            // pb_Reset
            // 
            this.pb_Reset.Image = ((System.Drawing.Image)(resources.GetObject("pb_Reset.Image")));
            this.pb_Reset.Location = new System.Drawing.Point(231, 3);
            this.pb_Reset.Name = "pb_Reset";
            this.pb_Reset.Size = new System.Drawing.Size(81, 81);
            this.pb_Reset.TabIndex = 36;
            this.pb_Reset.TabStop = false;
            this.pb_Reset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_reset_MouseDown);
            this.pb_Reset.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.pb_Reset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_reset_MouseUp);
            // 
            // pb_evac
            // 
            this.pb_evac.BackColor = System.Drawing.Color.Transparent;
            this.pb_evac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_evac.Image = ((System.Drawing.Image)(resources.GetObject("pb_evac.Image")));
            this.pb_evac.Location = new System.Drawing.Point(12, 4);
            this.pb_evac.Name = "pb_evac";
            this.pb_evac.Size = new System.Drawing.Size(80, 80);
            this.pb_evac.TabIndex = 34;
            this.pb_evac.TabStop = false;
            this.pb_evac.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_evac_MouseDown);
            this.pb_evac.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.pb_evac.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_evac_MouseUp);
            // 
            // pb_Silence_key
            // 
            this.pb_Silence_key.Image = ((System.Drawing.Image)(resources.GetObject("pb_Silence_key.Image")));
            this.pb_Silence_key.Location = new System.Drawing.Point(122, 3);
            this.pb_Silence_key.Name = "pb_Silence_key";
            this.pb_Silence_key.Size = new System.Drawing.Size(81, 81);
            this.pb_Silence_key.TabIndex = 35;
            this.pb_Silence_key.TabStop = false;
            this.pb_Silence_key.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_silence_MouseDown);
            this.pb_Silence_key.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.pb_Silence_key.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_silence_MouseUp);
            // 
            // tb_LCD_display
            // 
            this.tb_LCD_display.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tb_LCD_display.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_LCD_display.Font = new System.Drawing.Font("Dot Matrix", 23F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_LCD_display.Location = new System.Drawing.Point(145, 65);
            this.tb_LCD_display.Margin = new System.Windows.Forms.Padding(1);
            this.tb_LCD_display.Multiline = true;
            this.tb_LCD_display.Name = "tb_LCD_display";
            this.tb_LCD_display.ReadOnly = true;
            this.tb_LCD_display.Size = new System.Drawing.Size(720, 131);
            this.tb_LCD_display.TabIndex = 37;
            this.tb_LCD_display.Text = " FIRE ALARM SYSTEM REPEATER\r\n\tSYVEVEX\r\nDate: Time\r\nThe System Is Offline.";
            this.tb_LCD_display.WordWrap = false;
            // 
            // key_panel
            // 
            this.key_panel.Controls.Add(this.button_enter);
            this.key_panel.Controls.Add(this.button_4);
            this.key_panel.Controls.Add(this.button_3);
            this.key_panel.Controls.Add(this.button_2);
            this.key_panel.Controls.Add(this.button_1);
            this.key_panel.Location = new System.Drawing.Point(112, 420);
            this.key_panel.Name = "key_panel";
            this.key_panel.Size = new System.Drawing.Size(357, 60);
            this.key_panel.TabIndex = 39;
            // 
            // button_enter
            // 
            this.button_enter.BackColor = System.Drawing.Color.Transparent;
            this.button_enter.Image = ((System.Drawing.Image)(resources.GetObject("button_enter.Image")));
            this.button_enter.Location = new System.Drawing.Point(298, 4);
            this.button_enter.Name = "button_enter";
            this.button_enter.Size = new System.Drawing.Size(56, 56);
            this.button_enter.TabIndex = 42;
            this.button_enter.TabStop = false;
            this.button_enter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_enter_MouseDown);
            this.button_enter.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.button_enter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_enter_MouseUp);
            // 
            // button_4
            // 
            this.button_4.BackColor = System.Drawing.Color.Transparent;
            this.button_4.Image = ((System.Drawing.Image)(resources.GetObject("button_4.Image")));
            this.button_4.Location = new System.Drawing.Point(222, 4);
            this.button_4.Name = "button_4";
            this.button_4.Size = new System.Drawing.Size(56, 56);
            this.button_4.TabIndex = 41;
            this.button_4.TabStop = false;
            this.button_4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_4_MouseDown);
            this.button_4.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.button_4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_4_MouseUp);
            // 
            // button_3
            // 
            this.button_3.BackColor = System.Drawing.Color.Transparent;
            this.button_3.Image = ((System.Drawing.Image)(resources.GetObject("button_3.Image")));
            this.button_3.Location = new System.Drawing.Point(149, 4);
            this.button_3.Name = "button_3";
            this.button_3.Size = new System.Drawing.Size(56, 56);
            this.button_3.TabIndex = 40;
            this.button_3.TabStop = false;
            this.button_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_3_MouseDown);
            this.button_3.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.button_3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_3_MouseUp);
            // 
            // button_2
            // 
            this.button_2.BackColor = System.Drawing.Color.Transparent;
            this.button_2.Image = ((System.Drawing.Image)(resources.GetObject("button_2.Image")));
            this.button_2.Location = new System.Drawing.Point(76, 4);
            this.button_2.Name = "button_2";
            this.button_2.Size = new System.Drawing.Size(56, 56);
            this.button_2.TabIndex = 39;
            this.button_2.TabStop = false;
            this.button_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_2_MouseDown);
            this.button_2.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.button_2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_2_MouseUp);
            // 
            // button_1
            // 
            this.button_1.BackColor = System.Drawing.Color.Transparent;
            this.button_1.Image = ((System.Drawing.Image)(resources.GetObject("button_1.Image")));
            this.button_1.Location = new System.Drawing.Point(3, 4);
            this.button_1.Name = "button_1";
            this.button_1.Size = new System.Drawing.Size(56, 56);
            this.button_1.TabIndex = 38;
            this.button_1.TabStop = false;
            this.button_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_1_MouseDown);
            this.button_1.MouseLeave += new System.EventHandler(this.pb_evac_MouseLeave);
            this.button_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_1_MouseUp);
            // 
            // panel_disablements
            // 
            this.panel_disablements.Controls.Add(this.text_names_panel);
            this.panel_disablements.Controls.Add(this.pnl_zone_selection);
            this.panel_disablements.Controls.Add(this.button2);
            this.panel_disablements.Controls.Add(this.lbl_pnl);
            this.panel_disablements.Controls.Add(this.Nud_panel);
            this.panel_disablements.Controls.Add(this.btn_send_disablements);
            this.panel_disablements.Location = new System.Drawing.Point(154, 19);
            this.panel_disablements.Name = "panel_disablements";
            this.panel_disablements.Size = new System.Drawing.Size(1167, 556);
            this.panel_disablements.TabIndex = 5;
            this.panel_disablements.Visible = false;
            // 
            // pnl_zone_selection
            // 
            this.pnl_zone_selection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_zone_selection.Location = new System.Drawing.Point(3, 37);
            this.pnl_zone_selection.Name = "pnl_zone_selection";
            this.pnl_zone_selection.Size = new System.Drawing.Size(200, 452);
            this.pnl_zone_selection.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(279, 509);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Send Disablements";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // lbl_pnl
            // 
            this.lbl_pnl.AutoSize = true;
            this.lbl_pnl.Location = new System.Drawing.Point(12, 11);
            this.lbl_pnl.Name = "lbl_pnl";
            this.lbl_pnl.Size = new System.Drawing.Size(34, 13);
            this.lbl_pnl.TabIndex = 3;
            this.lbl_pnl.Text = "Panel";
            // 
            // Nud_panel
            // 
            this.Nud_panel.Location = new System.Drawing.Point(52, 11);
            this.Nud_panel.Name = "Nud_panel";
            this.Nud_panel.Size = new System.Drawing.Size(46, 20);
            this.Nud_panel.TabIndex = 2;
            this.Nud_panel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_send_disablements
            // 
            this.btn_send_disablements.Location = new System.Drawing.Point(33, 509);
            this.btn_send_disablements.Name = "btn_send_disablements";
            this.btn_send_disablements.Size = new System.Drawing.Size(108, 23);
            this.btn_send_disablements.TabIndex = 1;
            this.btn_send_disablements.Text = "Send Disablements";
            this.btn_send_disablements.UseVisualStyleBackColor = true;
            this.btn_send_disablements.Click += new System.EventHandler(this.btn_send_disablements_Click);
            // 
            // text_names_panel
            // 
            this.text_names_panel.Controls.Add(this.tb_company_name);
            this.text_names_panel.Controls.Add(this.pnl_repeater_configuration);
            this.text_names_panel.Controls.Add(this.label2);
            this.text_names_panel.Controls.Add(this.cb_tb_panel_selector);
            this.text_names_panel.Controls.Add(this.btn_read_text_names);
            this.text_names_panel.Controls.Add(this.label1);
            this.text_names_panel.Controls.Add(this.panel_names_grid_view);
            this.text_names_panel.Controls.Add(this.button1);
            this.text_names_panel.Controls.Add(this.text_names_grid_view);
            this.text_names_panel.Location = new System.Drawing.Point(209, 13);
            this.text_names_panel.Name = "text_names_panel";
            this.text_names_panel.Size = new System.Drawing.Size(1167, 728);
            this.text_names_panel.TabIndex = 4;
            this.text_names_panel.Visible = false;
            // 
            // tb_company_name
            // 
            this.tb_company_name.Location = new System.Drawing.Point(733, 64);
            this.tb_company_name.MaxLength = 40;
            this.tb_company_name.Name = "tb_company_name";
            this.tb_company_name.Size = new System.Drawing.Size(280, 20);
            this.tb_company_name.TabIndex = 10;
            this.tb_company_name.TextChanged += new System.EventHandler(this.tb_company_name_TextChanged);
            // 
            // pnl_repeater_configuration
            // 
            this.pnl_repeater_configuration.Controls.Add(this.btn_send_repeater_config);
            this.pnl_repeater_configuration.Controls.Add(this.pnl_access_code);
            this.pnl_repeater_configuration.Controls.Add(this.pnl_repeater_psu_options);
            this.pnl_repeater_configuration.Controls.Add(this.lbl_repeater_options);
            this.pnl_repeater_configuration.Location = new System.Drawing.Point(403, 313);
            this.pnl_repeater_configuration.Name = "pnl_repeater_configuration";
            this.pnl_repeater_configuration.Size = new System.Drawing.Size(1167, 556);
            this.pnl_repeater_configuration.TabIndex = 6;
            this.pnl_repeater_configuration.Visible = false;
            // 
            // btn_send_repeater_config
            // 
            this.btn_send_repeater_config.Location = new System.Drawing.Point(1007, 34);
            this.btn_send_repeater_config.Name = "btn_send_repeater_config";
            this.btn_send_repeater_config.Size = new System.Drawing.Size(108, 23);
            this.btn_send_repeater_config.TabIndex = 7;
            this.btn_send_repeater_config.Text = "Send Configuration";
            this.btn_send_repeater_config.UseVisualStyleBackColor = true;
            this.btn_send_repeater_config.Click += new System.EventHandler(this.btn_send_repeater_config_Click);
            // 
            // pnl_access_code
            // 
            this.pnl_access_code.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_access_code.Controls.Add(this.nup_access_code_forth_digit);
            this.pnl_access_code.Controls.Add(this.nup_access_code_third_digit);
            this.pnl_access_code.Controls.Add(this.nup_access_code_second_digit);
            this.pnl_access_code.Controls.Add(this.nup_access_code_first_digit);
            this.pnl_access_code.Controls.Add(this.lbl_access_code);
            this.pnl_access_code.Location = new System.Drawing.Point(216, 34);
            this.pnl_access_code.Name = "pnl_access_code";
            this.pnl_access_code.Size = new System.Drawing.Size(200, 100);
            this.pnl_access_code.TabIndex = 2;
            // 
            // nup_access_code_forth_digit
            // 
            this.nup_access_code_forth_digit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nup_access_code_forth_digit.Location = new System.Drawing.Point(138, 47);
            this.nup_access_code_forth_digit.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nup_access_code_forth_digit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_forth_digit.Name = "nup_access_code_forth_digit";
            this.nup_access_code_forth_digit.Size = new System.Drawing.Size(31, 23);
            this.nup_access_code_forth_digit.TabIndex = 5;
            this.nup_access_code_forth_digit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_forth_digit.ValueChanged += new System.EventHandler(this.nup_access_code_forth_digit_ValueChanged);
            // 
            // nup_access_code_third_digit
            // 
            this.nup_access_code_third_digit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nup_access_code_third_digit.Location = new System.Drawing.Point(101, 47);
            this.nup_access_code_third_digit.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nup_access_code_third_digit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_third_digit.Name = "nup_access_code_third_digit";
            this.nup_access_code_third_digit.Size = new System.Drawing.Size(31, 23);
            this.nup_access_code_third_digit.TabIndex = 4;
            this.nup_access_code_third_digit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_third_digit.ValueChanged += new System.EventHandler(this.nup_access_code_third_digit_ValueChanged);
            // 
            // nup_access_code_second_digit
            // 
            this.nup_access_code_second_digit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nup_access_code_second_digit.Location = new System.Drawing.Point(64, 47);
            this.nup_access_code_second_digit.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nup_access_code_second_digit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_second_digit.Name = "nup_access_code_second_digit";
            this.nup_access_code_second_digit.Size = new System.Drawing.Size(31, 23);
            this.nup_access_code_second_digit.TabIndex = 3;
            this.nup_access_code_second_digit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_second_digit.ValueChanged += new System.EventHandler(this.nup_access_code_second_digit_ValueChanged);
            // 
            // nup_access_code_first_digit
            // 
            this.nup_access_code_first_digit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nup_access_code_first_digit.Location = new System.Drawing.Point(27, 47);
            this.nup_access_code_first_digit.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nup_access_code_first_digit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_first_digit.Name = "nup_access_code_first_digit";
            this.nup_access_code_first_digit.Size = new System.Drawing.Size(31, 23);
            this.nup_access_code_first_digit.TabIndex = 2;
            this.nup_access_code_first_digit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nup_access_code_first_digit.ValueChanged += new System.EventHandler(this.nup_access_code_first_digit_ValueChanged);
            // 
            // lbl_access_code
            // 
            this.lbl_access_code.AutoSize = true;
            this.lbl_access_code.Location = new System.Drawing.Point(24, 10);
            this.lbl_access_code.Name = "lbl_access_code";
            this.lbl_access_code.Size = new System.Drawing.Size(70, 13);
            this.lbl_access_code.TabIndex = 1;
            this.lbl_access_code.Text = "Access Code";
            // 
            // pnl_repeater_psu_options
            // 
            this.pnl_repeater_psu_options.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_repeater_psu_options.Controls.Add(this.cb_serialised_zones);
            this.pnl_repeater_psu_options.Controls.Add(this.cb_buzzer_mutable);
            this.pnl_repeater_psu_options.Controls.Add(this.cb_display_names);
            this.pnl_repeater_psu_options.Controls.Add(this.cb_battery_test_disabled);
            this.pnl_repeater_psu_options.Controls.Add(this.pb_fascia_image);
            this.pnl_repeater_psu_options.Controls.Add(this.cb_PCA12_present);
            this.pnl_repeater_psu_options.Location = new System.Drawing.Point(0, 34);
            this.pnl_repeater_psu_options.Name = "pnl_repeater_psu_options";
            this.pnl_repeater_psu_options.Size = new System.Drawing.Size(210, 184);
            this.pnl_repeater_psu_options.TabIndex = 1;
            // 
            // cb_serialised_zones
            // 
            this.cb_serialised_zones.AutoSize = true;
            this.cb_serialised_zones.Location = new System.Drawing.Point(21, 101);
            this.cb_serialised_zones.Name = "cb_serialised_zones";
            this.cb_serialised_zones.Size = new System.Drawing.Size(122, 17);
            this.cb_serialised_zones.TabIndex = 4;
            this.cb_serialised_zones.Text = "Zones are Serialised";
            this.repeater_options_tool_tip.SetToolTip(this.cb_serialised_zones, "If Checked zone numbering is 1-255 \r\nIf unChecked the zones are displayed as \r\nPa" +
        "nel X Zone Y (1-32) for each panel.\r\n");
            this.cb_serialised_zones.UseVisualStyleBackColor = true;
            this.cb_serialised_zones.CheckedChanged += new System.EventHandler(this.cb_serialised_zones_CheckedChanged);
            // 
            // cb_buzzer_mutable
            // 
            this.cb_buzzer_mutable.AutoSize = true;
            this.cb_buzzer_mutable.Location = new System.Drawing.Point(21, 78);
            this.cb_buzzer_mutable.Name = "cb_buzzer_mutable";
            this.cb_buzzer_mutable.Size = new System.Drawing.Size(108, 17);
            this.cb_buzzer_mutable.TabIndex = 3;
            this.cb_buzzer_mutable.Text = "Buzzer is mutable";
            this.repeater_options_tool_tip.SetToolTip(this.cb_buzzer_mutable, "If unChecked then pressing the mute button will not silence the buzzer.\r\n");
            this.cb_buzzer_mutable.UseVisualStyleBackColor = true;
            this.cb_buzzer_mutable.CheckedChanged += new System.EventHandler(this.cb_buzzer_mutable_CheckedChanged);
            // 
            // cb_display_names
            // 
            this.cb_display_names.AutoSize = true;
            this.cb_display_names.Location = new System.Drawing.Point(21, 55);
            this.cb_display_names.Name = "cb_display_names";
            this.cb_display_names.Size = new System.Drawing.Size(126, 17);
            this.cb_display_names.TabIndex = 2;
            this.cb_display_names.Text = "Display Panel Names";
            this.repeater_options_tool_tip.SetToolTip(this.cb_display_names, "Displays the text name for the Panel\r\nIf unChecked just displays the panel numbe" +
        "r\r\n");
            this.cb_display_names.UseVisualStyleBackColor = true;
            this.cb_display_names.CheckedChanged += new System.EventHandler(this.cb_display_names_CheckedChanged);
            // 
            // cb_battery_test_disabled
            // 
            this.cb_battery_test_disabled.AutoSize = true;
            this.cb_battery_test_disabled.Location = new System.Drawing.Point(21, 32);
            this.cb_battery_test_disabled.Name = "cb_battery_test_disabled";
            this.cb_battery_test_disabled.Size = new System.Drawing.Size(127, 17);
            this.cb_battery_test_disabled.TabIndex = 1;
            this.cb_battery_test_disabled.Text = "Battery Test Disabled";
            this.repeater_options_tool_tip.SetToolTip(this.cb_battery_test_disabled, "Disables the battery test");
            this.cb_battery_test_disabled.UseVisualStyleBackColor = true;
            this.cb_battery_test_disabled.CheckedChanged += new System.EventHandler(this.cb_battery_test_disabled_CheckedChanged);
            // 
            // pb_fascia_image
            // 
            this.pb_fascia_image.BackColor = System.Drawing.SystemColors.GrayText;
            this.pb_fascia_image.Location = new System.Drawing.Point(14, 26);
            this.pb_fascia_image.Name = "pb_fascia_image";
            this.pb_fascia_image.Size = new System.Drawing.Size(1126, 512);
            this.pb_fascia_image.TabIndex = 9;
            this.pb_fascia_image.TabStop = false;
            // 
            // cb_PCA12_present
            // 
            this.cb_PCA12_present.AutoSize = true;
            this.cb_PCA12_present.Location = new System.Drawing.Point(21, 9);
            this.cb_PCA12_present.Name = "cb_PCA12_present";
            this.cb_PCA12_present.Size = new System.Drawing.Size(98, 17);
            this.cb_PCA12_present.TabIndex = 0;
            this.cb_PCA12_present.Text = "PCA12 Present";
            this.repeater_options_tool_tip.SetToolTip(this.cb_PCA12_present, "Check this box if the PCA12 power supply board is present.\r\nIf unchecked then t" +
        "he PSU RX and TX will become \r\nMains and Battery fault inputs");
            this.cb_PCA12_present.UseVisualStyleBackColor = true;
            this.cb_PCA12_present.CheckStateChanged += new System.EventHandler(this.cb_PCA12_present_CheckStateChanged);
            // 
            // lbl_repeater_options
            // 
            this.lbl_repeater_options.AutoSize = true;
            this.lbl_repeater_options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_repeater_options.Location = new System.Drawing.Point(13, 9);
            this.lbl_repeater_options.Name = "lbl_repeater_options";
            this.lbl_repeater_options.Size = new System.Drawing.Size(106, 13);
            this.lbl_repeater_options.TabIndex = 0;
            this.lbl_repeater_options.Text = "Repeater Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Panel";
            // 
            // cb_tb_panel_selector
            // 
            this.cb_tb_panel_selector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tb_panel_selector.FormattingEnabled = true;
            this.cb_tb_panel_selector.Location = new System.Drawing.Point(49, 11);
            this.cb_tb_panel_selector.Name = "cb_tb_panel_selector";
            this.cb_tb_panel_selector.Size = new System.Drawing.Size(213, 21);
            this.cb_tb_panel_selector.TabIndex = 8;
            this.cb_tb_panel_selector.SelectionChangeCommitted += new System.EventHandler(this.cb_tb_panel_selector_SelectionChangeCommitted);
            this.cb_tb_panel_selector.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cb_tb_panel_selector_MouseClick);
            // 
            // btn_read_text_names
            // 
            this.btn_read_text_names.Location = new System.Drawing.Point(1024, 16);
            this.btn_read_text_names.Name = "btn_read_text_names";
            this.btn_read_text_names.Size = new System.Drawing.Size(108, 23);
            this.btn_read_text_names.TabIndex = 6;
            this.btn_read_text_names.Text = "Read Text Names";
            this.btn_read_text_names.UseVisualStyleBackColor = true;
            this.btn_read_text_names.Click += new System.EventHandler(this.btn_read_text_names_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(730, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Company Name";
            // 
            // panel_names_grid_view
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel_names_grid_view.AllowUserToAddRows = false;
            this.panel_names_grid_view.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.panel_names_grid_view.BackgroundColor = System.Drawing.Color.White;
            this.panel_names_grid_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.panel_names_grid_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.panel_names_grid_view.GridColor = System.Drawing.Color.Gainsboro;
            this.panel_names_grid_view.Location = new System.Drawing.Point(403, 44);
            this.panel_names_grid_view.Name = "panel_names_grid_view";
            this.panel_names_grid_view.RowHeadersVisible = false;
            this.panel_names_grid_view.Size = new System.Drawing.Size(305, 263);
            this.panel_names_grid_view.TabIndex = 2;
            this.panel_names_grid_view.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.panel_names_grid_view_CellEndEdit);
            this.panel_names_grid_view.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_names_grid_view_KeyDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Panel";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Panel Text Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1024, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Send Text Names";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // text_names_grid_view
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.text_names_grid_view.AllowUserToAddRows = false;
            this.text_names_grid_view.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.text_names_grid_view.BackgroundColor = System.Drawing.Color.White;
            this.text_names_grid_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.text_names_grid_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Zone,
            this.Zone_text_name});
            this.text_names_grid_view.GridColor = System.Drawing.Color.Gainsboro;
            this.text_names_grid_view.Location = new System.Drawing.Point(11, 44);
            this.text_names_grid_view.Name = "text_names_grid_view";
            this.text_names_grid_view.RowHeadersVisible = false;
            this.text_names_grid_view.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.text_names_grid_view.Size = new System.Drawing.Size(376, 681);
            this.text_names_grid_view.TabIndex = 0;
            this.text_names_grid_view.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.text_names_grid_view_CellEndEdit);
            this.text_names_grid_view.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_names_grid_view_KeyDown);
            // 
            // No
            // 
            this.No.Frozen = true;
            this.No.HeaderText = "No.";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 50;
            // 
            // Zone
            // 
            this.Zone.Frozen = true;
            this.Zone.HeaderText = "Zone";
            this.Zone.Name = "Zone";
            this.Zone.ReadOnly = true;
            this.Zone.Width = 50;
            // 
            // Zone_text_name
            // 
            this.Zone_text_name.HeaderText = "Zone Text Name";
            this.Zone_text_name.Name = "Zone_text_name";
            this.Zone_text_name.Width = 300;
            // 
            // drawing_timer
            // 
            this.drawing_timer.Interval = 1000;
            this.drawing_timer.Tick += new System.EventHandler(this.drawing_timer_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // repeater_options_tool_tip
            // 
            this.repeater_options_tool_tip.AutomaticDelay = 200;
            this.repeater_options_tool_tip.AutoPopDelay = 10000;
            this.repeater_options_tool_tip.InitialDelay = 200;
            this.repeater_options_tool_tip.ReshowDelay = 40;
            // 
            // key_down_timer
            // 
            this.key_down_timer.Interval = 2000;
            this.key_down_timer.Tick += new System.EventHandler(this.key_down_timer_Tick);
            // 
            // main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1292, 811);
            this.Controls.Add(this.ss_main_form);
            this.Controls.Add(this.tsMainToolStrip);
            this.Controls.Add(this.pnl_fascia_panel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "main_form";
            this.Text = "Syvevex Conventional Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_form_FormClosing);
            this.Load += new System.EventHandler(this.main_form_Load);
            this.tsMainToolStrip.ResumeLayout(false);
            this.tsMainToolStrip.PerformLayout();
            this.ss_main_form.ResumeLayout(false);
            this.ss_main_form.PerformLayout();
            this.pnl_fascia_panel.ResumeLayout(false);
            this.pnl_fascia_panel.PerformLayout();
            this.UP_key_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_up_button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_down_button)).EndInit();
            this.RSR_key_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_evac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Silence_key)).EndInit();
            this.key_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.button_enter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_1)).EndInit();
            this.panel_disablements.ResumeLayout(false);
            this.panel_disablements.PerformLayout();
            this.text_names_panel.ResumeLayout(false);
            this.text_names_panel.PerformLayout();
            this.pnl_repeater_configuration.ResumeLayout(false);
            this.pnl_repeater_configuration.PerformLayout();
            this.pnl_access_code.ResumeLayout(false);
            this.pnl_access_code.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_forth_digit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_third_digit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_second_digit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_access_code_first_digit)).EndInit();
            this.pnl_repeater_psu_options.ResumeLayout(false);
            this.pnl_repeater_psu_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_fascia_image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_names_grid_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_names_grid_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nud_panel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip tsMainToolStrip;
        private ToolStripButton tsb_fascia;

        private Timer timer1;
        private StatusStrip ss_main_form;
        private ToolStripStatusLabel ts_st_comms;
        private Panel pnl_fascia_panel;
        private Timer drawing_timer;
        private PictureBox pb_evac;
        private PictureBox pb_Silence_key;
        private PictureBox pb_Reset;
        private ToolStripButton toolStripButton1;
        private TextBox tb_LCD_display;
        private ToolStripStatusLabel ts_Board_type;
        private ToolStripButton ts_button_show_names;


        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tb_strip_connect;
        private Panel text_names_panel;
        private DataGridView text_names_grid_view;
        private Button button1;
        private ToolStripStatusLabel ts_curr_text_name;
        private ToolStripProgressBar ts_download_progress;
        private ImageList imageList1;
        private PictureBox button_1;
        private Panel key_panel;
        private PictureBox button_enter;
        private PictureBox button_4;
        private PictureBox button_3;
        private PictureBox button_2;
        private Panel RSR_key_panel;
        private Panel UP_key_panel;
        private PictureBox pb_up_button;
        private PictureBox pb_down_button;
        private ToolStripButton ts_button_disablements;
        private Panel panel_disablements;
        private Button btn_send_disablements;
        private SaveFileDialog saveFileDialog1;
        private DataGridView panel_names_grid_view;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Label label1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton helpToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private OpenFileDialog openFileDialog1;
        private Panel pnl_repeater_configuration;
        private ToolStripButton ts_button_repeater_config;
        private Button button2;
        private Panel pnl_zone_selection;
        private Label lbl_pnl;
        private NumericUpDown Nud_panel;
        private Label lbl_repeater_options;
        private Button btn_read_text_names;
        private PictureBox pb_fascia_image;
        private ComboBox cb_tb_panel_selector;
        private Label label2;
        private Panel pnl_repeater_psu_options;
        private CheckBox cb_battery_test_disabled;
        private CheckBox cb_PCA12_present;
        private Panel pnl_access_code;
        private Label lbl_access_code;
        private NumericUpDown nup_access_code_forth_digit;
        private NumericUpDown nup_access_code_third_digit;
        private NumericUpDown nup_access_code_second_digit;
        private NumericUpDown nup_access_code_first_digit;
        private CheckBox cb_display_names;
        private CheckBox cb_buzzer_mutable;
        private CheckBox cb_serialised_zones;
        private ToolTip repeater_options_tool_tip;
        private Button btn_send_repeater_config;
        private TextBox tb_company_name;
        private Timer key_down_timer;

        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn Zone;
        private DataGridViewTextBoxColumn Zone_text_name;
        private ToolStripStatusLabel ts_sl_comms_rx;

    }
}
