namespace PanelAnchise
{
    partial class ucReportLamp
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportLamp));
            this.cmbModulo = new System.Windows.Forms.ComboBox();
            this.lblAlert = new System.Windows.Forms.Label();
            this.rdbRptE5 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE4 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE3 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE2 = new MetroFramework.Controls.MetroRadioButton();
            this.rdbRptE1 = new MetroFramework.Controls.MetroRadioButton();
            this.mocLampade = new System.Windows.Forms.MonthCalendar();
            this.dgLampade = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.flpEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbRptE6 = new MetroFramework.Controls.MetroRadioButton();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnReadLogger = new System.Windows.Forms.Button();
            this.btnWriteCal = new System.Windows.Forms.Button();
            this.btnConfirmPrint = new System.Windows.Forms.Button();
            this.btnCancelPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgLampade)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.flpEdit.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbModulo
            // 
            this.cmbModulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cmbModulo.Location = new System.Drawing.Point(8, 6);
            this.cmbModulo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(128, 23);
            this.cmbModulo.TabIndex = 47;
            this.cmbModulo.SelectionChangeCommitted += new System.EventHandler(this.cmbModulo_SelectionChangeCommitted);
            // 
            // lblAlert
            // 
            this.lblAlert.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert.ForeColor = System.Drawing.Color.Red;
            this.lblAlert.Location = new System.Drawing.Point(330, 5);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(240, 44);
            this.lblAlert.TabIndex = 209;
            this.lblAlert.Text = "_Click button write for set the data on module";
            this.lblAlert.Visible = false;
            // 
            // rdbRptE5
            // 
            this.rdbRptE5.AutoSize = true;
            this.rdbRptE5.BackColor = System.Drawing.Color.Transparent;
            this.rdbRptE5.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE5.Location = new System.Drawing.Point(513, 2);
            this.rdbRptE5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE5.Name = "rdbRptE5";
            this.rdbRptE5.Size = new System.Drawing.Size(155, 15);
            this.rdbRptE5.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE5.TabIndex = 36;
            this.rdbRptE5.Tag = "5";
            this.rdbRptE5.Text = "_Manutenzione impianto";
            this.rdbRptE5.UseCustomBackColor = true;
            this.rdbRptE5.UseCustomForeColor = true;
            this.rdbRptE5.UseSelectable = true;
            this.rdbRptE5.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE4
            // 
            this.rdbRptE4.AutoSize = true;
            this.rdbRptE4.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE4.Location = new System.Drawing.Point(393, 2);
            this.rdbRptE4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE4.Name = "rdbRptE4";
            this.rdbRptE4.Size = new System.Drawing.Size(114, 15);
            this.rdbRptE4.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE4.TabIndex = 35;
            this.rdbRptE4.Tag = "4";
            this.rdbRptE4.Text = "_Verifica generale";
            this.rdbRptE4.UseCustomBackColor = true;
            this.rdbRptE4.UseCustomForeColor = true;
            this.rdbRptE4.UseSelectable = true;
            this.rdbRptE4.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE3
            // 
            this.rdbRptE3.AutoSize = true;
            this.rdbRptE3.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE3.Location = new System.Drawing.Point(258, 2);
            this.rdbRptE3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE3.Name = "rdbRptE3";
            this.rdbRptE3.Size = new System.Drawing.Size(129, 15);
            this.rdbRptE3.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE3.TabIndex = 34;
            this.rdbRptE3.Tag = "3";
            this.rdbRptE3.Text = "_Verifica Autonomia";
            this.rdbRptE3.UseCustomBackColor = true;
            this.rdbRptE3.UseCustomForeColor = true;
            this.rdbRptE3.UseSelectable = true;
            this.rdbRptE3.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE2
            // 
            this.rdbRptE2.AutoSize = true;
            this.rdbRptE2.BackColor = System.Drawing.Color.Transparent;
            this.rdbRptE2.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE2.Location = new System.Drawing.Point(100, 2);
            this.rdbRptE2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE2.Name = "rdbRptE2";
            this.rdbRptE2.Size = new System.Drawing.Size(152, 15);
            this.rdbRptE2.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE2.TabIndex = 33;
            this.rdbRptE2.Tag = "2";
            this.rdbRptE2.Text = "_Verifica Funzionamento";
            this.rdbRptE2.UseCustomBackColor = true;
            this.rdbRptE2.UseCustomForeColor = true;
            this.rdbRptE2.UseSelectable = true;
            this.rdbRptE2.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // rdbRptE1
            // 
            this.rdbRptE1.AutoSize = true;
            this.rdbRptE1.Checked = true;
            this.rdbRptE1.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE1.Location = new System.Drawing.Point(3, 2);
            this.rdbRptE1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE1.Name = "rdbRptE1";
            this.rdbRptE1.Size = new System.Drawing.Size(91, 15);
            this.rdbRptE1.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE1.TabIndex = 31;
            this.rdbRptE1.TabStop = true;
            this.rdbRptE1.Tag = "1";
            this.rdbRptE1.Text = "_Lista Iniziale";
            this.rdbRptE1.UseCustomBackColor = true;
            this.rdbRptE1.UseCustomForeColor = true;
            this.rdbRptE1.UseSelectable = true;
            this.rdbRptE1.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // mocLampade
            // 
            this.mocLampade.Location = new System.Drawing.Point(54, 142);
            this.mocLampade.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mocLampade.Name = "mocLampade";
            this.mocLampade.TabIndex = 21;
            this.mocLampade.Visible = false;
            this.mocLampade.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // dgLampade
            // 
            this.dgLampade.AllowUserToAddRows = false;
            this.dgLampade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgLampade.BackgroundColor = System.Drawing.Color.WhiteSmoke;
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
            this.dgLampade.Location = new System.Drawing.Point(0, 90);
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
            this.dgLampade.Size = new System.Drawing.Size(870, 701);
            this.dgLampade.TabIndex = 20;
            this.dgLampade.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellClick);
            this.dgLampade.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellDoubleClick);
            this.dgLampade.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellEndEdit);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked.gif");
            this.imageList1.Images.SetKeyName(1, "checked.gif");
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mainPanel.Controls.Add(this.mocLampade);
            this.mainPanel.Controls.Add(this.dgLampade);
            this.mainPanel.Controls.Add(this.pnlEdit);
            this.mainPanel.Controls.Add(this.flpTop);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(870, 791);
            this.mainPanel.TabIndex = 135;
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.cmbModulo);
            this.pnlEdit.Controls.Add(this.flpEdit);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEdit.Location = new System.Drawing.Point(0, 54);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlEdit.Size = new System.Drawing.Size(870, 36);
            this.pnlEdit.TabIndex = 213;
            // 
            // flpEdit
            // 
            this.flpEdit.Controls.Add(this.rdbRptE1);
            this.flpEdit.Controls.Add(this.rdbRptE2);
            this.flpEdit.Controls.Add(this.rdbRptE3);
            this.flpEdit.Controls.Add(this.rdbRptE4);
            this.flpEdit.Controls.Add(this.rdbRptE5);
            this.flpEdit.Controls.Add(this.rdbRptE6);
            this.flpEdit.Location = new System.Drawing.Point(142, 8);
            this.flpEdit.Name = "flpEdit";
            this.flpEdit.Size = new System.Drawing.Size(936, 21);
            this.flpEdit.TabIndex = 28;
            // 
            // rdbRptE6
            // 
            this.rdbRptE6.AutoSize = true;
            this.rdbRptE6.BackColor = System.Drawing.Color.Transparent;
            this.rdbRptE6.ForeColor = System.Drawing.Color.DimGray;
            this.rdbRptE6.Location = new System.Drawing.Point(674, 2);
            this.rdbRptE6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdbRptE6.Name = "rdbRptE6";
            this.rdbRptE6.Size = new System.Drawing.Size(131, 15);
            this.rdbRptE6.Style = (MetroFramework.MetroColorStyle)15;
            this.rdbRptE6.TabIndex = 37;
            this.rdbRptE6.Tag = "6";
            this.rdbRptE6.Text = "_Revisione dispostivi";
            this.rdbRptE6.UseCustomBackColor = true;
            this.rdbRptE6.UseCustomForeColor = true;
            this.rdbRptE6.UseSelectable = true;
            this.rdbRptE6.CheckedChanged += new System.EventHandler(this.rdbRptT3_CheckedChanged);
            // 
            // flpTop
            // 
            this.flpTop.AutoScroll = true;
            this.flpTop.Controls.Add(this.btnOpen);
            this.flpTop.Controls.Add(this.btnSave);
            this.flpTop.Controls.Add(this.btnPrint);
            this.flpTop.Controls.Add(this.btnReadLogger);
            this.flpTop.Controls.Add(this.btnWriteCal);
            this.flpTop.Controls.Add(this.btnConfirmPrint);
            this.flpTop.Controls.Add(this.btnCancelPrint);
            this.flpTop.Controls.Add(this.lblAlert);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Padding = new System.Windows.Forms.Padding(5);
            this.flpTop.Size = new System.Drawing.Size(870, 54);
            this.flpTop.TabIndex = 212;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.BackColor = System.Drawing.Color.Crimson;
            this.btnOpen.BackgroundImage = global::PanelAnchise.Properties.Resources.ApriWH;
            this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.ForeColor = System.Drawing.Color.White;
            this.btnOpen.Location = new System.Drawing.Point(8, 8);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(40, 40);
            this.btnOpen.TabIndex = 215;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.Crimson;
            this.btnSave.BackgroundImage = global::PanelAnchise.Properties.Resources.SalvaWH;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(54, 8);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 214;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrint.Location = new System.Drawing.Point(100, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReadLogger
            // 
            this.btnReadLogger.BackColor = System.Drawing.Color.Green;
            this.btnReadLogger.BackgroundImage = global::PanelAnchise.Properties.Resources.UpdateWH;
            this.btnReadLogger.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReadLogger.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnReadLogger.FlatAppearance.BorderSize = 0;
            this.btnReadLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadLogger.ForeColor = System.Drawing.Color.DimGray;
            this.btnReadLogger.Location = new System.Drawing.Point(146, 8);
            this.btnReadLogger.Name = "btnReadLogger";
            this.btnReadLogger.Size = new System.Drawing.Size(40, 40);
            this.btnReadLogger.TabIndex = 0;
            this.btnReadLogger.UseVisualStyleBackColor = false;
            this.btnReadLogger.Click += new System.EventHandler(this.btnReadLogger_Click);
            // 
            // btnWriteCal
            // 
            this.btnWriteCal.BackColor = System.Drawing.Color.Green;
            this.btnWriteCal.BackgroundImage = global::PanelAnchise.Properties.Resources.WriteLamp;
            this.btnWriteCal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWriteCal.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnWriteCal.FlatAppearance.BorderSize = 0;
            this.btnWriteCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteCal.ForeColor = System.Drawing.Color.DimGray;
            this.btnWriteCal.Location = new System.Drawing.Point(192, 8);
            this.btnWriteCal.Name = "btnWriteCal";
            this.btnWriteCal.Size = new System.Drawing.Size(40, 40);
            this.btnWriteCal.TabIndex = 216;
            this.btnWriteCal.UseVisualStyleBackColor = false;
            this.btnWriteCal.Visible = false;
            this.btnWriteCal.Click += new System.EventHandler(this.btnWriteCal_Click);
            // 
            // btnConfirmPrint
            // 
            this.btnConfirmPrint.BackColor = System.Drawing.Color.Green;
            this.btnConfirmPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirmPrint.BackgroundImage")));
            this.btnConfirmPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConfirmPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnConfirmPrint.FlatAppearance.BorderSize = 0;
            this.btnConfirmPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirmPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnConfirmPrint.Location = new System.Drawing.Point(238, 8);
            this.btnConfirmPrint.Name = "btnConfirmPrint";
            this.btnConfirmPrint.Size = new System.Drawing.Size(40, 40);
            this.btnConfirmPrint.TabIndex = 6;
            this.btnConfirmPrint.UseVisualStyleBackColor = false;
            this.btnConfirmPrint.Visible = false;
            this.btnConfirmPrint.Click += new System.EventHandler(this.btnConfirmPrint_Click);
            // 
            // btnCancelPrint
            // 
            this.btnCancelPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnCancelPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelPrint.BackgroundImage")));
            this.btnCancelPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancelPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancelPrint.FlatAppearance.BorderSize = 0;
            this.btnCancelPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancelPrint.Location = new System.Drawing.Point(284, 8);
            this.btnCancelPrint.Name = "btnCancelPrint";
            this.btnCancelPrint.Size = new System.Drawing.Size(40, 40);
            this.btnCancelPrint.TabIndex = 7;
            this.btnCancelPrint.UseVisualStyleBackColor = false;
            this.btnCancelPrint.Visible = false;
            this.btnCancelPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ucReportLamp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucReportLamp";
            this.Size = new System.Drawing.Size(870, 791);
            this.Load += new System.EventHandler(this.ucReportLamp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgLampade)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.flpEdit.ResumeLayout(false);
            this.flpEdit.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cmbModulo;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.DataGridView dgLampade;
        private System.Windows.Forms.MonthCalendar mocLampade;
        private MetroFramework.Controls.MetroRadioButton rdbRptE5;
        private MetroFramework.Controls.MetroRadioButton rdbRptE4;
        private MetroFramework.Controls.MetroRadioButton rdbRptE3;
        private MetroFramework.Controls.MetroRadioButton rdbRptE2;
        private MetroFramework.Controls.MetroRadioButton rdbRptE1;
        private System.Windows.Forms.Label lblAlert;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.FlowLayoutPanel flpEdit;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnReadLogger;
        private System.Windows.Forms.Button btnConfirmPrint;
        private System.Windows.Forms.Button btnCancelPrint;
        private MetroFramework.Controls.MetroRadioButton rdbRptE6;
        private System.Windows.Forms.Button btnWriteCal;
    }
}
