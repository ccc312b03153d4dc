namespace PanelAnchise
{
    public partial class ucReport : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcEmeegencyLight = new System.Windows.Forms.SplitContainer();
            this.grbDeviceE = new System.Windows.Forms.GroupBox();
            this.cmbModulo = new System.Windows.Forms.ComboBox();
            this.cmbModulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblModulo = new System.Windows.Forms.Label();
            this.lblAlert = new System.Windows.Forms.Label();
            this.grbTipoRptE = new System.Windows.Forms.GroupBox();
            this.lblRptE6 = new System.Windows.Forms.Label();
            this.lblRptE5 = new System.Windows.Forms.Label();
            this.lblRptE4 = new System.Windows.Forms.Label();
            this.lblRptE3 = new System.Windows.Forms.Label();
            this.lblRptE2 = new System.Windows.Forms.Label();
            this.rdbRptE5 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE4 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE3 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE2 = new MetroFramework.Controls.MetroRadioButton();
            this.lblRptE1 = new System.Windows.Forms.Label();
            this.rdbRptE1 = new MetroFramework.Controls.MetroRadioButton();
            this.mocLampade = new System.Windows.Forms.MonthCalendar();
            this.dgLampade = new System.Windows.Forms.DataGridView();
            this.lblWalkTest = new System.Windows.Forms.Label();
            this.lblAl = new System.Windows.Forms.Label();
            this.lblDal = new System.Windows.Forms.Label();
            this.cmbAl = new System.Windows.Forms.ComboBox();
            this.cmbAl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDal = new System.Windows.Forms.ComboBox();
            this.cmbDal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerWalkTest = new System.Windows.Forms.Timer(this.components);
            this.mtbReport = new MetroFramework.Controls.MetroTabControl();
            this.mtbDiagnostica = new System.Windows.Forms.TabPage();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.dgPoint = new System.Windows.Forms.DataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.mocPoint = new System.Windows.Forms.MonthCalendar();
            this.lblAlertPoint = new System.Windows.Forms.Label();
            this.grbTipoRptD = new System.Windows.Forms.GroupBox();
            this.rdbRptD4 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptD3 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptD2 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptD1 = new MetroFramework.Controls.MetroRadioButton();
            this.btnContaminazione = new System.Windows.Forms.Button();
            this.grbDeviceD = new System.Windows.Forms.GroupBox();
            this.cmbModuloD = new System.Windows.Forms.ComboBox();
            this.cmbModuloD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblModuloD = new System.Windows.Forms.Label();
            this.pnlMargin = new System.Windows.Forms.Panel();
            this.mtbTestReport = new System.Windows.Forms.TabPage();
            this.spcTestReport = new System.Windows.Forms.SplitContainer();
            this.grbData = new System.Windows.Forms.GroupBox();
            this.btnLeggiLogger = new System.Windows.Forms.Button();
            this.grbTipoRptT = new System.Windows.Forms.GroupBox();
            this.btnModulo = new System.Windows.Forms.Button();
            this.lblRptT3 = new System.Windows.Forms.Label();
            this.lblRptT2 = new System.Windows.Forms.Label();
            this.rdbRptT3 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptT2 = new MetroFramework.Controls.MetroRadioButton();
            this.lblRptT1 = new System.Windows.Forms.Label();
            this.rdbRptT1 = new MetroFramework.Controls.MetroRadioButton();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.dgWalkTest = new System.Windows.Forms.DataGridView();
            this.mtbEmergencyLight = new MetroFramework.Controls.MetroTabPage();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.pnlMarginLeft = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.spcEmeegencyLight)).BeginInit();
            this.spcEmeegencyLight.Panel1.SuspendLayout();
            this.spcEmeegencyLight.Panel2.SuspendLayout();
            this.spcEmeegencyLight.SuspendLayout();
            this.grbDeviceE.SuspendLayout();
            this.grbTipoRptE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLampade)).BeginInit();
            this.mtbReport.SuspendLayout();
            this.mtbDiagnostica.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoint)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.grbTipoRptD.SuspendLayout();
            this.grbDeviceD.SuspendLayout();
            this.mtbTestReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcTestReport)).BeginInit();
            this.spcTestReport.Panel1.SuspendLayout();
            this.spcTestReport.Panel2.SuspendLayout();
            this.spcTestReport.SuspendLayout();
            this.grbData.SuspendLayout();
            this.grbTipoRptT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWalkTest)).BeginInit();
            this.mtbEmergencyLight.SuspendLayout();
            this.pnlMarginLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcEmeegencyLight
            // 
            this.spcEmeegencyLight.Location = new System.Drawing.Point(0, 0);
            this.spcEmeegencyLight.Name = "spcEmeegencyLight";
            // 
            // spcEmeegencyLight.Panel1
            // 
            this.spcEmeegencyLight.Panel1.Controls.Add(this.grbDeviceE);
            this.spcEmeegencyLight.Panel1.Controls.Add(this.lblAlert);
            this.spcEmeegencyLight.Panel1.Controls.Add(this.grbTipoRptE);
            this.spcEmeegencyLight.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // spcEmeegencyLight.Panel2
            // 
            this.spcEmeegencyLight.Panel2.Controls.Add(this.mocLampade);
            this.spcEmeegencyLight.Panel2.Controls.Add(this.dgLampade);
            this.spcEmeegencyLight.Size = new System.Drawing.Size(860, 730);
            this.spcEmeegencyLight.SplitterDistance = 247;
            this.spcEmeegencyLight.TabIndex = 0;
            // 
            // grbDeviceE
            // 
            this.grbDeviceE.Controls.Add(this.cmbModulo);
            this.grbDeviceE.Controls.Add(this.lblModulo);
            this.grbDeviceE.ForeColor = System.Drawing.Color.White;
            this.grbDeviceE.Location = new System.Drawing.Point(5, 171);
            this.grbDeviceE.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbDeviceE.Name = "grbDeviceE";
            this.grbDeviceE.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbDeviceE.Size = new System.Drawing.Size(240, 79);
            this.grbDeviceE.TabIndex = 210;
            this.grbDeviceE.TabStop = false;
            this.grbDeviceE.Text = "_Sui Dispositivi";
            // 
            // cmbModulo
            // 
            this.cmbModulo.BackColor = System.Drawing.Color.White;
            this.cmbModulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModulo.ForeColor = System.Drawing.Color.Black;
            this.cmbModulo.FormattingEnabled = true;
            this.cmbModulo.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbModulo.Location = new System.Drawing.Point(6, 37);
            this.cmbModulo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(228, 23);
            this.cmbModulo.TabIndex = 47;
            this.cmbModulo.SelectionChangeCommitted += new System.EventHandler(this.cmbModulo_SelectionChangeCommitted);
            // 
            // lblModulo
            // 
            this.lblModulo.AutoSize = true;
            this.lblModulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModulo.ForeColor = System.Drawing.Color.White;
            this.lblModulo.Location = new System.Drawing.Point(6, 20);
            this.lblModulo.Name = "lblModulo";
            this.lblModulo.Size = new System.Drawing.Size(54, 15);
            this.lblModulo.TabIndex = 48;
            this.lblModulo.Text = "_Modulo";
            // 
            // lblAlert
            // 
            this.lblAlert.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert.ForeColor = System.Drawing.Color.Red;
            this.lblAlert.Location = new System.Drawing.Point(7, 339);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(237, 156);
            this.lblAlert.TabIndex = 209;
            this.lblAlert.Text = "_Click button write for set the data on module";
            this.lblAlert.Visible = false;
            // 
            // grbTipoRptE
            // 
            this.grbTipoRptE.Controls.Add(this.lblRptE6);
            this.grbTipoRptE.Controls.Add(this.lblRptE5);
            this.grbTipoRptE.Controls.Add(this.lblRptE4);
            this.grbTipoRptE.Controls.Add(this.lblRptE3);
            this.grbTipoRptE.Controls.Add(this.lblRptE2);
            this.grbTipoRptE.Controls.Add(this.rdbRptE5);
            this.grbTipoRptE.Controls.Add(this.rdbRptE4);
            this.grbTipoRptE.Controls.Add(this.rdbRptE3);
            this.grbTipoRptE.Controls.Add(this.rdbRptE2);
            this.grbTipoRptE.Controls.Add(this.lblRptE1);
            this.grbTipoRptE.Controls.Add(this.rdbRptE1);
            this.grbTipoRptE.ForeColor = System.Drawing.Color.White;
            this.grbTipoRptE.Location = new System.Drawing.Point(4, 2);
            this.grbTipoRptE.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptE.Name = "grbTipoRptE";
            this.grbTipoRptE.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptE.Size = new System.Drawing.Size(240, 165);
            this.grbTipoRptE.TabIndex = 208;
            this.grbTipoRptE.TabStop = false;
            this.grbTipoRptE.Text = "_Tipo di Report";
            // 
            // lblRptE6
            // 
            this.lblRptE6.AutoSize = true;
            this.lblRptE6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE6.Location = new System.Drawing.Point(25, 135);
            this.lblRptE6.Name = "lblRptE6";
            this.lblRptE6.Size = new System.Drawing.Size(115, 15);
            this.lblRptE6.TabIndex = 42;
            this.lblRptE6.Text = "_Revisione dispostivi";
            // 
            // lblRptE5
            // 
            this.lblRptE5.AutoSize = true;
            this.lblRptE5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE5.Location = new System.Drawing.Point(25, 112);
            this.lblRptE5.Name = "lblRptE5";
            this.lblRptE5.Size = new System.Drawing.Size(139, 15);
            this.lblRptE5.TabIndex = 41;
            this.lblRptE5.Text = "_Manutenzione impianto";
            // 
            // lblRptE4
            // 
            this.lblRptE4.AutoSize = true;
            this.lblRptE4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE4.Location = new System.Drawing.Point(25, 89);
            this.lblRptE4.Name = "lblRptE4";
            this.lblRptE4.Size = new System.Drawing.Size(98, 15);
            this.lblRptE4.TabIndex = 40;
            this.lblRptE4.Text = "_Verifica generale";
            // 
            // lblRptE3
            // 
            this.lblRptE3.AutoSize = true;
            this.lblRptE3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE3.Location = new System.Drawing.Point(25, 66);
            this.lblRptE3.Name = "lblRptE3";
            this.lblRptE3.Size = new System.Drawing.Size(113, 15);
            this.lblRptE3.TabIndex = 39;
            this.lblRptE3.Text = "_Verifica Autonomia";
            // 
            // lblRptE2
            // 
            this.lblRptE2.AutoSize = true;
            this.lblRptE2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE2.Location = new System.Drawing.Point(25, 43);
            this.lblRptE2.Name = "lblRptE2";
            this.lblRptE2.Size = new System.Drawing.Size(136, 15);
            this.lblRptE2.TabIndex = 38;
            this.lblRptE2.Text = "_Verifica Funzionamento";
            // 
            // rdbRptE5
            // 
            this.rdbRptE5.ForeColor = System.Drawing.Color.White;
            this.rdbRptE5.Location = new System.Drawing.Point(4, 112);
            this.rdbRptE5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE5.Name = "rdbRptE5";
            this.rdbRptE5.Size = new System.Drawing.Size(15, 15);
            this.rdbRptE5.TabIndex = 36;
            this.rdbRptE5.Tag = "5";
            this.rdbRptE5.UseCustomBackColor = true;
            this.rdbRptE5.UseCustomForeColor = true;
            this.rdbRptE5.UseSelectable = true;
            this.rdbRptE5.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE4
            // 
            this.rdbRptE4.ForeColor = System.Drawing.Color.White;
            this.rdbRptE4.Location = new System.Drawing.Point(4, 89);
            this.rdbRptE4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE4.Name = "rdbRptE4";
            this.rdbRptE4.Size = new System.Drawing.Size(15, 15);
            this.rdbRptE4.TabIndex = 35;
            this.rdbRptE4.Tag = "4";
            this.rdbRptE4.UseCustomBackColor = true;
            this.rdbRptE4.UseCustomForeColor = true;
            this.rdbRptE4.UseSelectable = true;
            this.rdbRptE4.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE3
            // 
            this.rdbRptE3.ForeColor = System.Drawing.Color.White;
            this.rdbRptE3.Location = new System.Drawing.Point(4, 66);
            this.rdbRptE3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE3.Name = "rdbRptE3";
            this.rdbRptE3.Size = new System.Drawing.Size(15, 15);
            this.rdbRptE3.TabIndex = 34;
            this.rdbRptE3.Tag = "3";
            this.rdbRptE3.UseCustomBackColor = true;
            this.rdbRptE3.UseCustomForeColor = true;
            this.rdbRptE3.UseSelectable = true;
            this.rdbRptE3.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE2
            // 
            this.rdbRptE2.ForeColor = System.Drawing.Color.White;
            this.rdbRptE2.Location = new System.Drawing.Point(3, 43);
            this.rdbRptE2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE2.Name = "rdbRptE2";
            this.rdbRptE2.Size = new System.Drawing.Size(15, 15);
            this.rdbRptE2.TabIndex = 33;
            this.rdbRptE2.Tag = "2";
            this.rdbRptE2.UseCustomBackColor = true;
            this.rdbRptE2.UseCustomForeColor = true;
            this.rdbRptE2.UseSelectable = true;
            this.rdbRptE2.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // lblRptE1
            // 
            this.lblRptE1.AutoSize = true;
            this.lblRptE1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptE1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptE1.Location = new System.Drawing.Point(25, 20);
            this.lblRptE1.Name = "lblRptE1";
            this.lblRptE1.Size = new System.Drawing.Size(75, 15);
            this.lblRptE1.TabIndex = 32;
            this.lblRptE1.Text = "_Lista Iniziale";
            // 
            // rdbRptE1
            // 
            this.rdbRptE1.Checked = true;
            this.rdbRptE1.ForeColor = System.Drawing.Color.White;
            this.rdbRptE1.Location = new System.Drawing.Point(4, 20);
            this.rdbRptE1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE1.Name = "rdbRptE1";
            this.rdbRptE1.Size = new System.Drawing.Size(15, 15);
            this.rdbRptE1.TabIndex = 31;
            this.rdbRptE1.TabStop = true;
            this.rdbRptE1.Tag = "1";
            this.rdbRptE1.UseCustomBackColor = true;
            this.rdbRptE1.UseCustomForeColor = true;
            this.rdbRptE1.UseSelectable = true;
            this.rdbRptE1.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // mocLampade
            // 
            this.mocLampade.Location = new System.Drawing.Point(153, 36);
            this.mocLampade.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mocLampade.Name = "mocLampade";
            this.mocLampade.TabIndex = 21;
            this.mocLampade.Visible = false;
            this.mocLampade.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // dgLampade
            // 
            this.dgLampade.AllowUserToAddRows = false;
            this.dgLampade.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgLampade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLampade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgLampade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLampade.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgLampade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLampade.EnableHeadersVisualStyles = false;
            this.dgLampade.GridColor = System.Drawing.Color.DimGray;
            this.dgLampade.Location = new System.Drawing.Point(0, 0);
            this.dgLampade.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgLampade.MultiSelect = false;
            this.dgLampade.Name = "dgLampade";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLampade.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgLampade.RowHeadersVisible = false;
            this.dgLampade.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgLampade.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgLampade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLampade.Size = new System.Drawing.Size(609, 730);
            this.dgLampade.TabIndex = 20;
            this.dgLampade.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellClick);
            this.dgLampade.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellDoubleClick);
            this.dgLampade.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellEndEdit);
            this.dgLampade.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgPoint_DataError);
            // 
            // lblWalkTest
            // 
            this.lblWalkTest.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWalkTest.ForeColor = System.Drawing.Color.Red;
            this.lblWalkTest.Location = new System.Drawing.Point(7, 447);
            this.lblWalkTest.Name = "lblWalkTest";
            this.lblWalkTest.Size = new System.Drawing.Size(230, 117);
            this.lblWalkTest.TabIndex = 207;
            this.lblWalkTest.Text = "_The walk test can be done for a number of less than 2000 devices simultaneously";
            this.lblWalkTest.Visible = false;
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAl.ForeColor = System.Drawing.Color.White;
            this.lblAl.Location = new System.Drawing.Point(8, 63);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(23, 15);
            this.lblAl.TabIndex = 206;
            this.lblAl.Text = "_Al";
            // 
            // lblDal
            // 
            this.lblDal.AutoSize = true;
            this.lblDal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDal.ForeColor = System.Drawing.Color.White;
            this.lblDal.Location = new System.Drawing.Point(3, 20);
            this.lblDal.Name = "lblDal";
            this.lblDal.Size = new System.Drawing.Size(29, 15);
            this.lblDal.TabIndex = 205;
            this.lblDal.Text = "_Dal";
            // 
            // cmbAl
            // 
            this.cmbAl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAl.FormattingEnabled = true;
            this.cmbAl.Location = new System.Drawing.Point(6, 80);
            this.cmbAl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbAl.Name = "cmbAl";
            this.cmbAl.Size = new System.Drawing.Size(224, 23);
            this.cmbAl.TabIndex = 201;
            this.cmbAl.SelectionChangeCommitted += new System.EventHandler(this.cmbDal_SelectionChangeCommitted);
            // 
            // cmbDal
            // 
            this.cmbDal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDal.FormattingEnabled = true;
            this.cmbDal.Location = new System.Drawing.Point(6, 41);
            this.cmbDal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbDal.Name = "cmbDal";
            this.cmbDal.Size = new System.Drawing.Size(224, 23);
            this.cmbDal.TabIndex = 200;
            this.cmbDal.SelectionChangeCommitted += new System.EventHandler(this.cmbDal_SelectionChangeCommitted);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked.gif");
            this.imageList1.Images.SetKeyName(1, "checked.gif");
            // 
            // timerWalkTest
            // 
            this.timerWalkTest.Interval = 500;
            this.timerWalkTest.Tick += new System.EventHandler(this.timerWalkTest_Tick);
            // 
            // mtbReport
            // 
            this.mtbReport.Controls.Add(this.mtbDiagnostica);
            this.mtbReport.Controls.Add(this.mtbTestReport);
            this.mtbReport.Controls.Add(this.mtbEmergencyLight);
            this.mtbReport.Location = new System.Drawing.Point(0, 0);
            this.mtbReport.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mtbReport.Name = "mtbReport";
            this.mtbReport.SelectedIndex = 0;
            this.mtbReport.Size = new System.Drawing.Size(870, 770);
            this.mtbReport.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtbReport.TabIndex = 134;
            this.mtbReport.UseCustomBackColor = true;
            this.mtbReport.UseCustomForeColor = true;
            this.mtbReport.UseSelectable = true;
            this.mtbReport.SelectedIndexChanged += new System.EventHandler(this.mtbReport_SelectedIndexChanged);
            // 
            // mtbDiagnostica
            // 
            this.mtbDiagnostica.BackColor = System.Drawing.Color.Transparent;
            this.mtbDiagnostica.Controls.Add(this.mainPanel);
            this.mtbDiagnostica.ForeColor = System.Drawing.Color.White;
            this.mtbDiagnostica.Location = new System.Drawing.Point(4, 38);
            this.mtbDiagnostica.Name = "mtbDiagnostica";
            this.mtbDiagnostica.Size = new System.Drawing.Size(862, 728);
            this.mtbDiagnostica.TabIndex = 3;
            this.mtbDiagnostica.Tag = "_Diagnostica";
            this.mtbDiagnostica.Text = "_Diagnostica";
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mainPanel.Controls.Add(this.pnlFilter);
            this.mainPanel.Controls.Add(this.dgPoint);
            this.mainPanel.Controls.Add(this.pnlMargin);
            this.mainPanel.Controls.Add(this.pnlMarginLeft);
            this.mainPanel.Controls.Add(this.panel2);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.ForeColor = System.Drawing.Color.DimGray;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(862, 728);
            this.mainPanel.TabIndex = 24;
            // 
            // dgPoint
            // 
            this.dgPoint.AllowUserToAddRows = false;
            this.dgPoint.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPoint.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoint.EnableHeadersVisualStyles = false;
            this.dgPoint.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgPoint.Location = new System.Drawing.Point(30, 30);
            this.dgPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgPoint.Name = "dgPoint";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPoint.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgPoint.RowHeadersVisible = false;
            this.dgPoint.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.dgPoint.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgPoint.Size = new System.Drawing.Size(802, 698);
            this.dgPoint.TabIndex = 21;
            this.dgPoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellClick);
            this.dgPoint.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellDoubleClick_1);
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFilter.Controls.Add(this.lblTitle);
            this.pnlFilter.Controls.Add(this.mocPoint);
            this.pnlFilter.Controls.Add(this.lblAlertPoint);
            this.pnlFilter.Controls.Add(this.grbTipoRptD);
            this.pnlFilter.Controls.Add(this.btnContaminazione);
            this.pnlFilter.Controls.Add(this.grbDeviceD);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFilter.Location = new System.Drawing.Point(560, 30);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Padding = new System.Windows.Forms.Padding(MAX_NUM_READ, 2, MAX_NUM_READ, 2);
            this.pnlFilter.Size = new System.Drawing.Size(272, 698);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(MAX_NUM_READ, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(252, 44);
            this.lblTitle.TabIndex = 214;
            this.lblTitle.Tag = "";
            this.lblTitle.Text = "_ApplicaFiltri";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mocPoint
            // 
            this.mocPoint.Location = new System.Drawing.Point(19, 349);
            this.mocPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mocPoint.Name = "mocPoint";
            this.mocPoint.TabIndex = 22;
            this.mocPoint.Visible = false;
            this.mocPoint.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mocPoint_DateSelected);
            // 
            // lblAlertPoint
            // 
            this.lblAlertPoint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlertPoint.ForeColor = System.Drawing.Color.Crimson;
            this.lblAlertPoint.Location = new System.Drawing.Point(19, 304);
            this.lblAlertPoint.Name = "lblAlertPoint";
            this.lblAlertPoint.Size = new System.Drawing.Size(233, 35);
            this.lblAlertPoint.TabIndex = 213;
            this.lblAlertPoint.Text = "_Click button write for set the data on module";
            this.lblAlertPoint.Visible = false;
            // 
            // grbTipoRptD
            // 
            this.grbTipoRptD.Controls.Add(this.rdbRptD4);
            this.grbTipoRptD.Controls.Add(this.rdbRptD3);
            this.grbTipoRptD.Controls.Add(this.rdbRptD2);
            this.grbTipoRptD.Controls.Add(this.rdbRptD1);
            this.grbTipoRptD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbTipoRptD.ForeColor = System.Drawing.Color.DimGray;
            this.grbTipoRptD.Location = new System.Drawing.Point(19, 46);
            this.grbTipoRptD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptD.Name = "grbTipoRptD";
            this.grbTipoRptD.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptD.Size = new System.Drawing.Size(233, 142);
            this.grbTipoRptD.TabIndex = 210;
            this.grbTipoRptD.TabStop = false;
            this.grbTipoRptD.Text = "_Tipo di Report";
            // 
            // rdbRptD4
            // 
            this.rdbRptD4.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptD4.Location = new System.Drawing.Point(8, 100);
            this.rdbRptD4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptD4.Name = "rdbRptD4";
            this.rdbRptD4.Size = new System.Drawing.Size(224, 20);
            this.rdbRptD4.Style = MetroFramework.MetroColorStyle.Blue;
            this.rdbRptD4.TabIndex = 43;
            this.rdbRptD4.Tag = "4";
            this.rdbRptD4.Text = "_Contatore Errori";
            this.rdbRptD4.UseCustomBackColor = true;
            this.rdbRptD4.UseCustomForeColor = true;
            this.rdbRptD4.UseSelectable = true;
            this.rdbRptD4.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptD3
            // 
            this.rdbRptD3.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptD3.Location = new System.Drawing.Point(8, 75);
            this.rdbRptD3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptD3.Name = "rdbRptD3";
            this.rdbRptD3.Size = new System.Drawing.Size(224, 20);
            this.rdbRptD3.Style = MetroFramework.MetroColorStyle.Blue;
            this.rdbRptD3.TabIndex = 37;
            this.rdbRptD3.Tag = "3";
            this.rdbRptD3.Text = "_Diagnostica completa";
            this.rdbRptD3.UseCustomBackColor = true;
            this.rdbRptD3.UseCustomForeColor = true;
            this.rdbRptD3.UseSelectable = true;
            this.rdbRptD3.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptD2
            // 
            this.rdbRptD2.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptD2.Location = new System.Drawing.Point(8, 50);
            this.rdbRptD2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptD2.Name = "rdbRptD2";
            this.rdbRptD2.Size = new System.Drawing.Size(224, 20);
            this.rdbRptD2.Style = MetroFramework.MetroColorStyle.Blue;
            this.rdbRptD2.TabIndex = 34;
            this.rdbRptD2.Tag = "2";
            this.rdbRptD2.Text = "_Comtaminazione";
            this.rdbRptD2.UseCustomBackColor = true;
            this.rdbRptD2.UseCustomForeColor = true;
            this.rdbRptD2.UseSelectable = true;
            this.rdbRptD2.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptD1
            // 
            this.rdbRptD1.Checked = true;
            this.rdbRptD1.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptD1.Location = new System.Drawing.Point(8, 25);
            this.rdbRptD1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptD1.Name = "rdbRptD1";
            this.rdbRptD1.Size = new System.Drawing.Size(224, 20);
            this.rdbRptD1.Style = MetroFramework.MetroColorStyle.Blue;
            this.rdbRptD1.TabIndex = 31;
            this.rdbRptD1.TabStop = true;
            this.rdbRptD1.Tag = "1";
            this.rdbRptD1.Text = "_Lista di dispositivi";
            this.rdbRptD1.UseCustomBackColor = true;
            this.rdbRptD1.UseCustomForeColor = true;
            this.rdbRptD1.UseSelectable = true;
            this.rdbRptD1.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // btnContaminazione
            // 
            this.btnContaminazione.BackColor = System.Drawing.Color.DimGray;
            this.btnContaminazione.Enabled = false;
            this.btnContaminazione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContaminazione.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContaminazione.ForeColor = System.Drawing.Color.White;
            this.btnContaminazione.Location = new System.Drawing.Point(19, 262);
            this.btnContaminazione.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnContaminazione.Name = "btnContaminazione";
            this.btnContaminazione.Size = new System.Drawing.Size(233, 32);
            this.btnContaminazione.TabIndex = 212;
            this.btnContaminazione.Text = "_Leggi Contaminazione";
            this.btnContaminazione.UseVisualStyleBackColor = false;
            this.btnContaminazione.EnabledChanged += new System.EventHandler(this.btnContaminazione_EnabledChanged);
            this.btnContaminazione.Click += new System.EventHandler(this.btnContaminazione_Click);
            // 
            // grbDeviceD
            // 
            this.grbDeviceD.Controls.Add(this.cmbModuloD);
            this.grbDeviceD.Controls.Add(this.lblModuloD);
            this.grbDeviceD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbDeviceD.ForeColor = System.Drawing.Color.DimGray;
            this.grbDeviceD.Location = new System.Drawing.Point(19, 198);
            this.grbDeviceD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbDeviceD.Name = "grbDeviceD";
            this.grbDeviceD.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbDeviceD.Size = new System.Drawing.Size(233, 54);
            this.grbDeviceD.TabIndex = 211;
            this.grbDeviceD.TabStop = false;
            this.grbDeviceD.Text = "_Sui Dispositivi";
            // 
            // cmbModuloD
            // 
            this.cmbModuloD.BackColor = System.Drawing.Color.White;
            this.cmbModuloD.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModuloD.ForeColor = System.Drawing.Color.Black;
            this.cmbModuloD.FormattingEnabled = true;
            this.cmbModuloD.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbModuloD.Location = new System.Drawing.Point(6, 23);
            this.cmbModuloD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbModuloD.Name = "cmbModuloD";
            this.cmbModuloD.Size = new System.Drawing.Size(221, 23);
            this.cmbModuloD.TabIndex = 47;
            this.cmbModuloD.SelectedIndexChanged += new System.EventHandler(this.cmbModulo_SelectionChangeCommitted);
            // 
            // lblModuloD
            // 
            this.lblModuloD.AutoSize = true;
            this.lblModuloD.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModuloD.ForeColor = System.Drawing.Color.White;
            this.lblModuloD.Location = new System.Drawing.Point(6, 26);
            this.lblModuloD.Name = "lblModuloD";
            this.lblModuloD.Size = new System.Drawing.Size(54, 15);
            this.lblModuloD.TabIndex = 48;
            this.lblModuloD.Text = "_Modulo";
            // 
            // pnlMargin
            // 
            this.pnlMargin.BackColor = System.Drawing.Color.Transparent;
            this.pnlMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMargin.Location = new System.Drawing.Point(30, 0);
            this.pnlMargin.Name = "pnlMargin";
            this.pnlMargin.Size = new System.Drawing.Size(802, 30);
            this.pnlMargin.TabIndex = 22;
            // 
            // mtbTestReport
            // 
            this.mtbTestReport.BackColor = System.Drawing.Color.DimGray;
            this.mtbTestReport.Controls.Add(this.spcTestReport);
            this.mtbTestReport.ForeColor = System.Drawing.Color.White;
            this.mtbTestReport.Location = new System.Drawing.Point(4, 38);
            this.mtbTestReport.Name = "mtbTestReport";
            this.mtbTestReport.Size = new System.Drawing.Size(862, 728);
            this.mtbTestReport.TabIndex = 2;
            this.mtbTestReport.Tag = "_TestReport";
            this.mtbTestReport.Text = "_TestReport";
            // 
            // spcTestReport
            // 
            this.spcTestReport.Location = new System.Drawing.Point(0, 0);
            this.spcTestReport.Name = "spcTestReport";
            // 
            // spcTestReport.Panel1
            // 
            this.spcTestReport.Panel1.Controls.Add(this.grbData);
            this.spcTestReport.Panel1.Controls.Add(this.grbTipoRptT);
            this.spcTestReport.Panel1.Controls.Add(this.lblWalkTest);
            this.spcTestReport.Panel1.Controls.Add(this.btnExit);
            this.spcTestReport.Panel1.Controls.Add(this.btnPause);
            this.spcTestReport.Panel1.Controls.Add(this.btnPlay);
            this.spcTestReport.Panel1.Controls.Add(this.btnStop);
            // 
            // spcTestReport.Panel2
            // 
            this.spcTestReport.Panel2.Controls.Add(this.dgWalkTest);
            this.spcTestReport.Size = new System.Drawing.Size(860, 730);
            this.spcTestReport.SplitterDistance = 250;
            this.spcTestReport.TabIndex = 22;
            // 
            // grbData
            // 
            this.grbData.Controls.Add(this.btnLeggiLogger);
            this.grbData.Controls.Add(this.cmbAl);
            this.grbData.Controls.Add(this.lblAl);
            this.grbData.Controls.Add(this.lblDal);
            this.grbData.Controls.Add(this.cmbDal);
            this.grbData.ForeColor = System.Drawing.Color.White;
            this.grbData.Location = new System.Drawing.Point(7, 150);
            this.grbData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbData.Name = "grbData";
            this.grbData.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbData.Size = new System.Drawing.Size(240, 156);
            this.grbData.TabIndex = 210;
            this.grbData.TabStop = false;
            this.grbData.Text = "_Relativa la Periodo";
            // 
            // btnLeggiLogger
            // 
            this.btnLeggiLogger.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLeggiLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiLogger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiLogger.ForeColor = System.Drawing.Color.White;
            this.btnLeggiLogger.Location = new System.Drawing.Point(6, 111);
            this.btnLeggiLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLeggiLogger.Name = "btnLeggiLogger";
            this.btnLeggiLogger.Size = new System.Drawing.Size(224, 36);
            this.btnLeggiLogger.TabIndex = 207;
            this.btnLeggiLogger.Text = "_Aggiorna Logger";
            this.btnLeggiLogger.UseVisualStyleBackColor = false;
            this.btnLeggiLogger.Click += new System.EventHandler(this.btnLeggiLogger_Click);
            // 
            // grbTipoRptT
            // 
            this.grbTipoRptT.Controls.Add(this.btnModulo);
            this.grbTipoRptT.Controls.Add(this.lblRptT3);
            this.grbTipoRptT.Controls.Add(this.lblRptT2);
            this.grbTipoRptT.Controls.Add(this.rdbRptT3);
            this.grbTipoRptT.Controls.Add(this.rdbRptT2);
            this.grbTipoRptT.Controls.Add(this.lblRptT1);
            this.grbTipoRptT.Controls.Add(this.rdbRptT1);
            this.grbTipoRptT.ForeColor = System.Drawing.Color.White;
            this.grbTipoRptT.Location = new System.Drawing.Point(7, 3);
            this.grbTipoRptT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptT.Name = "grbTipoRptT";
            this.grbTipoRptT.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbTipoRptT.Size = new System.Drawing.Size(240, 143);
            this.grbTipoRptT.TabIndex = 209;
            this.grbTipoRptT.TabStop = false;
            this.grbTipoRptT.Text = "_Tipo di Report";
            // 
            // btnModulo
            // 
            this.btnModulo.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnModulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModulo.ForeColor = System.Drawing.Color.White;
            this.btnModulo.Location = new System.Drawing.Point(4, 100);
            this.btnModulo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnModulo.Name = "btnModulo";
            this.btnModulo.Size = new System.Drawing.Size(224, 36);
            this.btnModulo.TabIndex = 55;
            this.btnModulo.Text = "_Apri Modulo";
            this.btnModulo.UseVisualStyleBackColor = false;
            this.btnModulo.Click += new System.EventHandler(this.btnModulo_Click);
            // 
            // lblRptT3
            // 
            this.lblRptT3.AutoSize = true;
            this.lblRptT3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptT3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptT3.Location = new System.Drawing.Point(30, 72);
            this.lblRptT3.Name = "lblRptT3";
            this.lblRptT3.Size = new System.Drawing.Size(88, 15);
            this.lblRptT3.TabIndex = 42;
            this.lblRptT3.Text = "_Lista Periodica";
            // 
            // lblRptT2
            // 
            this.lblRptT2.AutoSize = true;
            this.lblRptT2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptT2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptT2.Location = new System.Drawing.Point(30, 46);
            this.lblRptT2.Name = "lblRptT2";
            this.lblRptT2.Size = new System.Drawing.Size(75, 15);
            this.lblRptT2.TabIndex = 39;
            this.lblRptT2.Text = "_Lista Iniziale";
            // 
            // rdbRptT3
            // 
            this.rdbRptT3.ForeColor = System.Drawing.Color.White;
            this.rdbRptT3.Location = new System.Drawing.Point(6, 72);
            this.rdbRptT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptT3.Name = "rdbRptT3";
            this.rdbRptT3.Size = new System.Drawing.Size(15, 15);
            this.rdbRptT3.TabIndex = 37;
            this.rdbRptT3.Tag = "3";
            this.rdbRptT3.UseCustomBackColor = true;
            this.rdbRptT3.UseCustomForeColor = true;
            this.rdbRptT3.UseSelectable = true;
            this.rdbRptT3.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptT2
            // 
            this.rdbRptT2.ForeColor = System.Drawing.Color.White;
            this.rdbRptT2.Location = new System.Drawing.Point(6, 46);
            this.rdbRptT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptT2.Name = "rdbRptT2";
            this.rdbRptT2.Size = new System.Drawing.Size(15, 15);
            this.rdbRptT2.TabIndex = 34;
            this.rdbRptT2.Tag = "2";
            this.rdbRptT2.UseCustomBackColor = true;
            this.rdbRptT2.UseCustomForeColor = true;
            this.rdbRptT2.UseSelectable = true;
            this.rdbRptT2.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // lblRptT1
            // 
            this.lblRptT1.AutoSize = true;
            this.lblRptT1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptT1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRptT1.Location = new System.Drawing.Point(30, 20);
            this.lblRptT1.Name = "lblRptT1";
            this.lblRptT1.Size = new System.Drawing.Size(71, 15);
            this.lblRptT1.TabIndex = 32;
            this.lblRptT1.Text = "_Test Report";
            // 
            // rdbRptT1
            // 
            this.rdbRptT1.Checked = true;
            this.rdbRptT1.ForeColor = System.Drawing.Color.White;
            this.rdbRptT1.Location = new System.Drawing.Point(6, 20);
            this.rdbRptT1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptT1.Name = "rdbRptT1";
            this.rdbRptT1.Size = new System.Drawing.Size(15, 15);
            this.rdbRptT1.TabIndex = 31;
            this.rdbRptT1.TabStop = true;
            this.rdbRptT1.Tag = "1";
            this.rdbRptT1.UseCustomBackColor = true;
            this.rdbRptT1.UseCustomForeColor = true;
            this.rdbRptT1.UseSelectable = true;
            this.rdbRptT1.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Enabled = false;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::PanelAnchise.Properties.Resources.Exit1;
            this.btnExit.Location = new System.Drawing.Point(84, 374);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 60);
            this.btnExit.TabIndex = 204;
            this.btnExit.Text = "_Exit";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.Enabled = false;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.ForeColor = System.Drawing.Color.White;
            this.btnPause.Image = global::PanelAnchise.Properties.Resources.Pause;
            this.btnPause.Location = new System.Drawing.Point(84, 310);
            this.btnPause.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(65, 60);
            this.btnPause.TabIndex = 199;
            this.btnPause.Text = "_Pause";
            this.btnPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.Enabled = false;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.ForeColor = System.Drawing.Color.White;
            this.btnPlay.Image = global::PanelAnchise.Properties.Resources.play;
            this.btnPlay.Location = new System.Drawing.Point(13, 310);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(65, 60);
            this.btnPlay.TabIndex = 198;
            this.btnPlay.Text = "_Play";
            this.btnPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Visible = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.Enabled = false;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Image = global::PanelAnchise.Properties.Resources.stop;
            this.btnStop.Location = new System.Drawing.Point(13, 374);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(65, 60);
            this.btnStop.TabIndex = 197;
            this.btnStop.Text = "_Stop";
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // dgWalkTest
            // 
            this.dgWalkTest.AllowUserToAddRows = false;
            this.dgWalkTest.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgWalkTest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgWalkTest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgWalkTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgWalkTest.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgWalkTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWalkTest.EnableHeadersVisualStyles = false;
            this.dgWalkTest.GridColor = System.Drawing.Color.DimGray;
            this.dgWalkTest.Location = new System.Drawing.Point(0, 0);
            this.dgWalkTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgWalkTest.MultiSelect = false;
            this.dgWalkTest.Name = "dgWalkTest";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgWalkTest.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgWalkTest.RowHeadersVisible = false;
            this.dgWalkTest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.dgWalkTest.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgWalkTest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgWalkTest.Size = new System.Drawing.Size(606, 730);
            this.dgWalkTest.TabIndex = 21;
            this.dgWalkTest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellClick);
            this.dgWalkTest.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgPoint_DataError);
            // 
            // mtbEmergencyLight
            // 
            this.mtbEmergencyLight.AutoScroll = true;
            this.mtbEmergencyLight.BackColor = System.Drawing.Color.DimGray;
            this.mtbEmergencyLight.Controls.Add(this.spcEmeegencyLight);
            this.mtbEmergencyLight.HorizontalScrollbar = true;
            this.mtbEmergencyLight.HorizontalScrollbarBarColor = true;
            this.mtbEmergencyLight.HorizontalScrollbarHighlightOnWheel = false;
            this.mtbEmergencyLight.HorizontalScrollbarSize = 2;
            this.mtbEmergencyLight.Location = new System.Drawing.Point(4, 35);
            this.mtbEmergencyLight.Name = "mtbEmergencyLight";
            this.mtbEmergencyLight.Size = new System.Drawing.Size(862, 731);
            this.mtbEmergencyLight.TabIndex = 0;
            this.mtbEmergencyLight.Tag = "_EmergencyLight";
            this.mtbEmergencyLight.Text = "_EmergencyLight";
            this.mtbEmergencyLight.UseCustomBackColor = true;
            this.mtbEmergencyLight.UseCustomForeColor = true;
            this.mtbEmergencyLight.UseStyleColors = true;
            this.mtbEmergencyLight.VerticalScrollbar = true;
            this.mtbEmergencyLight.VerticalScrollbarBarColor = true;
            this.mtbEmergencyLight.VerticalScrollbarHighlightOnWheel = false;
            this.mtbEmergencyLight.VerticalScrollbarSize = 4;
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // pnlMarginLeft
            // 
            this.pnlMarginLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlMarginLeft.Controls.Add(this.panel1);
            this.pnlMarginLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMarginLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlMarginLeft.Name = "pnlMarginLeft";
            this.pnlMarginLeft.Size = new System.Drawing.Size(30, 728);
            this.pnlMarginLeft.TabIndex = 23;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(30, 728);
            this.panel1.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(832, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 728);
            this.panel2.TabIndex = 25;
            // 
            // ucReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mtbReport);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucReport";
            this.Size = new System.Drawing.Size(870, 791);
            this.Load += new System.EventHandler(this.ucReport_Load);
            this.spcEmeegencyLight.Panel1.ResumeLayout(false);
            this.spcEmeegencyLight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcEmeegencyLight)).EndInit();
            this.spcEmeegencyLight.ResumeLayout(false);
            this.grbDeviceE.ResumeLayout(false);
            this.grbDeviceE.PerformLayout();
            this.grbTipoRptE.ResumeLayout(false);
            this.grbTipoRptE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLampade)).EndInit();
            this.mtbReport.ResumeLayout(false);
            this.mtbDiagnostica.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPoint)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.grbTipoRptD.ResumeLayout(false);
            this.grbDeviceD.ResumeLayout(false);
            this.grbDeviceD.PerformLayout();
            this.mtbTestReport.ResumeLayout(false);
            this.spcTestReport.Panel1.ResumeLayout(false);
            this.spcTestReport.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTestReport)).EndInit();
            this.spcTestReport.ResumeLayout(false);
            this.grbData.ResumeLayout(false);
            this.grbData.PerformLayout();
            this.grbTipoRptT.ResumeLayout(false);
            this.grbTipoRptT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWalkTest)).EndInit();
            this.mtbEmergencyLight.ResumeLayout(false);
            this.pnlMarginLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
