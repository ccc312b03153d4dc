using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
namespace PanelAnchise
{
    public partial class ucTimer : UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private Label lblPeriodicAction;
        private ComboBox cmbPeriodicAction;
        private MetroFramework.Controls.MetroToggle ckbPeriodicEnrolled;
        private Label lblPeriodicEnrolled;
        private MetroFramework.Controls.MetroCheckBox ckblPeriodicNow;
        private NumericUpDown nudPeriodicDelay;
        private Label lblPeriodicPeriod;
        private NumericUpDown nudlblPeriodicPeriod;
        public ListView listViewTimer;
        private System.Windows.Forms.ImageList imageZone;
        private System.Windows.Forms.Timer timer1;
        private Panel pnlMain;
        private Panel pnlFill;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlTimerSettings;
        private Panel pnlNoSelect;
        private PictureBox pbArrow;
        private PictureBox pbLogo;
        private FlowLayoutPanel flpTitle;
        private PictureBox pictureBox4;
        private Button btnHide;
        private Button btnClean;
        private PictureBox pictureBox5;
        private Button btnPreriodiche;
        private Button btnHolidays;
        private ComboBox cmbDay;
        private ComboBox cmbMounth;
        private ComboBox cmbYear;
        private ComboBox cmbStopActionID;
        private ComboBox cmbStartActionID;
        private Button btnStopActionID;
        private Button btnStartActionID;
        private Label lblStopActionID;
        private Label lblStartActionID;
        private Label label5;
        private ComboBox cmbMinStop2;
        private ComboBox cmbOraStop2;
        private Label lblFasciaStop2;
        private Label label3;
        private ComboBox cmbOraStart2;
        private ComboBox cmbMinStart2;
        private Label label1;
        private ComboBox cmbMinStop1;
        private ComboBox cmbOraStop1;
        private Label lblFasciStop1;
        private Label lblFasciaStart2;
        private Label lblDiv1;
        private ComboBox cmbMinStart1;
        private Label lblFasciaStart1;
        private ComboBox cmbOraStart1;
        private Label lblDay;
        private MetroFramework.Controls.MetroCheckBox ckbNoFestivi;
        private MetroFramework.Controls.MetroCheckBox ckbSabato;
        private MetroFramework.Controls.MetroCheckBox ckbVenerdi;
        private MetroFramework.Controls.MetroCheckBox ckbFestivi;
        private MetroFramework.Controls.MetroCheckBox ckbGiovedi;
        private MetroFramework.Controls.MetroCheckBox ckbMercoledi;
        private MetroFramework.Controls.MetroCheckBox ckbMartedi;
        private MetroFramework.Controls.MetroCheckBox ckbLunedi;
        private MonthCalendar monthCalendar1;
        private Label lblYear;
        private Label lblMounth;
        private MetroFramework.Controls.MetroCheckBox ckbDomenica;
        private TextBox txtDescrizione;
        private Label lblDescrizione;
        private Panel pnlAzioniPeriodiche;
        private Button btnTimer;
        private Button btnRealtime;
        private Panel pnlLabel;
        private Button btnEditName;
        private Panel pnlAlert;
        private PictureBox imgAlert;
        private Panel pnlCalendar;
        private PictureBox pictureBox1;
        private Panel pnlAction;
        private PictureBox pictureBox3;
        public Panel pnlLegend;
        private Label lblBit2;
        private Panel pnlBit2;
        private Label lblBit1;
        private Panel pnlBit1;
        private Panel panel1;
        private Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        public Panel pnlHolidays;
        private Panel pnlTimer;
        private Label lblLegend;
        private Label lblSelectTimer;
        private Label lblLegendSelect;
        private PictureBox pbLogoLegend;
        private PictureBox pictureBox2;
        private Label lblConnectionStatus;
        private System.Windows.Forms.ImageList imagePeriodics;
        public Panel pnlPeriodicsNoSelected;
        private Label lblPeriodicsLegend;
        private PictureBox pbPeriodicsArrow;
        private PictureBox pbPeriodicsLogo;
        private Button btnPeriodicAction;
        private PictureBox pictureBox7;
        private PictureBox imgLabel;
        private PictureBox pictureBox8;
        private Panel pnlPeriodicSettings;
        private System.Windows.Forms.ToolTip ttMenuButton;
        public ListView listViewPeriodics;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTimer));
            lblPeriodicAction = new Label();
            cmbPeriodicAction = new ComboBox();
            ckbPeriodicEnrolled = new MetroFramework.Controls.MetroToggle();
            lblPeriodicEnrolled = new Label();
            ckblPeriodicNow = new MetroFramework.Controls.MetroCheckBox();
            nudPeriodicDelay = new NumericUpDown();
            lblPeriodicPeriod = new Label();
            nudlblPeriodicPeriod = new NumericUpDown();
            listViewTimer = new ListView();
            imageZone = new ImageList(components);
            timer1 = new System.Windows.Forms.Timer(components);
            pnlMain = new Panel();
            pnlTimer = new Panel();
            pnlFill = new Panel();
            listViewPeriodics = new ListView();
            imagePeriodics = new ImageList(components);
            pnlLeft = new Panel();
            pnlTimerSettings = new FlowLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            lblEnrolled = new Label();
            ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            pnlLabel = new Panel();
            lblDescrizione = new Label();
            btnEditName = new System.Windows.Forms.Button();
            imgLabel = new PictureBox();
            txtDescrizione = new TextBox();
            pnlAlert = new Panel();
            imgAlert = new PictureBox();
            lblFasciaStart1 = new Label();
            cmbOraStart1 = new ComboBox();
            cmbMinStart1 = new ComboBox();
            lblDiv1 = new Label();
            lblFasciaStart2 = new Label();
            lblFasciStop1 = new Label();
            cmbOraStop1 = new ComboBox();
            cmbMinStop1 = new ComboBox();
            label1 = new Label();
            cmbMinStart2 = new ComboBox();
            label5 = new Label();
            cmbOraStart2 = new ComboBox();
            cmbMinStop2 = new ComboBox();
            label3 = new Label();
            cmbOraStop2 = new ComboBox();
            lblFasciaStop2 = new Label();
            pnlCalendar = new Panel();
            ckbNoFestivi = new MetroFramework.Controls.MetroCheckBox();
            pictureBox1 = new PictureBox();
            ckbDomenica = new MetroFramework.Controls.MetroCheckBox();
            ckbLunedi = new MetroFramework.Controls.MetroCheckBox();
            cmbDay = new ComboBox();
            ckbMercoledi = new MetroFramework.Controls.MetroCheckBox();
            lblYear = new Label();
            ckbGiovedi = new MetroFramework.Controls.MetroCheckBox();
            lblMounth = new Label();
            ckbFestivi = new MetroFramework.Controls.MetroCheckBox();
            cmbMounth = new ComboBox();
            ckbVenerdi = new MetroFramework.Controls.MetroCheckBox();
            lblDay = new Label();
            ckbSabato = new MetroFramework.Controls.MetroCheckBox();
            cmbYear = new ComboBox();
            ckbMartedi = new MetroFramework.Controls.MetroCheckBox();
            pnlAction = new Panel();
            btnStartActionID = new System.Windows.Forms.Button();
            pictureBox3 = new PictureBox();
            lblStartActionID = new Label();
            lblStopActionID = new Label();
            cmbStartActionID = new ComboBox();
            btnStopActionID = new System.Windows.Forms.Button();
            cmbStopActionID = new ComboBox();
            pnlAzioniPeriodiche = new Panel();
            monthCalendar1 = new MonthCalendar();
            pnlPeriodicSettings = new Panel();
            pictureBox8 = new PictureBox();
            pictureBox7 = new PictureBox();
            btnPeriodicAction = new System.Windows.Forms.Button();
            pnlPeriodicsNoSelected = new Panel();
            lblPeriodicsLegend = new Label();
            pbPeriodicsArrow = new PictureBox();
            pbPeriodicsLogo = new PictureBox();
            pnlNoSelect = new Panel();
            lblSelectTimer = new Label();
            pbArrow = new PictureBox();
            pbLogo = new PictureBox();
            pnlLegend = new Panel();
            lblConnectionStatus = new Label();
            pbLogoLegend = new PictureBox();
            lblLegendSelect = new Label();
            pictureBox2 = new PictureBox();
            lblLegend = new Label();
            lblBit2 = new Label();
            pnlBit2 = new Panel();
            lblBit1 = new Label();
            pnlBit1 = new Panel();
            pnlHolidays = new Panel();
            flpTitle = new FlowLayoutPanel();
            btnTimer = new System.Windows.Forms.Button();
            btnRealtime = new System.Windows.Forms.Button();
            btnPreriodiche = new System.Windows.Forms.Button();
            btnHolidays = new System.Windows.Forms.Button();
            pictureBox4 = new PictureBox();
            btnHide = new System.Windows.Forms.Button();
            btnClean = new System.Windows.Forms.Button();
            pictureBox5 = new PictureBox();
            ttMenuButton = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)nudPeriodicDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudlblPeriodicPeriod).BeginInit();
            pnlMain.SuspendLayout();
            pnlTimer.SuspendLayout();
            pnlFill.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlTimerSettings.SuspendLayout();
            panel1.SuspendLayout();
            pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgLabel).BeginInit();
            pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgAlert).BeginInit();
            pnlCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            pnlAzioniPeriodiche.SuspendLayout();
            pnlPeriodicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            pnlPeriodicsNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbPeriodicsArrow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbPeriodicsLogo).BeginInit();
            pnlNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbArrow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
            pnlLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbLogoLegend).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            SuspendLayout();
            // 
            // lblPeriodicAction
            // 
            lblPeriodicAction.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriodicAction.ForeColor = Color.DimGray;
            lblPeriodicAction.Location = new Point(28, 23);
            lblPeriodicAction.Name = "lblPeriodicAction";
            lblPeriodicAction.Size = new Size(118, 25);
            lblPeriodicAction.TabIndex = 142;
            lblPeriodicAction.Text = "_Action";
            lblPeriodicAction.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbPeriodicAction
            // 
            cmbPeriodicAction.BackColor = Color.White;
            cmbPeriodicAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPeriodicAction.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbPeriodicAction.ForeColor = Color.DimGray;
            cmbPeriodicAction.FormattingEnabled = true;
            cmbPeriodicAction.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbPeriodicAction.Location = new Point(152, 23);
            cmbPeriodicAction.Name = "cmbPeriodicAction";
            cmbPeriodicAction.Size = new Size(127, 25);
            cmbPeriodicAction.TabIndex = 144;
            // 
            // ckbPeriodicEnrolled
            // 
            ckbPeriodicEnrolled.Location = new Point(254, 8);
            ckbPeriodicEnrolled.Name = "ckbPeriodicEnrolled";
            ckbPeriodicEnrolled.Size = new Size(53, 19);
            ckbPeriodicEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            ckbPeriodicEnrolled.TabIndex = 146;
            ckbPeriodicEnrolled.Text = "Off";
            ckbPeriodicEnrolled.UseSelectable = true;
            ckbPeriodicEnrolled.CheckedChanged += new EventHandler(ckbPeriodicEnrolled_CheckedChanged);
            // 
            // lblPeriodicEnrolled
            // 
            lblPeriodicEnrolled.AutoSize = true;
            lblPeriodicEnrolled.Font = new System.Drawing.Font("Arial", 9F);
            lblPeriodicEnrolled.ForeColor = Color.DimGray;
            lblPeriodicEnrolled.Location = new Point(189, 10);
            lblPeriodicEnrolled.Name = "lblPeriodicEnrolled";
            lblPeriodicEnrolled.Size = new Size(60, 15);
            lblPeriodicEnrolled.TabIndex = 145;
            lblPeriodicEnrolled.Text = "_Enrolled";
            // 
            // ckblPeriodicNow
            // 
            ckblPeriodicNow.BackgroundImageLayout = ImageLayout.Stretch;
            ckblPeriodicNow.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckblPeriodicNow.ForeColor = Color.DimGray;
            ckblPeriodicNow.Location = new Point(28, 131);
            ckblPeriodicNow.Name = "ckblPeriodicNow";
            ckblPeriodicNow.Size = new Size(257, 30);
            ckblPeriodicNow.Style = (MetroFramework.MetroColorStyle)15;
            ckblPeriodicNow.TabIndex = 148;
            ckblPeriodicNow.Text = " _Delay";
            ckblPeriodicNow.UseCustomForeColor = true;
            ckblPeriodicNow.UseSelectable = true;
            ckblPeriodicNow.CheckedChanged += new EventHandler(ckblPeriodicNow_CheckedChanged);
            // 
            // nudPeriodicDelay
            // 
            nudPeriodicDelay.ForeColor = Color.DimGray;
            nudPeriodicDelay.Location = new Point(53, 167);
            nudPeriodicDelay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudPeriodicDelay.Name = "nudPeriodicDelay";
            nudPeriodicDelay.Size = new Size(54, 29);
            nudPeriodicDelay.TabIndex = 150;
            // 
            // lblPeriodicPeriod
            // 
            lblPeriodicPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriodicPeriod.ForeColor = Color.DimGray;
            lblPeriodicPeriod.Location = new Point(28, 53);
            lblPeriodicPeriod.Name = "lblPeriodicPeriod";
            lblPeriodicPeriod.Size = new Size(118, 25);
            lblPeriodicPeriod.TabIndex = 151;
            lblPeriodicPeriod.Text = "_Period";
            lblPeriodicPeriod.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudlblPeriodicPeriod
            // 
            nudlblPeriodicPeriod.ForeColor = Color.DimGray;
            nudlblPeriodicPeriod.Location = new Point(152, 53);
            nudlblPeriodicPeriod.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudlblPeriodicPeriod.Name = "nudlblPeriodicPeriod";
            nudlblPeriodicPeriod.Size = new Size(54, 29);
            nudlblPeriodicPeriod.TabIndex = 152;
            // 
            // listViewTimer
            // 
            listViewTimer.BackColor = Color.WhiteSmoke;
            listViewTimer.BackgroundImageTiled = true;
            listViewTimer.BorderStyle = BorderStyle.None;
            listViewTimer.Dock = DockStyle.Fill;
            listViewTimer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            listViewTimer.ForeColor = Color.DimGray;
            listViewTimer.LargeImageList = imageZone;
            listViewTimer.Location = new Point(0, 0);
            listViewTimer.Margin = new Padding(4, 5, 4, 5);
            listViewTimer.MultiSelect = false;
            listViewTimer.Name = "listViewTimer";
            listViewTimer.Size = new Size(444, 546);
            listViewTimer.TabIndex = 20;
            listViewTimer.TileSize = new Size(300, 300);
            listViewTimer.UseCompatibleStateImageBehavior = false;
            listViewTimer.SelectedIndexChanged += new EventHandler(listViewTimer_SelectedIndexChanged);
            listViewTimer.MouseUp += new MouseEventHandler(listViewTimer_MouseUp);
            // 
            // imageZone
            // 
            imageZone.ImageStream = (ImageListStreamer)resources.GetObject("imageZone.ImageStream");
            imageZone.TransparentColor = Color.Transparent;
            imageZone.Images.SetKeyName(0, "timer_fill.gif");
            imageZone.Images.SetKeyName(1, "timer_empty.gif");
            imageZone.Images.SetKeyName(2, "timer_fill_selected.gif");
            imageZone.Images.SetKeyName(3, "timer_empty_selected.gif");
            // 
            // timer1
            // 
            timer1.Interval = 2000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.WhiteSmoke;
            pnlMain.Controls.Add(pnlTimer);
            pnlMain.Controls.Add(pnlHolidays);
            pnlMain.Controls.Add(flpTitle);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(800, 600);
            pnlMain.TabIndex = 21;
            // 
            // pnlTimer
            // 
            pnlTimer.Controls.Add(pnlFill);
            pnlTimer.Controls.Add(pnlLeft);
            pnlTimer.Dock = DockStyle.Fill;
            pnlTimer.Location = new Point(0, 54);
            pnlTimer.Name = "pnlTimer";
            pnlTimer.Size = new Size(800, 546);
            pnlTimer.TabIndex = 143;
            // 
            // pnlFill
            // 
            pnlFill.Controls.Add(listViewPeriodics);
            pnlFill.Controls.Add(listViewTimer);
            pnlFill.Dock = DockStyle.Fill;
            pnlFill.Location = new Point(356, 0);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new Size(444, 546);
            pnlFill.TabIndex = 172;
            // 
            // listViewPeriodics
            // 
            listViewPeriodics.BackColor = Color.WhiteSmoke;
            listViewPeriodics.BackgroundImageTiled = true;
            listViewPeriodics.BorderStyle = BorderStyle.None;
            listViewPeriodics.Dock = DockStyle.Fill;
            listViewPeriodics.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            listViewPeriodics.ForeColor = Color.DimGray;
            listViewPeriodics.LargeImageList = imagePeriodics;
            listViewPeriodics.Location = new Point(0, 0);
            listViewPeriodics.Margin = new Padding(4, 5, 4, 5);
            listViewPeriodics.MultiSelect = false;
            listViewPeriodics.Name = "listViewPeriodics";
            listViewPeriodics.Size = new Size(444, 546);
            listViewPeriodics.TabIndex = 142;
            listViewPeriodics.TileSize = new Size(300, 300);
            listViewPeriodics.UseCompatibleStateImageBehavior = false;
            listViewPeriodics.SelectedIndexChanged += new EventHandler(listViewPeriodics_SelectedIndexChanged);
            listViewPeriodics.MouseUp += new MouseEventHandler(listViewPeriodics_MouseUp);
            // 
            // imagePeriodics
            // 
            imagePeriodics.ImageStream = (ImageListStreamer)resources.GetObject("imagePeriodics.ImageStream");
            imagePeriodics.TransparentColor = Color.Transparent;
            imagePeriodics.Images.SetKeyName(0, "timer_periodics_fill.gif");
            imagePeriodics.Images.SetKeyName(1, "timer_periodics_empty.gif");
            imagePeriodics.Images.SetKeyName(2, "timer_periodics_selected.gif");
            imagePeriodics.Images.SetKeyName(3, "timer_periodics_selected.gif");
            // 
            // pnlLeft
            // 
            pnlLeft.AutoScroll = true;
            pnlLeft.BackColor = Color.Transparent;
            pnlLeft.Controls.Add(pnlAzioniPeriodiche);
            pnlLeft.Controls.Add(pnlTimerSettings);
            pnlLeft.Controls.Add(pnlPeriodicsNoSelected);
            pnlLeft.Controls.Add(pnlNoSelect);
            pnlLeft.Controls.Add(pnlLegend);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Padding = new Padding(10);
            pnlLeft.Size = new Size(356, 546);
            pnlLeft.TabIndex = 58;
            // 
            // pnlTimerSettings
            // 
            pnlTimerSettings.AutoScroll = true;
            pnlTimerSettings.BackColor = Color.White;
            pnlTimerSettings.BackgroundImageLayout = ImageLayout.Stretch;
            pnlTimerSettings.Controls.Add(panel1);
            pnlTimerSettings.Controls.Add(pnlLabel);
            pnlTimerSettings.Controls.Add(pnlAlert);
            pnlTimerSettings.Controls.Add(pnlCalendar);
            pnlTimerSettings.Controls.Add(pnlAction);
            pnlTimerSettings.Dock = DockStyle.Fill;
            pnlTimerSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            pnlTimerSettings.Location = new Point(10, 10);
            pnlTimerSettings.Name = "pnlTimerSettings";
            pnlTimerSettings.Padding = new Padding(10, 5, 10, 10);
            pnlTimerSettings.Size = new Size(336, 526);
            pnlTimerSettings.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top;
            panel1.Controls.Add(lblEnrolled);
            panel1.Controls.Add(ckbEnrolled);
            panel1.Location = new Point(13, 8);
            panel1.Margin = new Padding(3, 3, 3, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(298, 24);
            panel1.TabIndex = 171;
            // 
            // lblEnrolled
            // 
            lblEnrolled.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEnrolled.ForeColor = Color.DimGray;
            lblEnrolled.Location = new Point(158, 4);
            lblEnrolled.Name = "lblEnrolled";
            lblEnrolled.Size = new Size(72, 18);
            lblEnrolled.TabIndex = 62;
            lblEnrolled.Text = "_Enrolled";
            lblEnrolled.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbEnrolled
            // 
            ckbEnrolled.Checked = true;
            ckbEnrolled.CheckState = CheckState.Checked;
            ckbEnrolled.Location = new Point(235, 4);
            ckbEnrolled.Name = "ckbEnrolled";
            ckbEnrolled.Size = new Size(53, 19);
            ckbEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            ckbEnrolled.TabIndex = 63;
            ckbEnrolled.Text = "On";
            ckbEnrolled.TextAlign = ContentAlignment.MiddleCenter;
            ckbEnrolled.UseSelectable = true;
            ckbEnrolled.CheckedChanged += new EventHandler(ckbEnrolled_CheckedChanged);
            // 
            // pnlLabel
            // 
            pnlLabel.Anchor = AnchorStyles.Top;
            pnlLabel.Controls.Add(lblDescrizione);
            pnlLabel.Controls.Add(btnEditName);
            pnlLabel.Controls.Add(imgLabel);
            pnlLabel.Controls.Add(txtDescrizione);
            pnlLabel.Location = new Point(13, 32);
            pnlLabel.Margin = new Padding(3, 0, 3, 3);
            pnlLabel.Name = "pnlLabel";
            pnlLabel.Size = new Size(313, 58);
            pnlLabel.TabIndex = 122;
            // 
            // lblDescrizione
            // 
            lblDescrizione.Font = new System.Drawing.Font("Arial", 11F);
            lblDescrizione.ForeColor = Color.DimGray;
            lblDescrizione.Location = new Point(13, 29);
            lblDescrizione.Margin = new Padding(4, 0, 4, 0);
            lblDescrizione.Name = "lblDescrizione";
            lblDescrizione.Size = new Size(108, 18);
            lblDescrizione.TabIndex = 35;
            lblDescrizione.Text = "_Descrizione";
            lblDescrizione.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnEditName
            // 
            btnEditName.BackColor = Color.Crimson;
            btnEditName.BackgroundImage = PanelAnchise.Properties.Resources.general_icons_edit;
            btnEditName.BackgroundImageLayout = ImageLayout.Zoom;
            btnEditName.Cursor = Cursors.Hand;
            btnEditName.FlatStyle = FlatStyle.Flat;
            btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnEditName.ForeColor = Color.White;
            btnEditName.Location = new Point(264, 27);
            btnEditName.Name = "btnEditName";
            btnEditName.Size = new Size(24, 24);
            btnEditName.TabIndex = 170;
            btnEditName.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEditName.UseVisualStyleBackColor = false;
            // 
            // imgLabel
            // 
            imgLabel.Image = PanelAnchise.Properties.Resources.splitter_label;
            imgLabel.Location = new Point(13, 4);
            imgLabel.Name = "imgLabel";
            imgLabel.Size = new Size(276, 20);
            imgLabel.TabIndex = 64;
            imgLabel.TabStop = false;
            // 
            // txtDescrizione
            // 
            txtDescrizione.BackColor = Color.White;
            txtDescrizione.ForeColor = Color.DimGray;
            txtDescrizione.Location = new Point(123, 26);
            txtDescrizione.Margin = new Padding(4, 5, 4, 5);
            txtDescrizione.Name = "txtDescrizione";
            txtDescrizione.Size = new Size(166, 26);
            txtDescrizione.TabIndex = 36;
            // 
            // pnlAlert
            // 
            pnlAlert.Anchor = AnchorStyles.Top;
            pnlAlert.Controls.Add(imgAlert);
            pnlAlert.Controls.Add(lblFasciaStart1);
            pnlAlert.Controls.Add(cmbOraStart1);
            pnlAlert.Controls.Add(cmbMinStart1);
            pnlAlert.Controls.Add(lblDiv1);
            pnlAlert.Controls.Add(lblFasciaStart2);
            pnlAlert.Controls.Add(lblFasciStop1);
            pnlAlert.Controls.Add(cmbOraStop1);
            pnlAlert.Controls.Add(cmbMinStop1);
            pnlAlert.Controls.Add(label1);
            pnlAlert.Controls.Add(cmbMinStart2);
            pnlAlert.Controls.Add(label5);
            pnlAlert.Controls.Add(cmbOraStart2);
            pnlAlert.Controls.Add(cmbMinStop2);
            pnlAlert.Controls.Add(label3);
            pnlAlert.Controls.Add(cmbOraStop2);
            pnlAlert.Controls.Add(lblFasciaStop2);
            pnlAlert.Location = new Point(13, 96);
            pnlAlert.Name = "pnlAlert";
            pnlAlert.Size = new Size(298, 128);
            pnlAlert.TabIndex = 123;
            // 
            // imgAlert
            // 
            imgAlert.Image = PanelAnchise.Properties.Resources.splitter_timer;
            imgAlert.Location = new Point(13, 4);
            imgAlert.Name = "imgAlert";
            imgAlert.Size = new Size(275, 20);
            imgAlert.TabIndex = 177;
            imgAlert.TabStop = false;
            // 
            // lblFasciaStart1
            // 
            lblFasciaStart1.Font = new System.Drawing.Font("Arial", 11F);
            lblFasciaStart1.ForeColor = Color.DimGray;
            lblFasciaStart1.Location = new Point(13, 28);
            lblFasciaStart1.Margin = new Padding(4, 0, 4, 0);
            lblFasciaStart1.Name = "lblFasciaStart1";
            lblFasciaStart1.Size = new Size(131, 18);
            lblFasciaStart1.TabIndex = 81;
            lblFasciaStart1.Text = "_FasciaStart1";
            // 
            // cmbOraStart1
            // 
            cmbOraStart1.BackColor = Color.White;
            cmbOraStart1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOraStart1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbOraStart1.ForeColor = Color.DimGray;
            cmbOraStart1.FormattingEnabled = true;
            cmbOraStart1.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbOraStart1.Location = new Point(13, 49);
            cmbOraStart1.Name = "cmbOraStart1";
            cmbOraStart1.Size = new Size(53, 23);
            cmbOraStart1.TabIndex = 82;
            cmbOraStart1.Tag = "1";
            cmbOraStart1.SelectionChangeCommitted += new EventHandler(cmbImpostaFascia_SelectionChangeCommitted);
            // 
            // cmbMinStart1
            // 
            cmbMinStart1.BackColor = Color.White;
            cmbMinStart1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMinStart1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbMinStart1.ForeColor = Color.DimGray;
            cmbMinStart1.FormattingEnabled = true;
            cmbMinStart1.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbMinStart1.Location = new Point(91, 49);
            cmbMinStart1.Name = "cmbMinStart1";
            cmbMinStart1.Size = new Size(53, 23);
            cmbMinStart1.TabIndex = 83;
            cmbMinStart1.Tag = "1";
            cmbMinStart1.SelectionChangeCommitted += new EventHandler(cmbImpostaFascia_SelectionChangeCommitted);
            // 
            // lblDiv1
            // 
            lblDiv1.ForeColor = Color.DimGray;
            lblDiv1.Location = new Point(73, 49);
            lblDiv1.Margin = new Padding(0);
            lblDiv1.Name = "lblDiv1";
            lblDiv1.Size = new Size(15, 23);
            lblDiv1.TabIndex = 84;
            lblDiv1.Text = ":";
            lblDiv1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFasciaStart2
            // 
            lblFasciaStart2.Font = new System.Drawing.Font("Arial", 11F);
            lblFasciaStart2.ForeColor = Color.DimGray;
            lblFasciaStart2.Location = new Point(13, 80);
            lblFasciaStart2.Margin = new Padding(4, 0, 4, 0);
            lblFasciaStart2.Name = "lblFasciaStart2";
            lblFasciaStart2.Size = new Size(131, 18);
            lblFasciaStart2.TabIndex = 89;
            lblFasciaStart2.Text = "_FasciaStart2";
            // 
            // lblFasciStop1
            // 
            lblFasciStop1.Font = new System.Drawing.Font("Arial", 11F);
            lblFasciStop1.ForeColor = Color.DimGray;
            lblFasciStop1.Location = new Point(162, 28);
            lblFasciStop1.Margin = new Padding(4, 0, 4, 0);
            lblFasciStop1.Name = "lblFasciStop1";
            lblFasciStop1.Size = new Size(126, 18);
            lblFasciStop1.TabIndex = 85;
            lblFasciStop1.Text = "_FasciaStop1";
            // 
            // cmbOraStop1
            // 
            cmbOraStop1.BackColor = Color.White;
            cmbOraStop1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOraStop1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbOraStop1.ForeColor = Color.DimGray;
            cmbOraStop1.FormattingEnabled = true;
            cmbOraStop1.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbOraStop1.Location = new Point(162, 49);
            cmbOraStop1.Name = "cmbOraStop1";
            cmbOraStop1.Size = new Size(53, 23);
            cmbOraStop1.TabIndex = 86;
            cmbOraStop1.Tag = "1";
            cmbOraStop1.SelectionChangeCommitted += new EventHandler(cmbImpostaFascia_SelectionChangeCommitted);
            // 
            // cmbMinStop1
            // 
            cmbMinStop1.BackColor = Color.White;
            cmbMinStop1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMinStop1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbMinStop1.ForeColor = Color.DimGray;
            cmbMinStop1.FormattingEnabled = true;
            cmbMinStop1.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbMinStop1.Location = new Point(235, 49);
            cmbMinStop1.Name = "cmbMinStop1";
            cmbMinStop1.Size = new Size(53, 23);
            cmbMinStop1.TabIndex = 87;
            cmbMinStop1.Tag = "1";
            cmbMinStop1.SelectionChangeCommitted += new EventHandler(cmbImpostaFascia_SelectionChangeCommitted);
            // 
            // label1
            // 
            label1.ForeColor = Color.DimGray;
            label1.Location = new Point(220, 49);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(15, 23);
            label1.TabIndex = 88;
            label1.Text = ":";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbMinStart2
            // 
            cmbMinStart2.BackColor = Color.White;
            cmbMinStart2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMinStart2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbMinStart2.ForeColor = Color.DimGray;
            cmbMinStart2.FormattingEnabled = true;
            cmbMinStart2.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbMinStart2.Location = new Point(91, 101);
            cmbMinStart2.Name = "cmbMinStart2";
            cmbMinStart2.Size = new Size(53, 23);
            cmbMinStart2.TabIndex = 91;
            // 
            // label5
            // 
            label5.ForeColor = Color.DimGray;
            label5.Location = new Point(219, 101);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(15, 23);
            label5.TabIndex = 96;
            label5.Text = ":";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbOraStart2
            // 
            cmbOraStart2.BackColor = Color.White;
            cmbOraStart2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOraStart2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbOraStart2.ForeColor = Color.DimGray;
            cmbOraStart2.FormattingEnabled = true;
            cmbOraStart2.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbOraStart2.Location = new Point(13, 101);
            cmbOraStart2.Name = "cmbOraStart2";
            cmbOraStart2.Size = new Size(53, 23);
            cmbOraStart2.TabIndex = 90;
            // 
            // cmbMinStop2
            // 
            cmbMinStop2.BackColor = Color.White;
            cmbMinStop2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMinStop2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbMinStop2.ForeColor = Color.DimGray;
            cmbMinStop2.FormattingEnabled = true;
            cmbMinStop2.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbMinStop2.Location = new Point(235, 101);
            cmbMinStop2.Name = "cmbMinStop2";
            cmbMinStop2.Size = new Size(53, 23);
            cmbMinStop2.TabIndex = 95;
            // 
            // label3
            // 
            label3.ForeColor = Color.DimGray;
            label3.Location = new Point(73, 101);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(15, 23);
            label3.TabIndex = 92;
            label3.Text = ":";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbOraStop2
            // 
            cmbOraStop2.BackColor = Color.White;
            cmbOraStop2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOraStop2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbOraStop2.ForeColor = Color.DimGray;
            cmbOraStop2.FormattingEnabled = true;
            cmbOraStop2.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            cmbOraStop2.Location = new Point(162, 101);
            cmbOraStop2.Name = "cmbOraStop2";
            cmbOraStop2.Size = new Size(53, 23);
            cmbOraStop2.TabIndex = 94;
            // 
            // lblFasciaStop2
            // 
            lblFasciaStop2.Font = new System.Drawing.Font("Arial", 11F);
            lblFasciaStop2.ForeColor = Color.DimGray;
            lblFasciaStop2.Location = new Point(162, 80);
            lblFasciaStop2.Margin = new Padding(4, 0, 4, 0);
            lblFasciaStop2.Name = "lblFasciaStop2";
            lblFasciaStop2.Size = new Size(126, 18);
            lblFasciaStop2.TabIndex = 93;
            lblFasciaStop2.Text = "_FasciaStop2";
            // 
            // pnlCalendar
            // 
            pnlCalendar.Anchor = AnchorStyles.Top;
            pnlCalendar.Controls.Add(ckbNoFestivi);
            pnlCalendar.Controls.Add(pictureBox1);
            pnlCalendar.Controls.Add(ckbDomenica);
            pnlCalendar.Controls.Add(ckbLunedi);
            pnlCalendar.Controls.Add(cmbDay);
            pnlCalendar.Controls.Add(ckbMercoledi);
            pnlCalendar.Controls.Add(lblYear);
            pnlCalendar.Controls.Add(ckbGiovedi);
            pnlCalendar.Controls.Add(lblMounth);
            pnlCalendar.Controls.Add(ckbFestivi);
            pnlCalendar.Controls.Add(cmbMounth);
            pnlCalendar.Controls.Add(ckbVenerdi);
            pnlCalendar.Controls.Add(lblDay);
            pnlCalendar.Controls.Add(ckbSabato);
            pnlCalendar.Controls.Add(cmbYear);
            pnlCalendar.Controls.Add(ckbMartedi);
            pnlCalendar.Location = new Point(13, 230);
            pnlCalendar.Name = "pnlCalendar";
            pnlCalendar.Size = new Size(298, 219);
            pnlCalendar.TabIndex = 178;
            // 
            // ckbNoFestivi
            // 
            ckbNoFestivi.AutoSize = true;
            ckbNoFestivi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbNoFestivi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbNoFestivi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbNoFestivi.ForeColor = Color.DimGray;
            ckbNoFestivi.Location = new Point(13, 190);
            ckbNoFestivi.Name = "ckbNoFestivi";
            ckbNoFestivi.Size = new Size(108, 25);
            ckbNoFestivi.Style = (MetroFramework.MetroColorStyle)15;
            ckbNoFestivi.TabIndex = 57;
            ckbNoFestivi.Text = " _NoFestivi";
            ckbNoFestivi.UseCustomBackColor = true;
            ckbNoFestivi.UseSelectable = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = PanelAnchise.Properties.Resources.splitter_calendar;
            pictureBox1.Location = new Point(13, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(275, 20);
            pictureBox1.TabIndex = 177;
            pictureBox1.TabStop = false;
            // 
            // ckbDomenica
            // 
            ckbDomenica.AutoSize = true;
            ckbDomenica.BackgroundImageLayout = ImageLayout.Stretch;
            ckbDomenica.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbDomenica.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbDomenica.ForeColor = Color.DimGray;
            ckbDomenica.Location = new Point(13, 86);
            ckbDomenica.Name = "ckbDomenica";
            ckbDomenica.Size = new Size(117, 25);
            ckbDomenica.Style = (MetroFramework.MetroColorStyle)15;
            ckbDomenica.TabIndex = 37;
            ckbDomenica.Text = " _Domenica";
            ckbDomenica.UseCustomBackColor = true;
            ckbDomenica.UseSelectable = true;
            // 
            // ckbLunedi
            // 
            ckbLunedi.AutoSize = true;
            ckbLunedi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbLunedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbLunedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbLunedi.ForeColor = Color.DimGray;
            ckbLunedi.Location = new Point(152, 86);
            ckbLunedi.Name = "ckbLunedi";
            ckbLunedi.Size = new Size(91, 25);
            ckbLunedi.Style = (MetroFramework.MetroColorStyle)15;
            ckbLunedi.TabIndex = 43;
            ckbLunedi.Text = " _Lunedi";
            ckbLunedi.UseCustomBackColor = true;
            ckbLunedi.UseSelectable = true;
            // 
            // cmbDay
            // 
            cmbDay.BackColor = Color.White;
            cmbDay.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbDay.ForeColor = Color.DimGray;
            cmbDay.FormattingEnabled = true;
            cmbDay.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbDay.Location = new Point(203, 53);
            cmbDay.Name = "cmbDay";
            cmbDay.Size = new Size(85, 25);
            cmbDay.TabIndex = 108;
            // 
            // ckbMercoledi
            // 
            ckbMercoledi.AutoSize = true;
            ckbMercoledi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbMercoledi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbMercoledi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbMercoledi.ForeColor = Color.DimGray;
            ckbMercoledi.Location = new Point(152, 112);
            ckbMercoledi.Name = "ckbMercoledi";
            ckbMercoledi.Size = new Size(115, 25);
            ckbMercoledi.Style = (MetroFramework.MetroColorStyle)15;
            ckbMercoledi.TabIndex = 45;
            ckbMercoledi.Text = " _Mercoledi";
            ckbMercoledi.UseCustomBackColor = true;
            ckbMercoledi.UseSelectable = true;
            // 
            // lblYear
            // 
            lblYear.ForeColor = Color.DimGray;
            lblYear.Location = new Point(13, 27);
            lblYear.Margin = new Padding(4, 0, 4, 0);
            lblYear.Name = "lblYear";
            lblYear.Size = new Size(85, 25);
            lblYear.TabIndex = 41;
            lblYear.Text = "_Year";
            lblYear.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ckbGiovedi
            // 
            ckbGiovedi.AutoSize = true;
            ckbGiovedi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbGiovedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbGiovedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbGiovedi.ForeColor = Color.DimGray;
            ckbGiovedi.Location = new Point(13, 138);
            ckbGiovedi.Name = "ckbGiovedi";
            ckbGiovedi.Size = new Size(97, 25);
            ckbGiovedi.Style = (MetroFramework.MetroColorStyle)15;
            ckbGiovedi.TabIndex = 46;
            ckbGiovedi.Text = " _Giovedi";
            ckbGiovedi.UseCustomBackColor = true;
            ckbGiovedi.UseSelectable = true;
            // 
            // lblMounth
            // 
            lblMounth.ForeColor = Color.DimGray;
            lblMounth.Location = new Point(108, 27);
            lblMounth.Margin = new Padding(4, 0, 4, 0);
            lblMounth.Name = "lblMounth";
            lblMounth.Size = new Size(85, 25);
            lblMounth.TabIndex = 39;
            lblMounth.Text = "_Mounth";
            lblMounth.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ckbFestivi
            // 
            ckbFestivi.AutoSize = true;
            ckbFestivi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbFestivi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbFestivi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbFestivi.ForeColor = Color.DimGray;
            ckbFestivi.Location = new Point(152, 164);
            ckbFestivi.Name = "ckbFestivi";
            ckbFestivi.Size = new Size(85, 25);
            ckbFestivi.Style = (MetroFramework.MetroColorStyle)15;
            ckbFestivi.TabIndex = 47;
            ckbFestivi.Text = " _Festivi";
            ckbFestivi.UseCustomBackColor = true;
            ckbFestivi.UseSelectable = true;
            // 
            // cmbMounth
            // 
            cmbMounth.BackColor = Color.White;
            cmbMounth.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMounth.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbMounth.ForeColor = Color.DimGray;
            cmbMounth.FormattingEnabled = true;
            cmbMounth.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbMounth.Location = new Point(108, 53);
            cmbMounth.Name = "cmbMounth";
            cmbMounth.Size = new Size(85, 25);
            cmbMounth.TabIndex = 107;
            cmbMounth.SelectionChangeCommitted += new EventHandler(cmbMounth_SelectionChangeCommitted);
            // 
            // ckbVenerdi
            // 
            ckbVenerdi.AutoSize = true;
            ckbVenerdi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbVenerdi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbVenerdi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbVenerdi.ForeColor = Color.DimGray;
            ckbVenerdi.Location = new Point(152, 138);
            ckbVenerdi.Name = "ckbVenerdi";
            ckbVenerdi.Size = new Size(97, 25);
            ckbVenerdi.Style = (MetroFramework.MetroColorStyle)15;
            ckbVenerdi.TabIndex = 48;
            ckbVenerdi.Text = " _Venerdi";
            ckbVenerdi.UseCustomBackColor = true;
            ckbVenerdi.UseSelectable = true;
            // 
            // lblDay
            // 
            lblDay.ForeColor = Color.DimGray;
            lblDay.Location = new Point(203, 27);
            lblDay.Margin = new Padding(4, 0, 4, 0);
            lblDay.Name = "lblDay";
            lblDay.Size = new Size(85, 25);
            lblDay.TabIndex = 30;
            lblDay.Text = "_Day";
            lblDay.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ckbSabato
            // 
            ckbSabato.AutoSize = true;
            ckbSabato.BackgroundImageLayout = ImageLayout.Stretch;
            ckbSabato.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbSabato.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbSabato.ForeColor = Color.DimGray;
            ckbSabato.Location = new Point(13, 164);
            ckbSabato.Name = "ckbSabato";
            ckbSabato.Size = new Size(92, 25);
            ckbSabato.Style = (MetroFramework.MetroColorStyle)15;
            ckbSabato.TabIndex = 49;
            ckbSabato.Text = " _Sabato";
            ckbSabato.UseCustomBackColor = true;
            ckbSabato.UseSelectable = true;
            // 
            // cmbYear
            // 
            cmbYear.BackColor = Color.White;
            cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbYear.ForeColor = Color.DimGray;
            cmbYear.FormattingEnabled = true;
            cmbYear.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbYear.Location = new Point(13, 53);
            cmbYear.Name = "cmbYear";
            cmbYear.Size = new Size(85, 25);
            cmbYear.TabIndex = 106;
            // 
            // ckbMartedi
            // 
            ckbMartedi.AutoSize = true;
            ckbMartedi.BackgroundImageLayout = ImageLayout.Stretch;
            ckbMartedi.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            ckbMartedi.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            ckbMartedi.ForeColor = Color.DimGray;
            ckbMartedi.Location = new Point(13, 112);
            ckbMartedi.Name = "ckbMartedi";
            ckbMartedi.Size = new Size(99, 25);
            ckbMartedi.Style = (MetroFramework.MetroColorStyle)15;
            ckbMartedi.TabIndex = 44;
            ckbMartedi.Text = " _Martedi";
            ckbMartedi.UseCustomBackColor = true;
            ckbMartedi.UseSelectable = true;
            // 
            // pnlAction
            // 
            pnlAction.Anchor = AnchorStyles.Top;
            pnlAction.Controls.Add(btnStartActionID);
            pnlAction.Controls.Add(pictureBox3);
            pnlAction.Controls.Add(lblStartActionID);
            pnlAction.Controls.Add(lblStopActionID);
            pnlAction.Controls.Add(cmbStartActionID);
            pnlAction.Controls.Add(btnStopActionID);
            pnlAction.Controls.Add(cmbStopActionID);
            pnlAction.Location = new Point(13, 455);
            pnlAction.Name = "pnlAction";
            pnlAction.Size = new Size(298, 151);
            pnlAction.TabIndex = 180;
            // 
            // btnStartActionID
            // 
            btnStartActionID.BackColor = Color.Crimson;
            btnStartActionID.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnStartActionID.BackgroundImageLayout = ImageLayout.Stretch;
            btnStartActionID.FlatAppearance.BorderSize = 0;
            btnStartActionID.FlatStyle = FlatStyle.Flat;
            btnStartActionID.ForeColor = Color.White;
            btnStartActionID.Location = new Point(243, 53);
            btnStartActionID.Margin = new Padding(3, 4, 3, 4);
            btnStartActionID.Name = "btnStartActionID";
            btnStartActionID.Size = new Size(25, 25);
            btnStartActionID.TabIndex = 102;
            btnStartActionID.Tag = "_start_timer";
            btnStartActionID.TextAlign = ContentAlignment.BottomCenter;
            btnStartActionID.UseVisualStyleBackColor = false;
            btnStartActionID.Click += new EventHandler(btnActionID_Click);
            // 
            // pictureBox3
            // 
            pictureBox3.Image = PanelAnchise.Properties.Resources.splitter_action;
            pictureBox3.Location = new Point(13, 4);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(275, 20);
            pictureBox3.TabIndex = 177;
            pictureBox3.TabStop = false;
            // 
            // lblStartActionID
            // 
            lblStartActionID.Font = new System.Drawing.Font("Arial", 11F);
            lblStartActionID.ForeColor = Color.DimGray;
            lblStartActionID.Location = new Point(13, 25);
            lblStartActionID.Name = "lblStartActionID";
            lblStartActionID.Size = new Size(255, 25);
            lblStartActionID.TabIndex = 99;
            lblStartActionID.Text = "_StartActionID";
            lblStartActionID.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblStopActionID
            // 
            lblStopActionID.Font = new System.Drawing.Font("Arial", 11F);
            lblStopActionID.ForeColor = Color.DimGray;
            lblStopActionID.Location = new Point(13, 79);
            lblStopActionID.Name = "lblStopActionID";
            lblStopActionID.Size = new Size(230, 25);
            lblStopActionID.TabIndex = 101;
            lblStopActionID.Text = "_StopActionID";
            lblStopActionID.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbStartActionID
            // 
            cmbStartActionID.BackColor = Color.White;
            cmbStartActionID.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStartActionID.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbStartActionID.ForeColor = Color.DimGray;
            cmbStartActionID.FormattingEnabled = true;
            cmbStartActionID.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbStartActionID.Location = new Point(13, 53);
            cmbStartActionID.Name = "cmbStartActionID";
            cmbStartActionID.Size = new Size(230, 25);
            cmbStartActionID.TabIndex = 104;
            // 
            // btnStopActionID
            // 
            btnStopActionID.BackColor = Color.Crimson;
            btnStopActionID.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnStopActionID.BackgroundImageLayout = ImageLayout.Stretch;
            btnStopActionID.FlatAppearance.BorderSize = 0;
            btnStopActionID.FlatStyle = FlatStyle.Flat;
            btnStopActionID.ForeColor = Color.White;
            btnStopActionID.Location = new Point(243, 107);
            btnStopActionID.Margin = new Padding(3, 4, 3, 4);
            btnStopActionID.Name = "btnStopActionID";
            btnStopActionID.Size = new Size(25, 25);
            btnStopActionID.TabIndex = 103;
            btnStopActionID.Tag = "_stop_timer";
            btnStopActionID.TextAlign = ContentAlignment.BottomCenter;
            btnStopActionID.UseVisualStyleBackColor = false;
            btnStopActionID.Click += new EventHandler(btnActionID_Click);
            // 
            // cmbStopActionID
            // 
            cmbStopActionID.BackColor = Color.White;
            cmbStopActionID.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStopActionID.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbStopActionID.ForeColor = Color.DimGray;
            cmbStopActionID.FormattingEnabled = true;
            cmbStopActionID.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbStopActionID.Location = new Point(13, 107);
            cmbStopActionID.Name = "cmbStopActionID";
            cmbStopActionID.Size = new Size(230, 25);
            cmbStopActionID.TabIndex = 105;
            // 
            // pnlAzioniPeriodiche
            // 
            pnlAzioniPeriodiche.BackColor = Color.White;
            pnlAzioniPeriodiche.Controls.Add(ckbPeriodicEnrolled);
            pnlAzioniPeriodiche.Controls.Add(lblPeriodicEnrolled);
            pnlAzioniPeriodiche.Controls.Add(monthCalendar1);
            pnlAzioniPeriodiche.Controls.Add(pnlPeriodicSettings);
            pnlAzioniPeriodiche.Dock = DockStyle.Fill;
            pnlAzioniPeriodiche.Location = new Point(10, 10);
            pnlAzioniPeriodiche.Name = "pnlAzioniPeriodiche";
            pnlAzioniPeriodiche.Size = new Size(336, 526);
            pnlAzioniPeriodiche.TabIndex = 59;
            pnlAzioniPeriodiche.Visible = false;
            // 
            // monthCalendar1
            // 
            monthCalendar1.BackColor = Color.DimGray;
            monthCalendar1.ForeColor = Color.White;
            monthCalendar1.Location = new Point(593, 22);
            monthCalendar1.Name = "monthCalendar1";
            monthCalendar1.TabIndex = 38;
            monthCalendar1.Visible = false;
            // 
            // pnlPeriodicSettings
            // 
            pnlPeriodicSettings.Controls.Add(pictureBox8);
            pnlPeriodicSettings.Controls.Add(pictureBox7);
            pnlPeriodicSettings.Controls.Add(btnPeriodicAction);
            pnlPeriodicSettings.Controls.Add(ckblPeriodicNow);
            pnlPeriodicSettings.Controls.Add(nudPeriodicDelay);
            pnlPeriodicSettings.Controls.Add(lblPeriodicAction);
            pnlPeriodicSettings.Controls.Add(lblPeriodicPeriod);
            pnlPeriodicSettings.Controls.Add(nudlblPeriodicPeriod);
            pnlPeriodicSettings.Controls.Add(cmbPeriodicAction);
            pnlPeriodicSettings.Enabled = false;
            pnlPeriodicSettings.Location = new Point(3, 37);
            pnlPeriodicSettings.Name = "pnlPeriodicSettings";
            pnlPeriodicSettings.Size = new Size(324, 197);
            pnlPeriodicSettings.TabIndex = 156;
            // 
            // pictureBox8
            // 
            pictureBox8.Image = PanelAnchise.Properties.Resources.splitter_timer;
            pictureBox8.Location = new Point(28, 107);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(276, 20);
            pictureBox8.TabIndex = 155;
            pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = PanelAnchise.Properties.Resources.splitter_action_sx;
            pictureBox7.Location = new Point(28, 0);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(276, 20);
            pictureBox7.TabIndex = 153;
            pictureBox7.TabStop = false;
            // 
            // btnPeriodicAction
            // 
            btnPeriodicAction.BackColor = Color.Crimson;
            btnPeriodicAction.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnPeriodicAction.BackgroundImageLayout = ImageLayout.Stretch;
            btnPeriodicAction.FlatAppearance.BorderSize = 0;
            btnPeriodicAction.FlatStyle = FlatStyle.Flat;
            btnPeriodicAction.ForeColor = Color.White;
            btnPeriodicAction.Location = new Point(279, 23);
            btnPeriodicAction.Margin = new Padding(3, 4, 3, 4);
            btnPeriodicAction.Name = "btnPeriodicAction";
            btnPeriodicAction.Size = new Size(25, 25);
            btnPeriodicAction.TabIndex = 154;
            btnPeriodicAction.Tag = "_periodics";
            btnPeriodicAction.TextAlign = ContentAlignment.BottomCenter;
            btnPeriodicAction.UseVisualStyleBackColor = false;
            btnPeriodicAction.Click += new EventHandler(btnActionID_Click);
            // 
            // pnlPeriodicsNoSelected
            // 
            pnlPeriodicsNoSelected.Controls.Add(lblPeriodicsLegend);
            pnlPeriodicsNoSelected.Controls.Add(pbPeriodicsArrow);
            pnlPeriodicsNoSelected.Controls.Add(pbPeriodicsLogo);
            pnlPeriodicsNoSelected.Dock = DockStyle.Fill;
            pnlPeriodicsNoSelected.Location = new Point(10, 10);
            pnlPeriodicsNoSelected.Name = "pnlPeriodicsNoSelected";
            pnlPeriodicsNoSelected.Size = new Size(336, 526);
            pnlPeriodicsNoSelected.TabIndex = 112;
            // 
            // lblPeriodicsLegend
            // 
            lblPeriodicsLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriodicsLegend.ForeColor = Color.DimGray;
            lblPeriodicsLegend.Location = new Point(3, 74);
            lblPeriodicsLegend.Name = "lblPeriodicsLegend";
            lblPeriodicsLegend.Size = new Size(173, 123);
            lblPeriodicsLegend.TabIndex = 1;
            lblPeriodicsLegend.Text = "_Select Same Periodics";
            lblPeriodicsLegend.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pbPeriodicsArrow
            // 
            pbPeriodicsArrow.BackgroundImage = PanelAnchise.Properties.Resources.zone_select;
            pbPeriodicsArrow.BackgroundImageLayout = ImageLayout.Zoom;
            pbPeriodicsArrow.Location = new Point(182, 3);
            pbPeriodicsArrow.Name = "pbPeriodicsArrow";
            pbPeriodicsArrow.Size = new Size(123, 294);
            pbPeriodicsArrow.TabIndex = 0;
            pbPeriodicsArrow.TabStop = false;
            // 
            // pbPeriodicsLogo
            // 
            pbPeriodicsLogo.BackgroundImage = PanelAnchise.Properties.Resources.timer_periodics_empty;
            pbPeriodicsLogo.BackgroundImageLayout = ImageLayout.Zoom;
            pbPeriodicsLogo.Location = new Point(3, 285);
            pbPeriodicsLogo.Name = "pbPeriodicsLogo";
            pbPeriodicsLogo.Size = new Size(302, 263);
            pbPeriodicsLogo.TabIndex = 2;
            pbPeriodicsLogo.TabStop = false;
            // 
            // pnlNoSelect
            // 
            pnlNoSelect.Controls.Add(lblSelectTimer);
            pnlNoSelect.Controls.Add(pbArrow);
            pnlNoSelect.Controls.Add(pbLogo);
            pnlNoSelect.Dock = DockStyle.Fill;
            pnlNoSelect.Location = new Point(10, 10);
            pnlNoSelect.Name = "pnlNoSelect";
            pnlNoSelect.Size = new Size(336, 526);
            pnlNoSelect.TabIndex = 1;
            // 
            // lblSelectTimer
            // 
            lblSelectTimer.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSelectTimer.ForeColor = Color.DimGray;
            lblSelectTimer.Location = new Point(3, 74);
            lblSelectTimer.Name = "lblSelectTimer";
            lblSelectTimer.Size = new Size(160, 123);
            lblSelectTimer.TabIndex = 1;
            lblSelectTimer.Text = "_Select Same Zone";
            lblSelectTimer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            pbArrow.BackgroundImage = PanelAnchise.Properties.Resources.zone_select;
            pbArrow.BackgroundImageLayout = ImageLayout.Zoom;
            pbArrow.Location = new Point(196, 3);
            pbArrow.Name = "pbArrow";
            pbArrow.Size = new Size(136, 310);
            pbArrow.TabIndex = 0;
            pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.timer_logo;
            pbLogo.BackgroundImageLayout = ImageLayout.Zoom;
            pbLogo.Location = new Point(3, 285);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new Size(302, 263);
            pbLogo.TabIndex = 2;
            pbLogo.TabStop = false;
            // 
            // pnlLegend
            // 
            pnlLegend.BackColor = Color.White;
            pnlLegend.Controls.Add(lblConnectionStatus);
            pnlLegend.Controls.Add(pbLogoLegend);
            pnlLegend.Controls.Add(lblLegendSelect);
            pnlLegend.Controls.Add(pictureBox2);
            pnlLegend.Controls.Add(lblLegend);
            pnlLegend.Controls.Add(lblBit2);
            pnlLegend.Controls.Add(pnlBit2);
            pnlLegend.Controls.Add(lblBit1);
            pnlLegend.Controls.Add(pnlBit1);
            pnlLegend.Dock = DockStyle.Fill;
            pnlLegend.Location = new Point(10, 10);
            pnlLegend.Name = "pnlLegend";
            pnlLegend.Size = new Size(336, 526);
            pnlLegend.TabIndex = 111;
            // 
            // lblConnectionStatus
            // 
            lblConnectionStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConnectionStatus.ForeColor = Color.DimGray;
            lblConnectionStatus.Location = new Point(16, 257);
            lblConnectionStatus.Name = "lblConnectionStatus";
            lblConnectionStatus.Size = new Size(160, 40);
            lblConnectionStatus.TabIndex = 9;
            lblConnectionStatus.Text = "_Connected:";
            lblConnectionStatus.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pbLogoLegend
            // 
            pbLogoLegend.BackgroundImage = PanelAnchise.Properties.Resources.previdia_connected;
            pbLogoLegend.BackgroundImageLayout = ImageLayout.Zoom;
            pbLogoLegend.Location = new Point(16, 300);
            pbLogoLegend.Name = "pbLogoLegend";
            pbLogoLegend.Size = new Size(227, 223);
            pbLogoLegend.TabIndex = 7;
            pbLogoLegend.TabStop = false;
            // 
            // lblLegendSelect
            // 
            lblLegendSelect.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLegendSelect.ForeColor = Color.DimGray;
            lblLegendSelect.Location = new Point(16, 197);
            lblLegendSelect.Name = "lblLegendSelect";
            lblLegendSelect.Size = new Size(280, 60);
            lblLegendSelect.TabIndex = 8;
            lblLegendSelect.Text = "_Check Your Timer Status On Left";
            lblLegendSelect.TextAlign = ContentAlignment.BottomRight;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImage = PanelAnchise.Properties.Resources.arrow_left;
            pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox2.Location = new Point(178, 233);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(149, 88);
            pictureBox2.TabIndex = 5;
            pictureBox2.TabStop = false;
            // 
            // lblLegend
            // 
            lblLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLegend.ForeColor = Color.DimGray;
            lblLegend.Location = new Point(29, 2);
            lblLegend.Name = "lblLegend";
            lblLegend.Size = new Size(272, 50);
            lblLegend.TabIndex = 4;
            lblLegend.Text = "_ Real Time Legend:";
            lblLegend.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBit2
            // 
            lblBit2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBit2.ForeColor = Color.DimGray;
            lblBit2.Location = new Point(96, 128);
            lblBit2.Name = "lblBit2";
            lblBit2.Size = new Size(171, 50);
            lblBit2.TabIndex = 3;
            lblBit2.Text = "label1";
            lblBit2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBit2
            // 
            pnlBit2.BackColor = Color.DimGray;
            pnlBit2.ForeColor = Color.White;
            pnlBit2.Location = new Point(29, 128);
            pnlBit2.Name = "pnlBit2";
            pnlBit2.Size = new Size(50, 50);
            pnlBit2.TabIndex = 2;
            // 
            // lblBit1
            // 
            lblBit1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBit1.ForeColor = Color.DimGray;
            lblBit1.Location = new Point(96, 57);
            lblBit1.Name = "lblBit1";
            lblBit1.Size = new Size(171, 50);
            lblBit1.TabIndex = 1;
            lblBit1.Text = "label1";
            lblBit1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBit1
            // 
            pnlBit1.BackColor = Color.Red;
            pnlBit1.ForeColor = Color.White;
            pnlBit1.Location = new Point(29, 57);
            pnlBit1.Name = "pnlBit1";
            pnlBit1.Size = new Size(50, 50);
            pnlBit1.TabIndex = 0;
            // 
            // pnlHolidays
            // 
            pnlHolidays.BackColor = Color.Gray;
            pnlHolidays.Dock = DockStyle.Fill;
            pnlHolidays.Location = new Point(0, 54);
            pnlHolidays.Name = "pnlHolidays";
            pnlHolidays.Size = new Size(800, 546);
            pnlHolidays.TabIndex = 142;
            // 
            // flpTitle
            // 
            flpTitle.Controls.Add(btnTimer);
            flpTitle.Controls.Add(btnRealtime);
            flpTitle.Controls.Add(btnPreriodiche);
            flpTitle.Controls.Add(btnHolidays);
            flpTitle.Controls.Add(pictureBox4);
            flpTitle.Controls.Add(btnHide);
            flpTitle.Controls.Add(btnClean);
            flpTitle.Controls.Add(pictureBox5);
            flpTitle.Dock = DockStyle.Top;
            flpTitle.Location = new Point(0, 0);
            flpTitle.Name = "flpTitle";
            flpTitle.Padding = new Padding(5);
            flpTitle.Size = new Size(800, 54);
            flpTitle.TabIndex = 212;
            // 
            // btnTimer
            // 
            btnTimer.Anchor = AnchorStyles.Left;
            btnTimer.AutoSize = true;
            btnTimer.BackColor = Color.Crimson;
            btnTimer.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_timer;
            btnTimer.BackgroundImageLayout = ImageLayout.Zoom;
            btnTimer.FlatAppearance.BorderSize = 0;
            btnTimer.FlatStyle = FlatStyle.Flat;
            btnTimer.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnTimer.ForeColor = Color.White;
            btnTimer.Location = new Point(8, 8);
            btnTimer.Name = "btnTimer";
            btnTimer.Size = new Size(110, 40);
            btnTimer.TabIndex = 169;
            btnTimer.Tag = "_timer";
            btnTimer.Text = "_TIMER";
            btnTimer.TextAlign = ContentAlignment.BottomRight;
            btnTimer.UseVisualStyleBackColor = false;
            btnTimer.Click += new EventHandler(btnTimer_Click);
            // 
            // btnRealtime
            // 
            btnRealtime.Anchor = AnchorStyles.Left;
            btnRealtime.AutoSize = true;
            btnRealtime.BackColor = Color.Crimson;
            btnRealtime.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_realtime;
            btnRealtime.BackgroundImageLayout = ImageLayout.Zoom;
            btnRealtime.FlatAppearance.BorderSize = 0;
            btnRealtime.FlatStyle = FlatStyle.Flat;
            btnRealtime.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRealtime.ForeColor = Color.White;
            btnRealtime.Location = new Point(124, 8);
            btnRealtime.Name = "btnRealtime";
            btnRealtime.Size = new Size(110, 40);
            btnRealtime.TabIndex = 179;
            btnRealtime.Tag = "_realtime";
            btnRealtime.Text = "_REALTIME";
            btnRealtime.TextAlign = ContentAlignment.BottomRight;
            btnRealtime.UseVisualStyleBackColor = false;
            btnRealtime.Visible = false;
            btnRealtime.Click += new EventHandler(btnRealtime_Click);
            // 
            // btnPreriodiche
            // 
            btnPreriodiche.AutoSize = true;
            btnPreriodiche.BackColor = Color.Crimson;
            btnPreriodiche.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_periodics;
            btnPreriodiche.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreriodiche.FlatAppearance.BorderSize = 0;
            btnPreriodiche.FlatStyle = FlatStyle.Flat;
            btnPreriodiche.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPreriodiche.ForeColor = Color.White;
            btnPreriodiche.Location = new Point(240, 8);
            btnPreriodiche.Name = "btnPreriodiche";
            btnPreriodiche.Size = new Size(110, 40);
            btnPreriodiche.TabIndex = 170;
            btnPreriodiche.Tag = "_periodics";
            btnPreriodiche.Text = "_PERIODICS";
            btnPreriodiche.TextAlign = ContentAlignment.BottomRight;
            btnPreriodiche.UseVisualStyleBackColor = false;
            btnPreriodiche.Click += new EventHandler(btnPreriodiche_Click);
            // 
            // btnHolidays
            // 
            btnHolidays.Anchor = AnchorStyles.Left;
            btnHolidays.AutoSize = true;
            btnHolidays.BackColor = Color.Crimson;
            btnHolidays.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_calendar;
            btnHolidays.BackgroundImageLayout = ImageLayout.Zoom;
            btnHolidays.FlatAppearance.BorderSize = 0;
            btnHolidays.FlatStyle = FlatStyle.Flat;
            btnHolidays.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnHolidays.ForeColor = Color.White;
            btnHolidays.Location = new Point(356, 8);
            btnHolidays.Name = "btnHolidays";
            btnHolidays.RightToLeft = RightToLeft.No;
            btnHolidays.Size = new Size(110, 40);
            btnHolidays.TabIndex = 171;
            btnHolidays.Tag = "_holidays";
            btnHolidays.Text = "_HOLIDAYS";
            btnHolidays.TextAlign = ContentAlignment.BottomRight;
            btnHolidays.UseVisualStyleBackColor = false;
            btnHolidays.Click += new EventHandler(btnFestivita_Click);
            // 
            // pictureBox4
            // 
            pictureBox4.BackColor = Color.Transparent;
            pictureBox4.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox4.Location = new Point(472, 8);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(8, 40);
            pictureBox4.TabIndex = 176;
            pictureBox4.TabStop = false;
            // 
            // btnHide
            // 
            btnHide.Anchor = AnchorStyles.Left;
            btnHide.BackColor = Color.Crimson;
            btnHide.BackgroundImage = PanelAnchise.Properties.Resources.button_hide;
            btnHide.BackgroundImageLayout = ImageLayout.Zoom;
            btnHide.FlatStyle = FlatStyle.Flat;
            btnHide.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnHide.ForeColor = Color.White;
            btnHide.Location = new Point(486, 8);
            btnHide.Name = "btnHide";
            btnHide.Size = new Size(40, 40);
            btnHide.TabIndex = 174;
            btnHide.UseVisualStyleBackColor = false;
            btnHide.Visible = false;
            // 
            // btnClean
            // 
            btnClean.Anchor = AnchorStyles.Left;
            btnClean.BackColor = Color.Crimson;
            btnClean.BackgroundImage = PanelAnchise.Properties.Resources.button_clear;
            btnClean.BackgroundImageLayout = ImageLayout.Zoom;
            btnClean.FlatStyle = FlatStyle.Flat;
            btnClean.ForeColor = Color.White;
            btnClean.Location = new Point(532, 8);
            btnClean.Name = "btnClean";
            btnClean.Size = new Size(40, 40);
            btnClean.TabIndex = 175;
            btnClean.UseVisualStyleBackColor = false;
            btnClean.Visible = false;
            // 
            // pictureBox5
            // 
            pictureBox5.BackColor = Color.Transparent;
            pictureBox5.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox5.Location = new Point(578, 8);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(8, 40);
            pictureBox5.TabIndex = 177;
            pictureBox5.TabStop = false;
            // 
            // ucTimer
            // 
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.DimGray;
            Controls.Add(pnlMain);
            Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(4, 5, 4, 5);
            Name = "ucTimer";
            Size = new Size(800, 600);
            Tag = "UC_ZONE";
            Load += new EventHandler(ucZone_Load);
            ((System.ComponentModel.ISupportInitialize)nudPeriodicDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudlblPeriodicPeriod).EndInit();
            pnlMain.ResumeLayout(false);
            pnlTimer.ResumeLayout(false);
            pnlFill.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlTimerSettings.ResumeLayout(false);
            panel1.ResumeLayout(false);
            pnlLabel.ResumeLayout(false);
            pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgLabel).EndInit();
            pnlAlert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imgAlert).EndInit();
            pnlCalendar.ResumeLayout(false);
            pnlCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            pnlAzioniPeriodiche.ResumeLayout(false);
            pnlAzioniPeriodiche.PerformLayout();
            pnlPeriodicSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            pnlPeriodicsNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbPeriodicsArrow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbPeriodicsLogo).EndInit();
            pnlNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbArrow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
            pnlLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbLogoLegend).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            flpTitle.ResumeLayout(false);
            flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ResumeLayout(false);
        }
    }
}
