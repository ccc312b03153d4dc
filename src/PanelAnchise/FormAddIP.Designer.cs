namespace PanelAnchise
{
    partial class FormAddIP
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
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddIP));
            this.panelDialog = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlSetType = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetCompactR = new System.Windows.Forms.Button();
            this.btnSetCompact = new System.Windows.Forms.Button();
            this.btnSetMaxR = new System.Windows.Forms.Button();
            this.btnSetMax = new System.Windows.Forms.Button();
            this.btnType = new System.Windows.Forms.Button();
            this.lblListIP = new System.Windows.Forms.Label();
            this.lblNewIP = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.dgNewIP = new System.Windows.Forms.DataGridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.pnlTopTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imgListState = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.lblMicro = new System.Windows.Forms.Label();
            this.btnSetMicro = new System.Windows.Forms.Button();
            this.lblUltra = new System.Windows.Forms.Label();
            this.btnSetUltravox = new System.Windows.Forms.Button();
            this.panelDialog.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlSetType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNewIP)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlTopTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDialog
            // 
            this.panelDialog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDialog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDialog.Controls.Add(this.pnlContent);
            this.panelDialog.Controls.Add(this.pnlBottom);
            this.panelDialog.Controls.Add(this.pnlTitle);
            this.panelDialog.Location = new System.Drawing.Point(10, 10);
            this.panelDialog.Name = "panelDialog";
            this.panelDialog.Size = new System.Drawing.Size(578, 380);
            this.panelDialog.TabIndex = 8;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pnlSetType);
            this.pnlContent.Controls.Add(this.btnType);
            this.pnlContent.Controls.Add(this.lblListIP);
            this.pnlContent.Controls.Add(this.lblNewIP);
            this.pnlContent.Controls.Add(this.btnAdd);
            this.pnlContent.Controls.Add(this.lblIP);
            this.pnlContent.Controls.Add(this.txtIP1);
            this.pnlContent.Controls.Add(this.txtIP2);
            this.pnlContent.Controls.Add(this.txtIP3);
            this.pnlContent.Controls.Add(this.txtIP4);
            this.pnlContent.Controls.Add(this.txtPort);
            this.pnlContent.Controls.Add(this.lblPort);
            this.pnlContent.Controls.Add(this.pictureBox3);
            this.pnlContent.Controls.Add(this.dgNewIP);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.DimGray;
            this.pnlContent.Location = new System.Drawing.Point(0, 64);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(576, 266);
            this.pnlContent.TabIndex = 8;
            // 
            // pnlSetType
            // 
            this.pnlSetType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSetType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetType.Controls.Add(this.btnSetUltravox);
            this.pnlSetType.Controls.Add(this.lblUltra);
            this.pnlSetType.Controls.Add(this.lblMicro);
            this.pnlSetType.Controls.Add(this.btnSetMicro);
            this.pnlSetType.Controls.Add(this.label4);
            this.pnlSetType.Controls.Add(this.label3);
            this.pnlSetType.Controls.Add(this.label2);
            this.pnlSetType.Controls.Add(this.label1);
            this.pnlSetType.Controls.Add(this.btnSetCompactR);
            this.pnlSetType.Controls.Add(this.btnSetCompact);
            this.pnlSetType.Controls.Add(this.btnSetMaxR);
            this.pnlSetType.Controls.Add(this.btnSetMax);
            this.pnlSetType.Location = new System.Drawing.Point(3, 64);
            this.pnlSetType.Name = "pnlSetType";
            this.pnlSetType.Size = new System.Drawing.Size(568, 209);
            this.pnlSetType.TabIndex = 74;
            this.pnlSetType.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(348, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 49);
            this.label4.TabIndex = 81;
            this.label4.Text = "_Repeater Compact";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(230, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 49);
            this.label3.TabIndex = 80;
            this.label3.Text = "_Repeater Previdia";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(120, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 49);
            this.label2.TabIndex = 79;
            this.label2.Text = "_Cluster Ascanio";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(4, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 49);
            this.label1.TabIndex = 75;
            this.label1.Text = "_Cluster Previdia ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetCompactR
            // 
            this.btnSetCompactR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetCompactR.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_ascanio_repeater;
            this.btnSetCompactR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetCompactR.FlatAppearance.BorderSize = 0;
            this.btnSetCompactR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetCompactR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCompactR.Location = new System.Drawing.Point(368, 2);
            this.btnSetCompactR.Name = "btnSetCompactR";
            this.btnSetCompactR.Size = new System.Drawing.Size(50, 50);
            this.btnSetCompactR.TabIndex = 78;
            this.btnSetCompactR.Tag = "_compactr";
            this.btnSetCompactR.UseVisualStyleBackColor = false;
            this.btnSetCompactR.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // btnSetCompact
            // 
            this.btnSetCompact.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_ascanio_gateway;
            this.btnSetCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetCompact.FlatAppearance.BorderSize = 0;
            this.btnSetCompact.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetCompact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCompact.Location = new System.Drawing.Point(140, 2);
            this.btnSetCompact.Name = "btnSetCompact";
            this.btnSetCompact.Size = new System.Drawing.Size(50, 50);
            this.btnSetCompact.TabIndex = 77;
            this.btnSetCompact.Tag = "_compact";
            this.btnSetCompact.UseVisualStyleBackColor = false;
            this.btnSetCompact.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // btnSetMaxR
            // 
            this.btnSetMaxR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetMaxR.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_centrale_repeater;
            this.btnSetMaxR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetMaxR.FlatAppearance.BorderSize = 0;
            this.btnSetMaxR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetMaxR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetMaxR.Location = new System.Drawing.Point(250, 2);
            this.btnSetMaxR.Name = "btnSetMaxR";
            this.btnSetMaxR.Size = new System.Drawing.Size(50, 50);
            this.btnSetMaxR.TabIndex = 76;
            this.btnSetMaxR.Tag = "_maxr";
            this.btnSetMaxR.UseVisualStyleBackColor = false;
            this.btnSetMaxR.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // btnSetMax
            // 
            this.btnSetMax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetMax.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_centrale_gateway;
            this.btnSetMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetMax.FlatAppearance.BorderSize = 0;
            this.btnSetMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetMax.Location = new System.Drawing.Point(24, 2);
            this.btnSetMax.Name = "btnSetMax";
            this.btnSetMax.Size = new System.Drawing.Size(50, 50);
            this.btnSetMax.TabIndex = 75;
            this.btnSetMax.Tag = "_max";
            this.btnSetMax.UseVisualStyleBackColor = false;
            this.btnSetMax.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // btnType
            // 
            this.btnType.BackColor = System.Drawing.Color.Transparent;
            this.btnType.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_centrale_gateway;
            this.btnType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnType.FlatAppearance.BorderSize = 0;
            this.btnType.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnType.Location = new System.Drawing.Point(48, 13);
            this.btnType.Name = "btnType";
            this.btnType.Size = new System.Drawing.Size(54, 51);
            this.btnType.TabIndex = 73;
            this.btnType.Tag = "_max";
            this.btnType.UseVisualStyleBackColor = false;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // lblListIP
            // 
            this.lblListIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblListIP.Location = new System.Drawing.Point(34, 73);
            this.lblListIP.Name = "lblListIP";
            this.lblListIP.Size = new System.Drawing.Size(500, 24);
            this.lblListIP.TabIndex = 71;
            this.lblListIP.Text = "_Lista Nuovi IP:";
            this.lblListIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNewIP
            // 
            this.lblNewIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblNewIP.Location = new System.Drawing.Point(78, 2);
            this.lblNewIP.Name = "lblNewIP";
            this.lblNewIP.Size = new System.Drawing.Size(413, 22);
            this.lblNewIP.TabIndex = 70;
            this.lblNewIP.Text = "_Aggiungi  indirizzo nuovo Device";
            this.lblNewIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_add_2;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAdd.Location = new System.Drawing.Point(512, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(22, 22);
            this.btnAdd.TabIndex = 56;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblIP
            // 
            this.lblIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblIP.Location = new System.Drawing.Point(115, 27);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(39, 22);
            this.lblIP.TabIndex = 55;
            this.lblIP.Text = "_IP";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIP1
            // 
            this.txtIP1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP1.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP1.Location = new System.Drawing.Point(160, 27);
            this.txtIP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(54, 22);
            this.txtIP1.TabIndex = 48;
            this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP1.TextChanged += new System.EventHandler(this.txtIP1_TextChanged);
            // 
            // txtIP2
            // 
            this.txtIP2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP2.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP2.Location = new System.Drawing.Point(224, 27);
            this.txtIP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(54, 22);
            this.txtIP2.TabIndex = 49;
            this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP2.TextChanged += new System.EventHandler(this.txtIP1_TextChanged);
            // 
            // txtIP3
            // 
            this.txtIP3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP3.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP3.Location = new System.Drawing.Point(284, 27);
            this.txtIP3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(54, 22);
            this.txtIP3.TabIndex = 50;
            this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP3.TextChanged += new System.EventHandler(this.txtIP1_TextChanged);
            // 
            // txtIP4
            // 
            this.txtIP4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP4.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP4.Location = new System.Drawing.Point(344, 27);
            this.txtIP4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(54, 22);
            this.txtIP4.TabIndex = 51;
            this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP4.TextChanged += new System.EventHandler(this.txtIP1_TextChanged);
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(451, 27);
            this.txtPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(54, 22);
            this.txtPort.TabIndex = 52;
            this.txtPort.Text = "6001";
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(406, 27);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(39, 22);
            this.lblPort.TabIndex = 53;
            this.lblPort.Text = "_Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_setting;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(34, 72);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(500, 29);
            this.pictureBox3.TabIndex = 72;
            this.pictureBox3.TabStop = false;
            // 
            // dgNewIP
            // 
            this.dgNewIP.AllowUserToAddRows = false;
            this.dgNewIP.AllowUserToDeleteRows = false;
            this.dgNewIP.AllowUserToResizeColumns = false;
            this.dgNewIP.AllowUserToResizeRows = false;
            this.dgNewIP.BackgroundColor = System.Drawing.Color.White;
            this.dgNewIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgNewIP.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgNewIP.ColumnHeadersVisible = false;
            this.dgNewIP.GridColor = System.Drawing.Color.White;
            this.dgNewIP.Location = new System.Drawing.Point(34, 104);
            this.dgNewIP.MultiSelect = false;
            this.dgNewIP.Name = "dgNewIP";
            this.dgNewIP.ReadOnly = true;
            this.dgNewIP.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgNewIP.RowHeadersVisible = false;
            rowsCellStyle.BackColor = System.Drawing.Color.White;
            rowsCellStyle.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsCellStyle.ForeColor = System.Drawing.Color.DimGray;
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.White;
            rowsCellStyle.SelectionForeColor = System.Drawing.Color.DimGray;
            this.dgNewIP.RowsDefaultCellStyle = rowsCellStyle;
            this.dgNewIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgNewIP.Size = new System.Drawing.Size(500, 156);
            this.dgNewIP.TabIndex = 69;
            this.dgNewIP.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgNewIP_CellClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 330);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(576, 48);
            this.pnlBottom.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Enabled = false;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(136, 6);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(147, 35);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "_ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(298, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(147, 35);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitle.Controls.Add(this.btnDeleteAll);
            this.pnlTitle.Controls.Add(this.btnCheck);
            this.pnlTitle.Controls.Add(this.pnlTopTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(576, 64);
            this.pnlTitle.TabIndex = 26;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDeleteAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteAll.BackgroundImage = global::PanelAnchise.Properties.Resources.Delete;
            this.btnDeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAll.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnDeleteAll.Location = new System.Drawing.Point(34, 37);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteAll.TabIndex = 54;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnElimina_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCheck.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_GR;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Location = new System.Drawing.Point(3, 37);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(25, 25);
            this.btnCheck.TabIndex = 55;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // pnlTopTitle
            // 
            this.pnlTopTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTopTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTopTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTopTitle.Controls.Add(this.btnClose);
            this.pnlTopTitle.Controls.Add(this.lblTitle);
            this.pnlTopTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTopTitle.Name = "pnlTopTitle";
            this.pnlTopTitle.Size = new System.Drawing.Size(576, 35);
            this.pnlTopTitle.TabIndex = 26;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(546, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(576, 35);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "_Aggiungi IP";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgListState
            // 
            this.imgListState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListState.ImageStream")));
            this.imgListState.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListState.Images.SetKeyName(0, "button_clear_GR.gif");
            this.imgListState.Images.SetKeyName(1, "general_icon_unknown.png");
            this.imgListState.Images.SetKeyName(2, "general_icon_now.png");
            this.imgListState.Images.SetKeyName(3, "general_icon_error.png");
            this.imgListState.Images.SetKeyName(4, "general_icon_refresh.png");
            // 
            // lblMicro
            // 
            this.lblMicro.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMicro.ForeColor = System.Drawing.Color.DimGray;
            this.lblMicro.Location = new System.Drawing.Point(460, 60);
            this.lblMicro.Name = "lblMicro";
            this.lblMicro.Size = new System.Drawing.Size(103, 49);
            this.lblMicro.TabIndex = 83;
            this.lblMicro.Text = "_Cluster Micro";
            this.lblMicro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetMicro
            // 
            this.btnSetMicro.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetMicro.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_ascanio_gateway;
            this.btnSetMicro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetMicro.FlatAppearance.BorderSize = 0;
            this.btnSetMicro.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetMicro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetMicro.Location = new System.Drawing.Point(480, 2);
            this.btnSetMicro.Name = "btnSetMicro";
            this.btnSetMicro.Size = new System.Drawing.Size(50, 50);
            this.btnSetMicro.TabIndex = 82;
            this.btnSetMicro.Tag = "_micro";
            this.btnSetMicro.UseVisualStyleBackColor = false;
            this.btnSetMicro.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // lblUltra
            // 
            this.lblUltra.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUltra.ForeColor = System.Drawing.Color.DimGray;
            this.lblUltra.Location = new System.Drawing.Point(4, 157);
            this.lblUltra.Name = "lblUltra";
            this.lblUltra.Size = new System.Drawing.Size(103, 49);
            this.lblUltra.TabIndex = 85;
            this.lblUltra.Text = "_Cluster Ultravox";
            this.lblUltra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetUltravox
            // 
            this.btnSetUltravox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetUltravox.BackgroundImage = global::PanelAnchise.Properties.Resources.UltraSelect;
            this.btnSetUltravox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetUltravox.FlatAppearance.BorderSize = 0;
            this.btnSetUltravox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.btnSetUltravox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetUltravox.Location = new System.Drawing.Point(24, 98);
            this.btnSetUltravox.Name = "btnSetUltravox";
            this.btnSetUltravox.Size = new System.Drawing.Size(50, 50);
            this.btnSetUltravox.TabIndex = 84;
            this.btnSetUltravox.Tag = "_ultra";
            this.btnSetUltravox.UseVisualStyleBackColor = false;
            this.btnSetUltravox.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // FormAddIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panelDialog);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormAddIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormAddObject";
            this.Load += new System.EventHandler(this.FormAddIP_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormAddIP_KeyPress);
            this.panelDialog.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlSetType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNewIP)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTopTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelDialog;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlTopTitle;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.DataGridView dgNewIP;
        private System.Windows.Forms.ImageList imgListState;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Label lblListIP;
        private System.Windows.Forms.Label lblNewIP;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlSetType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSetCompactR;
        private System.Windows.Forms.Button btnSetCompact;
        private System.Windows.Forms.Button btnSetMaxR;
        private System.Windows.Forms.Button btnSetMax;
        private System.Windows.Forms.Button btnType;
        private System.Windows.Forms.Button btnSetUltravox;
        private System.Windows.Forms.Label lblUltra;
        private System.Windows.Forms.Label lblMicro;
        private System.Windows.Forms.Button btnSetMicro;
    }
}
