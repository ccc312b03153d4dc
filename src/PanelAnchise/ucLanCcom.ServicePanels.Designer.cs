using System.Drawing;
using System.Windows.Forms;
using MetroFramework;

namespace PanelAnchise
{
    public partial class ucLanCcom
    {
        private void InitializeComponentPart2()
        {
            btnOnvifDel.TabIndex = 209;
            btnOnvifDel.Tag = "_LOAD_OUT";
            btnOnvifDel.UseVisualStyleBackColor = false;
            btnOnvifDel.Click += btnOnvifDel_Click;
            // 
            // btnNewMap
            // 
            btnNewMap.Anchor = AnchorStyles.Left;
            btnNewMap.BackColor = Color.Crimson;
            btnNewMap.BackgroundImage = Properties.Resources.maps_add;
            btnNewMap.BackgroundImageLayout = ImageLayout.Zoom;
            btnNewMap.FlatStyle = FlatStyle.Flat;
            btnNewMap.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewMap.ForeColor = Color.White;
            btnNewMap.Location = new Point(1483, 8);
            btnNewMap.Name = "btnNewMap";
            btnNewMap.Size = new Size(40, 40);
            btnNewMap.TabIndex = 212;
            btnNewMap.UseVisualStyleBackColor = false;
            btnNewMap.Click += btnNewMap_Click;
            // 
            // btnChangeImage
            // 
            btnChangeImage.Anchor = AnchorStyles.Left;
            btnChangeImage.BackColor = Color.Crimson;
            btnChangeImage.BackgroundImage = Properties.Resources.maps_change;
            btnChangeImage.BackgroundImageLayout = ImageLayout.Zoom;
            btnChangeImage.FlatStyle = FlatStyle.Flat;
            btnChangeImage.ForeColor = Color.White;
            btnChangeImage.Location = new Point(1529, 8);
            btnChangeImage.Name = "btnChangeImage";
            btnChangeImage.Size = new Size(40, 40);
            btnChangeImage.TabIndex = 213;
            btnChangeImage.UseVisualStyleBackColor = false;
            btnChangeImage.Click += btnChangeImage_Click;
            // 
            // btnDeleteMaps
            // 
            btnDeleteMaps.Anchor = AnchorStyles.Left;
            btnDeleteMaps.BackColor = Color.Crimson;
            btnDeleteMaps.BackgroundImage = Properties.Resources.maps_delete;
            btnDeleteMaps.BackgroundImageLayout = ImageLayout.Zoom;
            btnDeleteMaps.FlatAppearance.BorderSize = 0;
            btnDeleteMaps.FlatStyle = FlatStyle.Flat;
            btnDeleteMaps.ForeColor = Color.DimGray;
            btnDeleteMaps.Location = new Point(1575, 8);
            btnDeleteMaps.Name = "btnDeleteMaps";
            btnDeleteMaps.Size = new Size(40, 40);
            btnDeleteMaps.TabIndex = 211;
            btnDeleteMaps.Tag = "2";
            btnDeleteMaps.UseVisualStyleBackColor = false;
            btnDeleteMaps.Click += btnDeleteMaps_Click;
            // 
            // btnAddMarker
            // 
            btnAddMarker.Anchor = AnchorStyles.Left;
            btnAddMarker.BackColor = Color.Crimson;
            btnAddMarker.BackgroundImage = Properties.Resources.maps_marker_point;
            btnAddMarker.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddMarker.FlatAppearance.BorderSize = 0;
            btnAddMarker.FlatStyle = FlatStyle.Flat;
            btnAddMarker.ForeColor = Color.DimGray;
            btnAddMarker.Location = new Point(1621, 8);
            btnAddMarker.Name = "btnAddMarker";
            btnAddMarker.Size = new Size(40, 40);
            btnAddMarker.TabIndex = 216;
            btnAddMarker.Tag = "2";
            btnAddMarker.UseVisualStyleBackColor = false;
            btnAddMarker.Click += btnAddMarker_Click;
            // 
            // btnAddLink
            // 
            btnAddLink.Anchor = AnchorStyles.Left;
            btnAddLink.BackColor = Color.Crimson;
            btnAddLink.BackgroundImage = Properties.Resources.maps_marker_link;
            btnAddLink.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddLink.FlatAppearance.BorderSize = 0;
            btnAddLink.FlatStyle = FlatStyle.Flat;
            btnAddLink.ForeColor = Color.DimGray;
            btnAddLink.Location = new Point(1667, 8);
            btnAddLink.Name = "btnAddLink";
            btnAddLink.Size = new Size(40, 40);
            btnAddLink.TabIndex = 214;
            btnAddLink.Tag = "2";
            btnAddLink.UseVisualStyleBackColor = false;
            btnAddLink.Click += bntAddLink_Click;
            // 
            // btnAddAction
            // 
            btnAddAction.Anchor = AnchorStyles.Left;
            btnAddAction.BackColor = Color.Crimson;
            btnAddAction.BackgroundImage = Properties.Resources.maps_marker_action;
            btnAddAction.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddAction.FlatAppearance.BorderSize = 0;
            btnAddAction.FlatStyle = FlatStyle.Flat;
            btnAddAction.ForeColor = Color.DimGray;
            btnAddAction.Location = new Point(1713, 8);
            btnAddAction.Name = "btnAddAction";
            btnAddAction.Size = new Size(40, 40);
            btnAddAction.TabIndex = 215;
            btnAddAction.Tag = "2";
            btnAddAction.UseVisualStyleBackColor = false;
            btnAddAction.Click += btnAddAction_Click;
            // 
            // btnCloud
            // 
            btnCloud.Anchor = AnchorStyles.Left;
            btnCloud.BackColor = Color.Crimson;
            btnCloud.BackgroundImage = Properties.Resources.Cloud2;
            btnCloud.BackgroundImageLayout = ImageLayout.Zoom;
            btnCloud.FlatAppearance.BorderSize = 0;
            btnCloud.FlatStyle = FlatStyle.Flat;
            btnCloud.ForeColor = Color.DimGray;
            btnCloud.Location = new Point(1759, 8);
            btnCloud.Name = "btnCloud";
            btnCloud.Size = new Size(40, 40);
            btnCloud.TabIndex = 224;
            btnCloud.Tag = "_front";
            btnCloud.UseVisualStyleBackColor = false;
            btnCloud.Click += btnCloud_Click;
            // 
            // pnlFill
            // 
            pnlFill.AutoScroll = true;
            pnlFill.BackColor = Color.Transparent;
            pnlFill.Controls.Add(pnlFrontTab);
            pnlFill.Controls.Add(pnlActionTab);
            pnlFill.Controls.Add(pnlCloudTab);
            pnlFill.Controls.Add(pnlOnvifTab);
            pnlFill.Controls.Add(pnlBacnetTab);
            pnlFill.Controls.Add(pnlMapTab);
            pnlFill.Controls.Add(pnlEvacTab);
            pnlFill.Controls.Add(pnlRubrica);
            pnlFill.Controls.Add(pnlAddressTab);
            pnlFill.Dock = DockStyle.Fill;
            pnlFill.Location = new Point(0, 68);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new Size(1501, 765);
            pnlFill.TabIndex = 221;
            // 
            // pnlFrontTab
            // 
            pnlFrontTab.AutoScroll = true;
            pnlFrontTab.Controls.Add(pnlGeneral);
            pnlFrontTab.Controls.Add(pnlSettingsLeft);
            pnlFrontTab.Dock = DockStyle.Fill;
            pnlFrontTab.Location = new Point(0, 0);
            pnlFrontTab.Name = "pnlFrontTab";
            pnlFrontTab.Size = new Size(1501, 765);
            pnlFrontTab.TabIndex = 0;
            // 
            // pnlGeneral
            // 
            pnlGeneral.AutoScroll = true;
            pnlGeneral.Controls.Add(pnlSplitterBacnet);
            pnlGeneral.Controls.Add(pnlBacnet);
            pnlGeneral.Controls.Add(pnlSplitterMail);
            pnlGeneral.Controls.Add(pnlMail);
            pnlGeneral.Controls.Add(pnlSplitterDns);
            pnlGeneral.Controls.Add(pnlDns);
            pnlGeneral.Controls.Add(pnlSplitterNTP);
            pnlGeneral.Controls.Add(pnlNtp);
            pnlGeneral.Controls.Add(pnlSplitterSIA);
            pnlGeneral.Controls.Add(pnlSia);
            pnlGeneral.Controls.Add(pnlSplitterServer);
            pnlGeneral.Controls.Add(pnlServer);
            pnlGeneral.Controls.Add(pnlSplitterEspa);
            pnlGeneral.Controls.Add(pnlEspa);
            pnlGeneral.Controls.Add(pnlSplitter485InGroups);
            pnlGeneral.Controls.Add(pnl485InGroups);
            pnlGeneral.Controls.Add(pnlSplitterLogPrinter);
            pnlGeneral.Controls.Add(pnlLogPrinter);
            pnlGeneral.Controls.Add(pnlSmartLevel);
            pnlGeneral.Controls.Add(pnlSmartLevelAdd);
            pnlGeneral.Dock = DockStyle.Fill;
            pnlGeneral.FlowDirection = FlowDirection.TopDown;
            pnlGeneral.ForeColor = Color.DimGray;
            pnlGeneral.Location = new Point(399, 0);
            pnlGeneral.Margin = new Padding(0);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Padding = new Padding(0, 25, 0, 0);
            pnlGeneral.Size = new Size(1102, 765);
            pnlGeneral.TabIndex = 167;
            // 
            // pnlSplitterBacnet
            // 
            pnlSplitterBacnet.Controls.Add(lblBacnetTitle);
            pnlSplitterBacnet.Controls.Add(pictureBox2);
            pnlSplitterBacnet.Controls.Add(btnAdvBacnet);
            pnlSplitterBacnet.Location = new Point(3, 28);
            pnlSplitterBacnet.Name = "pnlSplitterBacnet";
            pnlSplitterBacnet.Size = new Size(398, 44);
            pnlSplitterBacnet.TabIndex = 208;
            // 
            // lblBacnetTitle
            // 
            lblBacnetTitle.Anchor = AnchorStyles.Top;
            lblBacnetTitle.AutoSize = true;
            lblBacnetTitle.Cursor = Cursors.Hand;
            lblBacnetTitle.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblBacnetTitle.ForeColor = Color.Crimson;
            lblBacnetTitle.Location = new Point(79, 8);
            lblBacnetTitle.Name = "lblBacnetTitle";
            lblBacnetTitle.Size = new Size(129, 18);
            lblBacnetTitle.TabIndex = 14;
            lblBacnetTitle.Tag = "0";
            lblBacnetTitle.Text = "_Bacnet Settings";
            lblBacnetTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = Properties.Resources.splitter__settings;
            pictureBox2.Location = new Point(27, 7);
            pictureBox2.Margin = new Padding(3, 0, 3, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(291, 20);
            pictureBox2.TabIndex = 195;
            pictureBox2.TabStop = false;
            // 
            // btnAdvBacnet
            // 
            btnAdvBacnet.BackColor = Color.Transparent;
            btnAdvBacnet.BackgroundImage = Properties.Resources.splitter__settings_closed;
            btnAdvBacnet.BackgroundImageLayout = ImageLayout.Zoom;
            btnAdvBacnet.Cursor = Cursors.Hand;
            btnAdvBacnet.FlatAppearance.BorderSize = 0;
            btnAdvBacnet.FlatStyle = FlatStyle.Flat;
            btnAdvBacnet.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdvBacnet.ForeColor = Color.White;
            btnAdvBacnet.ImageIndex = 4;
            btnAdvBacnet.Location = new Point(3, 7);
            btnAdvBacnet.Margin = new Padding(0);
            btnAdvBacnet.Name = "btnAdvBacnet";
            btnAdvBacnet.Size = new Size(20, 20);
            btnAdvBacnet.TabIndex = 194;
            btnAdvBacnet.Tag = "_bacnet";
            btnAdvBacnet.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdvBacnet.UseVisualStyleBackColor = false;
            btnAdvBacnet.Click += btnAdvancedView1_Click;
            // 
            // pnlBacnet
            // 
            pnlBacnet.BackColor = Color.Transparent;
            pnlBacnet.Controls.Add(ckbBacnet);
            pnlBacnet.Controls.Add(lblBacnet);
            pnlBacnet.Controls.Add(lblDeviceName);
            pnlBacnet.Controls.Add(lblPassBacnet);
            pnlBacnet.Controls.Add(txtPassBacnet);
            pnlBacnet.Controls.Add(txtDeviceName);
            pnlBacnet.Controls.Add(lblDeviceID);
            pnlBacnet.Controls.Add(txtDeviceID);
            pnlBacnet.Location = new Point(3, 75);
            pnlBacnet.Margin = new Padding(3, 0, 3, 0);
            pnlBacnet.Name = "pnlBacnet";
            pnlBacnet.Size = new Size(398, 176);
            pnlBacnet.TabIndex = 196;
            pnlBacnet.Visible = false;
            // 
            // ckbBacnet
            // 
            ckbBacnet.CheckAlign = ContentAlignment.MiddleCenter;
            ckbBacnet.ForeColor = Color.Transparent;
            ckbBacnet.Location = new Point(131, 2);
            ckbBacnet.Name = "ckbBacnet";
            ckbBacnet.Size = new Size(22, 30);
            ckbBacnet.Style = MetroColorStyle.Green;
            ckbBacnet.TabIndex = 62;
            ckbBacnet.TextAlign = ContentAlignment.MiddleCenter;
            ckbBacnet.UseCustomBackColor = true;
            ckbBacnet.UseCustomForeColor = true;
            ckbBacnet.UseSelectable = true;
            ckbBacnet.CheckedChanged += ckbBacnet_CheckedChanged;
            // 
            // lblBacnet
            // 
            lblBacnet.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBacnet.ForeColor = Color.DimGray;
            lblBacnet.Location = new Point(150, 1);
            lblBacnet.Name = "lblBacnet";
            lblBacnet.Size = new Size(165, 32);
            lblBacnet.TabIndex = 51;
            lblBacnet.Text = "_Bacnet Enabled ";
            lblBacnet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDeviceName
            // 
            lblDeviceName.Enabled = false;
            lblDeviceName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDeviceName.ForeColor = Color.DimGray;
            lblDeviceName.Location = new Point(3, 34);
            lblDeviceName.Name = "lblDeviceName";
            lblDeviceName.Size = new Size(128, 32);
            lblDeviceName.TabIndex = 54;
            lblDeviceName.Text = "_DeviceName";
            lblDeviceName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPassBacnet
            // 
            lblPassBacnet.Enabled = false;
            lblPassBacnet.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPassBacnet.ForeColor = Color.DimGray;
            lblPassBacnet.Location = new Point(3, 102);
            lblPassBacnet.Name = "lblPassBacnet";
            lblPassBacnet.Size = new Size(128, 32);
            lblPassBacnet.TabIndex = 57;
            lblPassBacnet.Text = "_PassBacnet";
            lblPassBacnet.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPassBacnet
            // 
            txtPassBacnet.Enabled = false;
            txtPassBacnet.Font = new Font("Arial", 10F);
            txtPassBacnet.ForeColor = Color.DimGray;
            txtPassBacnet.Location = new Point(137, 107);
            txtPassBacnet.MaxLength = 20;
            txtPassBacnet.Name = "txtPassBacnet";
            txtPassBacnet.Size = new Size(178, 23);
            txtPassBacnet.TabIndex = 13;
            // 
            // txtDeviceName
            // 
            txtDeviceName.Enabled = false;
            txtDeviceName.Font = new Font("Arial", 10F);
            txtDeviceName.ForeColor = Color.DimGray;
            txtDeviceName.Location = new Point(137, 39);
            txtDeviceName.MaxLength = 32;
            txtDeviceName.Name = "txtDeviceName";
            txtDeviceName.Size = new Size(178, 23);
            txtDeviceName.TabIndex = 11;
            // 
            // lblDeviceID
            // 
            lblDeviceID.Enabled = false;
            lblDeviceID.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDeviceID.ForeColor = Color.DimGray;
            lblDeviceID.Location = new Point(3, 68);
            lblDeviceID.Name = "lblDeviceID";
            lblDeviceID.Size = new Size(128, 32);
            lblDeviceID.TabIndex = 55;
            lblDeviceID.Text = "_DeviceID";
            lblDeviceID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDeviceID
            // 
            txtDeviceID.Enabled = false;
            txtDeviceID.Font = new Font("Arial", 10F);
            txtDeviceID.ForeColor = Color.DimGray;
            txtDeviceID.Location = new Point(137, 73);
            txtDeviceID.MaxLength = 7;
            txtDeviceID.Name = "txtDeviceID";
            txtDeviceID.Size = new Size(178, 23);
            txtDeviceID.TabIndex = 12;
            // 
            // pnlSplitterMail
            // 
            pnlSplitterMail.Controls.Add(lblMailSetting);
            pnlSplitterMail.Controls.Add(pictureBox3);
            pnlSplitterMail.Controls.Add(btnAdvMail);
            pnlSplitterMail.Location = new Point(3, 254);
            pnlSplitterMail.Name = "pnlSplitterMail";
            pnlSplitterMail.Size = new Size(398, 44);
            pnlSplitterMail.TabIndex = 209;
            // 
            // lblMailSetting
            // 
            lblMailSetting.Anchor = AnchorStyles.Top;
            lblMailSetting.AutoSize = true;
            lblMailSetting.Cursor = Cursors.Hand;
            lblMailSetting.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblMailSetting.ForeColor = Color.Crimson;
            lblMailSetting.Location = new Point(79, 8);
            lblMailSetting.Name = "lblMailSetting";
            lblMailSetting.Size = new Size(108, 18);
            lblMailSetting.TabIndex = 14;
            lblMailSetting.Tag = "0";
            lblMailSetting.Text = "_Mail Settings";
            lblMailSetting.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.splitter__settings;
            pictureBox3.Location = new Point(27, 7);
            pictureBox3.Margin = new Padding(3, 0, 3, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(291, 20);
            pictureBox3.TabIndex = 195;
            pictureBox3.TabStop = false;
            // 
            // btnAdvMail
            // 
            btnAdvMail.BackColor = Color.Transparent;
            btnAdvMail.BackgroundImage = Properties.Resources.splitter__settings_closed;
            btnAdvMail.BackgroundImageLayout = ImageLayout.Zoom;
            btnAdvMail.Cursor = Cursors.Hand;
            btnAdvMail.FlatAppearance.BorderSize = 0;
            btnAdvMail.FlatStyle = FlatStyle.Flat;
            btnAdvMail.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdvMail.ForeColor = Color.White;
            btnAdvMail.ImageIndex = 4;
            btnAdvMail.Location = new Point(3, 7);
            btnAdvMail.Margin = new Padding(0);
            btnAdvMail.Name = "btnAdvMail";
            btnAdvMail.Size = new Size(20, 20);
            btnAdvMail.TabIndex = 194;
            btnAdvMail.Tag = "_mail";
            btnAdvMail.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdvMail.UseVisualStyleBackColor = false;
            btnAdvMail.Click += btnAdvancedView1_Click;
            // 
            // pnlMail
            // 
            pnlMail.BackColor = Color.Transparent;
            pnlMail.Controls.Add(lblMit);
            pnlMail.Controls.Add(btnShow);
            pnlMail.Controls.Add(cmbAuthentication);
            pnlMail.Controls.Add(lblAutentication);
            pnlMail.Controls.Add(lblSSL);
            pnlMail.Controls.Add(cmbSSL);
            pnlMail.Controls.Add(lblSmtPort);
            pnlMail.Controls.Add(txtSubject);
            pnlMail.Controls.Add(txtSmtpPort);
            pnlMail.Controls.Add(lblSender);
            pnlMail.Controls.Add(lblSmtpServer);
            pnlMail.Controls.Add(lblSubjct);
            pnlMail.Controls.Add(txtSmtpServer);
            pnlMail.Controls.Add(txtMittente);
            pnlMail.Controls.Add(txtMailUser);
            pnlMail.Controls.Add(lblMailPass);
            pnlMail.Controls.Add(lblMailUser);
            pnlMail.Controls.Add(txtMailPass);
            pnlMail.Location = new Point(3, 301);
            pnlMail.Margin = new Padding(3, 0, 3, 0);
            pnlMail.Name = "pnlMail";
            pnlMail.Size = new Size(398, 333);
            pnlMail.TabIndex = 197;
            // 
            // lblMit
            // 
            lblMit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMit.ForeColor = Color.DimGray;
            lblMit.Location = new Point(3, -4);
            lblMit.Name = "lblMit";
            lblMit.Size = new Size(128, 32);
            lblMit.TabIndex = 166;
            lblMit.Text = "_mittente";
            lblMit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnShow
            // 
            btnShow.BackColor = Color.Crimson;
            btnShow.BackgroundImage = Properties.Resources.button_check_2;
            btnShow.BackgroundImageLayout = ImageLayout.Zoom;
            btnShow.FlatAppearance.BorderSize = 0;
            btnShow.FlatStyle = FlatStyle.Flat;
            btnShow.ForeColor = Color.DimGray;
            btnShow.Location = new Point(294, 171);
            btnShow.Name = "btnShow";
            btnShow.Size = new Size(19, 19);
            btnShow.TabIndex = 165;
            btnShow.Tag = "2";
            btnShow.UseVisualStyleBackColor = false;
            btnShow.Click += btnShow_Click;
            // 
            // cmbAuthentication
            // 
            cmbAuthentication.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAuthentication.Font = new Font("Arial", 10F);
            cmbAuthentication.ForeColor = Color.DimGray;
            cmbAuthentication.FormattingEnabled = true;
            cmbAuthentication.Items.AddRange(new object[] { "Nessuna", "Auto", "Plain", "Login" });
            cmbAuthentication.Location = new Point(137, 236);
            cmbAuthentication.Name = "cmbAuthentication";
            cmbAuthentication.Size = new Size(178, 24);
            cmbAuthentication.TabIndex = 18;
            // 
            // lblAutentication
            // 
            lblAutentication.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAutentication.ForeColor = Color.DimGray;
            lblAutentication.Location = new Point(3, 232);
            lblAutentication.Name = "lblAutentication";
            lblAutentication.Size = new Size(128, 32);
            lblAutentication.TabIndex = 57;
            lblAutentication.Text = "Autentication";
            lblAutentication.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSSL
            // 
            lblSSL.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSSL.ForeColor = Color.DimGray;
            lblSSL.Location = new Point(3, 198);
            lblSSL.Name = "lblSSL";
            lblSSL.Size = new Size(128, 32);
            lblSSL.TabIndex = 55;
            lblSSL.Text = "SSL mode";
            lblSSL.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbSSL
            // 
            cmbSSL.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSSL.Font = new Font("Arial", 10F);
            cmbSSL.ForeColor = Color.DimGray;
            cmbSSL.FormattingEnabled = true;
            cmbSSL.Items.AddRange(new object[] { "NO SSL", "START TLS", "SSL" });
            cmbSSL.Location = new Point(137, 202);
            cmbSSL.Name = "cmbSSL";
            cmbSSL.Size = new Size(178, 24);
            cmbSSL.TabIndex = 17;
            // 
            // lblSmtPort
            // 
            lblSmtPort.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSmtPort.ForeColor = Color.DimGray;
            lblSmtPort.Location = new Point(3, 96);
            lblSmtPort.Name = "lblSmtPort";
            lblSmtPort.Size = new Size(128, 32);
            lblSmtPort.TabIndex = 45;
            lblSmtPort.Text = "SMTP Port";
            lblSmtPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSubject
            // 
            txtSubject.Font = new Font("Arial", 10F);
            txtSubject.ForeColor = Color.DimGray;
            txtSubject.Location = new Point(137, 33);
            txtSubject.Name = "txtSubject";
            txtSubject.Size = new Size(178, 23);
            txtSubject.TabIndex = 12;
            // 
            // txtSmtpPort
            // 
            txtSmtpPort.Font = new Font("Arial", 10F);
            txtSmtpPort.ForeColor = Color.DimGray;
            txtSmtpPort.Location = new Point(137, 101);
            txtSmtpPort.Name = "txtSmtpPort";
            txtSmtpPort.Size = new Size(178, 23);
            txtSmtpPort.TabIndex = 14;
            // 
            // lblSender
            // 
            lblSender.AutoSize = true;
            lblSender.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSender.ForeColor = Color.DimGray;
            lblSender.Location = new Point(-422, 442);
            lblSender.Name = "lblSender";
            lblSender.Size = new Size(49, 15);
            lblSender.TabIndex = 53;
            lblSender.Text = "Mittente";
            // 
            // lblSmtpServer
            // 
            lblSmtpServer.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSmtpServer.ForeColor = Color.DimGray;
            lblSmtpServer.Location = new Point(3, 62);
            lblSmtpServer.Name = "lblSmtpServer";
            lblSmtpServer.Size = new Size(128, 32);
            lblSmtpServer.TabIndex = 47;
            lblSmtpServer.Text = "SMTP Server";
            lblSmtpServer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSubjct
            // 
            lblSubjct.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSubjct.ForeColor = Color.DimGray;
            lblSubjct.Location = new Point(3, 28);
            lblSubjct.Name = "lblSubjct";
            lblSubjct.Size = new Size(128, 32);
            lblSubjct.TabIndex = 73;
            lblSubjct.Text = "Subject";
            lblSubjct.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSmtpServer
            // 
            txtSmtpServer.Font = new Font("Arial", 10F);
            txtSmtpServer.ForeColor = Color.DimGray;
            txtSmtpServer.Location = new Point(137, 67);
            txtSmtpServer.Name = "txtSmtpServer";
            txtSmtpServer.Size = new Size(178, 23);
            txtSmtpServer.TabIndex = 13;
            // 
            // txtMittente
            // 
            txtMittente.Font = new Font("Arial", 10F);
            txtMittente.ForeColor = Color.DimGray;
            txtMittente.Location = new Point(137, 0);
            txtMittente.Name = "txtMittente";
            txtMittente.Size = new Size(178, 23);
            txtMittente.TabIndex = 11;
            // 
            // txtMailUser
            // 
            txtMailUser.Font = new Font("Arial", 10F);
            txtMailUser.ForeColor = Color.DimGray;
            txtMailUser.Location = new Point(137, 135);
            txtMailUser.Name = "txtMailUser";
            txtMailUser.Size = new Size(178, 23);
            txtMailUser.TabIndex = 15;
            // 
            // lblMailPass
            // 
            lblMailPass.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMailPass.ForeColor = Color.DimGray;
            lblMailPass.Location = new Point(3, 164);
            lblMailPass.Name = "lblMailPass";
            lblMailPass.Size = new Size(128, 32);
            lblMailPass.TabIndex = 51;
            lblMailPass.Text = "Password";
            lblMailPass.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMailUser
            // 
            lblMailUser.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMailUser.ForeColor = Color.DimGray;
            lblMailUser.Location = new Point(3, 130);
            lblMailUser.Name = "lblMailUser";
            lblMailUser.Size = new Size(128, 32);
            lblMailUser.TabIndex = 50;
            lblMailUser.Text = "User ID";
            lblMailUser.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMailPass
            // 
            txtMailPass.Font = new Font("Arial", 10F);
            txtMailPass.ForeColor = Color.DimGray;
            txtMailPass.Location = new Point(138, 169);
            txtMailPass.Name = "txtMailPass";
            txtMailPass.Size = new Size(177, 23);
            txtMailPass.TabIndex = 16;
            txtMailPass.UseSystemPasswordChar = true;
            // 
            // pnlSplitterDns
            // 
            pnlSplitterDns.Controls.Add(lblDnsSetting);
            pnlSplitterDns.Controls.Add(pictureBox4);
            pnlSplitterDns.Controls.Add(btnAdvDNS);
            pnlSplitterDns.Location = new Point(3, 637);
            pnlSplitterDns.Name = "pnlSplitterDns";
            pnlSplitterDns.Size = new Size(398, 44);
            pnlSplitterDns.TabIndex = 210;
            // 
            // lblDnsSetting
            // 
            lblDnsSetting.Anchor = AnchorStyles.Top;
            lblDnsSetting.AutoSize = true;
            lblDnsSetting.Cursor = Cursors.Hand;
            lblDnsSetting.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblDnsSetting.ForeColor = Color.Crimson;
            lblDnsSetting.Location = new Point(79, 8);
            lblDnsSetting.Name = "lblDnsSetting";
            lblDnsSetting.Size = new Size(111, 18);
            lblDnsSetting.TabIndex = 14;
            lblDnsSetting.Tag = "0";
            lblDnsSetting.Text = "_DNS Settings";
            lblDnsSetting.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.splitter__settings;
            pictureBox4.Location = new Point(27, 7);
            pictureBox4.Margin = new Padding(3, 0, 3, 0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(291, 20);
            pictureBox4.TabIndex = 195;
            pictureBox4.TabStop = false;
            // 
            // btnAdvDNS
            // 
            btnAdvDNS.BackColor = Color.Transparent;
            btnAdvDNS.BackgroundImage = Properties.Resources.splitter__settings_closed;
            btnAdvDNS.BackgroundImageLayout = ImageLayout.Zoom;
            btnAdvDNS.Cursor = Cursors.Hand;
            btnAdvDNS.FlatAppearance.BorderSize = 0;
            btnAdvDNS.FlatStyle = FlatStyle.Flat;
            btnAdvDNS.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdvDNS.ForeColor = Color.White;
            btnAdvDNS.ImageIndex = 4;
            btnAdvDNS.Location = new Point(3, 7);
            btnAdvDNS.Margin = new Padding(0);
            btnAdvDNS.Name = "btnAdvDNS";
            btnAdvDNS.Size = new Size(20, 20);
            btnAdvDNS.TabIndex = 194;
            btnAdvDNS.Tag = "_dns";
            btnAdvDNS.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdvDNS.UseVisualStyleBackColor = false;
            btnAdvDNS.Click += btnAdvancedView1_Click;
            // 
            // pnlDns
            // 
            pnlDns.BackColor = Color.Transparent;
            pnlDns.Controls.Add(lblDns);
            pnlDns.Controls.Add(lblRefresh);
            pnlDns.Controls.Add(lblDomain);
            pnlDns.Controls.Add(lblDnsPass);
            pnlDns.Controls.Add(txtDomain);
            pnlDns.Controls.Add(txtDnsPass);
            pnlDns.Controls.Add(txtRefresh);
            pnlDns.Controls.Add(lblDnsUser);
            pnlDns.Controls.Add(txtDnsUser);
            pnlDns.Controls.Add(cmbDns);
            pnlDns.Location = new Point(407, 25);
            pnlDns.Margin = new Padding(3, 0, 3, 0);
            pnlDns.Name = "pnlDns";
            pnlDns.Size = new Size(398, 214);
            pnlDns.TabIndex = 207;
            pnlDns.Visible = false;
            // 
            // lblDns
            // 
            lblDns.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDns.ForeColor = Color.DimGray;
            lblDns.Location = new Point(3, 137);
            lblDns.Name = "lblDns";
            lblDns.Size = new Size(128, 32);
            lblDns.TabIndex = 75;
            lblDns.Text = "DNS";
            lblDns.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblRefresh
            // 
            lblRefresh.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRefresh.Location = new Point(3, 69);
            lblRefresh.Name = "lblRefresh";
            lblRefresh.Size = new Size(128, 32);
            lblRefresh.TabIndex = 60;
            lblRefresh.Text = "Refresh";
            lblRefresh.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDomain
            // 
            lblDomain.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDomain.Location = new Point(3, 103);
            lblDomain.Name = "lblDomain";
            lblDomain.Size = new Size(128, 32);
            lblDomain.TabIndex = 62;
            lblDomain.Text = "Domain";
            lblDomain.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDnsPass
            // 
            lblDnsPass.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDnsPass.Location = new Point(3, 35);
            lblDnsPass.Name = "lblDnsPass";
            lblDnsPass.Size = new Size(128, 32);
            lblDnsPass.TabIndex = 66;
            lblDnsPass.Text = "Password";
            lblDnsPass.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDomain
            // 
            txtDomain.Font = new Font("Arial", 10F);
            txtDomain.Location = new Point(137, 108);
            txtDomain.Name = "txtDomain";
            txtDomain.Size = new Size(152, 23);
            txtDomain.TabIndex = 22;
            // 
            // txtDnsPass
            // 
            txtDnsPass.Font = new Font("Arial", 10F);
            txtDnsPass.Location = new Point(137, 40);
            txtDnsPass.Name = "txtDnsPass";
            txtDnsPass.Size = new Size(152, 23);
            txtDnsPass.TabIndex = 20;
            // 
            // txtRefresh
            // 
            txtRefresh.Font = new Font("Arial", 10F);
            txtRefresh.Location = new Point(137, 74);
            txtRefresh.Name = "txtRefresh";
            txtRefresh.Size = new Size(152, 23);
            txtRefresh.TabIndex = 21;
            // 
            // lblDnsUser
            // 
            lblDnsUser.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDnsUser.Location = new Point(3, 1);
            lblDnsUser.Name = "lblDnsUser";
            lblDnsUser.Size = new Size(128, 32);
            lblDnsUser.TabIndex = 65;
            lblDnsUser.Text = "User ID";
            lblDnsUser.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDnsUser
            // 
            txtDnsUser.Font = new Font("Arial", 10F);
            txtDnsUser.Location = new Point(137, 6);
            txtDnsUser.Name = "txtDnsUser";
            txtDnsUser.Size = new Size(152, 23);
            txtDnsUser.TabIndex = 19;
            // 
            // cmbDns
            // 
            cmbDns.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDns.Font = new Font("Arial", 10F);
            cmbDns.ForeColor = Color.DimGray;
            cmbDns.FormattingEnabled = true;
            cmbDns.Items.AddRange(new object[] { "DYN DNS", "FREE DNS", "NO-IP DNS", "INIM DNS" });
            cmbDns.Location = new Point(137, 142);
            cmbDns.Name = "cmbDns";
            cmbDns.Size = new Size(152, 24);
            cmbDns.TabIndex = 23;
            // 
            // pnlSplitterNTP
            // 
            pnlSplitterNTP.Controls.Add(lblNtpSetting);
            pnlSplitterNTP.Controls.Add(pictureBox5);
            pnlSplitterNTP.Controls.Add(btnAdvNtp);
            pnlSplitterNTP.Location = new Point(407, 242);
            pnlSplitterNTP.Name = "pnlSplitterNTP";
            pnlSplitterNTP.Size = new Size(318, 35);
            pnlSplitterNTP.TabIndex = 211;
            // 
            // lblNtpSetting
            // 
            lblNtpSetting.Anchor = AnchorStyles.Top;
            lblNtpSetting.AutoSize = true;
            lblNtpSetting.Cursor = Cursors.Hand;
            lblNtpSetting.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblNtpSetting.ForeColor = Color.Crimson;
            lblNtpSetting.Location = new Point(39, 8);
            lblNtpSetting.Name = "lblNtpSetting";
            lblNtpSetting.Size = new Size(110, 18);
            lblNtpSetting.TabIndex = 14;
            lblNtpSetting.Tag = "0";
            lblNtpSetting.Text = "_NTP Settings";
            lblNtpSetting.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Properties.Resources.splitter__settings;
            pictureBox5.Location = new Point(27, 7);
            pictureBox5.Margin = new Padding(3, 0, 3, 0);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(291, 20);
            pictureBox5.TabIndex = 195;
            pictureBox5.TabStop = false;
            // 
            // btnAdvNtp
            // 
            btnAdvNtp.BackColor = Color.Transparent;
            btnAdvNtp.BackgroundImage = Properties.Resources.splitter__settings_closed;
            btnAdvNtp.BackgroundImageLayout = ImageLayout.Zoom;
            btnAdvNtp.Cursor = Cursors.Hand;
            btnAdvNtp.FlatAppearance.BorderSize = 0;
            btnAdvNtp.FlatStyle = FlatStyle.Flat;
            btnAdvNtp.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdvNtp.ForeColor = Color.White;
            btnAdvNtp.ImageIndex = 4;
            btnAdvNtp.Location = new Point(3, 7);
            btnAdvNtp.Margin = new Padding(0);
            btnAdvNtp.Name = "btnAdvNtp";
            btnAdvNtp.Size = new Size(20, 20);
            btnAdvNtp.TabIndex = 194;
            btnAdvNtp.Tag = "_ntp";
            btnAdvNtp.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdvNtp.UseVisualStyleBackColor = false;
            btnAdvNtp.Click += btnAdvancedView1_Click;
            // 
            // pnlNtp
            // 
            pnlNtp.BackColor = Color.Transparent;
            pnlNtp.Controls.Add(ckbNtpToPanelEnabled);
            pnlNtp.Controls.Add(lblNtpToPanelEnabled);
            pnlNtp.Controls.Add(lblNtpServer);
            pnlNtp.Controls.Add(txtNtpServer);
            pnlNtp.Controls.Add(txtNtpRefresh);
            pnlNtp.Controls.Add(lblNtpRefresh);
            pnlNtp.Location = new Point(407, 280);
            pnlNtp.Margin = new Padding(3, 0, 3, 0);
            pnlNtp.Name = "pnlNtp";
            pnlNtp.Size = new Size(318, 102);
            pnlNtp.TabIndex = 199;
            // 
            // ckbNtpToPanelEnabled
            // 
            ckbNtpToPanelEnabled.CheckAlign = ContentAlignment.MiddleCenter;
            ckbNtpToPanelEnabled.ForeColor = Color.Transparent;
            ckbNtpToPanelEnabled.Location = new Point(131, 70);
            ckbNtpToPanelEnabled.Name = "ckbNtpToPanelEnabled";
            ckbNtpToPanelEnabled.Size = new Size(22, 30);
            ckbNtpToPanelEnabled.Style = MetroColorStyle.Green;
            ckbNtpToPanelEnabled.TabIndex = 74;
            ckbNtpToPanelEnabled.TextAlign = ContentAlignment.MiddleCenter;
            ckbNtpToPanelEnabled.UseCustomBackColor = true;
            ckbNtpToPanelEnabled.UseCustomForeColor = true;
            ckbNtpToPanelEnabled.UseSelectable = true;
            // 
            // lblNtpToPanelEnabled
            // 
            lblNtpToPanelEnabled.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNtpToPanelEnabled.ForeColor = Color.DimGray;
            lblNtpToPanelEnabled.Location = new Point(150, 69);
            lblNtpToPanelEnabled.Name = "lblNtpToPanelEnabled";
            lblNtpToPanelEnabled.Size = new Size(165, 32);
            lblNtpToPanelEnabled.TabIndex = 73;
            lblNtpToPanelEnabled.Text = "_riporta l'ora in centrale";
            lblNtpToPanelEnabled.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNtpServer
            // 
            lblNtpServer.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNtpServer.ForeColor = Color.DimGray;
            lblNtpServer.Location = new Point(3, 36);
            lblNtpServer.Name = "lblNtpServer";
            lblNtpServer.Size = new Size(128, 32);
            lblNtpServer.TabIndex = 71;
            lblNtpServer.Text = "Server";
            lblNtpServer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNtpServer
            // 
            txtNtpServer.Font = new Font("Arial", 10F);
            txtNtpServer.ForeColor = Color.DimGray;
            txtNtpServer.Location = new Point(137, 41);
            txtNtpServer.Name = "txtNtpServer";
            txtNtpServer.Size = new Size(152, 23);
            txtNtpServer.TabIndex = 25;
            // 
            // txtNtpRefresh
            // 
            txtNtpRefresh.Font = new Font("Arial", 10F);
            txtNtpRefresh.ForeColor = Color.DimGray;
            txtNtpRefresh.Location = new Point(137, 7);
            txtNtpRefresh.Name = "txtNtpRefresh";
            txtNtpRefresh.Size = new Size(152, 23);
            txtNtpRefresh.TabIndex = 24;
            // 
            // lblNtpRefresh
            // 
            lblNtpRefresh.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNtpRefresh.ForeColor = Color.DimGray;
            lblNtpRefresh.Location = new Point(3, 2);
            lblNtpRefresh.Name = "lblNtpRefresh";
            lblNtpRefresh.Size = new Size(128, 32);
            lblNtpRefresh.TabIndex = 69;
            lblNtpRefresh.Text = "Refresh";
            lblNtpRefresh.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlSplitterSIA
            // 
            pnlSplitterSIA.Controls.Add(lblSIAIPSETTING);
            pnlSplitterSIA.Controls.Add(pictureBox6);
            pnlSplitterSIA.Controls.Add(btnAdvSia);
            pnlSplitterSIA.Location = new Point(407, 385);
            pnlSplitterSIA.Name = "pnlSplitterSIA";
            pnlSplitterSIA.Size = new Size(318, 35);
            pnlSplitterSIA.TabIndex = 215;
            pnlSplitterSIA.Visible = false;
            // 
            // lblSIAIPSETTING
            // 
            lblSIAIPSETTING.Anchor = AnchorStyles.Top;
            lblSIAIPSETTING.AutoSize = true;
            lblSIAIPSETTING.Cursor = Cursors.Hand;
            lblSIAIPSETTING.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblSIAIPSETTING.ForeColor = Color.Crimson;
            lblSIAIPSETTING.Location = new Point(39, 8);
            lblSIAIPSETTING.Name = "lblSIAIPSETTING";
            lblSIAIPSETTING.Size = new Size(101, 18);
            lblSIAIPSETTING.TabIndex = 14;
            lblSIAIPSETTING.Tag = "0";
            lblSIAIPSETTING.Text = "_SIA Settings";
            lblSIAIPSETTING.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Properties.Resources.splitter__settings;
            pictureBox6.Location = new Point(27, 7);
            pictureBox6.Margin = new Padding(3, 0, 3, 0);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(291, 20);
            pictureBox6.TabIndex = 195;
            pictureBox6.TabStop = false;
            // 
            // btnAdvSia
            // 
            btnAdvSia.BackColor = Color.Transparent;
            btnAdvSia.BackgroundImage = Properties.Resources.splitter__settings_closed;
            btnAdvSia.BackgroundImageLayout = ImageLayout.Zoom;
            btnAdvSia.Cursor = Cursors.Hand;
            btnAdvSia.FlatAppearance.BorderSize = 0;
            btnAdvSia.FlatStyle = FlatStyle.Flat;
            btnAdvSia.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdvSia.ForeColor = Color.White;
            btnAdvSia.ImageIndex = 4;
            btnAdvSia.Location = new Point(3, 7);
            btnAdvSia.Margin = new Padding(0);
            btnAdvSia.Name = "btnAdvSia";
            btnAdvSia.Size = new Size(20, 20);
            btnAdvSia.TabIndex = 194;
            btnAdvSia.Tag = "_sia";
            btnAdvSia.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdvSia.UseVisualStyleBackColor = false;
            btnAdvSia.Click += btnAdvancedView1_Click;
            // 
            // pnlSia
            // 
            pnlSia.BackColor = Color.Transparent;
            pnlSia.Controls.Add(lblUmKe);
            pnlSia.Controls.Add(nudPeriodKE);
            pnlSia.Controls.Add(ckbSiaPointSet);
            pnlSia.Controls.Add(ckbPeriodKE);
            pnlSia.Controls.Add(ckbSiaPointlabel);
            pnlSia.Controls.Add(ckbSIA_ZoneSet);
            pnlSia.Controls.Add(ckbSiaZoneLabel);
            pnlSia.Controls.Add(ckbSIA_IP2RX_compatible);
            pnlSia.Controls.Add(ckbSiaBlockSet);
            pnlSia.Controls.Add(ckbSiaPanelLabel);
            pnlSia.Controls.Add(ckbSiaEventLabel);
            pnlSia.Location = new Point(407, 423);
            pnlSia.Margin = new Padding(3, 0, 3, 0);
            pnlSia.Name = "pnlSia";
            pnlSia.Size = new Size(318, 86);
            pnlSia.TabIndex = 212;
            pnlSia.Visible = false;
            // 
            // lblUmKe
            // 
            lblUmKe.AutoSize = true;
            lblUmKe.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUmKe.ForeColor = Color.DimGray;
            lblUmKe.Location = new Point(247, 61);
            lblUmKe.Name = "lblUmKe";
            lblUmKe.Size = new Size(48, 15);
            lblUmKe.TabIndex = 106;
            lblUmKe.Text = "_minuti";
            // 
            // nudPeriodKE
            // 
            nudPeriodKE.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nudPeriodKE.ForeColor = Color.DimGray;
            nudPeriodKE.Location = new Point(181, 57);
            nudPeriodKE.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            nudPeriodKE.Name = "nudPeriodKE";
            nudPeriodKE.Size = new Size(60, 21);
            nudPeriodKE.TabIndex = 86;
            // 
            // ckbSiaPointSet
            // 
            ckbSiaPointSet.AutoSize = true;
            ckbSiaPointSet.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaPointSet.ForeColor = Color.DimGray;
            ckbSiaPointSet.Location = new Point(181, 23);
            ckbSiaPointSet.Name = "ckbSiaPointSet";
            ckbSiaPointSet.Size = new Size(95, 19);
            ckbSiaPointSet.TabIndex = 29;
            ckbSiaPointSet.Text = "SIA Point Set";
            ckbSiaPointSet.UseVisualStyleBackColor = true;
            // 
            // ckbPeriodKE
            // 
            ckbPeriodKE.AutoSize = true;
            ckbPeriodKE.Checked = true;
            ckbPeriodKE.CheckState = CheckState.Checked;
            ckbPeriodKE.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbPeriodKE.ForeColor = Color.DimGray;
            ckbPeriodKE.Location = new Point(25, 60);
            ckbPeriodKE.Name = "ckbPeriodKE";
            ckbPeriodKE.Size = new Size(128, 19);
            ckbPeriodKE.TabIndex = 85;
            ckbPeriodKE.Text = "_Period Keep Alive";
            ckbPeriodKE.UseVisualStyleBackColor = true;
            ckbPeriodKE.CheckedChanged += ckbPeriodKE_CheckedChanged;
            // 
            // ckbSiaPointlabel
            // 
            ckbSiaPointlabel.AutoSize = true;
            ckbSiaPointlabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaPointlabel.ForeColor = Color.DimGray;
            ckbSiaPointlabel.Location = new Point(25, 23);
            ckbSiaPointlabel.Name = "ckbSiaPointlabel";
            ckbSiaPointlabel.Size = new Size(108, 19);
            ckbSiaPointlabel.TabIndex = 27;
            ckbSiaPointlabel.Text = "SIA Point Label";
            ckbSiaPointlabel.UseVisualStyleBackColor = true;
            // 
            // ckbSIA_ZoneSet
            // 
            ckbSIA_ZoneSet.AutoSize = true;
            ckbSIA_ZoneSet.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSIA_ZoneSet.ForeColor = Color.DimGray;
            ckbSIA_ZoneSet.Location = new Point(181, 41);
            ckbSIA_ZoneSet.Name = "ckbSIA_ZoneSet";
            ckbSIA_ZoneSet.Size = new Size(104, 19);
            ckbSIA_ZoneSet.TabIndex = 84;
            ckbSIA_ZoneSet.Text = "_SIA_ZoneSet";
            ckbSIA_ZoneSet.UseVisualStyleBackColor = true;
            // 
            // ckbSiaZoneLabel
            // 
            ckbSiaZoneLabel.AutoSize = true;
            ckbSiaZoneLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaZoneLabel.ForeColor = Color.DimGray;
            ckbSiaZoneLabel.Location = new Point(353, 23);
            ckbSiaZoneLabel.Name = "ckbSiaZoneLabel";
            ckbSiaZoneLabel.Size = new Size(108, 19);
            ckbSiaZoneLabel.TabIndex = 30;
            ckbSiaZoneLabel.Text = "SIA Zone Label";
            ckbSiaZoneLabel.UseVisualStyleBackColor = true;
            // 
            // ckbSIA_IP2RX_compatible
            // 
            ckbSIA_IP2RX_compatible.AutoSize = true;
            ckbSIA_IP2RX_compatible.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSIA_IP2RX_compatible.ForeColor = Color.DimGray;
            ckbSIA_IP2RX_compatible.Location = new Point(25, 41);
            ckbSIA_IP2RX_compatible.Name = "ckbSIA_IP2RX_compatible";
            ckbSIA_IP2RX_compatible.Size = new Size(144, 19);
            ckbSIA_IP2RX_compatible.TabIndex = 83;
            ckbSIA_IP2RX_compatible.Text = "SIA IP2RX compatible";
            ckbSIA_IP2RX_compatible.UseVisualStyleBackColor = true;
            ckbSIA_IP2RX_compatible.CheckedChanged += ckbSIA_IP2RX_compatible_CheckedChanged;
            // 
            // ckbSiaBlockSet
            // 
            ckbSiaBlockSet.AutoSize = true;
            ckbSiaBlockSet.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaBlockSet.ForeColor = Color.DimGray;
            ckbSiaBlockSet.Location = new Point(353, 43);
            ckbSiaBlockSet.Name = "ckbSiaBlockSet";
            ckbSiaBlockSet.Size = new Size(97, 19);
            ckbSiaBlockSet.TabIndex = 31;
            ckbSiaBlockSet.Text = "SIA Block Set";
            ckbSiaBlockSet.UseVisualStyleBackColor = true;
            // 
            // ckbSiaPanelLabel
            // 
            ckbSiaPanelLabel.AutoSize = true;
            ckbSiaPanelLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaPanelLabel.ForeColor = Color.DimGray;
            ckbSiaPanelLabel.Location = new Point(181, 6);
            ckbSiaPanelLabel.Name = "ckbSiaPanelLabel";
            ckbSiaPanelLabel.Size = new Size(112, 19);
            ckbSiaPanelLabel.TabIndex = 28;
            ckbSiaPanelLabel.Text = "SIA Panel Label";
            ckbSiaPanelLabel.UseVisualStyleBackColor = true;
            // 
            // ckbSiaEventLabel
            // 
            ckbSiaEventLabel.AutoSize = true;
            ckbSiaEventLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ckbSiaEventLabel.ForeColor = Color.DimGray;
            ckbSiaEventLabel.Location = new Point(25, 6);
            ckbSiaEventLabel.Name = "ckbSiaEventLabel";
            ckbSiaEventLabel.Size = new Size(111, 19);
            ckbSiaEventLabel.TabIndex = 26;
            ckbSiaEventLabel.Text = "Sia Event Label";
            ckbSiaEventLabel.UseVisualStyleBackColor = true;
            // 
            // pnlSplitterServer
            // 
            pnlSplitterServer.Controls.Add(lblWebServerSetting);
            pnlSplitterServer.Controls.Add(pictureBox7);
            pnlSplitterServer.Controls.Add(btnAdvServer);
            pnlSplitterServer.Location = new Point(407, 512);
            pnlSplitterServer.Name = "pnlSplitterServer";
            pnlSplitterServer.Size = new Size(318, 35);
            pnlSplitterServer.TabIndex = 216;
            pnlSplitterServer.Visible = false;
            // 
            // lblWebServerSetting
            // 
            lblWebServerSetting.Anchor = AnchorStyles.Top;
            lblWebServerSetting.AutoSize = true;
            lblWebServerSetting.Cursor = Cursors.Hand;
            lblWebServerSetting.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblWebServerSetting.ForeColor = Color.Crimson;
            lblWebServerSetting.Location = new Point(39, 8);
            lblWebServerSetting.Name = "lblWebServerSetting";
        }
    }
}
