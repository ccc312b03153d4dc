namespace PanelAnchise
{
    partial class ucFestivita
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView listViewHoliday;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.Label lblDescrizione;
        private System.Windows.Forms.Label lblEndurance;
        private System.Windows.Forms.NumericUpDown nudEndurance;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTimer;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlHolidays;
        private System.Windows.Forms.FlowLayoutPanel pnlHolidaySettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.PictureBox imgLabel;
        private System.Windows.Forms.Panel pnlCalendar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroCheckBox ckbDomenica;
        private MetroFramework.Controls.MetroCheckBox ckbLunedi;
        private System.Windows.Forms.ComboBox cmbDay;
        private MetroFramework.Controls.MetroCheckBox ckbMercoledi;
        private System.Windows.Forms.Label lblYear;
        private MetroFramework.Controls.MetroCheckBox ckbGiovedi;
        private System.Windows.Forms.Label lblMounth;
        private System.Windows.Forms.ComboBox cmbMounth;
        private MetroFramework.Controls.MetroCheckBox ckbVenerdi;
        private System.Windows.Forms.Label lblDay;
        private MetroFramework.Controls.MetroCheckBox ckbSabato;
        private System.Windows.Forms.ComboBox cmbYear;
        private MetroFramework.Controls.MetroCheckBox ckbMartedi;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel pnHolidaysNoSelected;
        private System.Windows.Forms.Label lblHolidayLegend;
        private System.Windows.Forms.PictureBox pbPeriodicsArrow;
        private System.Windows.Forms.PictureBox pbHolidayLogo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFestivita));
            this.nudEndurance = new System.Windows.Forms.NumericUpDown();
            this.lblEndurance = new System.Windows.Forms.Label();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.listViewHoliday = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTimer = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnHolidaysNoSelected = new System.Windows.Forms.Panel();
            this.lblHolidayLegend = new System.Windows.Forms.Label();
            this.pbPeriodicsArrow = new System.Windows.Forms.PictureBox();
            this.pbHolidayLogo = new System.Windows.Forms.PictureBox();
            this.pnlHolidaySettings = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.btnEditName = new System.Windows.Forms.Button();
            this.imgLabel = new System.Windows.Forms.PictureBox();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ckbDomenica = new MetroFramework.Controls.MetroCheckBox();
            this.ckbLunedi = new MetroFramework.Controls.MetroCheckBox();
            this.cmbDay = new System.Windows.Forms.ComboBox();
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ckbMercoledi = new MetroFramework.Controls.MetroCheckBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.ckbGiovedi = new MetroFramework.Controls.MetroCheckBox();
            this.lblMounth = new System.Windows.Forms.Label();
            this.cmbMounth = new System.Windows.Forms.ComboBox();
            this.cmbMounth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ckbVenerdi = new MetroFramework.Controls.MetroCheckBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.ckbSabato = new MetroFramework.Controls.MetroCheckBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ckbMartedi = new MetroFramework.Controls.MetroCheckBox();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlHolidays = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndurance)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlTimer.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnHolidaysNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriodicsArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHolidayLogo)).BeginInit();
            this.pnlHolidaySettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).BeginInit();
            this.pnlCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // nudEndurance
            // 
            this.nudEndurance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudEndurance.Location = new System.Drawing.Point(176, 30);
            this.nudEndurance.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudEndurance.Name = "nudEndurance";
            this.nudEndurance.Size = new System.Drawing.Size(54, 23);
            this.nudEndurance.TabIndex = 170;
            this.nudEndurance.ValueChanged += new System.EventHandler(this.nudEndurance_ValueChanged);
            // 
            // lblEndurance
            // 
            this.lblEndurance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndurance.ForeColor = System.Drawing.Color.DimGray;
            this.lblEndurance.Location = new System.Drawing.Point(13, 28);
            this.lblEndurance.Name = "lblEndurance";
            this.lblEndurance.Size = new System.Drawing.Size(157, 20);
            this.lblEndurance.TabIndex = 62;
            this.lblEndurance.Text = "_Endurance";
            this.lblEndurance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescrizione.Location = new System.Drawing.Point(13, 27);
            this.lblDescrizione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(104, 26);
            this.lblDescrizione.TabIndex = 35;
            this.lblDescrizione.Text = "_Descrizione";
            this.lblDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listViewHoliday
            // 
            this.listViewHoliday.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewHoliday.BackgroundImageTiled = true;
            this.listViewHoliday.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewHoliday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHoliday.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewHoliday.ForeColor = System.Drawing.Color.DimGray;
            this.listViewHoliday.LargeImageList = this.imageList1;
            this.listViewHoliday.Location = new System.Drawing.Point(0, 0);
            this.listViewHoliday.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listViewHoliday.Name = "listViewHoliday";
            this.listViewHoliday.Size = new System.Drawing.Size(415, 589);
            this.listViewHoliday.TabIndex = 20;
            this.listViewHoliday.TileSize = new System.Drawing.Size(300, 300);
            this.listViewHoliday.UseCompatibleStateImageBehavior = false;
            this.listViewHoliday.SelectedIndexChanged += new System.EventHandler(this.listViewFestivita_SelectedIndexChanged);
            this.listViewHoliday.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewHoliday_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "holiday_fill.gif");
            this.imageList1.Images.SetKeyName(1, "holiday_empty.gif");
            this.imageList1.Images.SetKeyName(2, "holiday_fill_selected.gif");
            this.imageList1.Images.SetKeyName(3, "holiday_empty_selected.gif");
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.ForeColor = System.Drawing.Color.Black;
            this.txtDescrizione.Location = new System.Drawing.Point(123, 27);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(166, 26);
            this.txtDescrizione.TabIndex = 36;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlTimer);
            this.pnlMain.Controls.Add(this.pnlHolidays);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(771, 589);
            this.pnlMain.TabIndex = 22;
            // 
            // pnlTimer
            // 
            this.pnlTimer.Controls.Add(this.pnlFill);
            this.pnlTimer.Controls.Add(this.pnlLeft);
            this.pnlTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimer.Location = new System.Drawing.Point(0, 0);
            this.pnlTimer.Name = "pnlTimer";
            this.pnlTimer.Size = new System.Drawing.Size(771, 589);
            this.pnlTimer.TabIndex = 143;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.listViewHoliday);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(356, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(415, 589);
            this.pnlFill.TabIndex = 172;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnHolidaysNoSelected);
            this.pnlLeft.Controls.Add(this.pnlHolidaySettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(356, 589);
            this.pnlLeft.TabIndex = 58;
            // 
            // pnHolidaysNoSelected
            // 
            this.pnHolidaysNoSelected.Controls.Add(this.lblHolidayLegend);
            this.pnHolidaysNoSelected.Controls.Add(this.pbPeriodicsArrow);
            this.pnHolidaysNoSelected.Controls.Add(this.pbHolidayLogo);
            this.pnHolidaysNoSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnHolidaysNoSelected.Location = new System.Drawing.Point(10, 10);
            this.pnHolidaysNoSelected.Name = "pnHolidaysNoSelected";
            this.pnHolidaysNoSelected.Size = new System.Drawing.Size(336, 569);
            this.pnHolidaysNoSelected.TabIndex = 113;
            // 
            // lblHolidayLegend
            // 
            this.lblHolidayLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHolidayLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblHolidayLegend.Location = new System.Drawing.Point(3, 74);
            this.lblHolidayLegend.Name = "lblHolidayLegend";
            this.lblHolidayLegend.Size = new System.Drawing.Size(201, 123);
            this.lblHolidayLegend.TabIndex = 1;
            this.lblHolidayLegend.Text = "_Select Same Periodics";
            this.lblHolidayLegend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbPeriodicsArrow
            // 
            this.pbPeriodicsArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbPeriodicsArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbPeriodicsArrow.Location = new System.Drawing.Point(210, 3);
            this.pbPeriodicsArrow.Name = "pbPeriodicsArrow";
            this.pbPeriodicsArrow.Size = new System.Drawing.Size(123, 294);
            this.pbPeriodicsArrow.TabIndex = 0;
            this.pbPeriodicsArrow.TabStop = false;
            // 
            // pbHolidayLogo
            // 
            this.pbHolidayLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.holiday_logo;
            this.pbHolidayLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbHolidayLogo.Location = new System.Drawing.Point(3, 285);
            this.pbHolidayLogo.Name = "pbHolidayLogo";
            this.pbHolidayLogo.Size = new System.Drawing.Size(302, 263);
            this.pbHolidayLogo.TabIndex = 2;
            this.pbHolidayLogo.TabStop = false;
            // 
            // pnlHolidaySettings
            // 
            this.pnlHolidaySettings.AutoScroll = true;
            this.pnlHolidaySettings.BackColor = System.Drawing.Color.White;
            this.pnlHolidaySettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHolidaySettings.Controls.Add(this.panel1);
            this.pnlHolidaySettings.Controls.Add(this.pnlLabel);
            this.pnlHolidaySettings.Controls.Add(this.pnlCalendar);
            this.pnlHolidaySettings.Controls.Add(this.pnlAction);
            this.pnlHolidaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHolidaySettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHolidaySettings.Location = new System.Drawing.Point(10, 10);
            this.pnlHolidaySettings.Name = "pnlHolidaySettings";
            this.pnlHolidaySettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlHolidaySettings.Size = new System.Drawing.Size(336, 569);
            this.pnlHolidaySettings.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.lblEnrolled);
            this.panel1.Controls.Add(this.ckbEnrolled);
            this.panel1.Location = new System.Drawing.Point(13, 8);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 24);
            this.panel1.TabIndex = 171;
            this.panel1.Visible = false;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrolled.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled.Location = new System.Drawing.Point(158, 4);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(72, 18);
            this.lblEnrolled.TabIndex = 62;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.Checked = true;
            this.ckbEnrolled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEnrolled.Location = new System.Drawing.Point(235, 4);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(53, 19);
            this.ckbEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEnrolled.TabIndex = 63;
            this.ckbEnrolled.Text = "On";
            this.ckbEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbEnrolled.UseSelectable = true;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.imgLabel);
            this.pnlLabel.Controls.Add(this.txtDescrizione);
            this.pnlLabel.Controls.Add(this.lblDescrizione);
            this.pnlLabel.Location = new System.Drawing.Point(13, 32);
            this.pnlLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(298, 58);
            this.pnlLabel.TabIndex = 122;
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(264, 28);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // imgLabel
            // 
            this.imgLabel.Image = global::PanelAnchise.Properties.Resources.splitter_label;
            this.imgLabel.Location = new System.Drawing.Point(13, 4);
            this.imgLabel.Name = "imgLabel";
            this.imgLabel.Size = new System.Drawing.Size(276, 20);
            this.imgLabel.TabIndex = 64;
            this.imgLabel.TabStop = false;
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlCalendar.Controls.Add(this.pictureBox1);
            this.pnlCalendar.Controls.Add(this.ckbDomenica);
            this.pnlCalendar.Controls.Add(this.ckbLunedi);
            this.pnlCalendar.Controls.Add(this.cmbDay);
            this.pnlCalendar.Controls.Add(this.ckbMercoledi);
            this.pnlCalendar.Controls.Add(this.lblYear);
            this.pnlCalendar.Controls.Add(this.ckbGiovedi);
            this.pnlCalendar.Controls.Add(this.lblMounth);
            this.pnlCalendar.Controls.Add(this.cmbMounth);
            this.pnlCalendar.Controls.Add(this.ckbVenerdi);
            this.pnlCalendar.Controls.Add(this.lblDay);
            this.pnlCalendar.Controls.Add(this.ckbSabato);
            this.pnlCalendar.Controls.Add(this.cmbYear);
            this.pnlCalendar.Controls.Add(this.ckbMartedi);
            this.pnlCalendar.Location = new System.Drawing.Point(13, 96);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Size = new System.Drawing.Size(298, 197);
            this.pnlCalendar.TabIndex = 178;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.splitter_calendar_dx;
            this.pictureBox1.Location = new System.Drawing.Point(13, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(275, 20);
            this.pictureBox1.TabIndex = 177;
            this.pictureBox1.TabStop = false;
            // 
            // ckbDomenica
            // 
            this.ckbDomenica.AutoSize = true;
            this.ckbDomenica.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbDomenica.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbDomenica.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbDomenica.ForeColor = System.Drawing.Color.DimGray;
            this.ckbDomenica.Location = new System.Drawing.Point(13, 92);
            this.ckbDomenica.Name = "ckbDomenica";
            this.ckbDomenica.Size = new System.Drawing.Size(117, 25);
            this.ckbDomenica.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbDomenica.TabIndex = 37;
            this.ckbDomenica.Text = " _Domenica";
            this.ckbDomenica.UseCustomBackColor = true;
            this.ckbDomenica.UseSelectable = true;
            // 
            // ckbLunedi
            // 
            this.ckbLunedi.AutoSize = true;
            this.ckbLunedi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbLunedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbLunedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbLunedi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLunedi.Location = new System.Drawing.Point(152, 92);
            this.ckbLunedi.Name = "ckbLunedi";
            this.ckbLunedi.Size = new System.Drawing.Size(91, 25);
            this.ckbLunedi.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbLunedi.TabIndex = 43;
            this.ckbLunedi.Text = " _Lunedi";
            this.ckbLunedi.UseCustomBackColor = true;
            this.ckbLunedi.UseSelectable = true;
            // 
            // cmbDay
            // 
            this.cmbDay.BackColor = System.Drawing.Color.White;
            this.cmbDay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDay.ForeColor = System.Drawing.Color.DimGray;
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbDay.Location = new System.Drawing.Point(203, 53);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new System.Drawing.Size(85, 25);
            this.cmbDay.TabIndex = 108;
            // 
            // ckbMercoledi
            // 
            this.ckbMercoledi.AutoSize = true;
            this.ckbMercoledi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbMercoledi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbMercoledi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbMercoledi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbMercoledi.Location = new System.Drawing.Point(152, 118);
            this.ckbMercoledi.Name = "ckbMercoledi";
            this.ckbMercoledi.Size = new System.Drawing.Size(115, 25);
            this.ckbMercoledi.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbMercoledi.TabIndex = 45;
            this.ckbMercoledi.Text = " _Mercoledi";
            this.ckbMercoledi.UseCustomBackColor = true;
            this.ckbMercoledi.UseSelectable = true;
            // 
            // lblYear
            // 
            this.lblYear.ForeColor = System.Drawing.Color.DimGray;
            this.lblYear.Location = new System.Drawing.Point(13, 27);
            this.lblYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(85, 25);
            this.lblYear.TabIndex = 41;
            this.lblYear.Text = "_Year";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ckbGiovedi
            // 
            this.ckbGiovedi.AutoSize = true;
            this.ckbGiovedi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbGiovedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbGiovedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbGiovedi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGiovedi.Location = new System.Drawing.Point(13, 144);
            this.ckbGiovedi.Name = "ckbGiovedi";
            this.ckbGiovedi.Size = new System.Drawing.Size(97, 25);
            this.ckbGiovedi.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbGiovedi.TabIndex = 46;
            this.ckbGiovedi.Text = " _Giovedi";
            this.ckbGiovedi.UseCustomBackColor = true;
            this.ckbGiovedi.UseSelectable = true;
            // 
            // lblMounth
            // 
            this.lblMounth.ForeColor = System.Drawing.Color.DimGray;
            this.lblMounth.Location = new System.Drawing.Point(108, 27);
            this.lblMounth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMounth.Name = "lblMounth";
            this.lblMounth.Size = new System.Drawing.Size(85, 25);
            this.lblMounth.TabIndex = 39;
            this.lblMounth.Text = "_Mounth";
            this.lblMounth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbMounth
            // 
            this.cmbMounth.BackColor = System.Drawing.Color.White;
            this.cmbMounth.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMounth.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMounth.FormattingEnabled = true;
            this.cmbMounth.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbMounth.Location = new System.Drawing.Point(108, 53);
            this.cmbMounth.Name = "cmbMounth";
            this.cmbMounth.Size = new System.Drawing.Size(85, 25);
            this.cmbMounth.TabIndex = 107;
            // 
            // ckbVenerdi
            // 
            this.ckbVenerdi.AutoSize = true;
            this.ckbVenerdi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbVenerdi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbVenerdi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbVenerdi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbVenerdi.Location = new System.Drawing.Point(152, 144);
            this.ckbVenerdi.Name = "ckbVenerdi";
            this.ckbVenerdi.Size = new System.Drawing.Size(97, 25);
            this.ckbVenerdi.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbVenerdi.TabIndex = 48;
            this.ckbVenerdi.Text = " _Venerdi";
            this.ckbVenerdi.UseCustomBackColor = true;
            this.ckbVenerdi.UseSelectable = true;
            // 
            // lblDay
            // 
            this.lblDay.ForeColor = System.Drawing.Color.DimGray;
            this.lblDay.Location = new System.Drawing.Point(203, 27);
            this.lblDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(85, 25);
            this.lblDay.TabIndex = 30;
            this.lblDay.Text = "_Day";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ckbSabato
            // 
            this.ckbSabato.AutoSize = true;
            this.ckbSabato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbSabato.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbSabato.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbSabato.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSabato.Location = new System.Drawing.Point(13, 170);
            this.ckbSabato.Name = "ckbSabato";
            this.ckbSabato.Size = new System.Drawing.Size(92, 25);
            this.ckbSabato.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSabato.TabIndex = 49;
            this.ckbSabato.Text = " _Sabato";
            this.ckbSabato.UseCustomBackColor = true;
            this.ckbSabato.UseSelectable = true;
            // 
            // cmbYear
            // 
            this.cmbYear.BackColor = System.Drawing.Color.White;
            this.cmbYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.ForeColor = System.Drawing.Color.DimGray;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbYear.Location = new System.Drawing.Point(13, 53);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(85, 25);
            this.cmbYear.TabIndex = 106;
            // 
            // ckbMartedi
            // 
            this.ckbMartedi.AutoSize = true;
            this.ckbMartedi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbMartedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbMartedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckbMartedi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbMartedi.Location = new System.Drawing.Point(13, 118);
            this.ckbMartedi.Name = "ckbMartedi";
            this.ckbMartedi.Size = new System.Drawing.Size(99, 25);
            this.ckbMartedi.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbMartedi.TabIndex = 44;
            this.ckbMartedi.Text = " _Martedi";
            this.ckbMartedi.UseCustomBackColor = true;
            this.ckbMartedi.UseSelectable = true;
            // 
            // pnlAction
            // 
            this.pnlAction.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAction.Controls.Add(this.nudEndurance);
            this.pnlAction.Controls.Add(this.pictureBox3);
            this.pnlAction.Controls.Add(this.lblEndurance);
            this.pnlAction.Location = new System.Drawing.Point(13, 299);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(298, 59);
            this.pnlAction.TabIndex = 180;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_timer_500;
            this.pictureBox3.Location = new System.Drawing.Point(13, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(275, 20);
            this.pictureBox3.TabIndex = 177;
            this.pictureBox3.TabStop = false;
            // 
            // pnlHolidays
            // 
            this.pnlHolidays.BackColor = System.Drawing.Color.Gray;
            this.pnlHolidays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHolidays.Location = new System.Drawing.Point(0, 0);
            this.pnlHolidays.Name = "pnlHolidays";
            this.pnlHolidays.Size = new System.Drawing.Size(771, 589);
            this.pnlHolidays.TabIndex = 142;
            // 
            // ucFestivita
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ucFestivita";
            this.Size = new System.Drawing.Size(771, 589);
            this.Tag = "UC_ZONE";
            this.Load += new System.EventHandler(this.ucZone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudEndurance)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlTimer.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnHolidaysNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriodicsArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHolidayLogo)).EndInit();
            this.pnlHolidaySettings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).EndInit();
            this.pnlCalendar.ResumeLayout(false);
            this.pnlCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
