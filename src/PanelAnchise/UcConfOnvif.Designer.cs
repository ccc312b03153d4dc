namespace PanelAnchise
{
    partial class ucConfOnvif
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucConfOnvif));
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSecurity = new MetroFramework.Controls.MetroCheckBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSettingsTelecamera = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.chkSSL = new MetroFramework.Controls.MetroCheckBox();
            this.lblIndirizzoIP = new System.Windows.Forms.Label();
            this.txtPTZ = new System.Windows.Forms.TextBox();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.lblPorta = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtNomeUtente = new System.Windows.Forms.TextBox();
            this.txtNomePassword = new System.Windows.Forms.TextBox();
            this.nudPorta = new System.Windows.Forms.NumericUpDown();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.btnRefreshImmagine = new System.Windows.Forms.Button();
            this.pnlSnapshot = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSnap = new System.Windows.Forms.Button();
            this.pbSnapshot = new System.Windows.Forms.PictureBox();
            this.btnAddPreset = new System.Windows.Forms.Button();
            this.btnLeggiPreset = new System.Windows.Forms.Button();
            this.btnAddProfili = new System.Windows.Forms.Button();
            this.btnLeggiProfili = new System.Windows.Forms.Button();
            this.lbPreset = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbProfili = new System.Windows.Forms.ComboBox();
            this.lblProfilo = new System.Windows.Forms.Label();
            this.txtStreamURI = new System.Windows.Forms.TextBox();
            this.lblPreset = new System.Windows.Forms.Label();
            this.lblStreamURI = new System.Windows.Forms.Label();
            this.txtSnapshotURI = new System.Windows.Forms.TextBox();
            this.lblSnapshotURI = new System.Windows.Forms.Label();
            this.chkPTZ = new MetroFramework.Controls.MetroCheckBox();
            this.btnLeggiUri = new System.Windows.Forms.Button();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.ckbPreEvent = new MetroFramework.Controls.MetroCheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblFreq = new System.Windows.Forms.Label();
            this.nudFreq = new System.Windows.Forms.NumericUpDown();
            this.nudPost = new System.Windows.Forms.NumericUpDown();
            this.lblPre = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.nudPre = new System.Windows.Forms.NumericUpDown();
            this.lblPreEvent = new System.Windows.Forms.Label();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnOnvifAdd = new System.Windows.Forms.Button();
            this.btnOnvifDel = new System.Windows.Forms.Button();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lblAddNew = new System.Windows.Forms.Label();
            this.lblSelectOnvif = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.listOnvif = new System.Windows.Forms.ListView();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSettingsTelecamera.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).BeginInit();
            this.pnlTime.SuspendLayout();
            this.pnlSnapshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPre)).BeginInit();
            this.pnlNoSelect.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkSecurity);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(847, 22);
            this.panel3.TabIndex = 60;
            // 
            // chkSecurity
            // 
            this.chkSecurity.AutoSize = true;
            this.chkSecurity.ForeColor = System.Drawing.Color.DimGray;
            this.chkSecurity.Location = new System.Drawing.Point(10, 4);
            this.chkSecurity.Name = "chkSecurity";
            this.chkSecurity.Size = new System.Drawing.Size(215, 15);
            this.chkSecurity.Style = ((MetroFramework.MetroColorStyle)(15));
            this.chkSecurity.TabIndex = 177;
            this.chkSecurity.Text = "_Includi Security Header ai messaggi";
            this.chkSecurity.UseCustomBackColor = true;
            this.chkSecurity.UseCustomForeColor = true;
            this.chkSecurity.UseSelectable = true;
            this.chkSecurity.CheckedChanged += new System.EventHandler(this.chkSecurity_CheckedChanged);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlSettingsTelecamera);
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 22);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(384, 671);
            this.pnlLeft.TabIndex = 59;
            // 
            // pnlSettingsTelecamera
            // 
            this.pnlSettingsTelecamera.AutoScroll = true;
            this.pnlSettingsTelecamera.BackColor = System.Drawing.Color.White;
            this.pnlSettingsTelecamera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSettingsTelecamera.Controls.Add(this.pnlLabel);
            this.pnlSettingsTelecamera.Controls.Add(this.pnlTime);
            this.pnlSettingsTelecamera.Controls.Add(this.pnlAlert);
            this.pnlSettingsTelecamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettingsTelecamera.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlSettingsTelecamera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSettingsTelecamera.Location = new System.Drawing.Point(10, 10);
            this.pnlSettingsTelecamera.Name = "pnlSettingsTelecamera";
            this.pnlSettingsTelecamera.Padding = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.pnlSettingsTelecamera.Size = new System.Drawing.Size(364, 651);
            this.pnlSettingsTelecamera.TabIndex = 0;
            this.pnlSettingsTelecamera.Visible = false;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.chkSSL);
            this.pnlLabel.Controls.Add(this.lblIndirizzoIP);
            this.pnlLabel.Controls.Add(this.txtPTZ);
            this.pnlLabel.Controls.Add(this.lblDescrizione);
            this.pnlLabel.Controls.Add(this.lblPorta);
            this.pnlLabel.Controls.Add(this.lblUsername);
            this.pnlLabel.Controls.Add(this.lblPassword);
            this.pnlLabel.Controls.Add(this.txtIP);
            this.pnlLabel.Controls.Add(this.txtNomeUtente);
            this.pnlLabel.Controls.Add(this.txtNomePassword);
            this.pnlLabel.Controls.Add(this.nudPorta);
            this.pnlLabel.Controls.Add(this.txtDescrizione);
            this.pnlLabel.Controls.Add(this.txtID);
            this.pnlLabel.Location = new System.Drawing.Point(12, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(317, 167);
            this.pnlLabel.TabIndex = 67;
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSSL.ForeColor = System.Drawing.Color.DimGray;
            this.chkSSL.Location = new System.Drawing.Point(258, 55);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(50, 15);
            this.chkSSL.Style = ((MetroFramework.MetroColorStyle)(15));
            this.chkSSL.TabIndex = 176;
            this.chkSSL.Text = "https";
            this.chkSSL.UseCustomBackColor = true;
            this.chkSSL.UseCustomForeColor = true;
            this.chkSSL.UseSelectable = true;
            this.chkSSL.CheckedChanged += new System.EventHandler(this.chkSSL_CheckedChanged);
            // 
            // lblIndirizzoIP
            // 
            this.lblIndirizzoIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndirizzoIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblIndirizzoIP.Location = new System.Drawing.Point(7, 53);
            this.lblIndirizzoIP.Name = "lblIndirizzoIP";
            this.lblIndirizzoIP.Size = new System.Drawing.Size(182, 19);
            this.lblIndirizzoIP.TabIndex = 0;
            this.lblIndirizzoIP.Text = "_Indirizzo IP";
            this.lblIndirizzoIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPTZ
            // 
            this.txtPTZ.Location = new System.Drawing.Point(7, 48);
            this.txtPTZ.Name = "txtPTZ";
            this.txtPTZ.Size = new System.Drawing.Size(39, 26);
            this.txtPTZ.TabIndex = 63;
            this.txtPTZ.Visible = false;
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescrizione.Location = new System.Drawing.Point(7, 2);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(301, 21);
            this.lblDescrizione.TabIndex = 57;
            this.lblDescrizione.Text = "_Descrizione";
            this.lblDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPorta
            // 
            this.lblPorta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorta.ForeColor = System.Drawing.Color.DimGray;
            this.lblPorta.Location = new System.Drawing.Point(195, 53);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(113, 19);
            this.lblPorta.TabIndex = 1;
            this.lblPorta.Text = "_Porta";
            this.lblPorta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.ForeColor = System.Drawing.Color.DimGray;
            this.lblUsername.Location = new System.Drawing.Point(7, 108);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(167, 19);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "_Nome Utente";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblPassword.Location = new System.Drawing.Point(195, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(113, 19);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "_Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP
            // 
            this.txtIP.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIP.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP.Location = new System.Drawing.Point(7, 75);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(178, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // txtNomeUtente
            // 
            this.txtNomeUtente.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNomeUtente.ForeColor = System.Drawing.Color.DimGray;
            this.txtNomeUtente.Location = new System.Drawing.Point(7, 130);
            this.txtNomeUtente.Name = "txtNomeUtente";
            this.txtNomeUtente.Size = new System.Drawing.Size(178, 23);
            this.txtNomeUtente.TabIndex = 4;
            // 
            // txtNomePassword
            // 
            this.txtNomePassword.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNomePassword.ForeColor = System.Drawing.Color.DimGray;
            this.txtNomePassword.Location = new System.Drawing.Point(195, 130);
            this.txtNomePassword.Name = "txtNomePassword";
            this.txtNomePassword.Size = new System.Drawing.Size(113, 23);
            this.txtNomePassword.TabIndex = 5;
            // 
            // nudPorta
            // 
            this.nudPorta.Font = new System.Drawing.Font("Arial", 10F);
            this.nudPorta.ForeColor = System.Drawing.Color.DimGray;
            this.nudPorta.Location = new System.Drawing.Point(195, 75);
            this.nudPorta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPorta.Name = "nudPorta";
            this.nudPorta.Size = new System.Drawing.Size(113, 23);
            this.nudPorta.TabIndex = 3;
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(7, 24);
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(301, 23);
            this.txtDescrizione.TabIndex = 0;
            this.txtDescrizione.TextChanged += new System.EventHandler(this.txtDescrizione_TextChanged);
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("Arial", 9F);
            this.txtID.ForeColor = System.Drawing.Color.DimGray;
            this.txtID.Location = new System.Drawing.Point(267, 25);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(39, 21);
            this.txtID.TabIndex = 51;
            this.txtID.Visible = false;
            // 
            // pnlTime
            // 
            this.pnlTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlTime.Controls.Add(this.btnRefreshImmagine);
            this.pnlTime.Controls.Add(this.pnlSnapshot);
            this.pnlTime.Controls.Add(this.btnAddPreset);
            this.pnlTime.Controls.Add(this.btnLeggiPreset);
            this.pnlTime.Controls.Add(this.btnAddProfili);
            this.pnlTime.Controls.Add(this.btnLeggiProfili);
            this.pnlTime.Controls.Add(this.lbPreset);
            this.pnlTime.Controls.Add(this.pictureBox1);
            this.pnlTime.Controls.Add(this.cmbProfili);
            this.pnlTime.Controls.Add(this.lblProfilo);
            this.pnlTime.Controls.Add(this.txtStreamURI);
            this.pnlTime.Controls.Add(this.lblPreset);
            this.pnlTime.Controls.Add(this.lblStreamURI);
            this.pnlTime.Controls.Add(this.txtSnapshotURI);
            this.pnlTime.Controls.Add(this.lblSnapshotURI);
            this.pnlTime.Controls.Add(this.chkPTZ);
            this.pnlTime.Controls.Add(this.btnLeggiUri);
            this.pnlTime.Location = new System.Drawing.Point(12, 181);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(317, 408);
            this.pnlTime.TabIndex = 66;
            // 
            // btnRefreshImmagine
            // 
            this.btnRefreshImmagine.BackColor = System.Drawing.Color.Crimson;
            this.btnRefreshImmagine.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnRefreshImmagine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefreshImmagine.FlatAppearance.BorderSize = 0;
            this.btnRefreshImmagine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshImmagine.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshImmagine.ForeColor = System.Drawing.Color.White;
            this.btnRefreshImmagine.Location = new System.Drawing.Point(65, 213);
            this.btnRefreshImmagine.Name = "btnRefreshImmagine";
            this.btnRefreshImmagine.Size = new System.Drawing.Size(27, 27);
            this.btnRefreshImmagine.TabIndex = 176;
            this.btnRefreshImmagine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRefreshImmagine.UseVisualStyleBackColor = false;
            this.btnRefreshImmagine.Click += new System.EventHandler(this.btnRefreshImmagine_Click);
            // 
            // pnlSnapshot
            // 
            this.pnlSnapshot.Controls.Add(this.label1);
            this.pnlSnapshot.Controls.Add(this.btnSnap);
            this.pnlSnapshot.Controls.Add(this.pbSnapshot);
            this.pnlSnapshot.Location = new System.Drawing.Point(35, 211);
            this.pnlSnapshot.Name = "pnlSnapshot";
            this.pnlSnapshot.Size = new System.Drawing.Size(273, 183);
            this.pnlSnapshot.TabIndex = 61;
            this.pnlSnapshot.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(53, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 30);
            this.label1.TabIndex = 180;
            this.label1.Text = "_anteprima snapshot";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSnap
            // 
            this.btnSnap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSnap.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnSnap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSnap.FlatAppearance.BorderSize = 0;
            this.btnSnap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnSnap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSnap.Location = new System.Drawing.Point(214, 4);
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.Size = new System.Drawing.Size(25, 25);
            this.btnSnap.TabIndex = 179;
            this.btnSnap.UseVisualStyleBackColor = false;
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // pbSnapshot
            // 
            this.pbSnapshot.BackColor = System.Drawing.Color.White;
            this.pbSnapshot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSnapshot.Location = new System.Drawing.Point(30, 32);
            this.pbSnapshot.Name = "pbSnapshot";
            this.pbSnapshot.Size = new System.Drawing.Size(208, 151);
            this.pbSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSnapshot.TabIndex = 56;
            this.pbSnapshot.TabStop = false;
            this.pbSnapshot.Click += new System.EventHandler(this.pbSnapshot_Click);
            // 
            // btnAddPreset
            // 
            this.btnAddPreset.BackColor = System.Drawing.Color.Crimson;
            this.btnAddPreset.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnAddPreset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPreset.FlatAppearance.BorderSize = 0;
            this.btnAddPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPreset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPreset.ForeColor = System.Drawing.Color.White;
            this.btnAddPreset.Location = new System.Drawing.Point(65, 118);
            this.btnAddPreset.Name = "btnAddPreset";
            this.btnAddPreset.Size = new System.Drawing.Size(27, 27);
            this.btnAddPreset.TabIndex = 174;
            this.btnAddPreset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddPreset.UseVisualStyleBackColor = false;
            this.btnAddPreset.Click += new System.EventHandler(this.btnAddPreset_Click);
            // 
            // btnLeggiPreset
            // 
            this.btnLeggiPreset.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggiPreset.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnLeggiPreset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggiPreset.FlatAppearance.BorderSize = 0;
            this.btnLeggiPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiPreset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiPreset.ForeColor = System.Drawing.Color.White;
            this.btnLeggiPreset.Location = new System.Drawing.Point(35, 118);
            this.btnLeggiPreset.Name = "btnLeggiPreset";
            this.btnLeggiPreset.Size = new System.Drawing.Size(27, 27);
            this.btnLeggiPreset.TabIndex = 173;
            this.btnLeggiPreset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLeggiPreset.UseVisualStyleBackColor = false;
            this.btnLeggiPreset.Click += new System.EventHandler(this.btnLeggiPreset_Click);
            // 
            // btnAddProfili
            // 
            this.btnAddProfili.BackColor = System.Drawing.Color.Crimson;
            this.btnAddProfili.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnAddProfili.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddProfili.FlatAppearance.BorderSize = 0;
            this.btnAddProfili.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddProfili.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddProfili.ForeColor = System.Drawing.Color.White;
            this.btnAddProfili.Location = new System.Drawing.Point(65, 27);
            this.btnAddProfili.Name = "btnAddProfili";
            this.btnAddProfili.Size = new System.Drawing.Size(27, 27);
            this.btnAddProfili.TabIndex = 172;
            this.btnAddProfili.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddProfili.UseVisualStyleBackColor = false;
            this.btnAddProfili.Click += new System.EventHandler(this.btnAddProfili_Click);
            // 
            // btnLeggiProfili
            // 
            this.btnLeggiProfili.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggiProfili.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnLeggiProfili.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggiProfili.FlatAppearance.BorderSize = 0;
            this.btnLeggiProfili.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiProfili.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiProfili.ForeColor = System.Drawing.Color.White;
            this.btnLeggiProfili.Location = new System.Drawing.Point(35, 27);
            this.btnLeggiProfili.Name = "btnLeggiProfili";
            this.btnLeggiProfili.Size = new System.Drawing.Size(27, 27);
            this.btnLeggiProfili.TabIndex = 171;
            this.btnLeggiProfili.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLeggiProfili.UseVisualStyleBackColor = false;
            this.btnLeggiProfili.Click += new System.EventHandler(this.btnLeggiProfili_Click);
            // 
            // lbPreset
            // 
            this.lbPreset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPreset.ForeColor = System.Drawing.Color.DimGray;
            this.lbPreset.FormattingEnabled = true;
            this.lbPreset.ItemHeight = 15;
            this.lbPreset.Location = new System.Drawing.Point(35, 147);
            this.lbPreset.Name = "lbPreset";
            this.lbPreset.Size = new System.Drawing.Size(273, 49);
            this.lbPreset.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.splitter_camera;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(305, 20);
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // cmbProfili
            // 
            this.cmbProfili.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProfili.ForeColor = System.Drawing.Color.DimGray;
            this.cmbProfili.FormattingEnabled = true;
            this.cmbProfili.Location = new System.Drawing.Point(35, 56);
            this.cmbProfili.Name = "cmbProfili";
            this.cmbProfili.Size = new System.Drawing.Size(273, 26);
            this.cmbProfili.TabIndex = 79;
            // 
            // lblProfilo
            // 
            this.lblProfilo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfilo.ForeColor = System.Drawing.Color.DimGray;
            this.lblProfilo.Location = new System.Drawing.Point(95, 25);
            this.lblProfilo.Name = "lblProfilo";
            this.lblProfilo.Size = new System.Drawing.Size(213, 30);
            this.lblProfilo.TabIndex = 4;
            this.lblProfilo.Text = "_Profilo multimediale";
            this.lblProfilo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStreamURI
            // 
            this.txtStreamURI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStreamURI.ForeColor = System.Drawing.Color.DimGray;
            this.txtStreamURI.Location = new System.Drawing.Point(35, 341);
            this.txtStreamURI.Multiline = true;
            this.txtStreamURI.Name = "txtStreamURI";
            this.txtStreamURI.Size = new System.Drawing.Size(273, 53);
            this.txtStreamURI.TabIndex = 15;
            // 
            // lblPreset
            // 
            this.lblPreset.Enabled = false;
            this.lblPreset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreset.ForeColor = System.Drawing.Color.DimGray;
            this.lblPreset.Location = new System.Drawing.Point(95, 116);
            this.lblPreset.Name = "lblPreset";
            this.lblPreset.Size = new System.Drawing.Size(213, 30);
            this.lblPreset.TabIndex = 78;
            this.lblPreset.Text = "_Preset disponibili per il profilo selezionato";
            this.lblPreset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStreamURI
            // 
            this.lblStreamURI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStreamURI.ForeColor = System.Drawing.Color.DimGray;
            this.lblStreamURI.Location = new System.Drawing.Point(35, 310);
            this.lblStreamURI.Name = "lblStreamURI";
            this.lblStreamURI.Size = new System.Drawing.Size(273, 30);
            this.lblStreamURI.TabIndex = 6;
            this.lblStreamURI.Text = "_Stream uri";
            this.lblStreamURI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSnapshotURI
            // 
            this.txtSnapshotURI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSnapshotURI.ForeColor = System.Drawing.Color.DimGray;
            this.txtSnapshotURI.Location = new System.Drawing.Point(35, 242);
            this.txtSnapshotURI.Multiline = true;
            this.txtSnapshotURI.Name = "txtSnapshotURI";
            this.txtSnapshotURI.Size = new System.Drawing.Size(273, 53);
            this.txtSnapshotURI.TabIndex = 13;
            // 
            // lblSnapshotURI
            // 
            this.lblSnapshotURI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSnapshotURI.ForeColor = System.Drawing.Color.DimGray;
            this.lblSnapshotURI.Location = new System.Drawing.Point(95, 211);
            this.lblSnapshotURI.Name = "lblSnapshotURI";
            this.lblSnapshotURI.Size = new System.Drawing.Size(213, 30);
            this.lblSnapshotURI.TabIndex = 5;
            this.lblSnapshotURI.Text = "_Snapshot uri";
            this.lblSnapshotURI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPTZ
            // 
            this.chkPTZ.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPTZ.ForeColor = System.Drawing.Color.DimGray;
            this.chkPTZ.Location = new System.Drawing.Point(181, 77);
            this.chkPTZ.Name = "chkPTZ";
            this.chkPTZ.Size = new System.Drawing.Size(127, 33);
            this.chkPTZ.Style = ((MetroFramework.MetroColorStyle)(15));
            this.chkPTZ.TabIndex = 177;
            this.chkPTZ.Text = "_Pan-Tilt-Zoom";
            this.chkPTZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPTZ.UseCustomBackColor = true;
            this.chkPTZ.UseCustomForeColor = true;
            this.chkPTZ.UseSelectable = true;
            this.chkPTZ.CheckedChanged += new System.EventHandler(this.chkPTZ_CheckedChanged);
            // 
            // btnLeggiUri
            // 
            this.btnLeggiUri.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggiUri.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnLeggiUri.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggiUri.FlatAppearance.BorderSize = 0;
            this.btnLeggiUri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiUri.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiUri.ForeColor = System.Drawing.Color.White;
            this.btnLeggiUri.Location = new System.Drawing.Point(35, 213);
            this.btnLeggiUri.Name = "btnLeggiUri";
            this.btnLeggiUri.Size = new System.Drawing.Size(27, 27);
            this.btnLeggiUri.TabIndex = 175;
            this.btnLeggiUri.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLeggiUri.UseVisualStyleBackColor = false;
            this.btnLeggiUri.Click += new System.EventHandler(this.btnLeggiUri_Click);
            // 
            // pnlAlert
            // 
            this.pnlAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlert.Controls.Add(this.ckbPreEvent);
            this.pnlAlert.Controls.Add(this.pictureBox2);
            this.pnlAlert.Controls.Add(this.lblFreq);
            this.pnlAlert.Controls.Add(this.nudFreq);
            this.pnlAlert.Controls.Add(this.nudPost);
            this.pnlAlert.Controls.Add(this.lblPre);
            this.pnlAlert.Controls.Add(this.lblPost);
            this.pnlAlert.Controls.Add(this.nudPre);
            this.pnlAlert.Controls.Add(this.lblPreEvent);
            this.pnlAlert.Location = new System.Drawing.Point(12, 595);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(317, 170);
            this.pnlAlert.TabIndex = 65;
            // 
            // ckbPreEvent
            // 
            this.ckbPreEvent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbPreEvent.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPreEvent.Location = new System.Drawing.Point(209, 62);
            this.ckbPreEvent.Name = "ckbPreEvent";
            this.ckbPreEvent.Size = new System.Drawing.Size(19, 34);
            this.ckbPreEvent.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbPreEvent.TabIndex = 178;
            this.ckbPreEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbPreEvent.UseCustomBackColor = true;
            this.ckbPreEvent.UseCustomForeColor = true;
            this.ckbPreEvent.UseSelectable = true;
            this.ckbPreEvent.CheckedChanged += new System.EventHandler(this.ckbPreEvent_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter_alert;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(305, 20);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // lblFreq
            // 
            this.lblFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreq.ForeColor = System.Drawing.Color.DimGray;
            this.lblFreq.Location = new System.Drawing.Point(22, 30);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(189, 30);
            this.lblFreq.TabIndex = 58;
            this.lblFreq.Text = "_Freq. campionam. (sec.)";
            this.lblFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFreq
            // 
            this.nudFreq.ForeColor = System.Drawing.Color.DimGray;
            this.nudFreq.Location = new System.Drawing.Point(217, 32);
            this.nudFreq.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudFreq.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFreq.Name = "nudFreq";
            this.nudFreq.Size = new System.Drawing.Size(90, 26);
            this.nudFreq.TabIndex = 16;
            this.nudFreq.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudPost
            // 
            this.nudPost.ForeColor = System.Drawing.Color.DimGray;
            this.nudPost.Location = new System.Drawing.Point(216, 132);
            this.nudPost.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPost.Name = "nudPost";
            this.nudPost.Size = new System.Drawing.Size(90, 26);
            this.nudPost.TabIndex = 18;
            // 
            // lblPre
            // 
            this.lblPre.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPre.ForeColor = System.Drawing.Color.DimGray;
            this.lblPre.Location = new System.Drawing.Point(22, 98);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(189, 30);
            this.lblPre.TabIndex = 60;
            this.lblPre.Text = "_Num. frame pre evento";
            this.lblPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPost
            // 
            this.lblPost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPost.ForeColor = System.Drawing.Color.DimGray;
            this.lblPost.Location = new System.Drawing.Point(22, 130);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(189, 30);
            this.lblPost.TabIndex = 62;
            this.lblPost.Text = "_Num. frame post evento";
            this.lblPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPre
            // 
            this.nudPre.ForeColor = System.Drawing.Color.DimGray;
            this.nudPre.Location = new System.Drawing.Point(216, 100);
            this.nudPre.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPre.Name = "nudPre";
            this.nudPre.Size = new System.Drawing.Size(90, 26);
            this.nudPre.TabIndex = 17;
            // 
            // lblPreEvent
            // 
            this.lblPreEvent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreEvent.ForeColor = System.Drawing.Color.DimGray;
            this.lblPreEvent.Location = new System.Drawing.Point(22, 63);
            this.lblPreEvent.Name = "lblPreEvent";
            this.lblPreEvent.Size = new System.Drawing.Size(189, 30);
            this.lblPreEvent.TabIndex = 179;
            this.lblPreEvent.Text = "_Save Pre event on SD card (the top 5 camera)";
            this.lblPreEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.Controls.Add(this.panel8);
            this.pnlNoSelect.Controls.Add(this.lblSelectOnvif);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlNoSelect.Name = "pnlNoSelect";
            this.pnlNoSelect.Size = new System.Drawing.Size(364, 651);
            this.pnlNoSelect.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Controls.Add(this.btnOnvifAdd);
            this.panel8.Controls.Add(this.btnOnvifDel);
            this.panel8.Controls.Add(this.pictureBox11);
            this.panel8.Controls.Add(this.lblAddNew);
            this.panel8.Location = new System.Drawing.Point(23, 535);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(303, 256);
            this.panel8.TabIndex = 7;
            // 
            // btnOnvifAdd
            // 
            this.btnOnvifAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOnvifAdd.BackColor = System.Drawing.Color.Crimson;
            this.btnOnvifAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_add;
            this.btnOnvifAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnvifAdd.FlatAppearance.BorderSize = 0;
            this.btnOnvifAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnvifAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnOnvifAdd.Location = new System.Drawing.Point(28, 14);
            this.btnOnvifAdd.Name = "btnOnvifAdd";
            this.btnOnvifAdd.Size = new System.Drawing.Size(40, 40);
            this.btnOnvifAdd.TabIndex = 210;
            this.btnOnvifAdd.Tag = "_LOAD_BTN";
            this.btnOnvifAdd.UseVisualStyleBackColor = false;
            this.btnOnvifAdd.Click += new System.EventHandler(this.btnOnvifAdd_Click);
            // 
            // btnOnvifDel
            // 
            this.btnOnvifDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOnvifDel.BackColor = System.Drawing.Color.Crimson;
            this.btnOnvifDel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_del;
            this.btnOnvifDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnvifDel.FlatAppearance.BorderSize = 0;
            this.btnOnvifDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnvifDel.ForeColor = System.Drawing.Color.DimGray;
            this.btnOnvifDel.Location = new System.Drawing.Point(74, 14);
            this.btnOnvifDel.Name = "btnOnvifDel";
            this.btnOnvifDel.Size = new System.Drawing.Size(40, 40);
            this.btnOnvifDel.TabIndex = 211;
            this.btnOnvifDel.Tag = "_LOAD_OUT";
            this.btnOnvifDel.UseVisualStyleBackColor = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox11.Location = new System.Drawing.Point(21, 57);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(82, 114);
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            // 
            // lblAddNew
            // 
            this.lblAddNew.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddNew.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddNew.Location = new System.Drawing.Point(109, 65);
            this.lblAddNew.Name = "lblAddNew";
            this.lblAddNew.Size = new System.Drawing.Size(177, 100);
            this.lblAddNew.TabIndex = 3;
            this.lblAddNew.Text = "_edit action on command bar";
            this.lblAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectOnvif
            // 
            this.lblSelectOnvif.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectOnvif.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectOnvif.Location = new System.Drawing.Point(3, 74);
            this.lblSelectOnvif.Name = "lblSelectOnvif";
            this.lblSelectOnvif.Size = new System.Drawing.Size(216, 123);
            this.lblSelectOnvif.TabIndex = 1;
            this.lblSelectOnvif.Text = "_Select Same Zone";
            this.lblSelectOnvif.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(225, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 305);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.camera_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(3, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(302, 263);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.listOnvif);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.panel3);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(847, 693);
            this.pnlMain.TabIndex = 63;
            // 
            // listOnvif
            // 
            this.listOnvif.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listOnvif.BackgroundImageTiled = true;
            this.listOnvif.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listOnvif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOnvif.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listOnvif.ForeColor = System.Drawing.Color.DimGray;
            this.listOnvif.LargeImageList = this.imageList1;
            this.listOnvif.Location = new System.Drawing.Point(384, 22);
            this.listOnvif.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listOnvif.Name = "listOnvif";
            this.listOnvif.Size = new System.Drawing.Size(463, 671);
            this.listOnvif.TabIndex = 61;
            this.listOnvif.TileSize = new System.Drawing.Size(300, 300);
            this.listOnvif.UseCompatibleStateImageBehavior = false;
            this.listOnvif.SelectedIndexChanged += new System.EventHandler(this.lstTelecamere_SelectedIndexChanged);
            this.listOnvif.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTelecamere_MouseUp);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackgroundImage = global::PanelAnchise.Properties.Resources.G301;
            this.miniToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(104, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.miniToolStrip.Size = new System.Drawing.Size(463, 25);
            this.miniToolStrip.TabIndex = 49;
            this.miniToolStrip.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "camera_fill.gif");
            this.imageList1.Images.SetKeyName(1, "camera_fill_ptz.gif");
            this.imageList1.Images.SetKeyName(2, "camera_fill_selected.gif");
            this.imageList1.Images.SetKeyName(3, "camera_fill_selected_ptz.gif");
            // 
            // ucConfOnvif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucConfOnvif";
            this.Size = new System.Drawing.Size(847, 693);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSettingsTelecamera.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).EndInit();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlSnapshot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPre)).EndInit();
            this.pnlNoSelect.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbCompressione;
        private System.Windows.Forms.ComboBox cmbRisoluzione;
        private System.Windows.Forms.Panel panel3;
        private MetroFramework.Controls.MetroCheckBox chkSecurity;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlSettingsTelecamera;
        private System.Windows.Forms.Panel pnlLabel;
        private MetroFramework.Controls.MetroCheckBox chkSSL;
        private System.Windows.Forms.Label lblIndirizzoIP;
        private System.Windows.Forms.TextBox txtPTZ;
        private System.Windows.Forms.Label lblDescrizione;
        private System.Windows.Forms.Label lblPorta;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtNomeUtente;
        private System.Windows.Forms.TextBox txtNomePassword;
        private System.Windows.Forms.NumericUpDown nudPorta;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Button btnRefreshImmagine;
        private System.Windows.Forms.Panel pnlSnapshot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSnap;
        private System.Windows.Forms.PictureBox pbSnapshot;
        private System.Windows.Forms.Button btnAddPreset;
        private System.Windows.Forms.Button btnLeggiPreset;
        private System.Windows.Forms.Button btnAddProfili;
        private System.Windows.Forms.Button btnLeggiProfili;
        private System.Windows.Forms.ListBox lbPreset;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbProfili;
        private System.Windows.Forms.Label lblProfilo;
        private System.Windows.Forms.TextBox txtStreamURI;
        private System.Windows.Forms.Label lblPreset;
        private System.Windows.Forms.Label lblStreamURI;
        private System.Windows.Forms.TextBox txtSnapshotURI;
        private System.Windows.Forms.Label lblSnapshotURI;
        private MetroFramework.Controls.MetroCheckBox chkPTZ;
        private System.Windows.Forms.Button btnLeggiUri;
        private System.Windows.Forms.Panel pnlAlert;
        private MetroFramework.Controls.MetroCheckBox ckbPreEvent;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.NumericUpDown nudFreq;
        private System.Windows.Forms.NumericUpDown nudPost;
        private System.Windows.Forms.Label lblPre;
        private System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.NumericUpDown nudPre;
        private System.Windows.Forms.Label lblPreEvent;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.Label lblSelectOnvif;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.ListView listOnvif;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label lblAddNew;
        private System.Windows.Forms.Button btnOnvifAdd;
        private System.Windows.Forms.Button btnOnvifDel;
        private System.Windows.Forms.ImageList imageList1;
    }
}
