using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEstinzioneCompact : UserControl
    {
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();
            var dataGridViewCellStyle14 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEstinzioneCompact));
            this.dgZoneToExt = new DataGridView();
            this.Zona = new DataGridViewTextBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.Numero = new DataGridViewTextBoxColumn();
            this.dgPointToExt = new DataGridView();
            this.CommonLine = new DataGridViewTextBoxColumn();
            this.Point = new DataGridViewTextBoxColumn();
            this.Indice = new DataGridViewTextBoxColumn();
            this.DescCommon = new DataGridViewTextBoxColumn();
            this.DescIndice = new DataGridViewTextBoxColumn();
            this.Block = new DataGridViewTextBoxColumn();
            this.Azione = new DataGridViewTextBoxColumn();
            this.DescAzione = new DataGridViewTextBoxColumn();
            this.imageList2 = new ImageList(this.components);
            this.pnlMain = new Panel();
            this.pnlPoint = new Panel();
            this.panel11 = new Panel();
            this.lblCommonLine = new Label();
            this.btnDelPoint = new Button();
            this.lblPointToExt = new Label();
            this.btnAddPoint = new Button();
            this.lblFunction = new Label();
            this.cmbOperandi = new ComboBox();
            this.cmbCommonLine = new ComboBox();
            this.cmbAzione = new ComboBox();
            this.cmbNum = new ComboBox();
            this.lblErrorPoint = new Label();
            this.lblMaxPoint = new Label();
            this.pnlZone = new Panel();
            this.pnlDockTab = new Panel();
            this.pnlSelectZone = new Panel();
            this.lblZoneToExt = new Label();
            this.cmbNumero = new ComboBox();
            this.lblNumero = new Label();
            this.btnDel = new Button();
            this.cmbZonaToExt = new ComboBox();
            this.btnAdd = new Button();
            this.pnlFront = new Panel();
            this.panel2 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.pictureBox3 = new PictureBox();
            this.pnlEvalDirty1 = new Panel();
            this.lblAutoPreExtinguishTime = new Label();
            this.nudAutoPreExtinguishTime = new NumericUpDown();
            this.pnlReCheckLoop1 = new Panel();
            this.lblManualPreExtinguishTime = new Label();
            this.nudManualPreExtinguishTime = new NumericUpDown();
            this.pnlDoppioDriving1 = new Panel();
            this.nudMissingConfirmationTests = new NumericUpDown();
            this.lblMissingConfirmationTests = new Label();
            this.pnlConfirm = new Panel();
            this.nudAfterCheckWaitTime = new NumericUpDown();
            this.nudAfterExtWaitTime = new NumericUpDown();
            this.lblAfterExtWaitTime = new Label();
            this.lblAfterCheckWaitTime = new Label();
            this.pictureBox4 = new PictureBox();
            this.pnlValveTime = new Panel();
            this.ckbValveTime = new MetroFramework.Controls.MetroCheckBox();
            this.lblValveTime = new Label();
            this.nudValveTime = new NumericUpDown();
            this.pnlNoSupervision = new Panel();
            this.ckbUseConfirm = new MetroFramework.Controls.MetroToggle();
            this.lblUseConfirm = new Label();
            this.panel24 = new Panel();
            this.lblEnrolled = new Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.pnlGroupAction = new Panel();
            this.pnlAction = new Panel();
            this.btnActionOnManualExt = new Button();
            this.btnActionOnAutoExt = new Button();
            this.btnActionOnPreExt = new Button();
            this.btnActionOnExt = new Button();
            this.lblAction = new Label();
            this.splitter1 = new PictureBox();
            this.lblActionOnExt = new Label();
            this.cmbActionOnPreExt = new ComboBox();
            this.lblActionOnAutoExt = new Label();
            this.cmbActionOnManualExt = new ComboBox();
            this.lblActionOnPreExt = new Label();
            this.cmbActionOnAutoExt = new ComboBox();
            this.cmbActionOnExt = new ComboBox();
            this.lblActionOnManualExt = new Label();
            this.pnlGroup = new Panel();
            this.btnGroupToExt = new Button();
            this.lblGroup = new Label();
            this.pictureBox2 = new PictureBox();
            this.panel10 = new Panel();
            this.panel9 = new Panel();
            this.btnViewInG8 = new Button();
            this.panel8 = new Panel();
            this.btnViewInG6 = new Button();
            this.panel7 = new Panel();
            this.btnViewInG5 = new Button();
            this.panel6 = new Panel();
            this.btnViewInG4 = new Button();
            this.panel5 = new Panel();
            this.btnViewInG3 = new Button();
            this.panel4 = new Panel();
            this.btnViewInG2 = new Button();
            this.cmbLvByFault = new ComboBox();
            this.btnViewInG1 = new Button();
            this.btnGroupByPreExt = new Button();
            this.txtGroupToExt = new TextBox();
            this.cmbLvByExternalStop = new ComboBox();
            this.btnGroupByAutoExt = new Button();
            this.cmbLvByManualStop = new ComboBox();
            this.lblGroupByManualExt = new Label();
            this.btnGroupByExt = new Button();
            this.lblGroupByAutoExt = new Label();
            this.cmbLvByManualExt = new ComboBox();
            this.btnGroupByManualExt = new Button();
            this.txtGroupByPreExt = new TextBox();
            this.cmbLvByAutoExt = new ComboBox();
            this.txtGroupByAutoExt = new TextBox();
            this.lblGroupByManualStop = new Label();
            this.cmbLvByPreExt = new ComboBox();
            this.lblGroupByPreExt = new Label();
            this.btnGroupByManualStop = new Button();
            this.cmbLvByExt = new ComboBox();
            this.btnViewInG7 = new Button();
            this.lblGroupByExternalStop = new Label();
            this.lblGroupToExt = new Label();
            this.lblGroupByFault = new Label();
            this.btnGroupByExternalStop = new Button();
            this.btnGroupByFault = new Button();
            this.txtGroupByManualExt = new TextBox();
            this.txtGroupByExt = new TextBox();
            this.txtGroupByManualStop = new TextBox();
            this.txtGroupByExternalStop = new TextBox();
            this.txtGroupByFault = new TextBox();
            this.lblGroupByExt = new Label();
            this.flpTitle = new FlowLayoutPanel();
            this.btnFrontTab = new Button();
            this.btnZoneTab = new Button();
            this.btnPointTab = new Button();
            this.btnGroupTab = new Button();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgZoneToExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPointToExt)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlPoint.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlZone.SuspendLayout();
            this.pnlDockTab.SuspendLayout();
            this.pnlSelectZone.SuspendLayout();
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
            this.pnlGroupAction.SuspendLayout();
            this.pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgZoneToExt
            // 
            this.dgZoneToExt.AllowUserToAddRows = false;
            this.dgZoneToExt.AllowUserToDeleteRows = false;
            this.dgZoneToExt.AllowUserToOrderColumns = true;
            this.dgZoneToExt.AllowUserToResizeColumns = false;
            this.dgZoneToExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = Color.DimGray;
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            this.dgZoneToExt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgZoneToExt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZoneToExt.BackgroundColor = Color.DimGray;
            this.dgZoneToExt.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.DimGray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgZoneToExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgZoneToExt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgZoneToExt.Columns.AddRange(this.Zona, this.ID, this.Numero);
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.DimGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle5.ForeColor = Color.White;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dgZoneToExt.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgZoneToExt.EnableHeadersVisualStyles = false;
            this.dgZoneToExt.GridColor = Color.DimGray;
            this.dgZoneToExt.Location = new Point(22, 26);
            this.dgZoneToExt.Margin = new Padding(3, 4, 3, 4);
            this.dgZoneToExt.MultiSelect = false;
            this.dgZoneToExt.Name = "dgZoneToExt";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle6.ForeColor = Color.White;
            dataGridViewCellStyle6.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dgZoneToExt.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgZoneToExt.RowHeadersVisible = false;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            this.dgZoneToExt.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgZoneToExt.RowTemplate.Height = 18;
            this.dgZoneToExt.RowTemplate.ReadOnly = true;
            this.dgZoneToExt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgZoneToExt.Size = new Size(302, 466);
            this.dgZoneToExt.TabIndex = 7;
            // 
            // Zona
            // 
            dataGridViewCellStyle8.BackColor = Color.DimGray;
            dataGridViewCellStyle8.ForeColor = Color.White;
            dataGridViewCellStyle8.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            this.Zona.DefaultCellStyle = dataGridViewCellStyle8;
            this.Zona.HeaderText = "Zona";
            this.Zona.Name = "Zona";
            this.Zona.ReadOnly = true;
            this.Zona.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Numero
            // 
            this.Numero.HeaderText = "Numero";
            this.Numero.Name = "Numero";
            // 
            // dgPointToExt
            // 
            this.dgPointToExt.AllowUserToAddRows = false;
            this.dgPointToExt.AllowUserToDeleteRows = false;
            this.dgPointToExt.AllowUserToResizeColumns = false;
            this.dgPointToExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = Color.DimGray;
            dataGridViewCellStyle9.ForeColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            this.dgPointToExt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgPointToExt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPointToExt.BackgroundColor = Color.DimGray;
            this.dgPointToExt.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle10.ForeColor = Color.White;
            dataGridViewCellStyle10.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle10.SelectionForeColor = Color.White;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.dgPointToExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgPointToExt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPointToExt.Columns.AddRange(this.CommonLine, this.Point, this.Indice, this.DescCommon, this.DescIndice, this.Block, this.Azione, this.DescAzione);
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = Color.DimGray;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle11.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            this.dgPointToExt.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgPointToExt.EnableHeadersVisualStyles = false;
            this.dgPointToExt.GridColor = Color.DimGray;
            this.dgPointToExt.Location = new Point(299, 31);
            this.dgPointToExt.Margin = new Padding(3, 4, 3, 4);
            this.dgPointToExt.MultiSelect = false;
            this.dgPointToExt.Name = "dgPointToExt";
            this.dgPointToExt.RightToLeft = RightToLeft.No;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = Color.DimGray;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle12.ForeColor = Color.White;
            dataGridViewCellStyle12.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle12.SelectionForeColor = Color.White;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.dgPointToExt.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgPointToExt.RowHeadersVisible = false;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            this.dgPointToExt.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgPointToExt.RowTemplate.Height = 18;
            this.dgPointToExt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgPointToExt.Size = new Size(643, 381);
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
            dataGridViewCellStyle14.BackColor = Color.DimGray;
            dataGridViewCellStyle14.ForeColor = Color.White;
            dataGridViewCellStyle14.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle14.SelectionForeColor = Color.White;
            this.Point.DefaultCellStyle = dataGridViewCellStyle14;
            this.Point.HeaderText = "Point";
            this.Point.Name = "Point";
            this.Point.ReadOnly = true;
            this.Point.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.imageList2.ImageStream = (ImageListStreamer)(resources.GetObject("imageList2.ImageStream"));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "uscite-vuoto-vuoto30.gif");
            this.imageList2.Images.SetKeyName(1, "uscite-01.gif");
            this.imageList2.Images.SetKeyName(2, "uscite-Multi.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.Transparent;
            this.pnlMain.Controls.Add(this.pnlGroupAction);
            this.pnlMain.Controls.Add(this.pnlPoint);
            this.pnlMain.Controls.Add(this.pnlZone);
            this.pnlMain.Controls.Add(this.pnlFront);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 54);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1033, 596);
            this.pnlMain.TabIndex = 218;
            // 
            // pnlPoint
            // 
            this.pnlPoint.BackColor = Color.Transparent;
            this.pnlPoint.Controls.Add(this.panel11);
            this.pnlPoint.Controls.Add(this.dgPointToExt);
            this.pnlPoint.Dock = DockStyle.Fill;
            this.pnlPoint.Location = new Point(0, 0);
            this.pnlPoint.Name = "pnlPoint";
            this.pnlPoint.Size = new Size(1033, 596);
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
            this.panel11.Dock = DockStyle.Left;
            this.panel11.Location = new Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(282, 596);
            this.panel11.TabIndex = 34;
            // 
            // lblCommonLine
            // 
            this.lblCommonLine.AutoSize = true;
            this.lblCommonLine.Font = new System.Drawing.Font("Arial", 11F);
            this.lblCommonLine.ForeColor = Color.DimGray;
            this.lblCommonLine.Location = new Point(10, 71);
            this.lblCommonLine.Name = "lblCommonLine";
            this.lblCommonLine.Size = new Size(104, 17);
            this.lblCommonLine.TabIndex = 33;
            this.lblCommonLine.Text = "_CommonLine";
            // 
            // btnDelPoint
            // 
            this.btnDelPoint.BackColor = Color.Transparent;
            this.btnDelPoint.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_remove;
            this.btnDelPoint.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnDelPoint.FlatAppearance.BorderSize = 2;
            this.btnDelPoint.FlatStyle = FlatStyle.Flat;
            this.btnDelPoint.ForeColor = Color.Crimson;
            this.btnDelPoint.Location = new Point(236, 158);
            this.btnDelPoint.Margin = new Padding(3, 4, 3, 4);
            this.btnDelPoint.Name = "btnDelPoint";
            this.btnDelPoint.Size = new Size(40, 109);
            this.btnDelPoint.TabIndex = 12;
            this.btnDelPoint.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelPoint.UseVisualStyleBackColor = false;
            this.btnDelPoint.Click += new EventHandler(this.btnDelPoint_Click);
            // 
            // lblPointToExt
            // 
            this.lblPointToExt.AutoSize = true;
            this.lblPointToExt.Font = new System.Drawing.Font("Arial", 11F);
            this.lblPointToExt.ForeColor = Color.DimGray;
            this.lblPointToExt.Location = new Point(10, 51);
            this.lblPointToExt.Name = "lblPointToExt";
            this.lblPointToExt.Size = new Size(85, 17);
            this.lblPointToExt.TabIndex = 23;
            this.lblPointToExt.Text = "_PointToExt";
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.BackColor = Color.Transparent;
            this.btnAddPoint.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_add;
            this.btnAddPoint.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAddPoint.FlatAppearance.BorderSize = 2;
            this.btnAddPoint.FlatStyle = FlatStyle.Flat;
            this.btnAddPoint.ForeColor = Color.Green;
            this.btnAddPoint.Location = new Point(236, 43);
            this.btnAddPoint.Margin = new Padding(3, 4, 3, 4);
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Size = new Size(40, 109);
            this.btnAddPoint.TabIndex = 11;
            this.btnAddPoint.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddPoint.UseVisualStyleBackColor = false;
            this.btnAddPoint.Click += new EventHandler(this.btnAddPoint_Click);
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Font = new System.Drawing.Font("Arial", 11F);
            this.lblFunction.ForeColor = Color.DimGray;
            this.lblFunction.Location = new Point(10, 193);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new Size(72, 17);
            this.lblFunction.TabIndex = 32;
            this.lblFunction.Text = "_Function";
            // 
            // cmbOperandi
            // 
            this.cmbOperandi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOperandi.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbOperandi.ForeColor = Color.DimGray;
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
            this.cmbOperandi.Location = new Point(10, 90);
            this.cmbOperandi.Name = "cmbOperandi";
            this.cmbOperandi.Size = new Size(205, 25);
            this.cmbOperandi.TabIndex = 31;
            this.cmbOperandi.SelectedIndexChanged += new EventHandler(this.cmbOperandi_SelectionChangeCommitted);
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.BackColor = Color.White;
            this.cmbCommonLine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbCommonLine.ForeColor = Color.DimGray;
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
            this.cmbCommonLine.Location = new Point(10, 123);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new Size(205, 25);
            this.cmbCommonLine.TabIndex = 24;
            this.cmbCommonLine.SelectionChangeCommitted += new EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // cmbAzione
            // 
            this.cmbAzione.BackColor = Color.White;
            this.cmbAzione.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAzione.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbAzione.ForeColor = Color.DimGray;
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
            this.cmbAzione.Location = new Point(10, 212);
            this.cmbAzione.Name = "cmbAzione";
            this.cmbAzione.Size = new Size(205, 25);
            this.cmbAzione.TabIndex = 28;
            // 
            // cmbNum
            // 
            this.cmbNum.BackColor = Color.White;
            this.cmbNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNum.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbNum.ForeColor = Color.DimGray;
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
            this.cmbNum.Location = new Point(10, 161);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new Size(205, 25);
            this.cmbNum.TabIndex = 29;
            // 
            // lblErrorPoint
            // 
            this.lblErrorPoint.AutoSize = true;
            this.lblErrorPoint.Font = new System.Drawing.Font("Arial", 9F);
            this.lblErrorPoint.ForeColor = Color.Crimson;
            this.lblErrorPoint.Location = new Point(7, 243);
            this.lblErrorPoint.Name = "lblErrorPoint";
            this.lblErrorPoint.Size = new Size(139, 15);
            this.lblErrorPoint.TabIndex = 34;
            this.lblErrorPoint.Text = "_* selezione incompleta";
            this.lblErrorPoint.Visible = false;
            // 
            // lblMaxPoint
            // 
            this.lblMaxPoint.AutoSize = true;
            this.lblMaxPoint.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMaxPoint.ForeColor = Color.Crimson;
            this.lblMaxPoint.Location = new Point(7, 243);
            this.lblMaxPoint.Name = "lblMaxPoint";
            this.lblMaxPoint.Size = new Size(137, 15);
            this.lblMaxPoint.TabIndex = 35;
            this.lblMaxPoint.Text = "_* limite punti raggiunto";
            this.lblMaxPoint.Visible = false;
            // 
            // pnlZone
            // 
            this.pnlZone.BackColor = Color.Transparent;
            this.pnlZone.Controls.Add(this.pnlDockTab);
            this.pnlZone.Controls.Add(this.pnlSelectZone);
            this.pnlZone.Dock = DockStyle.Fill;
            this.pnlZone.Location = new Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new Size(1033, 596);
            this.pnlZone.TabIndex = 24;
            // 
            // pnlDockTab
            // 
            this.pnlDockTab.Controls.Add(this.dgZoneToExt);
            this.pnlDockTab.Dock = DockStyle.Fill;
            this.pnlDockTab.Location = new Point(282, 0);
            this.pnlDockTab.Name = "pnlDockTab";
            this.pnlDockTab.Padding = new Padding(0, 10, 0, 0);
            this.pnlDockTab.Size = new Size(751, 596);
            this.pnlDockTab.TabIndex = 16;
            // 
            // pnlSelectZone
            // 
            this.pnlSelectZone.Controls.Add(this.lblZoneToExt);
            this.pnlSelectZone.Controls.Add(this.cmbNumero);
            this.pnlSelectZone.Controls.Add(this.lblNumero);
            this.pnlSelectZone.Controls.Add(this.btnDel);
            this.pnlSelectZone.Controls.Add(this.cmbZonaToExt);
            this.pnlSelectZone.Controls.Add(this.btnAdd);
            this.pnlSelectZone.Dock = DockStyle.Left;
            this.pnlSelectZone.Location = new Point(0, 0);
            this.pnlSelectZone.Name = "pnlSelectZone";
            this.pnlSelectZone.Size = new Size(282, 596);
            this.pnlSelectZone.TabIndex = 15;
            // 
            // lblZoneToExt
            // 
            this.lblZoneToExt.AutoSize = true;
            this.lblZoneToExt.Font = new System.Drawing.Font("Arial", 11F);
            this.lblZoneToExt.ForeColor = Color.DimGray;
            this.lblZoneToExt.Location = new Point(10, 89);
            this.lblZoneToExt.Name = "lblZoneToExt";
            this.lblZoneToExt.Size = new Size(84, 17);
            this.lblZoneToExt.TabIndex = 5;
            this.lblZoneToExt.Text = "_ZoneToExt";
            // 
            // cmbNumero
            // 
            this.cmbNumero.BackColor = Color.White;
            this.cmbNumero.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNumero.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbNumero.ForeColor = Color.DimGray;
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
            this.cmbNumero.Location = new Point(10, 178);
            this.cmbNumero.Name = "cmbNumero";
            this.cmbNumero.Size = new Size(206, 25);
            this.cmbNumero.TabIndex = 13;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Font = new System.Drawing.Font("Arial", 11F);
            this.lblNumero.ForeColor = Color.DimGray;
            this.lblNumero.Location = new Point(10, 157);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new Size(68, 17);
            this.lblNumero.TabIndex = 14;
            this.lblNumero.Text = "_Numero";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = Color.Transparent;
            this.btnDel.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_remove;
            this.btnDel.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnDel.FlatAppearance.BorderSize = 2;
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.ForeColor = Color.Crimson;
            this.btnDel.Location = new Point(236, 158);
            this.btnDel.Margin = new Padding(3, 4, 3, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(40, 109);
            this.btnDel.TabIndex = 12;
            this.btnDel.TextAlign = ContentAlignment.BottomCenter;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // cmbZonaToExt
            // 
            this.cmbZonaToExt.BackColor = Color.White;
            this.cmbZonaToExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZonaToExt.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbZonaToExt.ForeColor = Color.DimGray;
            this.cmbZonaToExt.FormattingEnabled = true;
            this.cmbZonaToExt.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbZonaToExt.Location = new Point(10, 112);
            this.cmbZonaToExt.Name = "cmbZonaToExt";
            this.cmbZonaToExt.Size = new Size(205, 25);
            this.cmbZonaToExt.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_add;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAdd.FlatAppearance.BorderSize = 2;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ForeColor = Color.Green;
            this.btnAdd.Location = new Point(236, 43);
            this.btnAdd.Margin = new Padding(3, 4, 3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(40, 109);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.TextAlign = ContentAlignment.BottomCenter;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // pnlFront
            // 
            this.pnlFront.BackColor = Color.WhiteSmoke;
            this.pnlFront.Controls.Add(this.panel2);
            this.pnlFront.Dock = DockStyle.Fill;
            this.pnlFront.Location = new Point(0, 0);
            this.pnlFront.Name = "pnlFront";
            this.pnlFront.Size = new Size(1033, 596);
            this.pnlFront.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.ForeColor = Color.Black;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(389, 596);
            this.panel2.TabIndex = 28;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMargin = new Size(10, 0);
            this.flowLayoutPanel1.BackColor = Color.Transparent;
            this.flowLayoutPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.flowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel1.Controls.Add(this.pnlEvalDirty1);
            this.flowLayoutPanel1.Controls.Add(this.pnlReCheckLoop1);
            this.flowLayoutPanel1.Controls.Add(this.pnlDoppioDriving1);
            this.flowLayoutPanel1.Controls.Add(this.pnlConfirm);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox4);
            this.flowLayoutPanel1.Controls.Add(this.pnlValveTime);
            this.flowLayoutPanel1.Controls.Add(this.pnlNoSupervision);
            this.flowLayoutPanel1.Controls.Add(this.panel24);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F);
            this.flowLayoutPanel1.Location = new Point(10, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new Size(318, 511);
            this.flowLayoutPanel1.TabIndex = 185;
            this.flowLayoutPanel1.Tag = "0";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_timer_500;
            this.pictureBox3.Location = new Point(3, 5);
            this.pictureBox3.Margin = new Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(307, 20);
            this.pictureBox3.TabIndex = 198;
            this.pictureBox3.TabStop = false;
            // 
            // pnlEvalDirty1
            // 
            this.pnlEvalDirty1.BackColor = Color.Transparent;
            this.pnlEvalDirty1.Controls.Add(this.lblAutoPreExtinguishTime);
            this.pnlEvalDirty1.Controls.Add(this.nudAutoPreExtinguishTime);
            this.pnlEvalDirty1.Location = new Point(3, 28);
            this.pnlEvalDirty1.Name = "pnlEvalDirty1";
            this.pnlEvalDirty1.Size = new Size(307, 35);
            this.pnlEvalDirty1.TabIndex = 185;
            // 
            // lblAutoPreExtinguishTime
            // 
            this.lblAutoPreExtinguishTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAutoPreExtinguishTime.ForeColor = Color.DimGray;
            this.lblAutoPreExtinguishTime.Location = new Point(28, 1);
            this.lblAutoPreExtinguishTime.Name = "lblAutoPreExtinguishTime";
            this.lblAutoPreExtinguishTime.Size = new Size(207, 33);
            this.lblAutoPreExtinguishTime.TabIndex = 117;
            this.lblAutoPreExtinguishTime.Text = "_AutoPreExtinguishTime";
            this.lblAutoPreExtinguishTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudAutoPreExtinguishTime
            // 
            this.nudAutoPreExtinguishTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAutoPreExtinguishTime.ForeColor = Color.DimGray;
            this.nudAutoPreExtinguishTime.Location = new Point(241, 4);
            this.nudAutoPreExtinguishTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAutoPreExtinguishTime.Name = "nudAutoPreExtinguishTime";
            this.nudAutoPreExtinguishTime.Size = new Size(54, 26);
            this.nudAutoPreExtinguishTime.TabIndex = 119;
            // 
            // pnlReCheckLoop1
            // 
            this.pnlReCheckLoop1.BackColor = Color.Transparent;
            this.pnlReCheckLoop1.Controls.Add(this.lblManualPreExtinguishTime);
            this.pnlReCheckLoop1.Controls.Add(this.nudManualPreExtinguishTime);
            this.pnlReCheckLoop1.Location = new Point(3, 69);
            this.pnlReCheckLoop1.Name = "pnlReCheckLoop1";
            this.pnlReCheckLoop1.Size = new Size(307, 35);
            this.pnlReCheckLoop1.TabIndex = 187;
            // 
            // lblManualPreExtinguishTime
            // 
            this.lblManualPreExtinguishTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblManualPreExtinguishTime.ForeColor = Color.DimGray;
            this.lblManualPreExtinguishTime.Location = new Point(28, 1);
            this.lblManualPreExtinguishTime.Name = "lblManualPreExtinguishTime";
            this.lblManualPreExtinguishTime.Size = new Size(207, 33);
            this.lblManualPreExtinguishTime.TabIndex = 120;
            this.lblManualPreExtinguishTime.Text = "_ManualPreExtinguishTime";
            this.lblManualPreExtinguishTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudManualPreExtinguishTime
            // 
            this.nudManualPreExtinguishTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudManualPreExtinguishTime.ForeColor = Color.DimGray;
            this.nudManualPreExtinguishTime.Location = new Point(241, 4);
            this.nudManualPreExtinguishTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudManualPreExtinguishTime.Name = "nudManualPreExtinguishTime";
            this.nudManualPreExtinguishTime.Size = new Size(54, 26);
            this.nudManualPreExtinguishTime.TabIndex = 121;
            // 
            // pnlDoppioDriving1
            // 
            this.pnlDoppioDriving1.BackColor = Color.Transparent;
            this.pnlDoppioDriving1.Controls.Add(this.nudMissingConfirmationTests);
            this.pnlDoppioDriving1.Controls.Add(this.lblMissingConfirmationTests);
            this.pnlDoppioDriving1.Location = new Point(3, 110);
            this.pnlDoppioDriving1.Name = "pnlDoppioDriving1";
            this.pnlDoppioDriving1.Size = new Size(307, 35);
            this.pnlDoppioDriving1.TabIndex = 186;
            // 
            // nudMissingConfirmationTests
            // 
            this.nudMissingConfirmationTests.Font = new System.Drawing.Font("Arial", 12F);
            this.nudMissingConfirmationTests.ForeColor = Color.DimGray;
            this.nudMissingConfirmationTests.Location = new Point(241, 4);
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
            this.nudMissingConfirmationTests.Size = new Size(54, 26);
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
            this.lblMissingConfirmationTests.ForeColor = Color.DimGray;
            this.lblMissingConfirmationTests.Location = new Point(28, 1);
            this.lblMissingConfirmationTests.Name = "lblMissingConfirmationTests";
            this.lblMissingConfirmationTests.Size = new Size(207, 33);
            this.lblMissingConfirmationTests.TabIndex = 180;
            this.lblMissingConfirmationTests.Text = "_MissingConfirmationTests";
            this.lblMissingConfirmationTests.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.BackColor = Color.Transparent;
            this.pnlConfirm.Controls.Add(this.nudAfterCheckWaitTime);
            this.pnlConfirm.Controls.Add(this.nudAfterExtWaitTime);
            this.pnlConfirm.Controls.Add(this.lblAfterExtWaitTime);
            this.pnlConfirm.Controls.Add(this.lblAfterCheckWaitTime);
            this.pnlConfirm.Location = new Point(3, 151);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new Size(307, 78);
            this.pnlConfirm.TabIndex = 190;
            // 
            // nudAfterCheckWaitTime
            // 
            this.nudAfterCheckWaitTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAfterCheckWaitTime.ForeColor = Color.DimGray;
            this.nudAfterCheckWaitTime.Location = new Point(241, 44);
            this.nudAfterCheckWaitTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAfterCheckWaitTime.Name = "nudAfterCheckWaitTime";
            this.nudAfterCheckWaitTime.Size = new Size(54, 26);
            this.nudAfterCheckWaitTime.TabIndex = 115;
            // 
            // nudAfterExtWaitTime
            // 
            this.nudAfterExtWaitTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudAfterExtWaitTime.ForeColor = Color.DimGray;
            this.nudAfterExtWaitTime.Location = new Point(241, 4);
            this.nudAfterExtWaitTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAfterExtWaitTime.Name = "nudAfterExtWaitTime";
            this.nudAfterExtWaitTime.Size = new Size(54, 26);
            this.nudAfterExtWaitTime.TabIndex = 114;
            // 
            // lblAfterExtWaitTime
            // 
            this.lblAfterExtWaitTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAfterExtWaitTime.ForeColor = Color.DimGray;
            this.lblAfterExtWaitTime.Location = new Point(27, 3);
            this.lblAfterExtWaitTime.Name = "lblAfterExtWaitTime";
            this.lblAfterExtWaitTime.Size = new Size(207, 33);
            this.lblAfterExtWaitTime.TabIndex = 110;
            this.lblAfterExtWaitTime.Text = "_AfterExtWaitTime";
            this.lblAfterExtWaitTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAfterCheckWaitTime
            // 
            this.lblAfterCheckWaitTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblAfterCheckWaitTime.ForeColor = Color.DimGray;
            this.lblAfterCheckWaitTime.Location = new Point(27, 43);
            this.lblAfterCheckWaitTime.Name = "lblAfterCheckWaitTime";
            this.lblAfterCheckWaitTime.Size = new Size(207, 33);
            this.lblAfterCheckWaitTime.TabIndex = 111;
            this.lblAfterCheckWaitTime.Text = "_AfterCheckWaitTime";
            this.lblAfterCheckWaitTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.pictureBox4.Location = new Point(3, 242);
            this.pictureBox4.Margin = new Padding(3, 10, 3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(307, 20);
            this.pictureBox4.TabIndex = 199;
            this.pictureBox4.TabStop = false;
            // 
            // pnlValveTime
            // 
            this.pnlValveTime.BackColor = Color.Transparent;
            this.pnlValveTime.Controls.Add(this.ckbValveTime);
            this.pnlValveTime.Controls.Add(this.lblValveTime);
            this.pnlValveTime.Controls.Add(this.nudValveTime);
            this.pnlValveTime.Location = new Point(3, 265);
            this.pnlValveTime.Name = "pnlValveTime";
            this.pnlValveTime.Size = new Size(307, 50);
            this.pnlValveTime.TabIndex = 186;
            // 
            // ckbValveTime
            // 
            this.ckbValveTime.AutoSize = true;
            this.ckbValveTime.ForeColor = Color.DimGray;
            this.ckbValveTime.Location = new Point(29, 28);
            this.ckbValveTime.Name = "ckbValveTime";
            this.ckbValveTime.Size = new Size(48, 15);
            this.ckbValveTime.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbValveTime.TabIndex = 177;
            this.ckbValveTime.Text = "_Mai";
            this.ckbValveTime.UseCustomBackColor = true;
            this.ckbValveTime.UseCustomForeColor = true;
            this.ckbValveTime.UseSelectable = true;
            this.ckbValveTime.CheckedChanged += new EventHandler(this.ckbValveTime_CheckedChanged);
            // 
            // lblValveTime
            // 
            this.lblValveTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblValveTime.ForeColor = Color.DimGray;
            this.lblValveTime.Location = new Point(26, 1);
            this.lblValveTime.Name = "lblValveTime";
            this.lblValveTime.Size = new Size(207, 33);
            this.lblValveTime.TabIndex = 116;
            this.lblValveTime.Text = "_ValveTime";
            this.lblValveTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudValveTime
            // 
            this.nudValveTime.Font = new System.Drawing.Font("Arial", 12F);
            this.nudValveTime.ForeColor = Color.DimGray;
            this.nudValveTime.Location = new Point(241, 10);
            this.nudValveTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValveTime.Name = "nudValveTime";
            this.nudValveTime.Size = new Size(54, 26);
            this.nudValveTime.TabIndex = 118;
            // 
            // pnlNoSupervision
            // 
            this.pnlNoSupervision.BackColor = Color.Transparent;
            this.pnlNoSupervision.Controls.Add(this.ckbUseConfirm);
            this.pnlNoSupervision.Controls.Add(this.lblUseConfirm);
            this.pnlNoSupervision.Location = new Point(3, 321);
            this.pnlNoSupervision.Name = "pnlNoSupervision";
            this.pnlNoSupervision.Size = new Size(307, 35);
            this.pnlNoSupervision.TabIndex = 191;
            // 
            // ckbUseConfirm
            // 
            this.ckbUseConfirm.Location = new Point(241, 7);
            this.ckbUseConfirm.Name = "ckbUseConfirm";
            this.ckbUseConfirm.Size = new Size(53, 16);
            this.ckbUseConfirm.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbUseConfirm.TabIndex = 45;
            this.ckbUseConfirm.Text = "Off";
            this.ckbUseConfirm.UseSelectable = true;
            // 
            // lblUseConfirm
            // 
            this.lblUseConfirm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblUseConfirm.ForeColor = Color.DimGray;
            this.lblUseConfirm.Location = new Point(26, 1);
            this.lblUseConfirm.Name = "lblUseConfirm";
            this.lblUseConfirm.Size = new Size(207, 33);
            this.lblUseConfirm.TabIndex = 44;
            this.lblUseConfirm.Text = "_NoSupervision";
            this.lblUseConfirm.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel24
            // 
            this.panel24.BackColor = Color.Transparent;
            this.panel24.Controls.Add(this.lblEnrolled);
            this.panel24.Controls.Add(this.ckbEnrolled);
            this.panel24.Location = new Point(3, 362);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(307, 35);
            this.panel24.TabIndex = 187;
            this.panel24.Visible = false;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 10F);
            this.lblEnrolled.ForeColor = Color.DimGray;
            this.lblEnrolled.Location = new Point(28, 1);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new Size(181, 33);
            this.lblEnrolled.TabIndex = 18;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.TextAlign = ContentAlignment.MiddleLeft;
            this.lblEnrolled.Visible = false;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.AutoSize = true;
            this.ckbEnrolled.Location = new Point(218, 5);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new Size(80, 22);
            this.ckbEnrolled.TabIndex = 19;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
            // 
            // pnlGroupAction
            // 
            this.pnlGroupAction.Controls.Add(this.pnlAction);
            this.pnlGroupAction.Controls.Add(this.pnlGroup);
            this.pnlGroupAction.Dock = DockStyle.Fill;
            this.pnlGroupAction.Font = new System.Drawing.Font("Arial", 10F);
            this.pnlGroupAction.Location = new Point(0, 0);
            this.pnlGroupAction.Name = "pnlGroupAction";
            this.pnlGroupAction.Size = new Size(1033, 596);
            this.pnlGroupAction.TabIndex = 135;
            // 
            // pnlAction
            // 
            this.pnlAction.BackColor = Color.Transparent;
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
            this.pnlAction.Location = new Point(371, 14);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new Size(312, 488);
            this.pnlAction.TabIndex = 188;
            // 
            // btnActionOnManualExt
            // 
            this.btnActionOnManualExt.BackColor = Color.Crimson;
            this.btnActionOnManualExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnManualExt.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnActionOnManualExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnManualExt.FlatStyle = FlatStyle.Flat;
            this.btnActionOnManualExt.ForeColor = Color.White;
            this.btnActionOnManualExt.Location = new Point(212, 229);
            this.btnActionOnManualExt.Margin = new Padding(3, 4, 3, 4);
            this.btnActionOnManualExt.Name = "btnActionOnManualExt";
            this.btnActionOnManualExt.Size = new Size(24, 24);
            this.btnActionOnManualExt.TabIndex = 201;
            this.btnActionOnManualExt.Tag = "4";
            this.btnActionOnManualExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnActionOnManualExt.UseVisualStyleBackColor = false;
            this.btnActionOnManualExt.Click += new EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnAutoExt
            // 
            this.btnActionOnAutoExt.BackColor = Color.Crimson;
            this.btnActionOnAutoExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnAutoExt.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnActionOnAutoExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnAutoExt.FlatStyle = FlatStyle.Flat;
            this.btnActionOnAutoExt.ForeColor = Color.White;
            this.btnActionOnAutoExt.Location = new Point(212, 172);
            this.btnActionOnAutoExt.Margin = new Padding(3, 4, 3, 4);
            this.btnActionOnAutoExt.Name = "btnActionOnAutoExt";
            this.btnActionOnAutoExt.Size = new Size(24, 24);
            this.btnActionOnAutoExt.TabIndex = 200;
            this.btnActionOnAutoExt.Tag = "3";
            this.btnActionOnAutoExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnActionOnAutoExt.UseVisualStyleBackColor = false;
            this.btnActionOnAutoExt.Click += new EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnPreExt
            // 
            this.btnActionOnPreExt.BackColor = Color.Crimson;
            this.btnActionOnPreExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnPreExt.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnActionOnPreExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnPreExt.FlatStyle = FlatStyle.Flat;
            this.btnActionOnPreExt.ForeColor = Color.White;
            this.btnActionOnPreExt.Location = new Point(212, 115);
            this.btnActionOnPreExt.Margin = new Padding(3, 4, 3, 4);
            this.btnActionOnPreExt.Name = "btnActionOnPreExt";
            this.btnActionOnPreExt.Size = new Size(24, 24);
            this.btnActionOnPreExt.TabIndex = 199;
            this.btnActionOnPreExt.Tag = "2";
            this.btnActionOnPreExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnActionOnPreExt.UseVisualStyleBackColor = false;
            this.btnActionOnPreExt.Click += new EventHandler(this.btnOnActionID_Click);
            // 
            // btnActionOnExt
            // 
            this.btnActionOnExt.BackColor = Color.Crimson;
            this.btnActionOnExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnActionOnExt.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnActionOnExt.FlatAppearance.BorderSize = 0;
            this.btnActionOnExt.FlatStyle = FlatStyle.Flat;
            this.btnActionOnExt.ForeColor = Color.White;
            this.btnActionOnExt.Location = new Point(212, 59);
            this.btnActionOnExt.Margin = new Padding(3, 4, 3, 4);
            this.btnActionOnExt.Name = "btnActionOnExt";
            this.btnActionOnExt.Size = new Size(24, 24);
            this.btnActionOnExt.TabIndex = 198;
            this.btnActionOnExt.Tag = "1";
            this.btnActionOnExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnActionOnExt.UseVisualStyleBackColor = false;
            this.btnActionOnExt.Click += new EventHandler(this.btnOnActionID_Click);
            // 
            // lblAction
            // 
            this.lblAction.Anchor = AnchorStyles.Top;
            this.lblAction.AutoSize = true;
            this.lblAction.Cursor = Cursors.Hand;
            this.lblAction.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblAction.ForeColor = Color.Crimson;
            this.lblAction.Location = new Point(42, 7);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new Size(60, 18);
            this.lblAction.TabIndex = 196;
            this.lblAction.Tag = "0";
            this.lblAction.Text = "_Action";
            this.lblAction.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_action_sx;
            this.splitter1.Location = new Point(9, 6);
            this.splitter1.Margin = new Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(291, 20);
            this.splitter1.TabIndex = 197;
            this.splitter1.TabStop = false;
            // 
            // lblActionOnExt
            // 
            this.lblActionOnExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnExt.ForeColor = Color.DimGray;
            this.lblActionOnExt.Location = new Point(35, 28);
            this.lblActionOnExt.Name = "lblActionOnExt";
            this.lblActionOnExt.Size = new Size(264, 30);
            this.lblActionOnExt.TabIndex = 98;
            this.lblActionOnExt.Text = "_ActionOnExt";
            this.lblActionOnExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnPreExt
            // 
            this.cmbActionOnPreExt.BackColor = Color.White;
            this.cmbActionOnPreExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionOnPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnPreExt.ForeColor = Color.Black;
            this.cmbActionOnPreExt.FormattingEnabled = true;
            this.cmbActionOnPreExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnPreExt.Location = new Point(35, 115);
            this.cmbActionOnPreExt.Name = "cmbActionOnPreExt";
            this.cmbActionOnPreExt.Size = new Size(178, 24);
            this.cmbActionOnPreExt.TabIndex = 125;
            // 
            // lblActionOnAutoExt
            // 
            this.lblActionOnAutoExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnAutoExt.ForeColor = Color.DimGray;
            this.lblActionOnAutoExt.Location = new Point(35, 141);
            this.lblActionOnAutoExt.Name = "lblActionOnAutoExt";
            this.lblActionOnAutoExt.Size = new Size(264, 30);
            this.lblActionOnAutoExt.TabIndex = 126;
            this.lblActionOnAutoExt.Text = "_ActionOnAutoExt";
            this.lblActionOnAutoExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnManualExt
            // 
            this.cmbActionOnManualExt.BackColor = Color.White;
            this.cmbActionOnManualExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionOnManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnManualExt.ForeColor = Color.Black;
            this.cmbActionOnManualExt.FormattingEnabled = true;
            this.cmbActionOnManualExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnManualExt.Location = new Point(35, 229);
            this.cmbActionOnManualExt.Name = "cmbActionOnManualExt";
            this.cmbActionOnManualExt.Size = new Size(178, 24);
            this.cmbActionOnManualExt.TabIndex = 131;
            // 
            // lblActionOnPreExt
            // 
            this.lblActionOnPreExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnPreExt.ForeColor = Color.DimGray;
            this.lblActionOnPreExt.Location = new Point(35, 84);
            this.lblActionOnPreExt.Name = "lblActionOnPreExt";
            this.lblActionOnPreExt.Size = new Size(264, 30);
            this.lblActionOnPreExt.TabIndex = 123;
            this.lblActionOnPreExt.Text = "_ActionOnPreExt";
            this.lblActionOnPreExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnAutoExt
            // 
            this.cmbActionOnAutoExt.BackColor = Color.White;
            this.cmbActionOnAutoExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionOnAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnAutoExt.ForeColor = Color.Black;
            this.cmbActionOnAutoExt.FormattingEnabled = true;
            this.cmbActionOnAutoExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnAutoExt.Location = new Point(35, 172);
            this.cmbActionOnAutoExt.Name = "cmbActionOnAutoExt";
            this.cmbActionOnAutoExt.Size = new Size(178, 24);
            this.cmbActionOnAutoExt.TabIndex = 128;
            // 
            // cmbActionOnExt
            // 
            this.cmbActionOnExt.BackColor = Color.White;
            this.cmbActionOnExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionOnExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionOnExt.ForeColor = Color.Black;
            this.cmbActionOnExt.FormattingEnabled = true;
            this.cmbActionOnExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbActionOnExt.Location = new Point(35, 59);
            this.cmbActionOnExt.Name = "cmbActionOnExt";
            this.cmbActionOnExt.Size = new Size(178, 24);
            this.cmbActionOnExt.TabIndex = 101;
            // 
            // lblActionOnManualExt
            // 
            this.lblActionOnManualExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblActionOnManualExt.ForeColor = Color.DimGray;
            this.lblActionOnManualExt.Location = new Point(35, 198);
            this.lblActionOnManualExt.Name = "lblActionOnManualExt";
            this.lblActionOnManualExt.Size = new Size(264, 30);
            this.lblActionOnManualExt.TabIndex = 129;
            this.lblActionOnManualExt.Text = "_ActionOnManualExt";
            this.lblActionOnManualExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = Color.Transparent;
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
            this.pnlGroup.Location = new Point(8, 14);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new Size(343, 488);
            this.pnlGroup.TabIndex = 187;
            // 
            // btnGroupToExt
            // 
            this.btnGroupToExt.BackColor = Color.Crimson;
            this.btnGroupToExt.BackgroundImage = (Image)(resources.GetObject("btnGroupToExt.BackgroundImage"));
            this.btnGroupToExt.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupToExt.FlatAppearance.BorderSize = 0;
            this.btnGroupToExt.FlatStyle = FlatStyle.Flat;
            this.btnGroupToExt.ForeColor = Color.DimGray;
            this.btnGroupToExt.Location = new Point(37, 459);
            this.btnGroupToExt.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupToExt.Name = "btnGroupToExt";
            this.btnGroupToExt.Size = new Size(19, 19);
            this.btnGroupToExt.TabIndex = 122;
            this.btnGroupToExt.Tag = "8";
            this.btnGroupToExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupToExt.UseVisualStyleBackColor = false;
            this.btnGroupToExt.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.Anchor = AnchorStyles.Top;
            this.lblGroup.AutoSize = true;
            this.lblGroup.Cursor = Cursors.Hand;
            this.lblGroup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblGroup.ForeColor = Color.Crimson;
            this.lblGroup.Location = new Point(46, 6);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new Size(61, 18);
            this.lblGroup.TabIndex = 198;
            this.lblGroup.Tag = "0";
            this.lblGroup.Text = "_Group";
            this.lblGroup.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter_gruppi_500;
            this.pictureBox2.Location = new Point(12, 5);
            this.pictureBox2.Margin = new Padding(3, 0, 3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(319, 20);
            this.pictureBox2.TabIndex = 199;
            this.pictureBox2.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel10.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel10.Location = new Point(96, 401);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(23, 23);
            this.panel10.TabIndex = 186;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel9.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel9.Location = new Point(96, 344);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(23, 23);
            this.panel9.TabIndex = 185;
            // 
            // btnViewInG8
            // 
            this.btnViewInG8.BackColor = Color.Crimson;
            this.btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG8.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG8.FlatAppearance.BorderSize = 0;
            this.btnViewInG8.FlatStyle = FlatStyle.Flat;
            this.btnViewInG8.ForeColor = Color.DimGray;
            this.btnViewInG8.ImageIndex = 0;
            this.btnViewInG8.Location = new Point(61, 454);
            this.btnViewInG8.Name = "btnViewInG8";
            this.btnViewInG8.Size = new Size(30, 30);
            this.btnViewInG8.TabIndex = 172;
            this.btnViewInG8.Tag = "8";
            this.btnViewInG8.UseVisualStyleBackColor = false;
            this.btnViewInG8.Visible = false;
            this.btnViewInG8.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel8.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel8.Location = new Point(97, 287);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(23, 23);
            this.panel8.TabIndex = 184;
            // 
            // btnViewInG6
            // 
            this.btnViewInG6.BackColor = Color.Crimson;
            this.btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG6.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG6.FlatAppearance.BorderSize = 0;
            this.btnViewInG6.FlatStyle = FlatStyle.Flat;
            this.btnViewInG6.ForeColor = Color.DimGray;
            this.btnViewInG6.ImageIndex = 0;
            this.btnViewInG6.Location = new Point(61, 340);
            this.btnViewInG6.Name = "btnViewInG6";
            this.btnViewInG6.Size = new Size(30, 30);
            this.btnViewInG6.TabIndex = 170;
            this.btnViewInG6.Tag = "6";
            this.btnViewInG6.UseVisualStyleBackColor = false;
            this.btnViewInG6.Visible = false;
            this.btnViewInG6.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel7.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel7.Location = new Point(96, 230);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(23, 23);
            this.panel7.TabIndex = 183;
            // 
            // btnViewInG5
            // 
            this.btnViewInG5.BackColor = Color.Crimson;
            this.btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG5.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG5.FlatAppearance.BorderSize = 0;
            this.btnViewInG5.FlatStyle = FlatStyle.Flat;
            this.btnViewInG5.ForeColor = Color.DimGray;
            this.btnViewInG5.ImageIndex = 0;
            this.btnViewInG5.Location = new Point(61, 283);
            this.btnViewInG5.Name = "btnViewInG5";
            this.btnViewInG5.Size = new Size(30, 30);
            this.btnViewInG5.TabIndex = 169;
            this.btnViewInG5.Tag = "5";
            this.btnViewInG5.UseVisualStyleBackColor = false;
            this.btnViewInG5.Visible = false;
            this.btnViewInG5.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel6.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel6.Location = new Point(96, 116);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(23, 23);
            this.panel6.TabIndex = 182;
            // 
            // btnViewInG4
            // 
            this.btnViewInG4.BackColor = Color.Crimson;
            this.btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG4.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG4.FlatAppearance.BorderSize = 0;
            this.btnViewInG4.FlatStyle = FlatStyle.Flat;
            this.btnViewInG4.ForeColor = Color.DimGray;
            this.btnViewInG4.ImageIndex = 0;
            this.btnViewInG4.Location = new Point(61, 226);
            this.btnViewInG4.Name = "btnViewInG4";
            this.btnViewInG4.Size = new Size(30, 30);
            this.btnViewInG4.TabIndex = 168;
            this.btnViewInG4.Tag = "4";
            this.btnViewInG4.UseVisualStyleBackColor = false;
            this.btnViewInG4.Visible = false;
            this.btnViewInG4.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel5.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel5.Location = new Point(97, 173);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(23, 23);
            this.panel5.TabIndex = 181;
            // 
            // btnViewInG3
            // 
            this.btnViewInG3.BackColor = Color.Crimson;
            this.btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG3.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG3.FlatAppearance.BorderSize = 0;
            this.btnViewInG3.FlatStyle = FlatStyle.Flat;
            this.btnViewInG3.ForeColor = Color.DimGray;
            this.btnViewInG3.ImageIndex = 0;
            this.btnViewInG3.Location = new Point(61, 169);
            this.btnViewInG3.Name = "btnViewInG3";
            this.btnViewInG3.Size = new Size(30, 30);
            this.btnViewInG3.TabIndex = 167;
            this.btnViewInG3.Tag = "3";
            this.btnViewInG3.UseVisualStyleBackColor = false;
            this.btnViewInG3.Visible = false;
            this.btnViewInG3.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            this.panel4.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel4.Location = new Point(96, 59);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(23, 23);
            this.panel4.TabIndex = 180;
            // 
            // btnViewInG2
            // 
            this.btnViewInG2.BackColor = Color.Crimson;
            this.btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG2.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG2.FlatAppearance.BorderSize = 0;
            this.btnViewInG2.FlatStyle = FlatStyle.Flat;
            this.btnViewInG2.ForeColor = Color.DimGray;
            this.btnViewInG2.ImageIndex = 0;
            this.btnViewInG2.Location = new Point(61, 112);
            this.btnViewInG2.Name = "btnViewInG2";
            this.btnViewInG2.Size = new Size(30, 30);
            this.btnViewInG2.TabIndex = 166;
            this.btnViewInG2.Tag = "2";
            this.btnViewInG2.UseVisualStyleBackColor = false;
            this.btnViewInG2.Visible = false;
            this.btnViewInG2.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByFault
            // 
            this.cmbLvByFault.BackColor = Color.White;
            this.cmbLvByFault.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByFault.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByFault.ForeColor = Color.Black;
            this.cmbLvByFault.FormattingEnabled = true;
            this.cmbLvByFault.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByFault.Location = new Point(125, 400);
            this.cmbLvByFault.Name = "cmbLvByFault";
            this.cmbLvByFault.Size = new Size(178, 24);
            this.cmbLvByFault.TabIndex = 179;
            // 
            // btnViewInG1
            // 
            this.btnViewInG1.BackColor = Color.Crimson;
            this.btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG1.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG1.FlatAppearance.BorderSize = 0;
            this.btnViewInG1.FlatStyle = FlatStyle.Flat;
            this.btnViewInG1.ForeColor = Color.DimGray;
            this.btnViewInG1.ImageIndex = 0;
            this.btnViewInG1.Location = new Point(61, 55);
            this.btnViewInG1.Name = "btnViewInG1";
            this.btnViewInG1.Size = new Size(30, 30);
            this.btnViewInG1.TabIndex = 165;
            this.btnViewInG1.Tag = "1";
            this.btnViewInG1.UseVisualStyleBackColor = false;
            this.btnViewInG1.Visible = false;
            this.btnViewInG1.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // btnGroupByPreExt
            // 
            this.btnGroupByPreExt.BackColor = Color.Crimson;
            this.btnGroupByPreExt.BackgroundImage = (Image)(resources.GetObject("btnGroupByPreExt.BackgroundImage"));
            this.btnGroupByPreExt.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByPreExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByPreExt.FlatStyle = FlatStyle.Flat;
            this.btnGroupByPreExt.ForeColor = Color.DimGray;
            this.btnGroupByPreExt.Location = new Point(37, 118);
            this.btnGroupByPreExt.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByPreExt.Name = "btnGroupByPreExt";
            this.btnGroupByPreExt.Size = new Size(19, 19);
            this.btnGroupByPreExt.TabIndex = 104;
            this.btnGroupByPreExt.Tag = "2";
            this.btnGroupByPreExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByPreExt.UseVisualStyleBackColor = false;
            this.btnGroupByPreExt.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupToExt
            // 
            this.txtGroupToExt.BackColor = Color.White;
            this.txtGroupToExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupToExt.Enabled = false;
            this.txtGroupToExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupToExt.ForeColor = Color.DimGray;
            this.txtGroupToExt.Location = new Point(35, 457);
            this.txtGroupToExt.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupToExt.Name = "txtGroupToExt";
            this.txtGroupToExt.Size = new Size(58, 23);
            this.txtGroupToExt.TabIndex = 120;
            this.txtGroupToExt.TextAlign = HorizontalAlignment.Right;
            // 
            // cmbLvByExternalStop
            // 
            this.cmbLvByExternalStop.BackColor = Color.White;
            this.cmbLvByExternalStop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByExternalStop.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByExternalStop.ForeColor = Color.Black;
            this.cmbLvByExternalStop.FormattingEnabled = true;
            this.cmbLvByExternalStop.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByExternalStop.Location = new Point(125, 343);
            this.cmbLvByExternalStop.Name = "cmbLvByExternalStop";
            this.cmbLvByExternalStop.Size = new Size(178, 24);
            this.cmbLvByExternalStop.TabIndex = 178;
            // 
            // btnGroupByAutoExt
            // 
            this.btnGroupByAutoExt.BackColor = Color.Crimson;
            this.btnGroupByAutoExt.BackgroundImage = (Image)(resources.GetObject("btnGroupByAutoExt.BackgroundImage"));
            this.btnGroupByAutoExt.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByAutoExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByAutoExt.FlatStyle = FlatStyle.Flat;
            this.btnGroupByAutoExt.ForeColor = Color.DimGray;
            this.btnGroupByAutoExt.Location = new Point(37, 175);
            this.btnGroupByAutoExt.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByAutoExt.Name = "btnGroupByAutoExt";
            this.btnGroupByAutoExt.Size = new Size(19, 19);
            this.btnGroupByAutoExt.TabIndex = 107;
            this.btnGroupByAutoExt.Tag = "3";
            this.btnGroupByAutoExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByAutoExt.UseVisualStyleBackColor = false;
            this.btnGroupByAutoExt.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByManualStop
            // 
            this.cmbLvByManualStop.BackColor = Color.White;
            this.cmbLvByManualStop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByManualStop.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByManualStop.ForeColor = Color.Black;
            this.cmbLvByManualStop.FormattingEnabled = true;
            this.cmbLvByManualStop.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByManualStop.Location = new Point(125, 286);
            this.cmbLvByManualStop.Name = "cmbLvByManualStop";
            this.cmbLvByManualStop.Size = new Size(178, 24);
            this.cmbLvByManualStop.TabIndex = 177;
            // 
            // lblGroupByManualExt
            // 
            this.lblGroupByManualExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByManualExt.ForeColor = Color.DimGray;
            this.lblGroupByManualExt.Location = new Point(35, 198);
            this.lblGroupByManualExt.Name = "lblGroupByManualExt";
            this.lblGroupByManualExt.Size = new Size(296, 30);
            this.lblGroupByManualExt.TabIndex = 109;
            this.lblGroupByManualExt.Text = "_GroupByManualExt";
            this.lblGroupByManualExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByExt
            // 
            this.btnGroupByExt.BackColor = Color.Crimson;
            this.btnGroupByExt.BackgroundImage = (Image)(resources.GetObject("btnGroupByExt.BackgroundImage"));
            this.btnGroupByExt.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByExt.FlatStyle = FlatStyle.Flat;
            this.btnGroupByExt.ForeColor = Color.DimGray;
            this.btnGroupByExt.Location = new Point(37, 61);
            this.btnGroupByExt.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByExt.Name = "btnGroupByExt";
            this.btnGroupByExt.Size = new Size(19, 19);
            this.btnGroupByExt.TabIndex = 99;
            this.btnGroupByExt.Tag = "1";
            this.btnGroupByExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByExt.UseVisualStyleBackColor = false;
            this.btnGroupByExt.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroupByAutoExt
            // 
            this.lblGroupByAutoExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByAutoExt.ForeColor = Color.DimGray;
            this.lblGroupByAutoExt.Location = new Point(35, 141);
            this.lblGroupByAutoExt.Name = "lblGroupByAutoExt";
            this.lblGroupByAutoExt.Size = new Size(296, 30);
            this.lblGroupByAutoExt.TabIndex = 106;
            this.lblGroupByAutoExt.Text = "_GroupByAutoExt";
            this.lblGroupByAutoExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbLvByManualExt
            // 
            this.cmbLvByManualExt.BackColor = Color.White;
            this.cmbLvByManualExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByManualExt.ForeColor = Color.Black;
            this.cmbLvByManualExt.FormattingEnabled = true;
            this.cmbLvByManualExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByManualExt.Location = new Point(125, 229);
            this.cmbLvByManualExt.Name = "cmbLvByManualExt";
            this.cmbLvByManualExt.Size = new Size(178, 24);
            this.cmbLvByManualExt.TabIndex = 176;
            // 
            // btnGroupByManualExt
            // 
            this.btnGroupByManualExt.BackColor = Color.Crimson;
            this.btnGroupByManualExt.BackgroundImage = (Image)(resources.GetObject("btnGroupByManualExt.BackgroundImage"));
            this.btnGroupByManualExt.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByManualExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByManualExt.FlatStyle = FlatStyle.Flat;
            this.btnGroupByManualExt.ForeColor = Color.DimGray;
            this.btnGroupByManualExt.Location = new Point(37, 232);
            this.btnGroupByManualExt.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByManualExt.Name = "btnGroupByManualExt";
            this.btnGroupByManualExt.Size = new Size(19, 19);
            this.btnGroupByManualExt.TabIndex = 110;
            this.btnGroupByManualExt.Tag = "4";
            this.btnGroupByManualExt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByManualExt.UseVisualStyleBackColor = false;
            this.btnGroupByManualExt.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupByPreExt
            // 
            this.txtGroupByPreExt.BackColor = Color.White;
            this.txtGroupByPreExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByPreExt.Enabled = false;
            this.txtGroupByPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByPreExt.ForeColor = Color.DimGray;
            this.txtGroupByPreExt.Location = new Point(35, 116);
            this.txtGroupByPreExt.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByPreExt.Name = "txtGroupByPreExt";
            this.txtGroupByPreExt.Size = new Size(58, 23);
            this.txtGroupByPreExt.TabIndex = 102;
            this.txtGroupByPreExt.TextAlign = HorizontalAlignment.Right;
            // 
            // cmbLvByAutoExt
            // 
            this.cmbLvByAutoExt.BackColor = Color.White;
            this.cmbLvByAutoExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByAutoExt.ForeColor = Color.Black;
            this.cmbLvByAutoExt.FormattingEnabled = true;
            this.cmbLvByAutoExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByAutoExt.Location = new Point(125, 172);
            this.cmbLvByAutoExt.Name = "cmbLvByAutoExt";
            this.cmbLvByAutoExt.Size = new Size(178, 24);
            this.cmbLvByAutoExt.TabIndex = 175;
            // 
            // txtGroupByAutoExt
            // 
            this.txtGroupByAutoExt.BackColor = Color.White;
            this.txtGroupByAutoExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByAutoExt.Enabled = false;
            this.txtGroupByAutoExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByAutoExt.ForeColor = Color.DimGray;
            this.txtGroupByAutoExt.Location = new Point(35, 173);
            this.txtGroupByAutoExt.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByAutoExt.Name = "txtGroupByAutoExt";
            this.txtGroupByAutoExt.Size = new Size(58, 23);
            this.txtGroupByAutoExt.TabIndex = 105;
            this.txtGroupByAutoExt.TextAlign = HorizontalAlignment.Right;
            // 
            // lblGroupByManualStop
            // 
            this.lblGroupByManualStop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByManualStop.ForeColor = Color.DimGray;
            this.lblGroupByManualStop.Location = new Point(35, 255);
            this.lblGroupByManualStop.Name = "lblGroupByManualStop";
            this.lblGroupByManualStop.Size = new Size(296, 30);
            this.lblGroupByManualStop.TabIndex = 112;
            this.lblGroupByManualStop.Text = "_GroupByManualStop";
            this.lblGroupByManualStop.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbLvByPreExt
            // 
            this.cmbLvByPreExt.BackColor = Color.White;
            this.cmbLvByPreExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByPreExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByPreExt.ForeColor = Color.Black;
            this.cmbLvByPreExt.FormattingEnabled = true;
            this.cmbLvByPreExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByPreExt.Location = new Point(125, 115);
            this.cmbLvByPreExt.Name = "cmbLvByPreExt";
            this.cmbLvByPreExt.Size = new Size(178, 24);
            this.cmbLvByPreExt.TabIndex = 174;
            // 
            // lblGroupByPreExt
            // 
            this.lblGroupByPreExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByPreExt.ForeColor = Color.DimGray;
            this.lblGroupByPreExt.Location = new Point(35, 84);
            this.lblGroupByPreExt.Name = "lblGroupByPreExt";
            this.lblGroupByPreExt.Size = new Size(296, 30);
            this.lblGroupByPreExt.TabIndex = 103;
            this.lblGroupByPreExt.Text = "_GroupByPreExt";
            this.lblGroupByPreExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByManualStop
            // 
            this.btnGroupByManualStop.BackColor = Color.Crimson;
            this.btnGroupByManualStop.BackgroundImage = (Image)(resources.GetObject("btnGroupByManualStop.BackgroundImage"));
            this.btnGroupByManualStop.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByManualStop.FlatAppearance.BorderSize = 0;
            this.btnGroupByManualStop.FlatStyle = FlatStyle.Flat;
            this.btnGroupByManualStop.ForeColor = Color.DimGray;
            this.btnGroupByManualStop.Location = new Point(37, 289);
            this.btnGroupByManualStop.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByManualStop.Name = "btnGroupByManualStop";
            this.btnGroupByManualStop.Size = new Size(19, 19);
            this.btnGroupByManualStop.TabIndex = 113;
            this.btnGroupByManualStop.Tag = "5";
            this.btnGroupByManualStop.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByManualStop.UseVisualStyleBackColor = false;
            this.btnGroupByManualStop.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // cmbLvByExt
            // 
            this.cmbLvByExt.BackColor = Color.White;
            this.cmbLvByExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLvByExt.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbLvByExt.ForeColor = Color.Black;
            this.cmbLvByExt.FormattingEnabled = true;
            this.cmbLvByExt.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbLvByExt.Location = new Point(125, 59);
            this.cmbLvByExt.Name = "cmbLvByExt";
            this.cmbLvByExt.Size = new Size(178, 24);
            this.cmbLvByExt.TabIndex = 173;
            // 
            // btnViewInG7
            // 
            this.btnViewInG7.BackColor = Color.Crimson;
            this.btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG7.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnViewInG7.FlatAppearance.BorderSize = 0;
            this.btnViewInG7.FlatStyle = FlatStyle.Flat;
            this.btnViewInG7.ForeColor = Color.DimGray;
            this.btnViewInG7.ImageIndex = 0;
            this.btnViewInG7.Location = new Point(61, 397);
            this.btnViewInG7.Name = "btnViewInG7";
            this.btnViewInG7.Size = new Size(30, 30);
            this.btnViewInG7.TabIndex = 171;
            this.btnViewInG7.Tag = "7";
            this.btnViewInG7.UseVisualStyleBackColor = false;
            this.btnViewInG7.Visible = false;
            this.btnViewInG7.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // lblGroupByExternalStop
            // 
            this.lblGroupByExternalStop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByExternalStop.ForeColor = Color.DimGray;
            this.lblGroupByExternalStop.Location = new Point(35, 312);
            this.lblGroupByExternalStop.Name = "lblGroupByExternalStop";
            this.lblGroupByExternalStop.Size = new Size(296, 30);
            this.lblGroupByExternalStop.TabIndex = 115;
            this.lblGroupByExternalStop.Text = "_GroupByExternalStop";
            this.lblGroupByExternalStop.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblGroupToExt
            // 
            this.lblGroupToExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupToExt.ForeColor = Color.DimGray;
            this.lblGroupToExt.Location = new Point(35, 426);
            this.lblGroupToExt.Name = "lblGroupToExt";
            this.lblGroupToExt.Size = new Size(296, 30);
            this.lblGroupToExt.TabIndex = 121;
            this.lblGroupToExt.Text = "_GroupToExt";
            this.lblGroupToExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblGroupByFault
            // 
            this.lblGroupByFault.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByFault.ForeColor = Color.DimGray;
            this.lblGroupByFault.Location = new Point(35, 369);
            this.lblGroupByFault.Name = "lblGroupByFault";
            this.lblGroupByFault.Size = new Size(296, 30);
            this.lblGroupByFault.TabIndex = 118;
            this.lblGroupByFault.Text = "_GroupByFault";
            this.lblGroupByFault.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByExternalStop
            // 
            this.btnGroupByExternalStop.BackColor = Color.Crimson;
            this.btnGroupByExternalStop.BackgroundImage = (Image)(resources.GetObject("btnGroupByExternalStop.BackgroundImage"));
            this.btnGroupByExternalStop.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByExternalStop.FlatAppearance.BorderSize = 0;
            this.btnGroupByExternalStop.FlatStyle = FlatStyle.Flat;
            this.btnGroupByExternalStop.ForeColor = Color.DimGray;
            this.btnGroupByExternalStop.Location = new Point(37, 346);
            this.btnGroupByExternalStop.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByExternalStop.Name = "btnGroupByExternalStop";
            this.btnGroupByExternalStop.Size = new Size(19, 19);
            this.btnGroupByExternalStop.TabIndex = 116;
            this.btnGroupByExternalStop.Tag = "6";
            this.btnGroupByExternalStop.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByExternalStop.UseVisualStyleBackColor = false;
            this.btnGroupByExternalStop.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // btnGroupByFault
            // 
            this.btnGroupByFault.BackColor = Color.Crimson;
            this.btnGroupByFault.BackgroundImage = (Image)(resources.GetObject("btnGroupByFault.BackgroundImage"));
            this.btnGroupByFault.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupByFault.FlatAppearance.BorderSize = 0;
            this.btnGroupByFault.FlatStyle = FlatStyle.Flat;
            this.btnGroupByFault.ForeColor = Color.DimGray;
            this.btnGroupByFault.Location = new Point(37, 403);
            this.btnGroupByFault.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupByFault.Name = "btnGroupByFault";
            this.btnGroupByFault.Size = new Size(19, 19);
            this.btnGroupByFault.TabIndex = 119;
            this.btnGroupByFault.Tag = "7";
            this.btnGroupByFault.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupByFault.UseVisualStyleBackColor = false;
            this.btnGroupByFault.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // txtGroupByManualExt
            // 
            this.txtGroupByManualExt.BackColor = Color.White;
            this.txtGroupByManualExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByManualExt.Enabled = false;
            this.txtGroupByManualExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByManualExt.ForeColor = Color.DimGray;
            this.txtGroupByManualExt.Location = new Point(35, 230);
            this.txtGroupByManualExt.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByManualExt.Name = "txtGroupByManualExt";
            this.txtGroupByManualExt.Size = new Size(58, 23);
            this.txtGroupByManualExt.TabIndex = 108;
            this.txtGroupByManualExt.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByExt
            // 
            this.txtGroupByExt.BackColor = Color.White;
            this.txtGroupByExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByExt.Enabled = false;
            this.txtGroupByExt.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByExt.ForeColor = Color.DimGray;
            this.txtGroupByExt.Location = new Point(35, 59);
            this.txtGroupByExt.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByExt.Name = "txtGroupByExt";
            this.txtGroupByExt.Size = new Size(58, 23);
            this.txtGroupByExt.TabIndex = 96;
            this.txtGroupByExt.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByManualStop
            // 
            this.txtGroupByManualStop.BackColor = Color.White;
            this.txtGroupByManualStop.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByManualStop.Enabled = false;
            this.txtGroupByManualStop.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByManualStop.ForeColor = Color.DimGray;
            this.txtGroupByManualStop.Location = new Point(35, 287);
            this.txtGroupByManualStop.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByManualStop.Name = "txtGroupByManualStop";
            this.txtGroupByManualStop.Size = new Size(58, 23);
            this.txtGroupByManualStop.TabIndex = 111;
            this.txtGroupByManualStop.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByExternalStop
            // 
            this.txtGroupByExternalStop.BackColor = Color.White;
            this.txtGroupByExternalStop.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByExternalStop.Enabled = false;
            this.txtGroupByExternalStop.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByExternalStop.ForeColor = Color.DimGray;
            this.txtGroupByExternalStop.Location = new Point(35, 344);
            this.txtGroupByExternalStop.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByExternalStop.Name = "txtGroupByExternalStop";
            this.txtGroupByExternalStop.Size = new Size(58, 23);
            this.txtGroupByExternalStop.TabIndex = 114;
            this.txtGroupByExternalStop.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByFault
            // 
            this.txtGroupByFault.BackColor = Color.White;
            this.txtGroupByFault.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroupByFault.Enabled = false;
            this.txtGroupByFault.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGroupByFault.ForeColor = Color.DimGray;
            this.txtGroupByFault.Location = new Point(35, 401);
            this.txtGroupByFault.Margin = new Padding(4, 5, 10, 5);
            this.txtGroupByFault.Name = "txtGroupByFault";
            this.txtGroupByFault.Size = new Size(58, 23);
            this.txtGroupByFault.TabIndex = 117;
            this.txtGroupByFault.TextAlign = HorizontalAlignment.Right;
            // 
            // lblGroupByExt
            // 
            this.lblGroupByExt.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGroupByExt.ForeColor = Color.DimGray;
            this.lblGroupByExt.Location = new Point(35, 27);
            this.lblGroupByExt.Name = "lblGroupByExt";
            this.lblGroupByExt.Size = new Size(296, 30);
            this.lblGroupByExt.TabIndex = 97;
            this.lblGroupByExt.Text = "_GroupByExt";
            this.lblGroupByExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = Color.Transparent;
            this.flpTitle.Controls.Add(this.btnFrontTab);
            this.flpTitle.Controls.Add(this.btnZoneTab);
            this.flpTitle.Controls.Add(this.btnPointTab);
            this.flpTitle.Controls.Add(this.btnGroupTab);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Dock = DockStyle.Top;
            this.flpTitle.Location = new Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new Padding(5);
            this.flpTitle.Size = new Size(1033, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnFrontTab
            // 
            this.btnFrontTab.Anchor = AnchorStyles.Left;
            this.btnFrontTab.AutoSize = true;
            this.btnFrontTab.BackColor = Color.PaleVioletRed;
            this.btnFrontTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_ext;
            this.btnFrontTab.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnFrontTab.FlatAppearance.BorderSize = 0;
            this.btnFrontTab.FlatStyle = FlatStyle.Flat;
            this.btnFrontTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnFrontTab.ForeColor = Color.White;
            this.btnFrontTab.Location = new Point(8, 8);
            this.btnFrontTab.Name = "btnFrontTab";
            this.btnFrontTab.Size = new Size(100, 40);
            this.btnFrontTab.TabIndex = 177;
            this.btnFrontTab.Tag = "_front";
            this.btnFrontTab.Text = "_FRONT";
            this.btnFrontTab.TextAlign = ContentAlignment.BottomRight;
            this.btnFrontTab.UseVisualStyleBackColor = false;
            this.btnFrontTab.Click += new EventHandler(this.btnSwitchTab_Click);
            // 
            // btnZoneTab
            // 
            this.btnZoneTab.Anchor = AnchorStyles.Left;
            this.btnZoneTab.AutoSize = true;
            this.btnZoneTab.BackColor = Color.Crimson;
            this.btnZoneTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_zone;
            this.btnZoneTab.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnZoneTab.FlatAppearance.BorderSize = 0;
            this.btnZoneTab.FlatStyle = FlatStyle.Flat;
            this.btnZoneTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnZoneTab.ForeColor = Color.White;
            this.btnZoneTab.Location = new Point(114, 8);
            this.btnZoneTab.Name = "btnZoneTab";
            this.btnZoneTab.Size = new Size(100, 40);
            this.btnZoneTab.TabIndex = 179;
            this.btnZoneTab.Tag = "_zone";
            this.btnZoneTab.Text = "_ZONE";
            this.btnZoneTab.TextAlign = ContentAlignment.BottomRight;
            this.btnZoneTab.UseVisualStyleBackColor = false;
            this.btnZoneTab.Click += new EventHandler(this.btnSwitchTab_Click);
            // 
            // btnPointTab
            // 
            this.btnPointTab.Anchor = AnchorStyles.Left;
            this.btnPointTab.AutoSize = true;
            this.btnPointTab.BackColor = Color.Crimson;
            this.btnPointTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_action;
            this.btnPointTab.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPointTab.FlatAppearance.BorderSize = 0;
            this.btnPointTab.FlatStyle = FlatStyle.Flat;
            this.btnPointTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnPointTab.ForeColor = Color.White;
            this.btnPointTab.Location = new Point(220, 8);
            this.btnPointTab.Name = "btnPointTab";
            this.btnPointTab.Size = new Size(100, 40);
            this.btnPointTab.TabIndex = 181;
            this.btnPointTab.Tag = "_point";
            this.btnPointTab.Text = "_PUNTI";
            this.btnPointTab.TextAlign = ContentAlignment.BottomRight;
            this.btnPointTab.UseVisualStyleBackColor = false;
            this.btnPointTab.Click += new EventHandler(this.btnSwitchTab_Click);
            // 
            // btnGroupTab
            // 
            this.btnGroupTab.Anchor = AnchorStyles.Left;
            this.btnGroupTab.AutoSize = true;
            this.btnGroupTab.BackColor = Color.Crimson;
            this.btnGroupTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_group;
            this.btnGroupTab.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnGroupTab.FlatAppearance.BorderSize = 0;
            this.btnGroupTab.FlatStyle = FlatStyle.Flat;
            this.btnGroupTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnGroupTab.ForeColor = Color.White;
            this.btnGroupTab.Location = new Point(326, 8);
            this.btnGroupTab.Name = "btnGroupTab";
            this.btnGroupTab.Size = new Size(100, 40);
            this.btnGroupTab.TabIndex = 182;
            this.btnGroupTab.Tag = "_group";
            this.btnGroupTab.Text = "_GRUPPI";
            this.btnGroupTab.TextAlign = ContentAlignment.BottomRight;
            this.btnGroupTab.UseVisualStyleBackColor = false;
            this.btnGroupTab.Click += new EventHandler(this.btnSwitchTab_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(432, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // ucEstinzioneCompact
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.flpTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Name = "ucEstinzioneCompact";
            this.Size = new Size(1033, 650);
            this.Load += new EventHandler(this.ucEstinzione_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZoneToExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPointToExt)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlPoint.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlZone.ResumeLayout(false);
            this.pnlDockTab.ResumeLayout(false);
            this.pnlSelectZone.ResumeLayout(false);
            this.pnlSelectZone.PerformLayout();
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
            this.pnlGroupAction.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
