namespace PanelAnchise
{
    partial class ucDataOra
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.mtcCalendar = new System.Windows.Forms.MonthCalendar();
            this.clcClock = new ClockControl.ClockControl();
            this.ckbDaylightSaving = new MetroFramework.Controls.MetroCheckBox();
            this.ckbFaultDataPrg = new MetroFramework.Controls.MetroCheckBox();
            this.txtFaultDataPrg = new System.Windows.Forms.TextBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.txtFaultTimePrg = new System.Windows.Forms.TextBox();
            this.cmbTimeZone = new System.Windows.Forms.ComboBox();
            this.lblFaultDataPrg = new System.Windows.Forms.Label();
            this.lblFaultTimePrg = new System.Windows.Forms.Label();
            this.lblTimezone = new System.Windows.Forms.Label();
            this.rdbAM = new System.Windows.Forms.RadioButton();
            this.rdbPM = new System.Windows.Forms.RadioButton();
            this.pnlClock = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.lblDaylightSaving = new System.Windows.Forms.Label();
            this.lblFaultPrg = new System.Windows.Forms.Label();
            this.btnEditFaultTime = new System.Windows.Forms.Button();
            this.btnEditFaultData = new System.Windows.Forms.Button();
            this.btnEditPnlTime = new System.Windows.Forms.Button();
            this.btnEditPnlData = new System.Windows.Forms.Button();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.btnOk2 = new System.Windows.Forms.Button();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnSetPCdata = new System.Windows.Forms.Button();
            this.btnSetPcTime = new System.Windows.Forms.Button();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.pnlClock.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.flpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTime.ForeColor = System.Drawing.Color.DimGray;
            this.txtTime.Location = new System.Drawing.Point(139, 56);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(89, 26);
            this.txtTime.TabIndex = 186;
            this.txtTime.Tag = "_time_panel";
            this.txtTime.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtData.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtData.ForeColor = System.Drawing.Color.DimGray;
            this.txtData.Location = new System.Drawing.Point(8, 56);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(117, 26);
            this.txtData.TabIndex = 185;
            this.txtData.Tag = "_data_panel";
            this.txtData.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblHour
            // 
            this.lblHour.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.ForeColor = System.Drawing.Color.DimGray;
            this.lblHour.Location = new System.Drawing.Point(8, 29);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(293, 27);
            this.lblHour.TabIndex = 184;
            this.lblHour.Text = "_Panel Date Time";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtcCalendar
            // 
            this.mtcCalendar.Location = new System.Drawing.Point(1, 38);
            this.mtcCalendar.Name = "mtcCalendar";
            this.mtcCalendar.TabIndex = 189;
            this.mtcCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // clcClock
            // 
            this.clcClock.Location = new System.Drawing.Point(2, 2);
            this.clcClock.Name = "clcClock";
            this.clcClock.Size = new System.Drawing.Size(224, 217);
            this.clcClock.TabIndex = 190;
            // 
            // ckbDaylightSaving
            // 
            this.ckbDaylightSaving.BackColor = System.Drawing.Color.Transparent;
            this.ckbDaylightSaving.ForeColor = System.Drawing.Color.DimGray;
            this.ckbDaylightSaving.Location = new System.Drawing.Point(9, 225);
            this.ckbDaylightSaving.Name = "ckbDaylightSaving";
            this.ckbDaylightSaving.Size = new System.Drawing.Size(20, 20);
            this.ckbDaylightSaving.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbDaylightSaving.TabIndex = 191;
            this.ckbDaylightSaving.UseCustomBackColor = true;
            this.ckbDaylightSaving.UseSelectable = true;
            this.ckbDaylightSaving.CheckedChanged += new System.EventHandler(this.ckbDaylightSaving_CheckedChanged);
            // 
            // ckbFaultDataPrg
            // 
            this.ckbFaultDataPrg.BackColor = System.Drawing.Color.Transparent;
            this.ckbFaultDataPrg.ForeColor = System.Drawing.Color.DimGray;
            this.ckbFaultDataPrg.Location = new System.Drawing.Point(8, 113);
            this.ckbFaultDataPrg.Name = "ckbFaultDataPrg";
            this.ckbFaultDataPrg.Size = new System.Drawing.Size(20, 20);
            this.ckbFaultDataPrg.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbFaultDataPrg.TabIndex = 192;
            this.ckbFaultDataPrg.UseCustomBackColor = true;
            this.ckbFaultDataPrg.UseSelectable = true;
            this.ckbFaultDataPrg.CheckStateChanged += new System.EventHandler(this.ckbFaultDataPrg_CheckStateChanged);
            // 
            // txtFaultDataPrg
            // 
            this.txtFaultDataPrg.Enabled = false;
            this.txtFaultDataPrg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFaultDataPrg.ForeColor = System.Drawing.Color.DimGray;
            this.txtFaultDataPrg.Location = new System.Drawing.Point(8, 161);
            this.txtFaultDataPrg.Name = "txtFaultDataPrg";
            this.txtFaultDataPrg.Size = new System.Drawing.Size(117, 26);
            this.txtFaultDataPrg.TabIndex = 193;
            this.txtFaultDataPrg.Tag = "_data_fault";
            this.txtFaultDataPrg.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmbYear
            // 
            this.cmbYear.BackColor = System.Drawing.Color.White;
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.Enabled = false;
            this.cmbYear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.ForeColor = System.Drawing.Color.DimGray;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbYear.Location = new System.Drawing.Point(8, 273);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(117, 26);
            this.cmbYear.TabIndex = 196;
            this.cmbYear.SelectionChangeCommitted += new System.EventHandler(this.cmbYear_SelectionChangeCommitted);
            // 
            // lblYear
            // 
            this.lblYear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYear.ForeColor = System.Drawing.Color.DimGray;
            this.lblYear.Location = new System.Drawing.Point(8, 249);
            this.lblYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(117, 20);
            this.lblYear.TabIndex = 195;
            this.lblYear.Text = "_Year";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            this.dgData.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.DimGray;
            this.dgData.Location = new System.Drawing.Point(8, 304);
            this.dgData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(470, 190);
            this.dgData.TabIndex = 197;
            // 
            // txtFaultTimePrg
            // 
            this.txtFaultTimePrg.Enabled = false;
            this.txtFaultTimePrg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFaultTimePrg.ForeColor = System.Drawing.Color.DimGray;
            this.txtFaultTimePrg.Location = new System.Drawing.Point(139, 161);
            this.txtFaultTimePrg.Name = "txtFaultTimePrg";
            this.txtFaultTimePrg.Size = new System.Drawing.Size(89, 26);
            this.txtFaultTimePrg.TabIndex = 198;
            this.txtFaultTimePrg.Tag = "_time_fault";
            this.txtFaultTimePrg.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.BackColor = System.Drawing.Color.White;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.Enabled = false;
            this.cmbTimeZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeZone.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbTimeZone.Location = new System.Drawing.Point(139, 273);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(338, 26);
            this.cmbTimeZone.TabIndex = 199;
            this.cmbTimeZone.SelectionChangeCommitted += new System.EventHandler(this.cmbTimeZone_SelectionChangeCommitted);
            // 
            // lblFaultDataPrg
            // 
            this.lblFaultDataPrg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultDataPrg.ForeColor = System.Drawing.Color.DimGray;
            this.lblFaultDataPrg.Location = new System.Drawing.Point(8, 137);
            this.lblFaultDataPrg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFaultDataPrg.Name = "lblFaultDataPrg";
            this.lblFaultDataPrg.Size = new System.Drawing.Size(117, 20);
            this.lblFaultDataPrg.TabIndex = 200;
            this.lblFaultDataPrg.Text = "_Year";
            this.lblFaultDataPrg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblFaultTimePrg
            // 
            this.lblFaultTimePrg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultTimePrg.ForeColor = System.Drawing.Color.DimGray;
            this.lblFaultTimePrg.Location = new System.Drawing.Point(139, 137);
            this.lblFaultTimePrg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFaultTimePrg.Name = "lblFaultTimePrg";
            this.lblFaultTimePrg.Size = new System.Drawing.Size(89, 20);
            this.lblFaultTimePrg.TabIndex = 201;
            this.lblFaultTimePrg.Text = "_Year";
            this.lblFaultTimePrg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTimezone
            // 
            this.lblTimezone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimezone.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimezone.Location = new System.Drawing.Point(139, 250);
            this.lblTimezone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTimezone.Name = "lblTimezone";
            this.lblTimezone.Size = new System.Drawing.Size(338, 20);
            this.lblTimezone.TabIndex = 202;
            this.lblTimezone.Text = "_Year";
            this.lblTimezone.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rdbAM
            // 
            this.rdbAM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbAM.AutoSize = true;
            this.rdbAM.Checked = true;
            this.rdbAM.ForeColor = System.Drawing.Color.DimGray;
            this.rdbAM.Location = new System.Drawing.Point(181, 175);
            this.rdbAM.Name = "rdbAM";
            this.rdbAM.Size = new System.Drawing.Size(46, 21);
            this.rdbAM.TabIndex = 203;
            this.rdbAM.TabStop = true;
            this.rdbAM.Text = "AM";
            this.rdbAM.UseVisualStyleBackColor = true;
            this.rdbAM.CheckedChanged += new System.EventHandler(this.rdbAM_CheckedChanged);
            // 
            // rdbPM
            // 
            this.rdbPM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbPM.AutoSize = true;
            this.rdbPM.ForeColor = System.Drawing.Color.DimGray;
            this.rdbPM.Location = new System.Drawing.Point(181, 200);
            this.rdbPM.Name = "rdbPM";
            this.rdbPM.Size = new System.Drawing.Size(45, 21);
            this.rdbPM.TabIndex = 204;
            this.rdbPM.Text = "PM";
            this.rdbPM.UseVisualStyleBackColor = true;
            // 
            // pnlClock
            // 
            this.pnlClock.Controls.Add(this.btnCancel);
            this.pnlClock.Controls.Add(this.btnOk);
            this.pnlClock.Controls.Add(this.rdbAM);
            this.pnlClock.Controls.Add(this.rdbPM);
            this.pnlClock.Controls.Add(this.clcClock);
            this.pnlClock.Location = new System.Drawing.Point(0, 0);
            this.pnlClock.Name = "pnlClock";
            this.pnlClock.Size = new System.Drawing.Size(230, 261);
            this.pnlClock.TabIndex = 205;
            this.pnlClock.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(118, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 207;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(73, 213);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 206;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlSettings);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(681, 699);
            this.pnlMain.TabIndex = 216;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.lblDaylightSaving);
            this.pnlSettings.Controls.Add(this.ckbFaultDataPrg);
            this.pnlSettings.Controls.Add(this.lblFaultPrg);
            this.pnlSettings.Controls.Add(this.lblHour);
            this.pnlSettings.Controls.Add(this.dgData);
            this.pnlSettings.Controls.Add(this.cmbTimeZone);
            this.pnlSettings.Controls.Add(this.btnEditFaultTime);
            this.pnlSettings.Controls.Add(this.btnEditFaultData);
            this.pnlSettings.Controls.Add(this.btnEditPnlTime);
            this.pnlSettings.Controls.Add(this.ckbDaylightSaving);
            this.pnlSettings.Controls.Add(this.txtTime);
            this.pnlSettings.Controls.Add(this.cmbYear);
            this.pnlSettings.Controls.Add(this.lblFaultDataPrg);
            this.pnlSettings.Controls.Add(this.btnEditPnlData);
            this.pnlSettings.Controls.Add(this.lblYear);
            this.pnlSettings.Controls.Add(this.lblFaultTimePrg);
            this.pnlSettings.Controls.Add(this.txtData);
            this.pnlSettings.Controls.Add(this.txtFaultTimePrg);
            this.pnlSettings.Controls.Add(this.txtFaultDataPrg);
            this.pnlSettings.Controls.Add(this.pnlLogo);
            this.pnlSettings.Controls.Add(this.lblTimezone);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.Location = new System.Drawing.Point(0, 54);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(681, 645);
            this.pnlSettings.TabIndex = 219;
            // 
            // lblDaylightSaving
            // 
            this.lblDaylightSaving.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDaylightSaving.ForeColor = System.Drawing.Color.DimGray;
            this.lblDaylightSaving.Location = new System.Drawing.Point(32, 226);
            this.lblDaylightSaving.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDaylightSaving.Name = "lblDaylightSaving";
            this.lblDaylightSaving.Size = new System.Drawing.Size(274, 20);
            this.lblDaylightSaving.TabIndex = 210;
            this.lblDaylightSaving.Text = "_DaylightSaving";
            this.lblDaylightSaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFaultPrg
            // 
            this.lblFaultPrg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultPrg.ForeColor = System.Drawing.Color.DimGray;
            this.lblFaultPrg.Location = new System.Drawing.Point(32, 114);
            this.lblFaultPrg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFaultPrg.Name = "lblFaultPrg";
            this.lblFaultPrg.Size = new System.Drawing.Size(274, 20);
            this.lblFaultPrg.TabIndex = 209;
            this.lblFaultPrg.Text = "_FaultDataPrg ";
            this.lblFaultPrg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEditFaultTime
            // 
            this.btnEditFaultTime.BackColor = System.Drawing.Color.Crimson;
            this.btnEditFaultTime.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditFaultTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFaultTime.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnEditFaultTime.FlatAppearance.BorderSize = 0;
            this.btnEditFaultTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFaultTime.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditFaultTime.Location = new System.Drawing.Point(204, 163);
            this.btnEditFaultTime.Name = "btnEditFaultTime";
            this.btnEditFaultTime.Size = new System.Drawing.Size(22, 22);
            this.btnEditFaultTime.TabIndex = 183;
            this.btnEditFaultTime.Tag = "_time_fault";
            this.btnEditFaultTime.UseVisualStyleBackColor = false;
            this.btnEditFaultTime.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEditFaultData
            // 
            this.btnEditFaultData.BackColor = System.Drawing.Color.Crimson;
            this.btnEditFaultData.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditFaultData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFaultData.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnEditFaultData.FlatAppearance.BorderSize = 0;
            this.btnEditFaultData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFaultData.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditFaultData.Location = new System.Drawing.Point(101, 163);
            this.btnEditFaultData.Name = "btnEditFaultData";
            this.btnEditFaultData.Size = new System.Drawing.Size(22, 22);
            this.btnEditFaultData.TabIndex = 182;
            this.btnEditFaultData.Tag = "_data_fault";
            this.btnEditFaultData.UseVisualStyleBackColor = false;
            this.btnEditFaultData.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEditPnlTime
            // 
            this.btnEditPnlTime.BackColor = System.Drawing.Color.Crimson;
            this.btnEditPnlTime.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditPnlTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditPnlTime.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnEditPnlTime.FlatAppearance.BorderSize = 0;
            this.btnEditPnlTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditPnlTime.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditPnlTime.Location = new System.Drawing.Point(204, 58);
            this.btnEditPnlTime.Name = "btnEditPnlTime";
            this.btnEditPnlTime.Size = new System.Drawing.Size(22, 22);
            this.btnEditPnlTime.TabIndex = 181;
            this.btnEditPnlTime.Tag = "_time_panel";
            this.btnEditPnlTime.UseVisualStyleBackColor = false;
            this.btnEditPnlTime.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEditPnlData
            // 
            this.btnEditPnlData.BackColor = System.Drawing.Color.Crimson;
            this.btnEditPnlData.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditPnlData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditPnlData.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnEditPnlData.FlatAppearance.BorderSize = 0;
            this.btnEditPnlData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditPnlData.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditPnlData.Location = new System.Drawing.Point(101, 58);
            this.btnEditPnlData.Name = "btnEditPnlData";
            this.btnEditPnlData.Size = new System.Drawing.Size(22, 22);
            this.btnEditPnlData.TabIndex = 180;
            this.btnEditPnlData.Tag = "_data_panel";
            this.btnEditPnlData.UseVisualStyleBackColor = false;
            this.btnEditPnlData.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.Controls.Add(this.btnOk2);
            this.pnlCalendar.Controls.Add(this.mtcCalendar);
            this.pnlCalendar.Controls.Add(this.btnCancel2);
            this.pnlCalendar.Location = new System.Drawing.Point(0, 0);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Size = new System.Drawing.Size(230, 264);
            this.pnlCalendar.TabIndex = 208;
            this.pnlCalendar.Visible = false;
            // 
            // btnOk2
            // 
            this.btnOk2.BackColor = System.Drawing.Color.Green;
            this.btnOk2.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk2.FlatAppearance.BorderSize = 0;
            this.btnOk2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk2.ForeColor = System.Drawing.Color.White;
            this.btnOk2.Location = new System.Drawing.Point(72, 203);
            this.btnOk2.Name = "btnOk2";
            this.btnOk2.Size = new System.Drawing.Size(40, 40);
            this.btnOk2.TabIndex = 206;
            this.btnOk2.UseVisualStyleBackColor = false;
            this.btnOk2.Click += new System.EventHandler(this.btnOk2_Click);
            // 
            // btnCancel2
            // 
            this.btnCancel2.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel2.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel2.FlatAppearance.BorderSize = 0;
            this.btnCancel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel2.ForeColor = System.Drawing.Color.White;
            this.btnCancel2.Location = new System.Drawing.Point(118, 203);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(40, 40);
            this.btnCancel2.TabIndex = 207;
            this.btnCancel2.UseVisualStyleBackColor = false;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.pnlClock);
            this.pnlLogo.Controls.Add(this.pnlCalendar);
            this.pnlLogo.Controls.Add(this.pbLogo);
            this.pnlLogo.Location = new System.Drawing.Point(313, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(230, 261);
            this.pnlLogo.TabIndex = 208;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_panel_time;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(230, 261);
            this.pbLogo.TabIndex = 216;
            this.pbLogo.TabStop = false;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnWrite);
            this.flpTitle.Controls.Add(this.btnSetPCdata);
            this.flpTitle.Controls.Add(this.btnSetPcTime);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(681, 54);
            this.flpTitle.TabIndex = 215;
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnWrite.BackColor = System.Drawing.Color.Green;
            this.btnWrite.BackgroundImage = global::PanelAnchise.Properties.Resources.button_write_WR;
            this.btnWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWrite.FlatAppearance.BorderSize = 0;
            this.btnWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWrite.ForeColor = System.Drawing.Color.DimGray;
            this.btnWrite.Location = new System.Drawing.Point(8, 8);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(40, 40);
            this.btnWrite.TabIndex = 179;
            this.btnWrite.Tag = "2";
            this.btnWrite.UseVisualStyleBackColor = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnSetPCdata
            // 
            this.btnSetPCdata.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSetPCdata.BackColor = System.Drawing.Color.Crimson;
            this.btnSetPCdata.BackgroundImage = global::PanelAnchise.Properties.Resources.button_set_date;
            this.btnSetPCdata.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetPCdata.FlatAppearance.BorderSize = 0;
            this.btnSetPCdata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPCdata.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetPCdata.ForeColor = System.Drawing.Color.White;
            this.btnSetPCdata.Location = new System.Drawing.Point(54, 8);
            this.btnSetPCdata.Name = "btnSetPCdata";
            this.btnSetPCdata.Size = new System.Drawing.Size(40, 40);
            this.btnSetPCdata.TabIndex = 173;
            this.btnSetPCdata.UseVisualStyleBackColor = false;
            this.btnSetPCdata.Click += new System.EventHandler(this.btnSetPCdata_Click);
            // 
            // btnSetPcTime
            // 
            this.btnSetPcTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSetPcTime.BackColor = System.Drawing.Color.Crimson;
            this.btnSetPcTime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_set_time;
            this.btnSetPcTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetPcTime.FlatAppearance.BorderSize = 0;
            this.btnSetPcTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPcTime.ForeColor = System.Drawing.Color.DimGray;
            this.btnSetPcTime.Location = new System.Drawing.Point(100, 8);
            this.btnSetPcTime.Name = "btnSetPcTime";
            this.btnSetPcTime.Size = new System.Drawing.Size(40, 40);
            this.btnSetPcTime.TabIndex = 178;
            this.btnSetPcTime.Tag = "2";
            this.btnSetPcTime.UseVisualStyleBackColor = false;
            this.btnSetPcTime.Click += new System.EventHandler(this.btnSetPcTime_Click);
            // 
            // ucDataOra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucDataOra";
            this.Size = new System.Drawing.Size(681, 699);
            this.Load += new System.EventHandler(this.ucDataOra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.pnlClock.ResumeLayout(false);
            this.pnlClock.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.pnlCalendar.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.flpTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.MonthCalendar mtcCalendar;
        private ClockControl.ClockControl clcClock;
        private MetroFramework.Controls.MetroCheckBox ckbDaylightSaving;
        private MetroFramework.Controls.MetroCheckBox ckbFaultDataPrg;
        private System.Windows.Forms.TextBox txtFaultDataPrg;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label lblYear;
        public System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.TextBox txtFaultTimePrg;
        private System.Windows.Forms.ComboBox cmbTimeZone;
        private System.Windows.Forms.Label lblFaultDataPrg;
        private System.Windows.Forms.Label lblFaultTimePrg;
        private System.Windows.Forms.Label lblTimezone;
        private System.Windows.Forms.RadioButton rdbAM;
        private System.Windows.Forms.RadioButton rdbPM;
        private System.Windows.Forms.Panel pnlClock;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnSetPCdata;
        private System.Windows.Forms.Button btnSetPcTime;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Button btnEditPnlData;
        private System.Windows.Forms.Button btnEditFaultTime;
        private System.Windows.Forms.Button btnEditFaultData;
        private System.Windows.Forms.Button btnEditPnlTime;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlCalendar;
        private System.Windows.Forms.Button btnOk2;
        private System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Label lblDaylightSaving;
        private System.Windows.Forms.Label lblFaultPrg;
    }
}
