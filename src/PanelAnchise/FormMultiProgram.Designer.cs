namespace PanelAnchise
{
    partial class FormMultiProgram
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbDB = new System.Windows.Forms.GroupBox();
            this.lblPointDB = new System.Windows.Forms.Label();
            this.lblLoopDB = new System.Windows.Forms.Label();
            this.lblModuloDB = new System.Windows.Forms.Label();
            this.lblPanelDB = new System.Windows.Forms.Label();
            this.lblClusterDB = new System.Windows.Forms.Label();
            this.lblSolution = new System.Windows.Forms.Label();
            this.cmbLoopDB = new System.Windows.Forms.ComboBox();
            this.cmbModuloDB = new System.Windows.Forms.ComboBox();
            this.cmbClusterDB = new System.Windows.Forms.ComboBox();
            this.cmbPanelDB = new System.Windows.Forms.ComboBox();
            this.cmbSolutions = new System.Windows.Forms.ComboBox();
            this.cmbPointDB = new System.Windows.Forms.ComboBox();
            this.rdbDB = new System.Windows.Forms.RadioButton();
            this.rdbRam = new System.Windows.Forms.RadioButton();
            this.grbModulo = new System.Windows.Forms.GroupBox();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblLoop = new System.Windows.Forms.Label();
            this.lblModulo = new System.Windows.Forms.Label();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblCluster = new System.Windows.Forms.Label();
            this.cmbCluster = new System.Windows.Forms.ComboBox();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.cmbModulo = new System.Windows.Forms.ComboBox();
            this.cmbPoint = new System.Windows.Forms.ComboBox();
            this.cmbLoop = new System.Windows.Forms.ComboBox();
            this.pnlCommonLine = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCopiaDa = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.grbDB.SuspendLayout();
            this.grbModulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.btnCopiaDa);
            this.panel1.Controls.Add(this.grbDB);
            this.panel1.Controls.Add(this.rdbDB);
            this.panel1.Controls.Add(this.rdbRam);
            this.panel1.Controls.Add(this.grbModulo);
            this.panel1.Controls.Add(this.pnlCommonLine);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(631, 700);
            this.panel1.TabIndex = 0;
            // 
            // grbDB
            // 
            this.grbDB.Controls.Add(this.lblPointDB);
            this.grbDB.Controls.Add(this.lblLoopDB);
            this.grbDB.Controls.Add(this.lblModuloDB);
            this.grbDB.Controls.Add(this.lblPanelDB);
            this.grbDB.Controls.Add(this.lblClusterDB);
            this.grbDB.Controls.Add(this.lblSolution);
            this.grbDB.Controls.Add(this.cmbLoopDB);
            this.grbDB.Controls.Add(this.cmbModuloDB);
            this.grbDB.Controls.Add(this.cmbClusterDB);
            this.grbDB.Controls.Add(this.cmbPanelDB);
            this.grbDB.Controls.Add(this.cmbSolutions);
            this.grbDB.Controls.Add(this.cmbPointDB);
            this.grbDB.ForeColor = System.Drawing.Color.White;
            this.grbDB.Location = new System.Drawing.Point(369, 386);
            this.grbDB.Name = "grbDB";
            this.grbDB.Size = new System.Drawing.Size(236, 293);
            this.grbDB.TabIndex = 42;
            this.grbDB.TabStop = false;
            this.grbDB.Visible = false;
            // 
            // lblPointDB
            // 
            this.lblPointDB.AutoSize = true;
            this.lblPointDB.Location = new System.Drawing.Point(9, 238);
            this.lblPointDB.Name = "lblPointDB";
            this.lblPointDB.Size = new System.Drawing.Size(39, 13);
            this.lblPointDB.TabIndex = 52;
            this.lblPointDB.Text = "_Point";
            // 
            // lblLoopDB
            // 
            this.lblLoopDB.AutoSize = true;
            this.lblLoopDB.Location = new System.Drawing.Point(9, 196);
            this.lblLoopDB.Name = "lblLoopDB";
            this.lblLoopDB.Size = new System.Drawing.Size(38, 13);
            this.lblLoopDB.TabIndex = 51;
            this.lblLoopDB.Text = "_Loop";
            // 
            // lblModuloDB
            // 
            this.lblModuloDB.AutoSize = true;
            this.lblModuloDB.Location = new System.Drawing.Point(9, 154);
            this.lblModuloDB.Name = "lblModuloDB";
            this.lblModuloDB.Size = new System.Drawing.Size(53, 13);
            this.lblModuloDB.TabIndex = 50;
            this.lblModuloDB.Text = "_Modulo";
            // 
            // lblPanelDB
            // 
            this.lblPanelDB.AutoSize = true;
            this.lblPanelDB.Location = new System.Drawing.Point(9, 112);
            this.lblPanelDB.Name = "lblPanelDB";
            this.lblPanelDB.Size = new System.Drawing.Size(40, 13);
            this.lblPanelDB.TabIndex = 49;
            this.lblPanelDB.Text = "_Panel";
            // 
            // lblClusterDB
            // 
            this.lblClusterDB.AutoSize = true;
            this.lblClusterDB.Location = new System.Drawing.Point(9, 70);
            this.lblClusterDB.Name = "lblClusterDB";
            this.lblClusterDB.Size = new System.Drawing.Size(48, 13);
            this.lblClusterDB.TabIndex = 48;
            this.lblClusterDB.Text = "_Cluster";
            // 
            // lblSolution
            // 
            this.lblSolution.AutoSize = true;
            this.lblSolution.Location = new System.Drawing.Point(9, 22);
            this.lblSolution.Name = "lblSolution";
            this.lblSolution.Size = new System.Drawing.Size(56, 13);
            this.lblSolution.TabIndex = 47;
            this.lblSolution.Text = "_Solution";
            // 
            // cmbLoopDB
            // 
            this.cmbLoopDB.BackColor = System.Drawing.Color.White;
            this.cmbLoopDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoopDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoopDB.ForeColor = System.Drawing.Color.Black;
            this.cmbLoopDB.FormattingEnabled = true;
            this.cmbLoopDB.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbLoopDB.Location = new System.Drawing.Point(6, 212);
            this.cmbLoopDB.Name = "cmbLoopDB";
            this.cmbLoopDB.Size = new System.Drawing.Size(219, 23);
            this.cmbLoopDB.TabIndex = 45;
            this.cmbLoopDB.SelectionChangeCommitted += new System.EventHandler(this.cmbLoopDB_SelectionChangeCommitted);
            // 
            // cmbModuloDB
            // 
            this.cmbModuloDB.BackColor = System.Drawing.Color.White;
            this.cmbModuloDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuloDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModuloDB.ForeColor = System.Drawing.Color.Black;
            this.cmbModuloDB.FormattingEnabled = true;
            this.cmbModuloDB.Items.AddRange(new object[] {
            "_Loop1",
            "_Loop2"});
            this.cmbModuloDB.Location = new System.Drawing.Point(6, 170);
            this.cmbModuloDB.Name = "cmbModuloDB";
            this.cmbModuloDB.Size = new System.Drawing.Size(219, 23);
            this.cmbModuloDB.TabIndex = 46;
            this.cmbModuloDB.SelectionChangeCommitted += new System.EventHandler(this.cmbModuloDB_SelectionChangeCommitted);
            // 
            // cmbClusterDB
            // 
            this.cmbClusterDB.BackColor = System.Drawing.Color.White;
            this.cmbClusterDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClusterDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClusterDB.ForeColor = System.Drawing.Color.Black;
            this.cmbClusterDB.FormattingEnabled = true;
            this.cmbClusterDB.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbClusterDB.Location = new System.Drawing.Point(6, 86);
            this.cmbClusterDB.Name = "cmbClusterDB";
            this.cmbClusterDB.Size = new System.Drawing.Size(219, 23);
            this.cmbClusterDB.TabIndex = 44;
            this.cmbClusterDB.SelectionChangeCommitted += new System.EventHandler(this.cmbClusterDB_SelectionChangeCommitted);
            // 
            // cmbPanelDB
            // 
            this.cmbPanelDB.BackColor = System.Drawing.Color.White;
            this.cmbPanelDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanelDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPanelDB.ForeColor = System.Drawing.Color.Black;
            this.cmbPanelDB.FormattingEnabled = true;
            this.cmbPanelDB.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbPanelDB.Location = new System.Drawing.Point(6, 128);
            this.cmbPanelDB.Name = "cmbPanelDB";
            this.cmbPanelDB.Size = new System.Drawing.Size(219, 23);
            this.cmbPanelDB.TabIndex = 43;
            this.cmbPanelDB.SelectionChangeCommitted += new System.EventHandler(this.cmbPanelDB_SelectionChangeCommitted);
            // 
            // cmbSolutions
            // 
            this.cmbSolutions.BackColor = System.Drawing.Color.White;
            this.cmbSolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSolutions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSolutions.ForeColor = System.Drawing.Color.Black;
            this.cmbSolutions.FormattingEnabled = true;
            this.cmbSolutions.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbSolutions.Location = new System.Drawing.Point(6, 44);
            this.cmbSolutions.Name = "cmbSolutions";
            this.cmbSolutions.Size = new System.Drawing.Size(219, 23);
            this.cmbSolutions.TabIndex = 42;
            this.cmbSolutions.SelectionChangeCommitted += new System.EventHandler(this.cmbSolutions_SelectionChangeCommitted);
            // 
            // cmbPointDB
            // 
            this.cmbPointDB.BackColor = System.Drawing.Color.White;
            this.cmbPointDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPointDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPointDB.ForeColor = System.Drawing.Color.Black;
            this.cmbPointDB.FormattingEnabled = true;
            this.cmbPointDB.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbPointDB.Location = new System.Drawing.Point(6, 254);
            this.cmbPointDB.Name = "cmbPointDB";
            this.cmbPointDB.Size = new System.Drawing.Size(219, 23);
            this.cmbPointDB.TabIndex = 41;
            this.cmbPointDB.SelectionChangeCommitted += new System.EventHandler(this.cmbPoint1_SelectionChangeCommitted);
            // 
            // rdbDB
            // 
            this.rdbDB.AutoSize = true;
            this.rdbDB.Location = new System.Drawing.Point(375, 363);
            this.rdbDB.Name = "rdbDB";
            this.rdbDB.Size = new System.Drawing.Size(108, 17);
            this.rdbDB.TabIndex = 41;
            this.rdbDB.Text = "_Altra Soluzione";
            this.rdbDB.UseVisualStyleBackColor = true;
            this.rdbDB.Visible = false;
            this.rdbDB.CheckedChanged += new System.EventHandler(this.rdbDB_CheckedChanged);
            // 
            // rdbRam
            // 
            this.rdbRam.AutoSize = true;
            this.rdbRam.Location = new System.Drawing.Point(375, 98);
            this.rdbRam.Name = "rdbRam";
            this.rdbRam.Size = new System.Drawing.Size(120, 17);
            this.rdbRam.TabIndex = 40;
            this.rdbRam.Text = "_Questa Soluzione";
            this.rdbRam.UseVisualStyleBackColor = true;
            this.rdbRam.Visible = false;
            this.rdbRam.CheckedChanged += new System.EventHandler(this.rdbDB_CheckedChanged);
            // 
            // grbModulo
            // 
            this.grbModulo.Controls.Add(this.lblPoint);
            this.grbModulo.Controls.Add(this.lblLoop);
            this.grbModulo.Controls.Add(this.lblModulo);
            this.grbModulo.Controls.Add(this.lblPanel);
            this.grbModulo.Controls.Add(this.lblCluster);
            this.grbModulo.Controls.Add(this.cmbCluster);
            this.grbModulo.Controls.Add(this.cmbPanel);
            this.grbModulo.Controls.Add(this.cmbModulo);
            this.grbModulo.Controls.Add(this.cmbPoint);
            this.grbModulo.Controls.Add(this.cmbLoop);
            this.grbModulo.ForeColor = System.Drawing.Color.White;
            this.grbModulo.Location = new System.Drawing.Point(369, 121);
            this.grbModulo.Name = "grbModulo";
            this.grbModulo.Size = new System.Drawing.Size(236, 236);
            this.grbModulo.TabIndex = 39;
            this.grbModulo.TabStop = false;
            this.grbModulo.Visible = false;
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.Location = new System.Drawing.Point(6, 186);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(39, 13);
            this.lblPoint.TabIndex = 47;
            this.lblPoint.Text = "_Point";
            // 
            // lblLoop
            // 
            this.lblLoop.AutoSize = true;
            this.lblLoop.Location = new System.Drawing.Point(6, 144);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(38, 13);
            this.lblLoop.TabIndex = 46;
            this.lblLoop.Text = "_Loop";
            // 
            // lblModulo
            // 
            this.lblModulo.AutoSize = true;
            this.lblModulo.Location = new System.Drawing.Point(6, 102);
            this.lblModulo.Name = "lblModulo";
            this.lblModulo.Size = new System.Drawing.Size(53, 13);
            this.lblModulo.TabIndex = 45;
            this.lblModulo.Text = "_Modulo";
            // 
            // lblPanel
            // 
            this.lblPanel.AutoSize = true;
            this.lblPanel.Location = new System.Drawing.Point(6, 60);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(40, 13);
            this.lblPanel.TabIndex = 44;
            this.lblPanel.Text = "_Panel";
            // 
            // lblCluster
            // 
            this.lblCluster.AutoSize = true;
            this.lblCluster.Location = new System.Drawing.Point(6, 18);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.Size = new System.Drawing.Size(48, 13);
            this.lblCluster.TabIndex = 43;
            this.lblCluster.Text = "_Cluster";
            // 
            // cmbCluster
            // 
            this.cmbCluster.BackColor = System.Drawing.Color.White;
            this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCluster.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCluster.ForeColor = System.Drawing.Color.Black;
            this.cmbCluster.FormattingEnabled = true;
            this.cmbCluster.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbCluster.Location = new System.Drawing.Point(6, 34);
            this.cmbCluster.Name = "cmbCluster";
            this.cmbCluster.Size = new System.Drawing.Size(219, 23);
            this.cmbCluster.TabIndex = 42;
            this.cmbCluster.SelectionChangeCommitted += new System.EventHandler(this.cmbCluster_SelectionChangeCommitted);
            // 
            // cmbPanel
            // 
            this.cmbPanel.BackColor = System.Drawing.Color.White;
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPanel.ForeColor = System.Drawing.Color.Black;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbPanel.Location = new System.Drawing.Point(6, 76);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(219, 23);
            this.cmbPanel.TabIndex = 41;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // cmbModulo
            // 
            this.cmbModulo.BackColor = System.Drawing.Color.White;
            this.cmbModulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cmbModulo.Location = new System.Drawing.Point(6, 118);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(219, 23);
            this.cmbModulo.TabIndex = 35;
            this.cmbModulo.SelectionChangeCommitted += new System.EventHandler(this.cmbModulo_SelectionChangeCommitted);
            // 
            // cmbPoint
            // 
            this.cmbPoint.BackColor = System.Drawing.Color.White;
            this.cmbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPoint.ForeColor = System.Drawing.Color.Black;
            this.cmbPoint.FormattingEnabled = true;
            this.cmbPoint.Items.AddRange(new object[] {
            "_Loop1",
            "_Loop2"});
            this.cmbPoint.Location = new System.Drawing.Point(6, 202);
            this.cmbPoint.Name = "cmbPoint";
            this.cmbPoint.Size = new System.Drawing.Size(219, 23);
            this.cmbPoint.TabIndex = 40;
            this.cmbPoint.SelectionChangeCommitted += new System.EventHandler(this.cmbPoint_SelectionChangeCommitted);
            // 
            // cmbLoop
            // 
            this.cmbLoop.BackColor = System.Drawing.Color.White;
            this.cmbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoop.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoop.ForeColor = System.Drawing.Color.Black;
            this.cmbLoop.FormattingEnabled = true;
            this.cmbLoop.Items.AddRange(new object[] {
            "_Loop1",
            "_Loop2"});
            this.cmbLoop.Location = new System.Drawing.Point(6, 160);
            this.cmbLoop.Name = "cmbLoop";
            this.cmbLoop.Size = new System.Drawing.Size(219, 23);
            this.cmbLoop.TabIndex = 36;
            this.cmbLoop.SelectionChangeCommitted += new System.EventHandler(this.cmbLoop_SelectionChangeCommitted);
            // 
            // pnlCommonLine
            // 
            this.pnlCommonLine.Location = new System.Drawing.Point(3, 38);
            this.pnlCommonLine.Name = "pnlCommonLine";
            this.pnlCommonLine.Size = new System.Drawing.Size(350, 660);
            this.pnlCommonLine.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(545, 38);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 29);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "_Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(545, 3);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 29);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCopiaDa
            // 
            this.btnCopiaDa.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCopiaDa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopiaDa.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopiaDa.Location = new System.Drawing.Point(369, 38);
            this.btnCopiaDa.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCopiaDa.Name = "btnCopiaDa";
            this.btnCopiaDa.Size = new System.Drawing.Size(126, 29);
            this.btnCopiaDa.TabIndex = 43;
            this.btnCopiaDa.Text = "_Copia da";
            this.btnCopiaDa.UseVisualStyleBackColor = false;
            this.btnCopiaDa.Visible = false;
            this.btnCopiaDa.Click += new System.EventHandler(this.btnCopiaDa_Click);
            // 
            // FormMultiProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(653, 720);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMultiProgram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormMultiProgram";
            this.Load += new System.EventHandler(this.FormMultiProgram_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbDB.ResumeLayout(false);
            this.grbDB.PerformLayout();
            this.grbModulo.ResumeLayout(false);
            this.grbModulo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlCommonLine;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbModulo;
        private System.Windows.Forms.ComboBox cmbModulo;
        private System.Windows.Forms.ComboBox cmbPoint;
        private System.Windows.Forms.ComboBox cmbLoop;
        private System.Windows.Forms.ComboBox cmbCluster;
        private System.Windows.Forms.ComboBox cmbPanel;
        private System.Windows.Forms.GroupBox grbDB;
        private System.Windows.Forms.ComboBox cmbSolutions;
        private System.Windows.Forms.ComboBox cmbPointDB;
        private System.Windows.Forms.RadioButton rdbDB;
        private System.Windows.Forms.RadioButton rdbRam;
        private System.Windows.Forms.ComboBox cmbClusterDB;
        private System.Windows.Forms.ComboBox cmbPanelDB;
        private System.Windows.Forms.ComboBox cmbLoopDB;
        private System.Windows.Forms.ComboBox cmbModuloDB;
        private System.Windows.Forms.Label lblPointDB;
        private System.Windows.Forms.Label lblLoopDB;
        private System.Windows.Forms.Label lblModuloDB;
        private System.Windows.Forms.Label lblPanelDB;
        private System.Windows.Forms.Label lblClusterDB;
        private System.Windows.Forms.Label lblSolution;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.Label lblModulo;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.Label lblCluster;
        private System.Windows.Forms.Button btnCopiaDa;
    }
}
