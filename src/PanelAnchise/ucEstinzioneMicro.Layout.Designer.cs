namespace PanelAnchise
{
    partial class ucEstinzioneMicro
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEstinzioneMicro));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgPointToExt = new System.Windows.Forms.DataGridView();
            this.CommonLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Indice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescIndice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Block = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Azione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescAzione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPoint = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblCommonLine = new System.Windows.Forms.Label();
            this.btnDelPoint = new System.Windows.Forms.Button();
            this.lblPointToExt = new System.Windows.Forms.Label();
            this.btnAddPoint = new System.Windows.Forms.Button();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cmbOperandi = new System.Windows.Forms.ComboBox();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.cmbAzione = new System.Windows.Forms.ComboBox();
            this.cmbNum = new System.Windows.Forms.ComboBox();
            this.lblErrorPoint = new System.Windows.Forms.Label();
            this.lblMaxPoint = new System.Windows.Forms.Label();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.pnlDockTab = new System.Windows.Forms.Panel();
            this.cmbNumero = new System.Windows.Forms.ComboBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.pnlSelectZone = new System.Windows.Forms.Panel();
            this.dgPat = new System.Windows.Forms.DataGridView();
            this.pnlGroupAction = new System.Windows.Forms.Panel();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnActionOnManualExt = new System.Windows.Forms.Button();
            this.btnActionOnAutoExt = new System.Windows.Forms.Button();
            this.btnActionOnPreExt = new System.Windows.Forms.Button();
            this.btnActionOnExt = new System.Windows.Forms.Button();
            this.lblAction = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.lblActionOnExt = new System.Windows.Forms.Label();
            this.cmbActionOnPreExt = new System.Windows.Forms.ComboBox();
            this.lblActionOnAutoExt = new System.Windows.Forms.Label();
            this.cmbActionOnManualExt = new System.Windows.Forms.ComboBox();
            this.lblActionOnPreExt = new System.Windows.Forms.Label();
            this.cmbActionOnAutoExt = new System.Windows.Forms.ComboBox();
            this.cmbActionOnExt = new System.Windows.Forms.ComboBox();
            this.lblActionOnManualExt = new System.Windows.Forms.Label();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.btnGroupToExt = new System.Windows.Forms.Button();
            this.lblGroup = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnViewInG8 = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnViewInG6 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnViewInG5 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnViewInG4 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnViewInG3 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnViewInG2 = new System.Windows.Forms.Button();
            this.cmbLvByFault = new System.Windows.Forms.ComboBox();
            this.btnViewInG1 = new System.Windows.Forms.Button();
            this.btnGroupByPreExt = new System.Windows.Forms.Button();
            this.txtGroupToExt = new System.Windows.Forms.TextBox();
            this.cmbLvByExternalStop = new System.Windows.Forms.ComboBox();
            this.btnGroupByAutoExt = new System.Windows.Forms.Button();
            this.cmbLvByManualStop = new System.Windows.Forms.ComboBox();
            this.lblGroupByManualExt = new System.Windows.Forms.Label();
            this.btnGroupByExt = new System.Windows.Forms.Button();
            this.lblGroupByAutoExt = new System.Windows.Forms.Label();
            this.cmbLvByManualExt = new System.Windows.Forms.ComboBox();
            this.btnGroupByManualExt = new System.Windows.Forms.Button();
            this.txtGroupByPreExt = new System.Windows.Forms.TextBox();
            this.cmbLvByAutoExt = new System.Windows.Forms.ComboBox();
            this.txtGroupByAutoExt = new System.Windows.Forms.TextBox();
            this.lblGroupByManualStop = new System.Windows.Forms.Label();
            this.cmbLvByPreExt = new System.Windows.Forms.ComboBox();
            this.lblGroupByPreExt = new System.Windows.Forms.Label();
            this.btnGroupByManualStop = new System.Windows.Forms.Button();
            this.cmbLvByExt = new System.Windows.Forms.ComboBox();
            this.btnViewInG7 = new System.Windows.Forms.Button();
            this.lblGroupByExternalStop = new System.Windows.Forms.Label();
            this.lblGroupToExt = new System.Windows.Forms.Label();
            this.lblGroupByFault = new System.Windows.Forms.Label();
            this.btnGroupByExternalStop = new System.Windows.Forms.Button();
            this.btnGroupByFault = new System.Windows.Forms.Button();
            this.txtGroupByManualExt = new System.Windows.Forms.TextBox();
            this.txtGroupByExt = new System.Windows.Forms.TextBox();
            this.txtGroupByManualStop = new System.Windows.Forms.TextBox();
            this.txtGroupByExternalStop = new System.Windows.Forms.TextBox();
            this.txtGroupByFault = new System.Windows.Forms.TextBox();
            this.lblGroupByExt = new System.Windows.Forms.Label();
            this.pnlFront = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlEvalDirty1 = new System.Windows.Forms.Panel();
            this.lblAutoPreExtinguishTime = new System.Windows.Forms.Label();
            this.nudAutoPreExtinguishTime = new System.Windows.Forms.NumericUpDown();
            this.pnlReCheckLoop1 = new System.Windows.Forms.Panel();
            this.lblManualPreExtinguishTime = new System.Windows.Forms.Label();
            this.nudManualPreExtinguishTime = new System.Windows.Forms.NumericUpDown();
            this.pnlDoppioDriving1 = new System.Windows.Forms.Panel();
            this.nudMissingConfirmationTests = new System.Windows.Forms.NumericUpDown();
            this.lblMissingConfirmationTests = new System.Windows.Forms.Label();
            this.pnlConfirm = new System.Windows.Forms.Panel();
            this.nudAfterCheckWaitTime = new System.Windows.Forms.NumericUpDown();
            this.nudAfterExtWaitTime = new System.Windows.Forms.NumericUpDown();
            this.lblAfterExtWaitTime = new System.Windows.Forms.Label();
            this.lblAfterCheckWaitTime = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlValveTime = new System.Windows.Forms.Panel();
            this.ckbValveTime = new MetroFramework.Controls.MetroCheckBox();
            this.lblValveTime = new System.Windows.Forms.Label();
            this.nudValveTime = new System.Windows.Forms.NumericUpDown();
            this.pnlNoSupervision = new System.Windows.Forms.Panel();
            this.ckbUseConfirm = new MetroFramework.Controls.MetroToggle();
            this.lblUseConfirm = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFrontTab = new System.Windows.Forms.Button();
            this.btnZoneTab = new System.Windows.Forms.Button();
            this.btnPointTab = new System.Windows.Forms.Button();
            this.btnGroupTab = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgPointToExt)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlPoint.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlZone.SuspendLayout();
            this.pnlDockTab.SuspendLayout();
            this.pnlSelectZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPat)).BeginInit();
            this.pnlGroupAction.SuspendLayout();
            this.pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlFront.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlEvalDirty1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoPreExtinguishTime)).BeginInit();
            this.pnlReCheckLoop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudManualPreExtinguishTime)).BeginInit();
            this.pnlDoppioDriving1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMissingConfirmationTests)).BeginInit();
            this.pnlConfirm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAfterCheckWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAfterExtWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlValveTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValveTime)).BeginInit();
            this.pnlNoSupervision.SuspendLayout();
            this.panel24.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPointToExt
            // 
            this.dgPointToExt.AllowUserToAddRows = false;
            this.dgPointToExt.AllowUserToDeleteRows = false;
            this.dgPointToExt.AllowUserToResizeColumns = false;
            this.dgPointToExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dgPointToExt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgPointToExt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPointToExt.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgPointToExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPointToExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgPointToExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPointToExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CommonLine,
            this.Point,
            this.Indice,
            this.DescCommon,
            this.DescIndice,
            this.Block,
            this.Azione,
            this.DescAzione});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPointToExt.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgPointToExt.EnableHeadersVisualStyles = false;
            this.dgPointToExt.GridColor = System.Drawing.Color.DimGray;
            this.dgPointToExt.Location = new System.Drawing.Point(299, 31);
            this.dgPointToExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgPointToExt.MultiSelect = false;
            this.dgPointToExt.Name = "dgPointToExt";
            this.dgPointToExt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPointToExt.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgPointToExt.RowHeadersVisible = false;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgPointToExt.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgPointToExt.RowTemplate.Height = 18;
            this.dgPointToExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPointToExt.Size = new System.Drawing.Size(643, 381);
            this.dgPointToExt.TabIndex = 25;
            // 
            // CommonLine
            // 
            this.CommonLine.HeaderText = "CommonLine";
            this.CommonLine.Name = "CommonLine";
            this.CommonLine.Visible = false;
            // 
            // Point
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            this.Point.DefaultCellStyle = dataGridViewCellStyle11;
            this.Point.HeaderText = "Point";
            this.Point.Name = "Point";
            this.Point.ReadOnly = true;
            this.Point.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Point.Visible = false;
            // 
            // Indice
            // 
            this.Indice.HeaderText = "Indice";
            this.Indice.Name = "Indice";
            this.Indice.Visible = false;
            // 
            // DescCommon
            // 
            this.DescCommon.HeaderText = "DescCommon";
            this.DescCommon.Name = "DescCommon";
            // 
            // DescIndice
            // 
            this.DescIndice.HeaderText = "DescIndice";
            this.DescIndice.Name = "DescIndice";
            // 
            // Block
            // 
            this.Block.HeaderText = "Block";
            this.Block.Name = "Block";
            this.Block.Visible = false;
            // 
            // Azione
            // 
            this.Azione.HeaderText = "Azione";
            this.Azione.Name = "Azione";
            this.Azione.Visible = false;
            // 
            // DescAzione
            // 
            this.DescAzione.HeaderText = "DescAzione";
            this.DescAzione.Name = "DescAzione";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "uscite-vuoto-vuoto30.gif");
            this.imageList2.Images.SetKeyName(1, "uscite-01.gif");
            this.imageList2.Images.SetKeyName(2, "uscite-Multi.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.pnlPoint);
            this.pnlMain.Controls.Add(this.pnlZone);
            this.pnlMain.Controls.Add(this.pnlGroupAction);
            this.pnlMain.Controls.Add(this.pnlFront);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 54);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1033, 596);
            this.pnlMain.TabIndex = 218;
            // 
            // pnlPoint
            // 
            this.pnlPoint.BackColor = System.Drawing.Color.Transparent;
            this.pnlPoint.Controls.Add(this.panel11);
            this.pnlPoint.Controls.Add(this.dgPointToExt);
            this.pnlPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPoint.Location = new System.Drawing.Point(0, 0);
            this.pnlPoint.Name = "pnlPoint";
            this.pnlPoint.Size = new System.Drawing.Size(1033, 596);
            this.pnlPoint.TabIndex = 134;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblCommonLine);
            this.panel11.Controls.Add(this.btnDelPoint);
            this.panel11.Controls.Add(this.lblPointToExt);
            this.panel11.Controls.Add(this.btnAddPoint);
            this.panel11.Controls.Add(this.lblFunction);
            this.panel11.Controls.Add(this.cmbOperandi);
            this.panel11.Controls.Add(this.cmbCommonLine);
            this.panel11.Controls.Add(this.cmbAzione);
            this.panel11.Controls.Add(this.cmbNum);
            this.panel11.Controls.Add(this.lblErrorPoint);
            this.panel11.Controls.Add(this.lblMaxPoint);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(282, 596);
            this.panel11.TabIndex = 34;
            // 
            // lblCommonLine
            // 
            this.lblCommonLine.AutoSize = true;
            this.lblCommonLine.Font = new System.Drawing.Font("Arial", 11F);
            this.lblCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommonLine.Location = new System.Drawing.Point(10, 71);
            this.lblCommonLine.Name = "lblCommonLine";
            this.lblCommonLine.Size = new System.Drawing.Size(104, 17);
            this.lblCommonLine.TabIndex = 33;
            this.lblCommonLine.Text = "_CommonLine";
            // 
            // btnDelPoint
            // 
            this.btnDelPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnDelPoint.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_remove;
            this.btnDelPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelPoint.FlatAppearance.BorderSize = 2;
            this.btnDelPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelPoint.ForeColor = System.Drawing.Color.Crimson;
            this.btnDelPoint.Location = new System.Drawing.Point(236, 158);
            this.btnDelPoint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelPoint.Name = "btnDelPoint";
            this.btnDelPoint.Size = new System.Drawing.Size(40, 109);
            this.btnDelPoint.TabIndex = 12;
            this.btnDelPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelPoint.UseVisualStyleBackColor = false;
            this.btnDelPoint.Click += new System.EventHandler(this.btnDelPoint_Click);
            // 
            // lblPointToExt
            // 
            this.lblPointToExt.AutoSize = true;
            this.lblPointToExt.Font = new System.Drawing.Font("Arial", 11F);
            this.lblPointToExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblPointToExt.Location = new System.Drawing.Point(10, 51);
            this.lblPointToExt.Name = "lblPointToExt";
            this.lblPointToExt.Size = new System.Drawing.Size(85, 17);
            this.lblPointToExt.TabIndex = 23;
            this.lblPointToExt.Text = "_PointToExt";
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPoint.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_add;
            this.btnAddPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPoint.FlatAppearance.BorderSize = 2;
            this.btnAddPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPoint.ForeColor = System.Drawing.Color.Green;
            this.btnAddPoint.Location = new System.Drawing.Point(236, 43);
            this.btnAddPoint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Size = new System.Drawing.Size(40, 109);
            this.btnAddPoint.TabIndex = 11;
            this.btnAddPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddPoint.UseVisualStyleBackColor = false;
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Font = new System.Drawing.Font("Arial", 11F);
            this.lblFunction.ForeColor = System.Drawing.Color.DimGray;
            this.lblFunction.Location = new System.Drawing.Point(10, 193);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(72, 17);
            this.lblFunction.TabIndex = 32;
            this.lblFunction.Text = "_Function";
            // 
            // cmbOperandi
            // 
            this.cmbOperandi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperandi.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbOperandi.ForeColor = System.Drawing.Color.DimGray;
            this.cmbOperandi.FormattingEnabled = true;
            this.cmbOperandi.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbOperandi.Location = new System.Drawing.Point(10, 90);
            this.cmbOperandi.Name = "cmbOperandi";
            this.cmbOperandi.Size = new System.Drawing.Size(205, 25);
            this.cmbOperandi.TabIndex = 31;
            this.cmbOperandi.Visible = false;
            this.cmbOperandi.SelectionChangeCommitted += new System.EventHandler(this.cmbOperandi_SelectionChangeCommitted);
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.BackColor = System.Drawing.Color.White;
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbCommonLine.Location = new System.Drawing.Point(10, 123);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(205, 25);
            this.cmbCommonLine.TabIndex = 24;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // cmbAzione
            // 
            this.cmbAzione.BackColor = System.Drawing.Color.White;
            this.cmbAzione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAzione.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbAzione.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAzione.FormattingEnabled = true;
            this.cmbAzione.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbAzione.Location = new System.Drawing.Point(10, 212);
            this.cmbAzione.Name = "cmbAzione";
            this.cmbAzione.Size = new System.Drawing.Size(205, 25);
            this.cmbAzione.TabIndex = 28;
            // 
            // cmbNum
            // 
            this.cmbNum.BackColor = System.Drawing.Color.White;
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbNum.ForeColor = System.Drawing.Color.DimGray;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbNum.Location = new System.Drawing.Point(10, 161);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(205, 25);
            this.cmbNum.TabIndex = 29;
            // 
            // lblErrorPoint
            // 
            this.lblErrorPoint.AutoSize = true;
            this.lblErrorPoint.Font = new System.Drawing.Font("Arial", 9F);
            this.lblErrorPoint.ForeColor = System.Drawing.Color.Crimson;
            this.lblErrorPoint.Location = new System.Drawing.Point(7, 243);
            this.lblErrorPoint.Name = "lblErrorPoint";
            this.lblErrorPoint.Size = new System.Drawing.Size(139, 15);
            this.lblErrorPoint.TabIndex = 34;
            this.lblErrorPoint.Text = "_* selezione incompleta";
            this.lblErrorPoint.Visible = false;
            // 
            // lblMaxPoint
            // 
            this.lblMaxPoint.AutoSize = true;
            this.lblMaxPoint.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMaxPoint.ForeColor = System.Drawing.Color.Crimson;
            this.lblMaxPoint.Location = new System.Drawing.Point(7, 243);
            this.lblMaxPoint.Name = "lblMaxPoint";
            this.lblMaxPoint.Size = new System.Drawing.Size(137, 15);
            this.lblMaxPoint.TabIndex = 35;
            this.lblMaxPoint.Text = "_* limite punti raggiunto";
            this.lblMaxPoint.Visible = false;
            // 
            // pnlZone
            // 
            this.pnlZone.BackColor = System.Drawing.Color.Transparent;
            this.pnlZone.Controls.Add(this.pnlDockTab);
            this.pnlZone.Controls.Add(this.pnlSelectZone);
            this.pnlZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZone.Location = new System.Drawing.Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(1033, 596);
            this.pnlZone.TabIndex = 24;
            // 
            // pnlDockTab
            // 
            this.pnlDockTab.Controls.Add(this.cmbNumero);
            this.pnlDockTab.Controls.Add(this.lblNumero);
            this.pnlDockTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDockTab.Location = new System.Drawing.Point(499, 0);
            this.pnlDockTab.Name = "pnlDockTab";
            this.pnlDockTab.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnlDockTab.Size = new System.Drawing.Size(534, 596);
            this.pnlDockTab.TabIndex = 16;
            // 
            // cmbNumero
            // 
            this.cmbNumero.BackColor = System.Drawing.Color.White;
            this.cmbNumero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumero.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbNumero.ForeColor = System.Drawing.Color.DimGray;
            this.cmbNumero.FormattingEnabled = true;
            this.cmbNumero.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbNumero.Location = new System.Drawing.Point(18, 34);
            this.cmbNumero.Name = "cmbNumero";
            this.cmbNumero.Size = new System.Drawing.Size(206, 25);
            this.cmbNumero.TabIndex = 13;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Font = new System.Drawing.Font("Arial", 11F);
            this.lblNumero.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumero.Location = new System.Drawing.Point(18, 9);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(68, 17);
            this.lblNumero.TabIndex = 14;
            this.lblNumero.Text = "_Numero";
            // 
            // pnlSelectZone
            // 
            this.pnlSelectZone.Controls.Add(this.dgPat);
            this.pnlSelectZone.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelectZone.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectZone.Name = "pnlSelectZone";
            this.pnlSelectZone.Size = new System.Drawing.Size(499, 596);
            this.pnlSelectZone.TabIndex = 15;
            // 
            // dgPat
            // 
            this.dgPat.AllowDrop = true;
            this.dgPat.AllowUserToAddRows = false;
            this.dgPat.AllowUserToResizeRows = false;
            this.dgPat.BackgroundColor = System.Drawing.Color.White;
            this.dgPat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPat.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPat.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgPat.EnableHeadersVisualStyles = false;
            this.dgPat.GridColor = System.Drawing.Color.DimGray;
            this.dgPat.Location = new System.Drawing.Point(0, 0);
            this.dgPat.MultiSelect = false;
            this.dgPat.Name = "dgPat";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPat.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPat.RowHeadersVisible = false;
            this.dgPat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPat.Size = new System.Drawing.Size(499, 596);
            this.dgPat.TabIndex = 17;
            this.dgPat.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPat_CellContentClick);
            // 
            // pnlGroupAction
            // 
            this.pnlGroupAction.Controls.Add(this.pnlAction);
            this.pnlGroupAction.Controls.Add(this.pnlGroup);
            this.pnlGroupAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupAction.Font = new System.Drawing.Font("Arial", 10F);
            this.pnlGroupAction.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupAction.Name = "pnlGroupAction";
            this.pnlGroupAction.Size = new System.Drawing.Size(1033, 596);
            this.pnlGroupAction.TabIndex = 135;
            // 
            // pnlAction
            // 
            this.pnlAction.BackColor = System.Drawing.Color.Transparent;
            this.pnlAction.Controls.Add(this.btnActionOnManualExt);
            this.pnlAction.Controls.Add(this.btnActionOnAutoExt);
            this.pnlAction.Controls.Add(this.btnActionOnPreExt);
            this.pnlAction.Controls.Add(this.btnActionOnExt);
            this.pnlAction.Controls.Add(this.lblAction);
            this.pnlAction.Controls.Add(this.splitter1);
            this.pnlAction.Controls.Add(this.lblActionOnExt);
            this.pnlAction.Controls.Add(this.cmbActionOnPreExt);
            this.pnlAction.Controls.Add(this.lblActionOnAutoExt);
            this.pnlAction.Controls.Add(this.cmbActionOnManualExt);
            this.pnlAction.Controls.Add(this.lblActionOnPreExt);
            this.pnlAction.Controls.Add(this.cmbActionOnAutoExt);
            this.pnlAction.Controls.Add(this.cmbActionOnExt);
            this.pnlAction.Controls.Add(this.lblActionOnManualExt);
            this.pnlAction.Location = new System.Drawing.Point(371, 14);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(312, 488);
            this.pnlAction.TabIndex = 188;
            // 
            // btnActionOnManualExt
            // 
            this.btnActionOnManualExt.BackColor = System.Drawing.Color.Crimson;
            this.btnActionOnManualExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnManualExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnActionOnManualExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnManualExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionOnManualExt.ForeColor = System.Drawing.Color.White;
            this.btnActionOnManualExt.Location = new System.Drawing.Point(212, 229);
            this.btnActionOnManualExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnActionOnManualExt.Name = "btnActionOnManualExt";
            this.btnActionOnManualExt.Size = new System.Drawing.Size(24, 24);
            this.btnActionOnManualExt.TabIndex = 201;
            this.btnActionOnManualExt.Tag = "4";
            this.btnActionOnManualExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActionOnManualExt.UseVisualStyleBackColor = false;
            this.btnActionOnManualExt.Click += new System.EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnAutoExt
            // 
            this.btnActionOnAutoExt.BackColor = System.Drawing.Color.Crimson;
            this.btnActionOnAutoExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnAutoExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnActionOnAutoExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnAutoExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionOnAutoExt.ForeColor = System.Drawing.Color.White;
            this.btnActionOnAutoExt.Location = new System.Drawing.Point(212, 172);
            this.btnActionOnAutoExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnActionOnAutoExt.Name = "btnActionOnAutoExt";
            this.btnActionOnAutoExt.Size = new System.Drawing.Size(24, 24);
            this.btnActionOnAutoExt.TabIndex = 200;
            this.btnActionOnAutoExt.Tag = "3";
            this.btnActionOnAutoExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActionOnAutoExt.UseVisualStyleBackColor = false;
            this.btnActionOnAutoExt.Click += new System.EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnPreExt
            // 
            this.btnActionOnPreExt.BackColor = System.Drawing.Color.Crimson;
            this.btnActionOnPreExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnPreExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnActionOnPreExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnPreExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionOnPreExt.ForeColor = System.Drawing.Color.White;
            this.btnActionOnPreExt.Location = new System.Drawing.Point(212, 115);
            this.btnActionOnPreExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnActionOnPreExt.Name = "btnActionOnPreExt";
            this.btnActionOnPreExt.Size = new System.Drawing.Size(24, 24);
            this.btnActionOnPreExt.TabIndex = 199;
            this.btnActionOnPreExt.Tag = "2";
            this.btnActionOnPreExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActionOnPreExt.UseVisualStyleBackColor = false;
            this.btnActionOnPreExt.Click += new System.EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnExt
            // 
            this.btnActionOnExt.BackColor = System.Drawing.Color.Crimson;
            this.btnActionOnExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnActionOnExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionOnExt.ForeColor = System.Drawing.Color.White;
            this.btnActionOnExt.Location = new System.Drawing.Point(212, 59);
            this.btnActionOnExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnActionOnExt.Name = "btnActionOnExt";
            this.btnActionOnExt.Size = new System.Drawing.Size(24, 24);
            this.btnActionOnExt.TabIndex = 198;
            this.btnActionOnExt.Tag = "1";
            this.btnActionOnExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActionOnExt.UseVisualStyleBackColor = false;
            this.btnActionOnExt.Click += new System.EventHandler(this.btnOnActionID_Click);
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAction.AutoSize = true;
            this.lblAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAction.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblAction.ForeColor = System.Drawing.Color.Crimson;
            this.lblAction.Location = new System.Drawing.Point(42, 7);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(60, 18);
            this.lblAction.TabIndex = 196;
            this.lblAction.Tag = "0";
            this.lblAction.Text = "_Action";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_action_sx;
            this.splitter1.Location = new System.Drawing.Point(9, 6);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(291, 20);
            this.splitter1.TabIndex = 197;
            this.splitter1.TabStop = false;
            // 
            // lblActionOnExt
            // 
            this.lblActionOnExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionOnExt.Location = new System.Drawing.Point(35, 28);
            this.lblActionOnExt.Name = "lblActionOnExt";
            this.lblActionOnExt.Size = new System.Drawing.Size(264, 30);
            this.lblActionOnExt.TabIndex = 98;
            this.lblActionOnExt.Text = "_ActionOnExt";
            this.lblActionOnExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbActionOnPreExt
            // 
            this.cmbActionOnPreExt.BackColor = System.Drawing.Color.White;
            this.cmbActionOnPreExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOnPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnPreExt.ForeColor = System.Drawing.Color.Black;
            this.cmbActionOnPreExt.FormattingEnabled = true;
            this.cmbActionOnPreExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnPreExt.Location = new System.Drawing.Point(35, 115);
            this.cmbActionOnPreExt.Name = "cmbActionOnPreExt";
            this.cmbActionOnPreExt.Size = new System.Drawing.Size(178, 24);
            this.cmbActionOnPreExt.TabIndex = 125;
            // 
            // lblActionOnAutoExt
            // 
            this.lblActionOnAutoExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnAutoExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionOnAutoExt.Location = new System.Drawing.Point(35, 141);
            this.lblActionOnAutoExt.Name = "lblActionOnAutoExt";
            this.lblActionOnAutoExt.Size = new System.Drawing.Size(264, 30);
            this.lblActionOnAutoExt.TabIndex = 126;
            this.lblActionOnAutoExt.Text = "_ActionOnAutoExt";
            this.lblActionOnAutoExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbActionOnManualExt
            // 
            this.cmbActionOnManualExt.BackColor = System.Drawing.Color.White;
            this.cmbActionOnManualExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOnManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnManualExt.ForeColor = System.Drawing.Color.Black;
            this.cmbActionOnManualExt.FormattingEnabled = true;
            this.cmbActionOnManualExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnManualExt.Location = new System.Drawing.Point(35, 229);
            this.cmbActionOnManualExt.Name = "cmbActionOnManualExt";
            this.cmbActionOnManualExt.Size = new System.Drawing.Size(178, 24);
            this.cmbActionOnManualExt.TabIndex = 131;
            // 
            // lblActionOnPreExt
            // 
            this.lblActionOnPreExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionOnPreExt.Location = new System.Drawing.Point(35, 84);
            this.lblActionOnPreExt.Name = "lblActionOnPreExt";
            this.lblActionOnPreExt.Size = new System.Drawing.Size(264, 30);
            this.lblActionOnPreExt.TabIndex = 123;
            this.lblActionOnPreExt.Text = "_ActionOnPreExt";
            this.lblActionOnPreExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbActionOnAutoExt
            // 
            this.cmbActionOnAutoExt.BackColor = System.Drawing.Color.White;
            this.cmbActionOnAutoExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOnAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnAutoExt.ForeColor = System.Drawing.Color.Black;
            this.cmbActionOnAutoExt.FormattingEnabled = true;
            this.cmbActionOnAutoExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnAutoExt.Location = new System.Drawing.Point(35, 172);
            this.cmbActionOnAutoExt.Name = "cmbActionOnAutoExt";
            this.cmbActionOnAutoExt.Size = new System.Drawing.Size(178, 24);
            this.cmbActionOnAutoExt.TabIndex = 128;
            // 
            // cmbActionOnExt
            // 
            this.cmbActionOnExt.BackColor = System.Drawing.Color.White;
            this.cmbActionOnExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOnExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnExt.ForeColor = System.Drawing.Color.Black;
            this.cmbActionOnExt.FormattingEnabled = true;
            this.cmbActionOnExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnExt.Location = new System.Drawing.Point(35, 59);
            this.cmbActionOnExt.Name = "cmbActionOnExt";
            this.cmbActionOnExt.Size = new System.Drawing.Size(178, 24);
            this.cmbActionOnExt.TabIndex = 101;
            // 
            // lblActionOnManualExt
            // 
            this.lblActionOnManualExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnManualExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionOnManualExt.Location = new System.Drawing.Point(35, 198);
            this.lblActionOnManualExt.Name = "lblActionOnManualExt";
            this.lblActionOnManualExt.Size = new System.Drawing.Size(264, 30);
            this.lblActionOnManualExt.TabIndex = 129;
            this.lblActionOnManualExt.Text = "_ActionOnManualExt";
            this.lblActionOnManualExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = System.Drawing.Color.Transparent;
            this.pnlGroup.Controls.Add(this.btnGroupToExt);
            this.pnlGroup.Controls.Add(this.lblGroup);
            this.pnlGroup.Controls.Add(this.pictureBox2);
            this.pnlGroup.Controls.Add(this.panel10);
            this.pnlGroup.Controls.Add(this.panel9);
            this.pnlGroup.Controls.Add(this.btnViewInG8);
            this.pnlGroup.Controls.Add(this.panel8);
            this.pnlGroup.Controls.Add(this.btnViewInG6);
            this.pnlGroup.Controls.Add(this.panel7);
            this.pnlGroup.Controls.Add(this.btnViewInG5);
            this.pnlGroup.Controls.Add(this.panel6);
            this.pnlGroup.Controls.Add(this.btnViewInG4);
            this.pnlGroup.Controls.Add(this.panel5);
            this.pnlGroup.Controls.Add(this.btnViewInG3);
            this.pnlGroup.Controls.Add(this.panel4);
            this.pnlGroup.Controls.Add(this.btnViewInG2);
            this.pnlGroup.Controls.Add(this.cmbLvByFault);
            this.pnlGroup.Controls.Add(this.btnViewInG1);
            this.pnlGroup.Controls.Add(this.btnGroupByPreExt);
            this.pnlGroup.Controls.Add(this.txtGroupToExt);
            this.pnlGroup.Controls.Add(this.cmbLvByExternalStop);
            this.pnlGroup.Controls.Add(this.btnGroupByAutoExt);
            this.pnlGroup.Controls.Add(this.cmbLvByManualStop);
            this.pnlGroup.Controls.Add(this.lblGroupByManualExt);
            this.pnlGroup.Controls.Add(this.btnGroupByExt);
            this.pnlGroup.Controls.Add(this.lblGroupByAutoExt);
            this.pnlGroup.Controls.Add(this.cmbLvByManualExt);
            this.pnlGroup.Controls.Add(this.btnGroupByManualExt);
            this.pnlGroup.Controls.Add(this.txtGroupByPreExt);
            this.pnlGroup.Controls.Add(this.cmbLvByAutoExt);
            this.pnlGroup.Controls.Add(this.txtGroupByAutoExt);
            this.pnlGroup.Controls.Add(this.lblGroupByManualStop);
            this.pnlGroup.Controls.Add(this.cmbLvByPreExt);
            this.pnlGroup.Controls.Add(this.lblGroupByPreExt);
            this.pnlGroup.Controls.Add(this.btnGroupByManualStop);
            this.pnlGroup.Controls.Add(this.cmbLvByExt);
            this.pnlGroup.Controls.Add(this.btnViewInG7);
            this.pnlGroup.Controls.Add(this.lblGroupByExternalStop);
            this.pnlGroup.Controls.Add(this.lblGroupToExt);
            this.pnlGroup.Controls.Add(this.lblGroupByFault);
            this.pnlGroup.Controls.Add(this.btnGroupByExternalStop);
            this.pnlGroup.Controls.Add(this.btnGroupByFault);
            this.pnlGroup.Controls.Add(this.txtGroupByManualExt);
            this.pnlGroup.Controls.Add(this.txtGroupByExt);
            this.pnlGroup.Controls.Add(this.txtGroupByManualStop);
            this.pnlGroup.Controls.Add(this.txtGroupByExternalStop);
            this.pnlGroup.Controls.Add(this.txtGroupByFault);
            this.pnlGroup.Controls.Add(this.lblGroupByExt);
            this.pnlGroup.Location = new System.Drawing.Point(8, 14);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(343, 488);
            this.pnlGroup.TabIndex = 187;
            // 
            // btnGroupToExt
            // 
            this.btnGroupToExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupToExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupToExt.BackgroundImage")));
            this.btnGroupToExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupToExt.FlatAppearance.BorderSize = 0;
            this.btnGroupToExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupToExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupToExt.Location = new System.Drawing.Point(37, 459);
            this.btnGroupToExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupToExt.Name = "btnGroupToExt";
            this.btnGroupToExt.Size = new System.Drawing.Size(19, 19);
            this.btnGroupToExt.TabIndex = 122;
            this.btnGroupToExt.Tag = "8";
            this.btnGroupToExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupToExt.UseVisualStyleBackColor = false;
            this.btnGroupToExt.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGroup.AutoSize = true;
            this.lblGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGroup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblGroup.ForeColor = System.Drawing.Color.Crimson;
            this.lblGroup.Location = new System.Drawing.Point(46, 6);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(61, 18);
            this.lblGroup.TabIndex = 198;
            this.lblGroup.Tag = "0";
            this.lblGroup.Text = "_Group";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter_gruppi_500;
            this.pictureBox2.Location = new System.Drawing.Point(12, 5);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(319, 20);
            this.pictureBox2.TabIndex = 199;
            this.pictureBox2.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel10.Location = new System.Drawing.Point(96, 401);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(23, 23);
            this.panel10.TabIndex = 186;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel9.Location = new System.Drawing.Point(96, 344);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(23, 23);
            this.panel9.TabIndex = 185;
            // 
            // btnViewInG8
            // 
            this.btnViewInG8.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG8.FlatAppearance.BorderSize = 0;
            this.btnViewInG8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG8.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG8.ImageIndex = 0;
            this.btnViewInG8.Location = new System.Drawing.Point(61, 454);
            this.btnViewInG8.Name = "btnViewInG8";
            this.btnViewInG8.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG8.TabIndex = 172;
            this.btnViewInG8.Tag = "8";
            this.btnViewInG8.UseVisualStyleBackColor = false;
            this.btnViewInG8.Visible = false;
            this.btnViewInG8.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Location = new System.Drawing.Point(97, 287);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(23, 23);
            this.panel8.TabIndex = 184;
            // 
            // btnViewInG6
            // 
            this.btnViewInG6.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG6.FlatAppearance.BorderSize = 0;
            this.btnViewInG6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG6.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG6.ImageIndex = 0;
            this.btnViewInG6.Location = new System.Drawing.Point(61, 340);
            this.btnViewInG6.Name = "btnViewInG6";
            this.btnViewInG6.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG6.TabIndex = 170;
            this.btnViewInG6.Tag = "6";
            this.btnViewInG6.UseVisualStyleBackColor = false;
            this.btnViewInG6.Visible = false;
            this.btnViewInG6.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel7.Location = new System.Drawing.Point(96, 230);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(23, 23);
            this.panel7.TabIndex = 183;
            // 
            // btnViewInG5
            // 
            this.btnViewInG5.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG5.FlatAppearance.BorderSize = 0;
            this.btnViewInG5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG5.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG5.ImageIndex = 0;
            this.btnViewInG5.Location = new System.Drawing.Point(61, 283);
            this.btnViewInG5.Name = "btnViewInG5";
            this.btnViewInG5.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG5.TabIndex = 169;
            this.btnViewInG5.Tag = "5";
            this.btnViewInG5.UseVisualStyleBackColor = false;
            this.btnViewInG5.Visible = false;
            this.btnViewInG5.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel6.Location = new System.Drawing.Point(96, 116);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(23, 23);
            this.panel6.TabIndex = 182;
            // 
            // btnViewInG4
            // 
            this.btnViewInG4.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG4.FlatAppearance.BorderSize = 0;
            this.btnViewInG4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG4.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG4.ImageIndex = 0;
            this.btnViewInG4.Location = new System.Drawing.Point(61, 226);
            this.btnViewInG4.Name = "btnViewInG4";
            this.btnViewInG4.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG4.TabIndex = 168;
            this.btnViewInG4.Tag = "4";
            this.btnViewInG4.UseVisualStyleBackColor = false;
            this.btnViewInG4.Visible = false;
            this.btnViewInG4.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Location = new System.Drawing.Point(97, 173);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(23, 23);
            this.panel5.TabIndex = 181;
            // 
            // btnViewInG3
            // 
            this.btnViewInG3.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG3.FlatAppearance.BorderSize = 0;
            this.btnViewInG3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG3.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG3.ImageIndex = 0;
            this.btnViewInG3.Location = new System.Drawing.Point(61, 169);
            this.btnViewInG3.Name = "btnViewInG3";
            this.btnViewInG3.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG3.TabIndex = 167;
            this.btnViewInG3.Tag = "3";
            this.btnViewInG3.UseVisualStyleBackColor = false;
            this.btnViewInG3.Visible = false;
            this.btnViewInG3.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel4.Location = new System.Drawing.Point(96, 59);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(23, 23);
            this.panel4.TabIndex = 180;
            // 
            // btnViewInG2
            // 
            this.btnViewInG2.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG2.FlatAppearance.BorderSize = 0;
            this.btnViewInG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG2.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG2.ImageIndex = 0;
            this.btnViewInG2.Location = new System.Drawing.Point(61, 112);
            this.btnViewInG2.Name = "btnViewInG2";
            this.btnViewInG2.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG2.TabIndex = 166;
            this.btnViewInG2.Tag = "2";
            this.btnViewInG2.UseVisualStyleBackColor = false;
            this.btnViewInG2.Visible = false;
            this.btnViewInG2.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByFault
            // 
            this.cmbLvByFault.BackColor = System.Drawing.Color.White;
            this.cmbLvByFault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByFault.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByFault.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByFault.FormattingEnabled = true;
            this.cmbLvByFault.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByFault.Location = new System.Drawing.Point(125, 400);
            this.cmbLvByFault.Name = "cmbLvByFault";
            this.cmbLvByFault.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByFault.TabIndex = 179;
            // 
            // btnViewInG1
            // 
            this.btnViewInG1.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG1.FlatAppearance.BorderSize = 0;
            this.btnViewInG1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG1.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG1.ImageIndex = 0;
            this.btnViewInG1.Location = new System.Drawing.Point(61, 55);
            this.btnViewInG1.Name = "btnViewInG1";
            this.btnViewInG1.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG1.TabIndex = 165;
            this.btnViewInG1.Tag = "1";
            this.btnViewInG1.UseVisualStyleBackColor = false;
            this.btnViewInG1.Visible = false;
            this.btnViewInG1.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // btnGroupByPreExt
            // 
            this.btnGroupByPreExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByPreExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByPreExt.BackgroundImage")));
            this.btnGroupByPreExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByPreExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByPreExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByPreExt.Location = new System.Drawing.Point(37, 118);
            this.btnGroupByPreExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByPreExt.Name = "btnGroupByPreExt";
            this.btnGroupByPreExt.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByPreExt.TabIndex = 104;
            this.btnGroupByPreExt.Tag = "2";
            this.btnGroupByPreExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByPreExt.UseVisualStyleBackColor = false;
            this.btnGroupByPreExt.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupToExt
            // 
            this.txtGroupToExt.BackColor = System.Drawing.Color.White;
            this.txtGroupToExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupToExt.Enabled = false;
            this.txtGroupToExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupToExt.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupToExt.Location = new System.Drawing.Point(35, 457);
            this.txtGroupToExt.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupToExt.Name = "txtGroupToExt";
            this.txtGroupToExt.Size = new System.Drawing.Size(58, 23);
            this.txtGroupToExt.TabIndex = 120;
            this.txtGroupToExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbLvByExternalStop
            // 
            this.cmbLvByExternalStop.BackColor = System.Drawing.Color.White;
            this.cmbLvByExternalStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByExternalStop.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByExternalStop.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByExternalStop.FormattingEnabled = true;
            this.cmbLvByExternalStop.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByExternalStop.Location = new System.Drawing.Point(125, 343);
            this.cmbLvByExternalStop.Name = "cmbLvByExternalStop";
            this.cmbLvByExternalStop.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByExternalStop.TabIndex = 178;
            // 
            // btnGroupByAutoExt
            // 
            this.btnGroupByAutoExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByAutoExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByAutoExt.BackgroundImage")));
            this.btnGroupByAutoExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByAutoExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByAutoExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByAutoExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByAutoExt.Location = new System.Drawing.Point(37, 175);
            this.btnGroupByAutoExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByAutoExt.Name = "btnGroupByAutoExt";
            this.btnGroupByAutoExt.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByAutoExt.TabIndex = 107;
            this.btnGroupByAutoExt.Tag = "3";
            this.btnGroupByAutoExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByAutoExt.UseVisualStyleBackColor = false;
            this.btnGroupByAutoExt.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByManualStop
            // 
            this.cmbLvByManualStop.BackColor = System.Drawing.Color.White;
            this.cmbLvByManualStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByManualStop.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByManualStop.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByManualStop.FormattingEnabled = true;
            this.cmbLvByManualStop.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByManualStop.Location = new System.Drawing.Point(125, 286);
            this.cmbLvByManualStop.Name = "cmbLvByManualStop";
            this.cmbLvByManualStop.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByManualStop.TabIndex = 177;
            // 
            // lblGroupByManualExt
            // 
            this.lblGroupByManualExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByManualExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByManualExt.Location = new System.Drawing.Point(35, 198);
            this.lblGroupByManualExt.Name = "lblGroupByManualExt";
            this.lblGroupByManualExt.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByManualExt.TabIndex = 109;
            this.lblGroupByManualExt.Text = "_GroupByManualExt";
            this.lblGroupByManualExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGroupByExt
            // 
            this.btnGroupByExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByExt.BackgroundImage")));
            this.btnGroupByExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByExt.Location = new System.Drawing.Point(37, 61);
            this.btnGroupByExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByExt.Name = "btnGroupByExt";
            this.btnGroupByExt.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByExt.TabIndex = 99;
            this.btnGroupByExt.Tag = "1";
            this.btnGroupByExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByExt.UseVisualStyleBackColor = false;
            this.btnGroupByExt.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroupByAutoExt
            // 
            this.lblGroupByAutoExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByAutoExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByAutoExt.Location = new System.Drawing.Point(35, 141);
            this.lblGroupByAutoExt.Name = "lblGroupByAutoExt";
            this.lblGroupByAutoExt.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByAutoExt.TabIndex = 106;
            this.lblGroupByAutoExt.Text = "_GroupByAutoExt";
            this.lblGroupByAutoExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbLvByManualExt
            // 
            this.cmbLvByManualExt.BackColor = System.Drawing.Color.White;
            this.cmbLvByManualExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByManualExt.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByManualExt.FormattingEnabled = true;
            this.cmbLvByManualExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByManualExt.Location = new System.Drawing.Point(125, 229);
            this.cmbLvByManualExt.Name = "cmbLvByManualExt";
            this.cmbLvByManualExt.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByManualExt.TabIndex = 176;
            // 
            // btnGroupByManualExt
            // 
            this.btnGroupByManualExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByManualExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByManualExt.BackgroundImage")));
            this.btnGroupByManualExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByManualExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByManualExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByManualExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByManualExt.Location = new System.Drawing.Point(37, 232);
            this.btnGroupByManualExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByManualExt.Name = "btnGroupByManualExt";
            this.btnGroupByManualExt.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByManualExt.TabIndex = 110;
            this.btnGroupByManualExt.Tag = "4";
            this.btnGroupByManualExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByManualExt.UseVisualStyleBackColor = false;
            this.btnGroupByManualExt.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupByPreExt
            // 
            this.txtGroupByPreExt.BackColor = System.Drawing.Color.White;
            this.txtGroupByPreExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByPreExt.Enabled = false;
            this.txtGroupByPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByPreExt.Location = new System.Drawing.Point(35, 116);
            this.txtGroupByPreExt.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByPreExt.Name = "txtGroupByPreExt";
            this.txtGroupByPreExt.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByPreExt.TabIndex = 102;
            this.txtGroupByPreExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbLvByAutoExt
            // 
            this.cmbLvByAutoExt.BackColor = System.Drawing.Color.White;
            this.cmbLvByAutoExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByAutoExt.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByAutoExt.FormattingEnabled = true;
            this.cmbLvByAutoExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByAutoExt.Location = new System.Drawing.Point(125, 172);
            this.cmbLvByAutoExt.Name = "cmbLvByAutoExt";
            this.cmbLvByAutoExt.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByAutoExt.TabIndex = 175;
            // 
            // txtGroupByAutoExt
            // 
            this.txtGroupByAutoExt.BackColor = System.Drawing.Color.White;
            this.txtGroupByAutoExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByAutoExt.Enabled = false;
            this.txtGroupByAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByAutoExt.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByAutoExt.Location = new System.Drawing.Point(35, 173);
            this.txtGroupByAutoExt.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByAutoExt.Name = "txtGroupByAutoExt";
            this.txtGroupByAutoExt.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByAutoExt.TabIndex = 105;
            this.txtGroupByAutoExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGroupByManualStop
            // 
            this.lblGroupByManualStop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByManualStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByManualStop.Location = new System.Drawing.Point(35, 255);
            this.lblGroupByManualStop.Name = "lblGroupByManualStop";
            this.lblGroupByManualStop.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByManualStop.TabIndex = 112;
            this.lblGroupByManualStop.Text = "_GroupByManualStop";
            this.lblGroupByManualStop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbLvByPreExt
            // 
            this.cmbLvByPreExt.BackColor = System.Drawing.Color.White;
            this.cmbLvByPreExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByPreExt.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByPreExt.FormattingEnabled = true;
            this.cmbLvByPreExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByPreExt.Location = new System.Drawing.Point(125, 115);
            this.cmbLvByPreExt.Name = "cmbLvByPreExt";
            this.cmbLvByPreExt.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByPreExt.TabIndex = 174;
            // 
            // lblGroupByPreExt
            // 
            this.lblGroupByPreExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByPreExt.Location = new System.Drawing.Point(35, 84);
            this.lblGroupByPreExt.Name = "lblGroupByPreExt";
            this.lblGroupByPreExt.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByPreExt.TabIndex = 103;
            this.lblGroupByPreExt.Text = "_GroupByPreExt";
            this.lblGroupByPreExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGroupByManualStop
            // 
            this.btnGroupByManualStop.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByManualStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByManualStop.BackgroundImage")));
            this.btnGroupByManualStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByManualStop.FlatAppearance.BorderSize = 0;
            this.btnGroupByManualStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByManualStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByManualStop.Location = new System.Drawing.Point(37, 289);
            this.btnGroupByManualStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByManualStop.Name = "btnGroupByManualStop";
            this.btnGroupByManualStop.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByManualStop.TabIndex = 113;
            this.btnGroupByManualStop.Tag = "5";
            this.btnGroupByManualStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByManualStop.UseVisualStyleBackColor = false;
            this.btnGroupByManualStop.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByExt
            // 
            this.cmbLvByExt.BackColor = System.Drawing.Color.White;
            this.cmbLvByExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvByExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByExt.ForeColor = System.Drawing.Color.Black;
            this.cmbLvByExt.FormattingEnabled = true;
            this.cmbLvByExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByExt.Location = new System.Drawing.Point(125, 59);
            this.cmbLvByExt.Name = "cmbLvByExt";
            this.cmbLvByExt.Size = new System.Drawing.Size(178, 24);
            this.cmbLvByExt.TabIndex = 173;
            // 
            // btnViewInG7
            // 
            this.btnViewInG7.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG7.FlatAppearance.BorderSize = 0;
            this.btnViewInG7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG7.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG7.ImageIndex = 0;
            this.btnViewInG7.Location = new System.Drawing.Point(61, 397);
            this.btnViewInG7.Name = "btnViewInG7";
            this.btnViewInG7.Size = new System.Drawing.Size(30, 30);
            this.btnViewInG7.TabIndex = 171;
            this.btnViewInG7.Tag = "7";
            this.btnViewInG7.UseVisualStyleBackColor = false;
            this.btnViewInG7.Visible = false;
            this.btnViewInG7.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroupByExternalStop
            // 
            this.lblGroupByExternalStop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByExternalStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByExternalStop.Location = new System.Drawing.Point(35, 312);
            this.lblGroupByExternalStop.Name = "lblGroupByExternalStop";
            this.lblGroupByExternalStop.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByExternalStop.TabIndex = 115;
            this.lblGroupByExternalStop.Text = "_GroupByExternalStop";
            this.lblGroupByExternalStop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGroupToExt
            // 
            this.lblGroupToExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupToExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupToExt.Location = new System.Drawing.Point(35, 426);
            this.lblGroupToExt.Name = "lblGroupToExt";
            this.lblGroupToExt.Size = new System.Drawing.Size(296, 30);
            this.lblGroupToExt.TabIndex = 121;
            this.lblGroupToExt.Text = "_GroupToExt";
            this.lblGroupToExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGroupByFault
            // 
            this.lblGroupByFault.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByFault.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByFault.Location = new System.Drawing.Point(35, 369);
            this.lblGroupByFault.Name = "lblGroupByFault";
            this.lblGroupByFault.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByFault.TabIndex = 118;
            this.lblGroupByFault.Text = "_GroupByFault";
            this.lblGroupByFault.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGroupByExternalStop
            // 
            this.btnGroupByExternalStop.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByExternalStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByExternalStop.BackgroundImage")));
            this.btnGroupByExternalStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByExternalStop.FlatAppearance.BorderSize = 0;
            this.btnGroupByExternalStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByExternalStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByExternalStop.Location = new System.Drawing.Point(37, 346);
            this.btnGroupByExternalStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByExternalStop.Name = "btnGroupByExternalStop";
            this.btnGroupByExternalStop.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByExternalStop.TabIndex = 116;
            this.btnGroupByExternalStop.Tag = "6";
            this.btnGroupByExternalStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByExternalStop.UseVisualStyleBackColor = false;
            this.btnGroupByExternalStop.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // btnGroupByFault
            // 
            this.btnGroupByFault.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByFault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByFault.BackgroundImage")));
            this.btnGroupByFault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByFault.FlatAppearance.BorderSize = 0;
            this.btnGroupByFault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByFault.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByFault.Location = new System.Drawing.Point(37, 403);
            this.btnGroupByFault.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByFault.Name = "btnGroupByFault";
            this.btnGroupByFault.Size = new System.Drawing.Size(19, 19);
            this.btnGroupByFault.TabIndex = 119;
            this.btnGroupByFault.Tag = "7";
            this.btnGroupByFault.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByFault.UseVisualStyleBackColor = false;
            this.btnGroupByFault.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupByManualExt
            // 
            this.txtGroupByManualExt.BackColor = System.Drawing.Color.White;
            this.txtGroupByManualExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByManualExt.Enabled = false;
            this.txtGroupByManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByManualExt.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByManualExt.Location = new System.Drawing.Point(35, 230);
            this.txtGroupByManualExt.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByManualExt.Name = "txtGroupByManualExt";
            this.txtGroupByManualExt.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByManualExt.TabIndex = 108;
            this.txtGroupByManualExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGroupByExt
            // 
            this.txtGroupByExt.BackColor = System.Drawing.Color.White;
            this.txtGroupByExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByExt.Enabled = false;
            this.txtGroupByExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByExt.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByExt.Location = new System.Drawing.Point(35, 59);
            this.txtGroupByExt.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByExt.Name = "txtGroupByExt";
            this.txtGroupByExt.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByExt.TabIndex = 96;
            this.txtGroupByExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGroupByManualStop
            // 
            this.txtGroupByManualStop.BackColor = System.Drawing.Color.White;
            this.txtGroupByManualStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByManualStop.Enabled = false;
            this.txtGroupByManualStop.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByManualStop.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByManualStop.Location = new System.Drawing.Point(35, 287);
            this.txtGroupByManualStop.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByManualStop.Name = "txtGroupByManualStop";
            this.txtGroupByManualStop.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByManualStop.TabIndex = 111;
            this.txtGroupByManualStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGroupByExternalStop
            // 
            this.txtGroupByExternalStop.BackColor = System.Drawing.Color.White;
            this.txtGroupByExternalStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByExternalStop.Enabled = false;
            this.txtGroupByExternalStop.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByExternalStop.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByExternalStop.Location = new System.Drawing.Point(35, 344);
            this.txtGroupByExternalStop.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByExternalStop.Name = "txtGroupByExternalStop";
            this.txtGroupByExternalStop.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByExternalStop.TabIndex = 114;
            this.txtGroupByExternalStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGroupByFault
            // 
            this.txtGroupByFault.BackColor = System.Drawing.Color.White;
            this.txtGroupByFault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupByFault.Enabled = false;
            this.txtGroupByFault.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByFault.ForeColor = System.Drawing.Color.DimGray;
            this.txtGroupByFault.Location = new System.Drawing.Point(35, 401);
            this.txtGroupByFault.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtGroupByFault.Name = "txtGroupByFault";
            this.txtGroupByFault.Size = new System.Drawing.Size(58, 23);
            this.txtGroupByFault.TabIndex = 117;
            this.txtGroupByFault.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGroupByExt
            // 
            this.lblGroupByExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByExt.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroupByExt.Location = new System.Drawing.Point(35, 27);
            this.lblGroupByExt.Name = "lblGroupByExt";
            this.lblGroupByExt.Size = new System.Drawing.Size(296, 30);
            this.lblGroupByExt.TabIndex = 97;
            this.lblGroupByExt.Text = "_GroupByExt";
            this.lblGroupByExt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlFront
            // 
            this.pnlFront.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFront.Controls.Add(this.panel2);
            this.pnlFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFront.Location = new System.Drawing.Point(0, 0);
            this.pnlFront.Name = "pnlFront";
            this.pnlFront.Size = new System.Drawing.Size(1033, 596);
            this.pnlFront.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(389, 596);
            this.panel2.TabIndex = 28;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel1.Controls.Add(this.pnlEvalDirty1);
            this.flowLayoutPanel1.Controls.Add(this.pnlReCheckLoop1);
            this.flowLayoutPanel1.Controls.Add(this.pnlDoppioDriving1);
            this.flowLayoutPanel1.Controls.Add(this.pnlConfirm);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox4);
            this.flowLayoutPanel1.Controls.Add(this.pnlValveTime);
            this.flowLayoutPanel1.Controls.Add(this.pnlNoSupervision);
            this.flowLayoutPanel1.Controls.Add(this.panel24);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(318, 511);
            this.flowLayoutPanel1.TabIndex = 185;
            this.flowLayoutPanel1.Tag = "0";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_timer_500;
            this.pictureBox3.Location = new System.Drawing.Point(3, 5);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(307, 20);
            this.pictureBox3.TabIndex = 198;
            this.pictureBox3.TabStop = false;
            // 
            // pnlEvalDirty1
            // 
            this.pnlEvalDirty1.BackColor = System.Drawing.Color.Transparent;
            this.pnlEvalDirty1.Controls.Add(this.lblAutoPreExtinguishTime);
            this.pnlEvalDirty1.Controls.Add(this.nudAutoPreExtinguishTime);
            this.pnlEvalDirty1.Location = new System.Drawing.Point(3, 28);
            this.pnlEvalDirty1.Name = "pnlEvalDirty1";
            this.pnlEvalDirty1.Size = new System.Drawing.Size(307, 35);
            this.pnlEvalDirty1.TabIndex = 185;
            // 
            // lblAutoPreExtinguishTime
            // 
            this.lblAutoPreExtinguishTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAutoPreExtinguishTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblAutoPreExtinguishTime.Location = new System.Drawing.Point(28, 1);
            this.lblAutoPreExtinguishTime.Name = "lblAutoPreExtinguishTime";
            this.lblAutoPreExtinguishTime.Size = new System.Drawing.Size(207, 33);
            this.lblAutoPreExtinguishTime.TabIndex = 117;
            this.lblAutoPreExtinguishTime.Text = "_AutoPreExtinguishTime";
            this.lblAutoPreExtinguishTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudAutoPreExtinguishTime
            // 
            this.nudAutoPreExtinguishTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAutoPreExtinguishTime.ForeColor = System.Drawing.Color.DimGray;
            this.nudAutoPreExtinguishTime.Location = new System.Drawing.Point(241, 4);
            this.nudAutoPreExtinguishTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAutoPreExtinguishTime.Name = "nudAutoPreExtinguishTime";
            this.nudAutoPreExtinguishTime.Size = new System.Drawing.Size(54, 26);
            this.nudAutoPreExtinguishTime.TabIndex = 119;
            // 
            // pnlReCheckLoop1
            // 
            this.pnlReCheckLoop1.BackColor = System.Drawing.Color.Transparent;
            this.pnlReCheckLoop1.Controls.Add(this.lblManualPreExtinguishTime);
            this.pnlReCheckLoop1.Controls.Add(this.nudManualPreExtinguishTime);
            this.pnlReCheckLoop1.Location = new System.Drawing.Point(3, 69);
            this.pnlReCheckLoop1.Name = "pnlReCheckLoop1";
            this.pnlReCheckLoop1.Size = new System.Drawing.Size(307, 35);
            this.pnlReCheckLoop1.TabIndex = 187;
            // 
            // lblManualPreExtinguishTime
            // 
            this.lblManualPreExtinguishTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblManualPreExtinguishTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblManualPreExtinguishTime.Location = new System.Drawing.Point(28, 1);
            this.lblManualPreExtinguishTime.Name = "lblManualPreExtinguishTime";
            this.lblManualPreExtinguishTime.Size = new System.Drawing.Size(207, 33);
            this.lblManualPreExtinguishTime.TabIndex = 120;
            this.lblManualPreExtinguishTime.Text = "_ManualPreExtinguishTime";
            this.lblManualPreExtinguishTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudManualPreExtinguishTime
            // 
            this.nudManualPreExtinguishTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudManualPreExtinguishTime.ForeColor = System.Drawing.Color.DimGray;
            this.nudManualPreExtinguishTime.Location = new System.Drawing.Point(241, 4);
            this.nudManualPreExtinguishTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudManualPreExtinguishTime.Name = "nudManualPreExtinguishTime";
            this.nudManualPreExtinguishTime.Size = new System.Drawing.Size(54, 26);
            this.nudManualPreExtinguishTime.TabIndex = 121;
            // 
            // pnlDoppioDriving1
            // 
            this.pnlDoppioDriving1.BackColor = System.Drawing.Color.Transparent;
            this.pnlDoppioDriving1.Controls.Add(this.nudMissingConfirmationTests);
            this.pnlDoppioDriving1.Controls.Add(this.lblMissingConfirmationTests);
            this.pnlDoppioDriving1.Location = new System.Drawing.Point(3, 110);
            this.pnlDoppioDriving1.Name = "pnlDoppioDriving1";
            this.pnlDoppioDriving1.Size = new System.Drawing.Size(307, 35);
            this.pnlDoppioDriving1.TabIndex = 186;
            // 
            // nudMissingConfirmationTests
            // 
            this.nudMissingConfirmationTests.Font = new System.Drawing.Font("Arial", 12F);
            this.nudMissingConfirmationTests.ForeColor = System.Drawing.Color.DimGray;
            this.nudMissingConfirmationTests.Location = new System.Drawing.Point(241, 4);
            this.nudMissingConfirmationTests.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMissingConfirmationTests.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMissingConfirmationTests.Name = "nudMissingConfirmationTests";
            this.nudMissingConfirmationTests.Size = new System.Drawing.Size(54, 26);
            this.nudMissingConfirmationTests.TabIndex = 181;
            this.nudMissingConfirmationTests.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblMissingConfirmationTests
            // 
            this.lblMissingConfirmationTests.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMissingConfirmationTests.ForeColor = System.Drawing.Color.DimGray;
            this.lblMissingConfirmationTests.Location = new System.Drawing.Point(28, 1);
            this.lblMissingConfirmationTests.Name = "lblMissingConfirmationTests";
            this.lblMissingConfirmationTests.Size = new System.Drawing.Size(207, 33);
            this.lblMissingConfirmationTests.TabIndex = 180;
            this.lblMissingConfirmationTests.Text = "_MissingConfirmationTests";
            this.lblMissingConfirmationTests.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfirm.Controls.Add(this.nudAfterCheckWaitTime);
            this.pnlConfirm.Controls.Add(this.nudAfterExtWaitTime);
            this.pnlConfirm.Controls.Add(this.lblAfterExtWaitTime);
            this.pnlConfirm.Controls.Add(this.lblAfterCheckWaitTime);
            this.pnlConfirm.Location = new System.Drawing.Point(3, 151);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new System.Drawing.Size(307, 78);
            this.pnlConfirm.TabIndex = 190;
            // 
            // nudAfterCheckWaitTime
            // 
            this.nudAfterCheckWaitTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAfterCheckWaitTime.ForeColor = System.Drawing.Color.DimGray;
            this.nudAfterCheckWaitTime.Location = new System.Drawing.Point(241, 44);
            this.nudAfterCheckWaitTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAfterCheckWaitTime.Name = "nudAfterCheckWaitTime";
            this.nudAfterCheckWaitTime.Size = new System.Drawing.Size(54, 26);
            this.nudAfterCheckWaitTime.TabIndex = 115;
            // 
            // nudAfterExtWaitTime
            // 
            this.nudAfterExtWaitTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAfterExtWaitTime.ForeColor = System.Drawing.Color.DimGray;
            this.nudAfterExtWaitTime.Location = new System.Drawing.Point(241, 4);
            this.nudAfterExtWaitTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAfterExtWaitTime.Name = "nudAfterExtWaitTime";
            this.nudAfterExtWaitTime.Size = new System.Drawing.Size(54, 26);
            this.nudAfterExtWaitTime.TabIndex = 114;
            // 
            // lblAfterExtWaitTime
            // 
            this.lblAfterExtWaitTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAfterExtWaitTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblAfterExtWaitTime.Location = new System.Drawing.Point(27, 3);
            this.lblAfterExtWaitTime.Name = "lblAfterExtWaitTime";
            this.lblAfterExtWaitTime.Size = new System.Drawing.Size(207, 33);
            this.lblAfterExtWaitTime.TabIndex = 110;
            this.lblAfterExtWaitTime.Text = "_AfterExtWaitTime";
            this.lblAfterExtWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAfterCheckWaitTime
            // 
            this.lblAfterCheckWaitTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterCheckWaitTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblAfterCheckWaitTime.Location = new System.Drawing.Point(27, 43);
            this.lblAfterCheckWaitTime.Name = "lblAfterCheckWaitTime";
            this.lblAfterCheckWaitTime.Size = new System.Drawing.Size(207, 33);
            this.lblAfterCheckWaitTime.TabIndex = 111;
            this.lblAfterCheckWaitTime.Text = "_AfterCheckWaitTime";
            this.lblAfterCheckWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.pictureBox4.Location = new System.Drawing.Point(3, 242);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(307, 20);
            this.pictureBox4.TabIndex = 199;
            this.pictureBox4.TabStop = false;
            // 
            // pnlValveTime
            // 
            this.pnlValveTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlValveTime.Controls.Add(this.ckbValveTime);
            this.pnlValveTime.Controls.Add(this.lblValveTime);
            this.pnlValveTime.Controls.Add(this.nudValveTime);
            this.pnlValveTime.Location = new System.Drawing.Point(3, 265);
            this.pnlValveTime.Name = "pnlValveTime";
            this.pnlValveTime.Size = new System.Drawing.Size(307, 50);
            this.pnlValveTime.TabIndex = 186;
            // 
            // ckbValveTime
            // 
            this.ckbValveTime.AutoSize = true;
            this.ckbValveTime.ForeColor = System.Drawing.Color.DimGray;
            this.ckbValveTime.Location = new System.Drawing.Point(29, 28);
            this.ckbValveTime.Name = "ckbValveTime";
            this.ckbValveTime.Size = new System.Drawing.Size(48, 15);
            this.ckbValveTime.Style = MetroFramework.MetroColorStyle.Teal;
            this.ckbValveTime.TabIndex = 177;
            this.ckbValveTime.Text = "_Mai";
            this.ckbValveTime.UseCustomBackColor = true;
            this.ckbValveTime.UseCustomForeColor = true;
            this.ckbValveTime.UseSelectable = true;
            this.ckbValveTime.CheckedChanged += new System.EventHandler(this.ckbValveTime_CheckedChanged);
            // 
            // lblValveTime
            // 
            this.lblValveTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblValveTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblValveTime.Location = new System.Drawing.Point(26, 1);
            this.lblValveTime.Name = "lblValveTime";
            this.lblValveTime.Size = new System.Drawing.Size(207, 33);
            this.lblValveTime.TabIndex = 116;
            this.lblValveTime.Text = "_ValveTime";
            this.lblValveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudValveTime
            // 
            this.nudValveTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudValveTime.ForeColor = System.Drawing.Color.DimGray;
            this.nudValveTime.Location = new System.Drawing.Point(241, 10);
            this.nudValveTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValveTime.Name = "nudValveTime";
            this.nudValveTime.Size = new System.Drawing.Size(54, 26);
            this.nudValveTime.TabIndex = 118;
            // 
            // pnlNoSupervision
            // 
            this.pnlNoSupervision.BackColor = System.Drawing.Color.Transparent;
            this.pnlNoSupervision.Controls.Add(this.ckbUseConfirm);
            this.pnlNoSupervision.Controls.Add(this.lblUseConfirm);
            this.pnlNoSupervision.Location = new System.Drawing.Point(3, 321);
            this.pnlNoSupervision.Name = "pnlNoSupervision";
            this.pnlNoSupervision.Size = new System.Drawing.Size(307, 35);
            this.pnlNoSupervision.TabIndex = 191;
            // 
            // ckbUseConfirm
            // 
            this.ckbUseConfirm.Location = new System.Drawing.Point(241, 7);
            this.ckbUseConfirm.Name = "ckbUseConfirm";
            this.ckbUseConfirm.Size = new System.Drawing.Size(53, 16);
            this.ckbUseConfirm.Style = MetroFramework.MetroColorStyle.Teal;
            this.ckbUseConfirm.TabIndex = 45;
            this.ckbUseConfirm.Text = "Off";
            this.ckbUseConfirm.UseSelectable = true;
            // 
            // lblUseConfirm
            // 
            this.lblUseConfirm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseConfirm.ForeColor = System.Drawing.Color.DimGray;
            this.lblUseConfirm.Location = new System.Drawing.Point(26, 1);
            this.lblUseConfirm.Name = "lblUseConfirm";
            this.lblUseConfirm.Size = new System.Drawing.Size(207, 33);
            this.lblUseConfirm.TabIndex = 44;
            this.lblUseConfirm.Text = "_NoSupervision";
            this.lblUseConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.Transparent;
            this.panel24.Controls.Add(this.lblEnrolled);
            this.panel24.Controls.Add(this.ckbEnrolled);
            this.panel24.Location = new System.Drawing.Point(3, 362);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(307, 35);
            this.panel24.TabIndex = 187;
            this.panel24.Visible = false;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 10F);
            this.lblEnrolled.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled.Location = new System.Drawing.Point(28, 1);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(181, 33);
            this.lblEnrolled.TabIndex = 18;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEnrolled.Visible = false;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.AutoSize = true;
            this.ckbEnrolled.Location = new System.Drawing.Point(218, 5);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(80, 22);
            this.ckbEnrolled.TabIndex = 19;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnFrontTab);
            this.flpTitle.Controls.Add(this.btnZoneTab);
            this.flpTitle.Controls.Add(this.btnPointTab);
            this.flpTitle.Controls.Add(this.btnGroupTab);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(1033, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnFrontTab
            // 
            this.btnFrontTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFrontTab.AutoSize = true;
            this.btnFrontTab.BackColor = System.Drawing.Color.PaleVioletRed;
            this.btnFrontTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_ext;
            this.btnFrontTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFrontTab.FlatAppearance.BorderSize = 0;
            this.btnFrontTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrontTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFrontTab.ForeColor = System.Drawing.Color.White;
            this.btnFrontTab.Location = new System.Drawing.Point(8, 8);
            this.btnFrontTab.Name = "btnFrontTab";
            this.btnFrontTab.Size = new System.Drawing.Size(100, 40);
            this.btnFrontTab.TabIndex = 177;
            this.btnFrontTab.Tag = "_front";
            this.btnFrontTab.Text = "_FRONT";
            this.btnFrontTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnFrontTab.UseVisualStyleBackColor = false;
            this.btnFrontTab.Click += new System.EventHandler(this.btnSwitchTab_Click);
            // 
            // btnZoneTab
            // 
            this.btnZoneTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnZoneTab.AutoSize = true;
            this.btnZoneTab.BackColor = System.Drawing.Color.Crimson;
            this.btnZoneTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_zone;
            this.btnZoneTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZoneTab.FlatAppearance.BorderSize = 0;
            this.btnZoneTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoneTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoneTab.ForeColor = System.Drawing.Color.White;
            this.btnZoneTab.Location = new System.Drawing.Point(114, 8);
            this.btnZoneTab.Name = "btnZoneTab";
            this.btnZoneTab.Size = new System.Drawing.Size(100, 40);
            this.btnZoneTab.TabIndex = 179;
            this.btnZoneTab.Tag = "_zone";
            this.btnZoneTab.Text = "_ZONE";
            this.btnZoneTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnZoneTab.UseVisualStyleBackColor = false;
            this.btnZoneTab.Click += new System.EventHandler(this.btnSwitchTab_Click);
            // 
            // btnPointTab
            // 
            this.btnPointTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointTab.AutoSize = true;
            this.btnPointTab.BackColor = System.Drawing.Color.Crimson;
            this.btnPointTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_action;
            this.btnPointTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPointTab.FlatAppearance.BorderSize = 0;
            this.btnPointTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPointTab.ForeColor = System.Drawing.Color.White;
            this.btnPointTab.Location = new System.Drawing.Point(220, 8);
            this.btnPointTab.Name = "btnPointTab";
            this.btnPointTab.Size = new System.Drawing.Size(100, 40);
            this.btnPointTab.TabIndex = 181;
            this.btnPointTab.Tag = "_point";
            this.btnPointTab.Text = "_PUNTI";
            this.btnPointTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnPointTab.UseVisualStyleBackColor = false;
            this.btnPointTab.Click += new System.EventHandler(this.btnSwitchTab_Click);
            // 
            // btnGroupTab
            // 
            this.btnGroupTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGroupTab.AutoSize = true;
            this.btnGroupTab.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_group;
            this.btnGroupTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupTab.FlatAppearance.BorderSize = 0;
            this.btnGroupTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGroupTab.ForeColor = System.Drawing.Color.White;
            this.btnGroupTab.Location = new System.Drawing.Point(326, 8);
            this.btnGroupTab.Name = "btnGroupTab";
            this.btnGroupTab.Size = new System.Drawing.Size(100, 40);
            this.btnGroupTab.TabIndex = 182;
            this.btnGroupTab.Tag = "_group";
            this.btnGroupTab.Text = "_GRUPPI";
            this.btnGroupTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnGroupTab.UseVisualStyleBackColor = false;
            this.btnGroupTab.Click += new System.EventHandler(this.btnSwitchTab_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(432, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            this.imgButton.Images.SetKeyName(2, "Edit.gif");
            // 
            // ucEstinzioneMicro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.flpTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucEstinzioneMicro";
            this.Size = new System.Drawing.Size(1033, 650);
            this.Load += new System.EventHandler(this.ucEstinzione_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgPointToExt)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlPoint.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlZone.ResumeLayout(false);
            this.pnlDockTab.ResumeLayout(false);
            this.pnlDockTab.PerformLayout();
            this.pnlSelectZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPat)).EndInit();
            this.pnlGroupAction.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlFront.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlEvalDirty1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoPreExtinguishTime)).EndInit();
            this.pnlReCheckLoop1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudManualPreExtinguishTime)).EndInit();
            this.pnlDoppioDriving1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMissingConfirmationTests)).EndInit();
            this.pnlConfirm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAfterCheckWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAfterExtWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlValveTime.ResumeLayout(false);
            this.pnlValveTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValveTime)).EndInit();
            this.pnlNoSupervision.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
