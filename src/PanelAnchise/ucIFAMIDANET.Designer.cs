namespace PanelAnchise
{
    partial class ucIFAMIDANET
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIFAMIDANET));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlOptionTab = new System.Windows.Forms.Panel();
            this.pnlMontante = new System.Windows.Forms.Panel();
            this.dgDiagnostica = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblEthernetSpeed = new System.Windows.Forms.Label();
            this.pnlBoard = new System.Windows.Forms.Panel();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbIP = new MetroFramework.Controls.MetroCheckBox();
            this.ckbPSTN = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGprs = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGSM = new MetroFramework.Controls.MetroCheckBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDiagnosticaTab = new System.Windows.Forms.Button();
            this.btnAudioTab = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.lblDsp_FW = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlOptionTab.SuspendLayout();
            this.pnlMontante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnostica)).BeginInit();
            this.pnlSettingsLeft.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "wav";
            this.saveFileDialog1.Filter = "wav files|*.wav";
            this.saveFileDialog1.Title = "Export wav file...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "voice_empty.gif");
            this.imageList1.Images.SetKeyName(1, "voice_fill.gif");
            this.imageList1.Images.SetKeyName(2, "sms_fill.png");
            this.imageList1.Images.SetKeyName(3, "sms_empty.gif");
            this.imageList1.Images.SetKeyName(4, "voice_empty_selected.gif");
            this.imageList1.Images.SetKeyName(5, "voice_fill_selected.gif");
            this.imageList1.Images.SetKeyName(6, "sms_fill_selected.gif");
            this.imageList1.Images.SetKeyName(7, "sms_empty_selected.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.TabIndex = 220;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlOptionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 78);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1287, 572);
            this.pnlFill.TabIndex = 218;
            // 
            // pnlOptionTab
            // 
            this.pnlOptionTab.Controls.Add(this.pnlMontante);
            this.pnlOptionTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlOptionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionTab.Name = "pnlOptionTab";
            this.pnlOptionTab.Size = new System.Drawing.Size(1287, 572);
            this.pnlOptionTab.TabIndex = 0;
            // 
            // pnlMontante
            // 
            this.pnlMontante.Controls.Add(this.dgDiagnostica);
            this.pnlMontante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMontante.Location = new System.Drawing.Point(381, 0);
            this.pnlMontante.Name = "pnlMontante";
            this.pnlMontante.Size = new System.Drawing.Size(906, 572);
            this.pnlMontante.TabIndex = 74;
            // 
            // dgDiagnostica
            // 
            this.dgDiagnostica.AllowUserToAddRows = false;
            this.dgDiagnostica.AllowUserToDeleteRows = false;
            this.dgDiagnostica.AllowUserToResizeRows = false;
            this.dgDiagnostica.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgDiagnostica.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDiagnostica.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDiagnostica.ColumnHeadersHeight = 30;
            this.dgDiagnostica.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5});
            this.dgDiagnostica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDiagnostica.EnableHeadersVisualStyles = false;
            this.dgDiagnostica.GridColor = System.Drawing.Color.Silver;
            this.dgDiagnostica.Location = new System.Drawing.Point(0, 0);
            this.dgDiagnostica.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgDiagnostica.MultiSelect = false;
            this.dgDiagnostica.Name = "dgDiagnostica";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDiagnostica.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDiagnostica.RowHeadersVisible = false;
            this.dgDiagnostica.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgDiagnostica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDiagnostica.Size = new System.Drawing.Size(906, 572);
            this.dgDiagnostica.TabIndex = 20;
            // 
            // Col1
            // 
            this.Col1.HeaderText = "";
            this.Col1.Name = "Col1";
            // 
            // Col2
            // 
            this.Col2.HeaderText = "_FIBER 1";
            this.Col2.Name = "Col2";
            // 
            // Col3
            // 
            this.Col3.HeaderText = "_FIBER 2";
            this.Col3.Name = "Col3";
            // 
            // Col4
            // 
            this.Col4.HeaderText = "_ETH 1";
            this.Col4.Name = "Col4";
            // 
            // Col5
            // 
            this.Col5.HeaderText = "_ETH 2";
            this.Col5.Name = "Col5";
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.Controls.Add(this.lblDsp_FW);
            this.pnlSettingsLeft.Controls.Add(this.lblAddress);
            this.pnlSettingsLeft.Controls.Add(this.lblEthernetSpeed);
            this.pnlSettingsLeft.Controls.Add(this.pnlBoard);
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(381, 572);
            this.pnlSettingsLeft.TabIndex = 73;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.Black;
            this.lblAddress.Location = new System.Drawing.Point(74, 292);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(63, 16);
            this.lblAddress.TabIndex = 213;
            this.lblAddress.Text = "_Address";
            // 
            // lblEthernetSpeed
            // 
            this.lblEthernetSpeed.AutoSize = true;
            this.lblEthernetSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblEthernetSpeed.Location = new System.Drawing.Point(74, 259);
            this.lblEthernetSpeed.Name = "lblEthernetSpeed";
            this.lblEthernetSpeed.Size = new System.Drawing.Size(101, 16);
            this.lblEthernetSpeed.TabIndex = 217;
            this.lblEthernetSpeed.Text = "_EthernetSpeed";
            // 
            // pnlBoard
            // 
            this.pnlBoard.BackColor = System.Drawing.Color.Transparent;
            this.pnlBoard.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMIDANET;
            this.pnlBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBoard.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBoard.Location = new System.Drawing.Point(0, 50);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new System.Drawing.Size(381, 184);
            this.pnlBoard.TabIndex = 172;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(178, 3);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(174, 32);
            this.txtSn.TabIndex = 71;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(18, 3);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 70;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbIP);
            this.flowLayoutPanel1.Controls.Add(this.ckbPSTN);
            this.flowLayoutPanel1.Controls.Add(this.ckbGprs);
            this.flowLayoutPanel1.Controls.Add(this.ckbGSM);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1287, 24);
            this.flowLayoutPanel1.TabIndex = 220;
            this.flowLayoutPanel1.Visible = false;
            // 
            // ckbIP
            // 
            this.ckbIP.AutoSize = true;
            this.ckbIP.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIP.Location = new System.Drawing.Point(13, 3);
            this.ckbIP.Name = "ckbIP";
            this.ckbIP.Size = new System.Drawing.Size(38, 15);
            this.ckbIP.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbIP.TabIndex = 75;
            this.ckbIP.Tag = "1";
            this.ckbIP.Text = "_IP";
            this.ckbIP.UseCustomBackColor = true;
            this.ckbIP.UseCustomForeColor = true;
            this.ckbIP.UseSelectable = true;
            // 
            // ckbPSTN
            // 
            this.ckbPSTN.AutoSize = true;
            this.ckbPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPSTN.Location = new System.Drawing.Point(57, 3);
            this.ckbPSTN.Name = "ckbPSTN";
            this.ckbPSTN.Size = new System.Drawing.Size(56, 15);
            this.ckbPSTN.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbPSTN.TabIndex = 74;
            this.ckbPSTN.Tag = "0";
            this.ckbPSTN.Text = "_PSTN";
            this.ckbPSTN.UseCustomBackColor = true;
            this.ckbPSTN.UseCustomForeColor = true;
            this.ckbPSTN.UseSelectable = true;
            // 
            // ckbGprs
            // 
            this.ckbGprs.AutoSize = true;
            this.ckbGprs.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGprs.Location = new System.Drawing.Point(119, 3);
            this.ckbGprs.Name = "ckbGprs";
            this.ckbGprs.Size = new System.Drawing.Size(56, 15);
            this.ckbGprs.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbGprs.TabIndex = 76;
            this.ckbGprs.Tag = "2";
            this.ckbGprs.Text = "_GPRS";
            this.ckbGprs.UseCustomBackColor = true;
            this.ckbGprs.UseCustomForeColor = true;
            this.ckbGprs.UseSelectable = true;
            // 
            // ckbGSM
            // 
            this.ckbGSM.AutoSize = true;
            this.ckbGSM.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGSM.Location = new System.Drawing.Point(181, 3);
            this.ckbGSM.Name = "ckbGSM";
            this.ckbGSM.Size = new System.Drawing.Size(53, 15);
            this.ckbGSM.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbGSM.TabIndex = 77;
            this.ckbGSM.Tag = "3";
            this.ckbGSM.Text = "_GSM";
            this.ckbGSM.UseCustomBackColor = true;
            this.ckbGSM.UseCustomForeColor = true;
            this.ckbGSM.UseSelectable = true;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnDiagnosticaTab);
            this.flpTitle.Controls.Add(this.btnAudioTab);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnUpdate);
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(1287, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnDiagnosticaTab
            // 
            this.btnDiagnosticaTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDiagnosticaTab.AutoSize = true;
            this.btnDiagnosticaTab.BackColor = System.Drawing.Color.Crimson;
            this.btnDiagnosticaTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnDiagnosticaTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDiagnosticaTab.FlatAppearance.BorderSize = 0;
            this.btnDiagnosticaTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiagnosticaTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiagnosticaTab.ForeColor = System.Drawing.Color.White;
            this.btnDiagnosticaTab.Location = new System.Drawing.Point(8, 8);
            this.btnDiagnosticaTab.Name = "btnDiagnosticaTab";
            this.btnDiagnosticaTab.Size = new System.Drawing.Size(128, 40);
            this.btnDiagnosticaTab.TabIndex = 184;
            this.btnDiagnosticaTab.Tag = "_Diagnostica";
            this.btnDiagnosticaTab.Text = "_DIAGNOSTICA";
            this.btnDiagnosticaTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnDiagnosticaTab.UseVisualStyleBackColor = false;
            this.btnDiagnosticaTab.Visible = false;
            this.btnDiagnosticaTab.Click += new System.EventHandler(this.btnDiagnosticaTab_Click);
            // 
            // btnAudioTab
            // 
            this.btnAudioTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAudioTab.AutoSize = true;
            this.btnAudioTab.BackColor = System.Drawing.Color.Crimson;
            this.btnAudioTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_vocal;
            this.btnAudioTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAudioTab.FlatAppearance.BorderSize = 0;
            this.btnAudioTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudioTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAudioTab.ForeColor = System.Drawing.Color.White;
            this.btnAudioTab.Location = new System.Drawing.Point(142, 8);
            this.btnAudioTab.Name = "btnAudioTab";
            this.btnAudioTab.Size = new System.Drawing.Size(139, 40);
            this.btnAudioTab.TabIndex = 179;
            this.btnAudioTab.Tag = "_Audio";
            this.btnAudioTab.Text = "_TRACCIE AUDIO";
            this.btnAudioTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAudioTab.UseVisualStyleBackColor = false;
            this.btnAudioTab.Visible = false;
            this.btnAudioTab.Click += new System.EventHandler(this.btnDiagnosticaTab_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(287, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdate.BackColor = System.Drawing.Color.Crimson;
            this.btnUpdate.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.ForeColor = System.Drawing.Color.DimGray;
            this.btnUpdate.Location = new System.Drawing.Point(301, 8);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(40, 40);
            this.btnUpdate.TabIndex = 197;
            this.btnUpdate.Tag = "_UPDATE";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear_WH;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.DimGray;
            this.btnDelete.Location = new System.Drawing.Point(347, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 192;
            this.btnDelete.Tag = "_DELETE";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_play.png");
            this.buttonImgList.Images.SetKeyName(1, "button_delete_1.png");
            this.buttonImgList.Images.SetKeyName(2, "button_delete_all.png");
            this.buttonImgList.Images.SetKeyName(3, "button_action_add_2.png");
            // 
            // lblDsp_FW
            // 
            this.lblDsp_FW.AutoSize = true;
            this.lblDsp_FW.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDsp_FW.ForeColor = System.Drawing.Color.Black;
            this.lblDsp_FW.Location = new System.Drawing.Point(74, 329);
            this.lblDsp_FW.Name = "lblDsp_FW";
            this.lblDsp_FW.Size = new System.Drawing.Size(63, 16);
            this.lblDsp_FW.TabIndex = 218;
            this.lblDsp_FW.Text = "_Dsp FW";
            this.lblDsp_FW.Visible = false;
            // 
            // ucIFAMIDANET
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucIFAMIDANET";
            this.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlOptionTab.ResumeLayout(false);
            this.pnlMontante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnostica)).EndInit();
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlSettingsLeft.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlOptionTab;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnAudioTab;
        private System.Windows.Forms.Button btnDiagnosticaTab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList buttonImgList;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Panel pnlSettingsLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MetroFramework.Controls.MetroCheckBox ckbIP;
        private MetroFramework.Controls.MetroCheckBox ckbPSTN;
        private MetroFramework.Controls.MetroCheckBox ckbGprs;
        private MetroFramework.Controls.MetroCheckBox ckbGSM;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Panel pnlBoard;
        private System.Windows.Forms.Panel pnlMontante;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblEthernetSpeed;
        public System.Windows.Forms.DataGridView dgDiagnostica;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.Label lblDsp_FW;
    }
}
