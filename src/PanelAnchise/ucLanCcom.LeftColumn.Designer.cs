using System;
using System.Windows.Forms;
using PanelAnchise.Properties;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucLanCcom
    {
        /// <summary>
        /// Designer part between Part3 and Part5: the left column of the front tab (network
        /// settings, or the serial ports on the serial tab), the serial section titles, the smart
        /// level output and the 485 group buttons, with their events.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.pnlSettingsLeft.Controls.Add(this.pnlSerialCcom);
            this.pnlSettingsLeft.Controls.Add(this.pnlNetwork);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(340, 765);
            this.pnlNetwork.Controls.Add(this.lblSn);
            this.pnlNetwork.Controls.Add(this.txtSn);
            this.pnlNetwork.Controls.Add(this.lblLabel);
            this.pnlNetwork.Controls.Add(this.txtLabel);
            this.pnlNetwork.Controls.Add(this.lblIp);
            this.pnlNetwork.Controls.Add(this.txtIp);
            this.pnlNetwork.Controls.Add(this.lblNetMask);
            this.pnlNetwork.Controls.Add(this.txtNetMask);
            this.pnlNetwork.Controls.Add(this.lblGateway);
            this.pnlNetwork.Controls.Add(this.txtGateway);
            this.pnlNetwork.Controls.Add(this.lblDnsServer);
            this.pnlNetwork.Controls.Add(this.txtDnsServer);
            this.pnlNetwork.Controls.Add(this.lblTimezone);
            this.pnlNetwork.Controls.Add(this.cmbTimeZone);
            this.pnlNetwork.Controls.Add(this.lblCommPort);
            this.pnlNetwork.Controls.Add(this.txtCommPort);
            this.pnlNetwork.Controls.Add(this.lblWebPort);
            this.pnlNetwork.Controls.Add(this.txtWebPort);
            this.pnlNetwork.Controls.Add(this.lblSSLport);
            this.pnlNetwork.Controls.Add(this.ckbSSL);
            this.pnlNetwork.Controls.Add(this.txtSSLport);
            this.pnlNetwork.Controls.Add(this.lblDhcp);
            this.pnlNetwork.Controls.Add(this.ckbDhcp);
            this.pnlNetwork.Controls.Add(this.lblUpnc);
            this.pnlNetwork.Controls.Add(this.ckbUPNP);
            this.pnlNetwork.Controls.Add(this.lblWebResetEnabled);
            this.pnlNetwork.Controls.Add(this.ckbWebResetEnabled);
            this.pnlNetwork.Controls.Add(this.lblWebSilenceEnabled);
            this.pnlNetwork.Controls.Add(this.ckbWebSilenceEnabled);
            this.pnlNetwork.Controls.Add(this.lblModBusDaIP);
            this.pnlNetwork.Controls.Add(this.ckbModBusDaIP);
            this.pnlNetwork.Controls.Add(this.txtIP1);
            this.pnlNetwork.Controls.Add(this.txtIP2);
            this.pnlNetwork.Controls.Add(this.txtIP3);
            this.pnlNetwork.Controls.Add(this.txtIP4);
            this.pnlNetwork.Controls.Add(this.txtNetMask1);
            this.pnlNetwork.Controls.Add(this.txtNetMask2);
            this.pnlNetwork.Controls.Add(this.txtNetMask3);
            this.pnlNetwork.Controls.Add(this.txtNetMask4);
            this.pnlNetwork.Controls.Add(this.txtGateway1);
            this.pnlNetwork.Controls.Add(this.txtGateway2);
            this.pnlNetwork.Controls.Add(this.txtGateway3);
            this.pnlNetwork.Controls.Add(this.txtGateway4);
            this.pnlNetwork.Controls.Add(this.pcbCase);
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSn.Location = new System.Drawing.Point(3, 200);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(150, 30);
            this.lblSn.TabIndex = 300;
            this.txtSn.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtSn.Location = new System.Drawing.Point(160, 203);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(120, 24);
            this.txtSn.TabIndex = 301;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLabel.Location = new System.Drawing.Point(3, 232);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(150, 30);
            this.lblLabel.TabIndex = 302;
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Arial", 11F);
            this.txtLabel.Location = new System.Drawing.Point(160, 235);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(120, 24);
            this.txtLabel.TabIndex = 303;
            this.ckbWebSilenceEnabled.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbWebSilenceEnabled.UseSelectable = true;
            this.ckbWebSilenceEnabled.Location = new System.Drawing.Point(160, 619);
            this.ckbWebSilenceEnabled.Name = "ckbWebSilenceEnabled";
            this.ckbWebSilenceEnabled.Size = new System.Drawing.Size(22, 30);
            this.ckbWebSilenceEnabled.TabIndex = 304;
            this.lblModBusDaIP.Font = new System.Drawing.Font("Arial", 9F);
            this.lblModBusDaIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblModBusDaIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModBusDaIP.Location = new System.Drawing.Point(3, 648);
            this.lblModBusDaIP.Name = "lblModBusDaIP";
            this.lblModBusDaIP.Size = new System.Drawing.Size(150, 30);
            this.lblModBusDaIP.TabIndex = 305;
            this.ckbModBusDaIP.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbModBusDaIP.UseSelectable = true;
            this.ckbModBusDaIP.Location = new System.Drawing.Point(160, 651);
            this.ckbModBusDaIP.Name = "ckbModBusDaIP";
            this.ckbModBusDaIP.Size = new System.Drawing.Size(22, 30);
            this.ckbModBusDaIP.TabIndex = 306;
            this.pnlNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetwork.Name = "pnlNetwork";
            this.pnlNetwork.Size = new System.Drawing.Size(340, 690);
            this.pnlSerialCcom.Controls.Add(this.lblRS232_1);
            this.pnlSerialCcom.Controls.Add(this.cmbRS232_1);
            this.pnlSerialCcom.Controls.Add(this.lblRS232_2);
            this.pnlSerialCcom.Controls.Add(this.cmbRS232_2);
            this.pnlSerialCcom.Controls.Add(this.lblRS485_1);
            this.pnlSerialCcom.Controls.Add(this.cmbRS485_1);
            this.pnlSerialCcom.Controls.Add(this.lblRS485_2);
            this.pnlSerialCcom.Controls.Add(this.cmbRS485_2);
            this.pnlSerialCcom.Controls.Add(this.lblFormat);
            this.pnlSerialCcom.Controls.Add(this.cmbFormat);
            this.pnlSerialCcom.Controls.Add(this.lblRts);
            this.pnlSerialCcom.Controls.Add(this.ckbRts);
            this.pnlSerialCcom.Controls.Add(this.pcbSerial);
            this.pcbSerial.Location = new System.Drawing.Point(10, 16);
            this.pcbSerial.Name = "pcbSerial";
            this.pcbSerial.Size = new System.Drawing.Size(310, 180);
            this.pcbSerial.TabIndex = 307;
            this.pcbSerial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblRS232_1.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRS232_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblRS232_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRS232_1.Location = new System.Drawing.Point(3, 200);
            this.lblRS232_1.Name = "lblRS232_1";
            this.lblRS232_1.Size = new System.Drawing.Size(150, 30);
            this.lblRS232_1.TabIndex = 308;
            this.cmbRS232_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRS232_1.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbRS232_1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRS232_1.Location = new System.Drawing.Point(160, 203);
            this.cmbRS232_1.Name = "cmbRS232_1";
            this.cmbRS232_1.Size = new System.Drawing.Size(120, 24);
            this.cmbRS232_1.TabIndex = 309;
            this.lblRS232_2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRS232_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblRS232_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRS232_2.Location = new System.Drawing.Point(3, 232);
            this.lblRS232_2.Name = "lblRS232_2";
            this.lblRS232_2.Size = new System.Drawing.Size(150, 30);
            this.lblRS232_2.TabIndex = 310;
            this.cmbRS232_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRS232_2.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbRS232_2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRS232_2.Location = new System.Drawing.Point(160, 235);
            this.cmbRS232_2.Name = "cmbRS232_2";
            this.cmbRS232_2.Size = new System.Drawing.Size(120, 24);
            this.cmbRS232_2.TabIndex = 311;
            this.lblRS485_1.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRS485_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblRS485_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRS485_1.Location = new System.Drawing.Point(3, 264);
            this.lblRS485_1.Name = "lblRS485_1";
            this.lblRS485_1.Size = new System.Drawing.Size(150, 30);
            this.lblRS485_1.TabIndex = 312;
            this.cmbRS485_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRS485_1.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbRS485_1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRS485_1.Location = new System.Drawing.Point(160, 267);
            this.cmbRS485_1.Name = "cmbRS485_1";
            this.cmbRS485_1.Size = new System.Drawing.Size(120, 24);
            this.cmbRS485_1.TabIndex = 313;
            this.lblRS485_2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRS485_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblRS485_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRS485_2.Location = new System.Drawing.Point(3, 296);
            this.lblRS485_2.Name = "lblRS485_2";
            this.lblRS485_2.Size = new System.Drawing.Size(150, 30);
            this.lblRS485_2.TabIndex = 314;
            this.cmbRS485_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRS485_2.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbRS485_2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRS485_2.Location = new System.Drawing.Point(160, 299);
            this.cmbRS485_2.Name = "cmbRS485_2";
            this.cmbRS485_2.Size = new System.Drawing.Size(120, 24);
            this.cmbRS485_2.TabIndex = 315;
            this.lblFormat.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFormat.ForeColor = System.Drawing.Color.DimGray;
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFormat.Location = new System.Drawing.Point(3, 328);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(150, 30);
            this.lblFormat.TabIndex = 316;
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbFormat.ForeColor = System.Drawing.Color.DimGray;
            this.cmbFormat.Location = new System.Drawing.Point(160, 331);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(120, 24);
            this.cmbFormat.TabIndex = 317;
            this.lblRts.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRts.ForeColor = System.Drawing.Color.DimGray;
            this.lblRts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRts.Location = new System.Drawing.Point(3, 360);
            this.lblRts.Name = "lblRts";
            this.lblRts.Size = new System.Drawing.Size(150, 30);
            this.lblRts.TabIndex = 318;
            this.ckbRts.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbRts.UseSelectable = true;
            this.ckbRts.Location = new System.Drawing.Point(160, 363);
            this.ckbRts.Name = "ckbRts";
            this.ckbRts.Size = new System.Drawing.Size(22, 30);
            this.ckbRts.TabIndex = 319;
            this.pnlSerialCcom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSerialCcom.Name = "pnlSerialCcom";
            this.pnlSerialCcom.Size = new System.Drawing.Size(340, 402);
            this.pnlSerialCcom.Visible = false;
            this.cmbRS232_1.Tag = "1";
            this.cmbRS232_1.SelectionChangeCommitted += new System.EventHandler(this.cmbRS232_1_SelectionChangeCommitted);
            this.cmbRS232_2.Tag = "2";
            this.cmbRS232_2.SelectionChangeCommitted += new System.EventHandler(this.cmbRS232_1_SelectionChangeCommitted);
            this.cmbRS485_1.Tag = "1";
            this.cmbRS485_1.SelectionChangeCommitted += new System.EventHandler(this.cmbRS485_1_SelectionChangeCommitted);
            this.cmbRS485_2.Tag = "2";
            this.cmbRS485_2.SelectionChangeCommitted += new System.EventHandler(this.cmbRS485_1_SelectionChangeCommitted);
            this.pnlSplitterLogPrinter.Controls.Add(this.btnAdvLogPrinter);
            this.pnlSplitterLogPrinter.Controls.Add(this.lblLogPrinter);
            this.btnAdvLogPrinter.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvLogPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvLogPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvLogPrinter.FlatAppearance.BorderSize = 0;
            this.btnAdvLogPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvLogPrinter.Location = new System.Drawing.Point(3, 7);
            this.btnAdvLogPrinter.Name = "btnAdvLogPrinter";
            this.btnAdvLogPrinter.Size = new System.Drawing.Size(20, 20);
            this.btnAdvLogPrinter.Tag = "_LogPrinter";
            this.btnAdvLogPrinter.Click += new System.EventHandler(this.btnAdvancedSerial_Click);
            this.lblLogPrinter.AutoSize = true;
            this.lblLogPrinter.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblLogPrinter.ForeColor = System.Drawing.Color.Crimson;
            this.lblLogPrinter.Location = new System.Drawing.Point(39, 8);
            this.lblLogPrinter.Name = "lblLogPrinter";
            this.pnlSplitterLogPrinter.Name = "pnlSplitterLogPrinter";
            this.pnlSplitterLogPrinter.Size = new System.Drawing.Size(340, 34);
            this.pnlSmartLevel.Controls.Add(this.btnAdvSmart);
            this.pnlSmartLevel.Controls.Add(this.lblSmartLevel);
            this.btnAdvSmart.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvSmart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvSmart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvSmart.FlatAppearance.BorderSize = 0;
            this.btnAdvSmart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvSmart.Location = new System.Drawing.Point(3, 7);
            this.btnAdvSmart.Name = "btnAdvSmart";
            this.btnAdvSmart.Size = new System.Drawing.Size(20, 20);
            this.btnAdvSmart.Tag = "_smartlevel";
            this.btnAdvSmart.Click += new System.EventHandler(this.btnAdvancedSerial_Click);
            this.lblSmartLevel.AutoSize = true;
            this.lblSmartLevel.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblSmartLevel.ForeColor = System.Drawing.Color.Crimson;
            this.lblSmartLevel.Location = new System.Drawing.Point(39, 8);
            this.lblSmartLevel.Name = "lblSmartLevel";
            this.pnlSmartLevel.Name = "pnlSmartLevel";
            this.pnlSmartLevel.Size = new System.Drawing.Size(340, 34);
            this.pnlSmartLevelAdd.Controls.Add(this.ckbSmartLAdd1);
            this.pnlSmartLevelAdd.Controls.Add(this.ckbSmartLAdd2);
            this.pnlSmartLevelAdd.Controls.Add(this.ckbSmartLAdd3);
            this.pnlSmartLevelAdd.Controls.Add(this.ckbSmartLAdd4);
            this.pnlSmartLevelAdd.Controls.Add(this.lblCurrentSmartlevel);
            this.pnlSmartLevelAdd.Controls.Add(this.cmbCurrentSmartLevel);
            this.pnlSmartLevelAdd.Controls.Add(this.pnlOutput);
            this.ckbSmartLAdd1.Location = new System.Drawing.Point(20, 8);
            this.ckbSmartLAdd1.Name = "ckbSmartLAdd1";
            this.ckbSmartLAdd1.Tag = "0";
            this.ckbSmartLAdd1.Size = new System.Drawing.Size(70, 24);
            this.ckbSmartLAdd1.TabIndex = 320;
            this.ckbSmartLAdd1.CheckedChanged += new System.EventHandler(this.ckbSmartLAdd1_CheckedChanged);
            this.ckbSmartLAdd2.Location = new System.Drawing.Point(95, 8);
            this.ckbSmartLAdd2.Name = "ckbSmartLAdd2";
            this.ckbSmartLAdd2.Tag = "1";
            this.ckbSmartLAdd2.Size = new System.Drawing.Size(70, 24);
            this.ckbSmartLAdd2.TabIndex = 321;
            this.ckbSmartLAdd2.CheckedChanged += new System.EventHandler(this.ckbSmartLAdd1_CheckedChanged);
            this.ckbSmartLAdd3.Location = new System.Drawing.Point(170, 8);
            this.ckbSmartLAdd3.Name = "ckbSmartLAdd3";
            this.ckbSmartLAdd3.Tag = "2";
            this.ckbSmartLAdd3.Size = new System.Drawing.Size(70, 24);
            this.ckbSmartLAdd3.TabIndex = 322;
            this.ckbSmartLAdd3.CheckedChanged += new System.EventHandler(this.ckbSmartLAdd1_CheckedChanged);
            this.ckbSmartLAdd4.Location = new System.Drawing.Point(245, 8);
            this.ckbSmartLAdd4.Name = "ckbSmartLAdd4";
            this.ckbSmartLAdd4.Tag = "3";
            this.ckbSmartLAdd4.Size = new System.Drawing.Size(70, 24);
            this.ckbSmartLAdd4.TabIndex = 323;
            this.ckbSmartLAdd4.CheckedChanged += new System.EventHandler(this.ckbSmartLAdd1_CheckedChanged);
            this.lblCurrentSmartlevel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCurrentSmartlevel.ForeColor = System.Drawing.Color.DimGray;
            this.lblCurrentSmartlevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentSmartlevel.Location = new System.Drawing.Point(3, 40);
            this.lblCurrentSmartlevel.Name = "lblCurrentSmartlevel";
            this.lblCurrentSmartlevel.Size = new System.Drawing.Size(150, 30);
            this.lblCurrentSmartlevel.TabIndex = 324;
            this.cmbCurrentSmartLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentSmartLevel.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbCurrentSmartLevel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCurrentSmartLevel.Location = new System.Drawing.Point(160, 43);
            this.cmbCurrentSmartLevel.Name = "cmbCurrentSmartLevel";
            this.cmbCurrentSmartLevel.Size = new System.Drawing.Size(120, 24);
            this.cmbCurrentSmartLevel.TabIndex = 325;
            this.cmbCurrentSmartLevel.SelectionChangeCommitted += new System.EventHandler(this.cmbCurrentSmartLevel_SelectionChangeCommitted);
            this.pnlOutputGroups.Controls.Add(this.lblOutputGroups);
            this.pnlOutputGroups.Controls.Add(this.txtOutputGroups);
            this.pnlOutputGroups.Controls.Add(this.btnGroupOutSmart);
            this.pnlOutputGroups.Controls.Add(this.btnViewOutGSmart);
            this.lblOutputGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOutputGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutputGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOutputGroups.Location = new System.Drawing.Point(3, 0);
            this.lblOutputGroups.Name = "lblOutputGroups";
            this.lblOutputGroups.Size = new System.Drawing.Size(150, 30);
            this.lblOutputGroups.TabIndex = 326;
            this.txtOutputGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutputGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtOutputGroups.Location = new System.Drawing.Point(160, 3);
            this.txtOutputGroups.Name = "txtOutputGroups";
            this.txtOutputGroups.Size = new System.Drawing.Size(120, 24);
            this.txtOutputGroups.TabIndex = 327;
            this.btnGroupOutSmart.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOutSmart.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupOutSmart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupOutSmart.FlatAppearance.BorderSize = 0;
            this.btnGroupOutSmart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOutSmart.Location = new System.Drawing.Point(286, 3);
            this.btnGroupOutSmart.Name = "btnGroupOutSmart";
            this.btnGroupOutSmart.Size = new System.Drawing.Size(20, 20);
            this.btnGroupOutSmart.TabIndex = 328;
            this.btnViewOutGSmart.BackColor = System.Drawing.Color.Crimson;
            this.btnViewOutGSmart.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnViewOutGSmart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnViewOutGSmart.FlatAppearance.BorderSize = 0;
            this.btnViewOutGSmart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewOutGSmart.Location = new System.Drawing.Point(312, 3);
            this.btnViewOutGSmart.Name = "btnViewOutGSmart";
            this.btnViewOutGSmart.Size = new System.Drawing.Size(20, 20);
            this.btnViewOutGSmart.TabIndex = 329;
            this.btnGroupOutSmart.Click += new System.EventHandler(this.btnViewOutGSmart_Click);
            this.btnViewOutGSmart.Click += new System.EventHandler(this.btnViewOutGSmart_Click);
            this.btnViewOutGSmart.Visible = false;
            this.pnlOutputGroups.Location = new System.Drawing.Point(0, 0);
            this.pnlOutputGroups.Name = "pnlOutputGroups";
            this.pnlOutputGroups.Size = new System.Drawing.Size(340, 32);
            this.pnlOutput.Controls.Add(this.pnlOutputGroups);
            this.pnlOutput.Controls.Add(this.lblTacitabile);
            this.pnlOutput.Controls.Add(this.ckbTacitabile);
            this.pnlOutput.Controls.Add(this.lblLogOutActivation);
            this.pnlOutput.Controls.Add(this.ckbLogOutActivation);
            this.pnlOutput.Controls.Add(this.lblOutputLatched);
            this.pnlOutput.Controls.Add(this.ckbOutputLatched);
            this.lblTacitabile.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTacitabile.ForeColor = System.Drawing.Color.DimGray;
            this.lblTacitabile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTacitabile.Location = new System.Drawing.Point(3, 32);
            this.lblTacitabile.Name = "lblTacitabile";
            this.lblTacitabile.Size = new System.Drawing.Size(150, 30);
            this.lblTacitabile.TabIndex = 330;
            this.ckbTacitabile.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbTacitabile.UseSelectable = true;
            this.ckbTacitabile.Location = new System.Drawing.Point(160, 35);
            this.ckbTacitabile.Name = "ckbTacitabile";
            this.ckbTacitabile.Size = new System.Drawing.Size(22, 30);
            this.ckbTacitabile.TabIndex = 331;
            this.lblLogOutActivation.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLogOutActivation.ForeColor = System.Drawing.Color.DimGray;
            this.lblLogOutActivation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLogOutActivation.Location = new System.Drawing.Point(3, 64);
            this.lblLogOutActivation.Name = "lblLogOutActivation";
            this.lblLogOutActivation.Size = new System.Drawing.Size(150, 30);
            this.lblLogOutActivation.TabIndex = 332;
            this.ckbLogOutActivation.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbLogOutActivation.UseSelectable = true;
            this.ckbLogOutActivation.Location = new System.Drawing.Point(160, 67);
            this.ckbLogOutActivation.Name = "ckbLogOutActivation";
            this.ckbLogOutActivation.Size = new System.Drawing.Size(22, 30);
            this.ckbLogOutActivation.TabIndex = 333;
            this.lblOutputLatched.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOutputLatched.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutputLatched.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOutputLatched.Location = new System.Drawing.Point(3, 96);
            this.lblOutputLatched.Name = "lblOutputLatched";
            this.lblOutputLatched.Size = new System.Drawing.Size(150, 30);
            this.lblOutputLatched.TabIndex = 334;
            this.ckbOutputLatched.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbOutputLatched.UseSelectable = true;
            this.ckbOutputLatched.Location = new System.Drawing.Point(160, 99);
            this.ckbOutputLatched.Name = "ckbOutputLatched";
            this.ckbOutputLatched.Size = new System.Drawing.Size(22, 30);
            this.ckbOutputLatched.TabIndex = 335;
            this.pnlOutput.Location = new System.Drawing.Point(0, 72);
            this.btnGroupIn.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupIn.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupIn.FlatAppearance.BorderSize = 0;
            this.btnGroupIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupIn.Location = new System.Drawing.Point(293, 40);
            this.btnGroupIn.Name = "btnGroupIn";
            this.btnGroupIn.Size = new System.Drawing.Size(20, 20);
            this.btnGroupIn.TabIndex = 336;
            this.btnGroupIn.Tag = "1";
            this.btnGroupIn.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupIn2.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupIn2.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupIn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupIn2.FlatAppearance.BorderSize = 0;
            this.btnGroupIn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupIn2.Location = new System.Drawing.Point(293, 66);
            this.btnGroupIn2.Name = "btnGroupIn2";
            this.btnGroupIn2.Size = new System.Drawing.Size(20, 20);
            this.btnGroupIn2.TabIndex = 337;
            this.btnGroupIn2.Tag = "2";
            this.btnGroupIn2.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupIn3.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupIn3.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupIn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupIn3.FlatAppearance.BorderSize = 0;
            this.btnGroupIn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupIn3.Location = new System.Drawing.Point(293, 92);
            this.btnGroupIn3.Name = "btnGroupIn3";
            this.btnGroupIn3.Size = new System.Drawing.Size(20, 20);
            this.btnGroupIn3.TabIndex = 338;
            this.btnGroupIn3.Tag = "3";
            this.btnGroupIn3.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupIn4.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupIn4.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupIn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupIn4.FlatAppearance.BorderSize = 0;
            this.btnGroupIn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupIn4.Location = new System.Drawing.Point(293, 118);
            this.btnGroupIn4.Name = "btnGroupIn4";
            this.btnGroupIn4.Size = new System.Drawing.Size(20, 20);
            this.btnGroupIn4.TabIndex = 339;
            this.btnGroupIn4.Tag = "4";
            this.btnGroupIn4.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupOut.FlatAppearance.BorderSize = 0;
            this.btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut.Location = new System.Drawing.Point(293, 224);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new System.Drawing.Size(20, 20);
            this.btnGroupOut.TabIndex = 340;
            this.btnGroupOut.Tag = "5";
            this.btnGroupOut.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupOut2.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut2.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupOut2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupOut2.FlatAppearance.BorderSize = 0;
            this.btnGroupOut2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut2.Location = new System.Drawing.Point(293, 250);
            this.btnGroupOut2.Name = "btnGroupOut2";
            this.btnGroupOut2.Size = new System.Drawing.Size(20, 20);
            this.btnGroupOut2.TabIndex = 341;
            this.btnGroupOut2.Tag = "6";
            this.btnGroupOut2.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.btnGroupOut3.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut3.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupOut3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupOut3.FlatAppearance.BorderSize = 0;
            this.btnGroupOut3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut3.Location = new System.Drawing.Point(293, 277);
            this.btnGroupOut3.Name = "btnGroupOut3";
            this.btnGroupOut3.Size = new System.Drawing.Size(20, 20);
            this.btnGroupOut3.TabIndex = 342;
            this.btnGroupOut3.Tag = "7";
            this.btnGroupOut3.Click += new System.EventHandler(this.btnGroupIn_Click);
            this.lblSilenceInGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSilenceInGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblSilenceInGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSilenceInGroups.Location = new System.Drawing.Point(6, 36);
            this.lblSilenceInGroups.Name = "lblSilenceInGroups";
            this.lblSilenceInGroups.Size = new System.Drawing.Size(175, 30);
            this.lblSilenceInGroups.TabIndex = 343;
            this.lblOffDIalerInGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOffDIalerInGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblOffDIalerInGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOffDIalerInGroups.Location = new System.Drawing.Point(6, 62);
            this.lblOffDIalerInGroups.Name = "lblOffDIalerInGroups";
            this.lblOffDIalerInGroups.Size = new System.Drawing.Size(175, 30);
            this.lblOffDIalerInGroups.TabIndex = 344;
            this.lblResetInGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblResetInGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblResetInGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblResetInGroups.Location = new System.Drawing.Point(6, 88);
            this.lblResetInGroups.Name = "lblResetInGroups";
            this.lblResetInGroups.Size = new System.Drawing.Size(175, 30);
            this.lblResetInGroups.TabIndex = 345;
            this.lblTestDialerInGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTestDialerInGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblTestDialerInGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestDialerInGroups.Location = new System.Drawing.Point(6, 114);
            this.lblTestDialerInGroups.Name = "lblTestDialerInGroups";
            this.lblTestDialerInGroups.Size = new System.Drawing.Size(175, 30);
            this.lblTestDialerInGroups.TabIndex = 346;
            this.lblExtinguishmentOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblExtinguishmentOutGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblExtinguishmentOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExtinguishmentOutGroups.Location = new System.Drawing.Point(6, 220);
            this.lblExtinguishmentOutGroups.Name = "lblExtinguishmentOutGroups";
            this.lblExtinguishmentOutGroups.Size = new System.Drawing.Size(175, 30);
            this.lblExtinguishmentOutGroups.TabIndex = 347;
            this.lblSilenceOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSilenceOutGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblSilenceOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSilenceOutGroups.Location = new System.Drawing.Point(6, 246);
            this.lblSilenceOutGroups.Name = "lblSilenceOutGroups";
            this.lblSilenceOutGroups.Size = new System.Drawing.Size(175, 30);
            this.lblSilenceOutGroups.TabIndex = 348;
            this.lblOffDialerOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOffDialerOutGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblOffDialerOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOffDialerOutGroups.Location = new System.Drawing.Point(6, 272);
            this.lblOffDialerOutGroups.Name = "lblOffDialerOutGroups";
            this.lblOffDialerOutGroups.Size = new System.Drawing.Size(175, 30);
            this.lblOffDialerOutGroups.TabIndex = 349;
            this.lblDialerOnOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDialerOnOutGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblDialerOnOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDialerOnOutGroups.Location = new System.Drawing.Point(6, 298);
            this.lblDialerOnOutGroups.Name = "lblDialerOnOutGroups";
            this.lblDialerOnOutGroups.Size = new System.Drawing.Size(175, 30);
            this.lblDialerOnOutGroups.TabIndex = 350;
            this.txtSilenceInGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSilenceInGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtSilenceInGroups.Location = new System.Drawing.Point(204, 38);
            this.txtSilenceInGroups.Name = "txtSilenceInGroups";
            this.txtSilenceInGroups.Size = new System.Drawing.Size(111, 24);
            this.txtSilenceInGroups.TabIndex = 351;
            this.txtOffDIalerInGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffDIalerInGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtOffDIalerInGroups.Location = new System.Drawing.Point(204, 64);
            this.txtOffDIalerInGroups.Name = "txtOffDIalerInGroups";
            this.txtOffDIalerInGroups.Size = new System.Drawing.Size(111, 24);
            this.txtOffDIalerInGroups.TabIndex = 352;
            this.txtResetInGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResetInGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtResetInGroups.Location = new System.Drawing.Point(204, 90);
            this.txtResetInGroups.Name = "txtResetInGroups";
            this.txtResetInGroups.Size = new System.Drawing.Size(111, 24);
            this.txtResetInGroups.TabIndex = 353;
            this.txtTestDialerInGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestDialerInGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtTestDialerInGroups.Location = new System.Drawing.Point(204, 116);
            this.txtTestDialerInGroups.Name = "txtTestDialerInGroups";
            this.txtTestDialerInGroups.Size = new System.Drawing.Size(111, 24);
            this.txtTestDialerInGroups.TabIndex = 354;
            this.txtExtinguishmentOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExtinguishmentOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtExtinguishmentOutGroups.Location = new System.Drawing.Point(204, 222);
            this.txtExtinguishmentOutGroups.Name = "txtExtinguishmentOutGroups";
            this.txtExtinguishmentOutGroups.Size = new System.Drawing.Size(111, 24);
            this.txtExtinguishmentOutGroups.TabIndex = 355;
            this.txtSilenceOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSilenceOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtSilenceOutGroups.Location = new System.Drawing.Point(204, 248);
            this.txtSilenceOutGroups.Name = "txtSilenceOutGroups";
            this.txtSilenceOutGroups.Size = new System.Drawing.Size(111, 24);
            this.txtSilenceOutGroups.TabIndex = 356;
            this.txtOffDialerOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffDialerOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtOffDialerOutGroups.Location = new System.Drawing.Point(204, 274);
            this.txtOffDialerOutGroups.Name = "txtOffDialerOutGroups";
            this.txtOffDialerOutGroups.Size = new System.Drawing.Size(111, 24);
            this.txtOffDialerOutGroups.TabIndex = 357;
            this.txtDialerOnOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDialerOnOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            this.txtDialerOnOutGroups.Location = new System.Drawing.Point(204, 300);
            this.txtDialerOnOutGroups.Name = "txtDialerOnOutGroups";
            this.txtDialerOnOutGroups.Size = new System.Drawing.Size(111, 24);
            this.txtDialerOnOutGroups.TabIndex = 358;
            this.pnlInputTitle.Controls.Add(this.pbInput);
            this.pnlInputTitle.Controls.Add(this.lblInput);
            this.pnlOutTitle.Controls.Add(this.lblOutput);
            this.pnlInputTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlInputTitle.Name = "pnlInputTitle";
            this.pnlInputTitle.Size = new System.Drawing.Size(340, 34);
            this.lblInput.Font = new System.Drawing.Font("Arial", 9F);
            this.lblInput.ForeColor = System.Drawing.Color.DimGray;
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInput.Location = new System.Drawing.Point(39, 8);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(200, 18);
            this.lblInput.TabIndex = 359;
            this.pnlOutTitle.Location = new System.Drawing.Point(0, 180);
            this.pnlOutTitle.Name = "pnlOutTitle";
            this.pnlOutTitle.Size = new System.Drawing.Size(340, 34);
            this.lblOutput.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOutput.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOutput.Location = new System.Drawing.Point(39, 8);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(200, 18);
            this.lblOutput.TabIndex = 360;
            this.pbInput.Location = new System.Drawing.Point(3, 7);
            this.pbInput.Name = "pbInput";
            this.pbInput.Size = new System.Drawing.Size(20, 20);
            this.pbInput.TabIndex = 361;
            this.dgAzioni.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgAzioni_CellPainting);
            this.dgAzioniCentrale.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgAzioniCentrale_CellPainting);
            this.dgAzioniCentrale.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAzioniCentrale_CellContentClick);
        }

        /// <summary>
        /// Syncs the fold images and the visibility of the network sections with their flags.
        /// </summary>
        private void ShowAdvanced()
        {
            btnAdvBacnet.BackgroundImage = bacnet_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvMail.BackgroundImage = mail_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvDNS.BackgroundImage = dns_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvNtp.BackgroundImage = ntp_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvSia.BackgroundImage = sia_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvServer.BackgroundImage = server_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            pnlNetwork.Visible = network_visible;
            pnlBacnet.Visible = bacnet_visible;
            pnlMail.Visible = mail_visible;
            pnlDns.Visible = dns_visible;
            pnlNtp.Visible = ntp_visible;
            pnlSia.Visible = sia_visible;
            pnlServer.Visible = server_visible;
        }

        /// <summary>
        /// Shows one tab. "_front" (network services) and "_serial" (serial services) share the
        /// front tab panel, each with its own sections; "_action" and "_actionCentrale" share the
        /// action tab, with the LAN or the panel dialer action grid.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSerial);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionCentraleTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBacnetTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEvacTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMapTab);
            pnlFrontTab.Visible = false;
            pnlCloudTab.Visible = false;
            pnlAddressTab.Visible = false;
            pnlActionTab.Visible = false;
            pnlOnvifTab.Visible = false;
            pnlBacnetTab.Visible = false;
            pnlEvacTab.Visible = false;
            pnlMapTab.Visible = false;
            btnClear.Visible = false;
            btnGmail.Visible = false;
            btnClearEspa444.Visible = false;
            btnActionAdd.Visible = false;
            btnActionDel.Visible = false;
            btnReadOnvif.Visible = false;
            btnWriteOnvif.Visible = false;
            btnOnvifAdd.Visible = false;
            btnOnvifDel.Visible = false;
            btnNewMap.Visible = false;
            btnChangeImage.Visible = false;
            btnDeleteMaps.Visible = false;
            btnAddMarker.Visible = false;
            btnAddLink.Visible = false;
            btnAddAction.Visible = false;
            btnCaricaFileLic.Visible = false;
            btnActive.Visible = false;
            // the open sub-panels keep their edits before the tab changes
            try
            {
                pnl_bacnet.formTostruct();
                pnl_evac.FormToStruct();
                pnl_onvif.FormToStruct();
                pnl_cloud.FormToStruct();
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
            bool serial = type == "_serial";
            pnlSerialCcom.Visible = serial;
            pnlSplitterBacnet.Visible = !serial;
            pnlSplitterMail.Visible = !serial;
            pnlSplitterDns.Visible = !serial;
            pnlSplitterNTP.Visible = !serial;
            pnlSplitterSIA.Visible = !serial;
            pnlSplitterServer.Visible = !serial;
            pnlSplitterEspa.Visible = serial;
            pnlSplitter485InGroups.Visible = serial;
            pnlSplitterLogPrinter.Visible = serial;
            pnlSmartLevel.Visible = serial;
            switch (type)
            {
                case "_serial":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSerial);
                    pnlFrontTab.Visible = true;
                    btnClearEspa444.Visible = true;
                    pnlNetwork.Visible = false;
                    pnlBacnet.Visible = false;
                    pnlMail.Visible = false;
                    pnlDns.Visible = false;
                    pnlNtp.Visible = false;
                    pnlSia.Visible = false;
                    pnlServer.Visible = false;
                    ShowAdvancedSerial();
                    break;
                case "_front":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnFrontTab);
                    pnlFrontTab.Visible = true;
                    btnGmail.Visible = true;
                    btnGmail.Enabled = true;
                    pnlEspa.Visible = false;
                    pnl485InGroups.Visible = false;
                    pnlLogPrinter.Visible = false;
                    pnlSmartLevelAdd.Visible = false;
                    ShowAdvanced();
                    break;
                case "_cloud":
                    pnlCloudTab.Visible = true;
                    break;
                case "_address":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAddressTab);
                    pnlAddressTab.Visible = true;
                    break;
                case "_action":
                case "_actionCentrale":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(type == "_action" ? btnActionTab : btnActionCentraleTab);
                    if (type == "_action")
                    {
                        // the address book is saved first, so the recipient headers are current
                        FormToStructAddressBook(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
                        for (int i = 0; i < 32; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[i].Label != "")
                                dgAzioni.Columns[i + 1].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[i].Label;
                        }
                        dgAzioni.EndEdit();
                        dgAzioni.Refresh();
                    }
                    dgAzioni.Visible = type == "_action";
                    dgAzioniCentrale.Visible = type == "_actionCentrale";
                    btnActionAdd.Visible = true;
                    btnActionDel.Visible = true;
                    pnlActionTab.Visible = true;
                    break;
                case "_onvif":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOnvifTab);
                    pnlOnvifTab.Visible = true;
                    btnReadOnvif.Visible = true;
                    btnWriteOnvif.Visible = true;
                    btnOnvifAdd.Visible = true;
                    btnOnvifDel.Visible = true;
                    break;
                case "_bacnet":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnBacnetTab);
                    pnlBacnetTab.Visible = true;
                    btnCaricaFileLic.Visible = true;
                    btnActive.Visible = true;
                    break;
                case "_evac":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnEvacTab);
                    pnlEvacTab.Visible = true;
                    break;
                case "_map":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnMapTab);
                    pnlMapTab.Visible = true;
                    btnNewMap.Visible = true;
                    btnChangeImage.Visible = true;
                    btnDeleteMaps.Visible = true;
                    btnAddMarker.Visible = true;
                    btnAddLink.Visible = true;
                    btnAddAction.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the LAN configuration flags from the check boxes, as ucLan does.
        /// </summary>
        private void setLanConfigFlag(ref T_LanPrg LanPrg)
        {
            LanPrg.LanConfig.Flags = 0;
            if (ckbBacnet.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.Bacnet;
            if (ckbWebResetEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.WebResetEnabled;
            if (ckbWebSilenceEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.WebSilenceEnabled;
            if (ckbNtpToPanelEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.NtpToPanelEnabled;
            if (ckbModBusDaIP.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.ModBusDaIP;
        }

        public void ExtractPrg(ref T_LanPrg LanPrg)
        {
            try
            {
                Byte[] indirizzoIP;
                System.Net.IPAddress indirizzo;
                if (System.Net.IPAddress.TryParse(txtIp.Text, out indirizzo))
                {
                    indirizzoIP = indirizzo.GetAddressBytes();
                    LanPrg.LanConfig.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
                }
                if (System.Net.IPAddress.TryParse(txtNetMask.Text, out indirizzo))
                {
                    indirizzoIP = indirizzo.GetAddressBytes();
                    LanPrg.LanConfig.subnet_mask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
                }
                if (System.Net.IPAddress.TryParse(txtGateway.Text, out indirizzo))
                {
                    indirizzoIP = indirizzo.GetAddressBytes();
                    LanPrg.LanConfig.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
                }
                if (System.Net.IPAddress.TryParse(txtDnsServer.Text, out indirizzo))
                {
                    indirizzoIP = indirizzo.GetAddressBytes();
                    LanPrg.LanConfig.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
                }

                if (UInt16.TryParse(txtCommPort.Text, out UInt16 commPort)) LanPrg.LanConfig.com_port = commPort;
                if (UInt16.TryParse(txtWebPort.Text, out UInt16 webPort)) LanPrg.LanConfig.web_port = webPort;

                if (ckbSSL.Checked) LanPrg.LanConfig.ssl_port = 1;
                else LanPrg.LanConfig.ssl_port = 0;

                setLanConfigFlag(ref LanPrg);

                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                if (ckbAbilitaServer.Checked) txtServerUser.Text = "custom";
                else txtServerUser.Text = "admin";
                indirizzoIP = enc.GetBytes(txtServerUser.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.auth.user[i] = indirizzoIP[i];
                    else LanPrg.LanServices.auth.user[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtServerPass.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.auth.pass[i] = indirizzoIP[i];
                    else LanPrg.LanServices.auth.pass[i] = 0;
                }
                if (UInt16.TryParse(txtSmtpPort.Text, out UInt16 smtpPort)) LanPrg.LanServices.email.smtp_port = smtpPort;
                indirizzoIP = enc.GetBytes(txtSmtpServer.Text);
                for (int i = 0; i < 100; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.email.smtp[i] = indirizzoIP[i];
                    else LanPrg.LanServices.email.smtp[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtMailUser.Text);
                for (int i = 0; i < 100; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.email.user[i] = indirizzoIP[i];
                    else LanPrg.LanServices.email.user[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtMailPass.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.email.pass[i] = indirizzoIP[i];
                    else LanPrg.LanServices.email.pass[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtMittente.Text);
                for (int i = 0; i < 100; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.email.sender[i] = indirizzoIP[i];
                    else LanPrg.LanServices.email.sender[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtSubject.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.email.subject[i] = indirizzoIP[i];
                    else LanPrg.LanServices.email.subject[i] = 0;
                }
                LanPrg.LanServices.email.ssl = (T_SSL_Mode)(byte)cmbSSL.SelectedIndex;
                LanPrg.LanServices.email.auth = (T_AutenticationMode)(byte)cmbAuthentication.SelectedIndex;
                if (UInt32.TryParse(txtRefresh.Text, out UInt32 refresh)) LanPrg.LanServices.ddns.refresh = refresh;
                indirizzoIP = enc.GetBytes(txtDomain.Text);
                for (int i = 0; i < 100; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.domain[i] = indirizzoIP[i];
                    else LanPrg.LanServices.ddns.domain[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtDnsUser.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.user[i] = indirizzoIP[i];
                    else LanPrg.LanServices.ddns.user[i] = 0;
                }
                indirizzoIP = enc.GetBytes(txtDnsPass.Text);
                for (int i = 0; i < 50; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.pass[i] = indirizzoIP[i];
                    else LanPrg.LanServices.ddns.pass[i] = 0;
                }
                LanPrg.LanServices.ddns.proto = (ddns_proto_t)(byte)cmbDns.SelectedIndex;

                if (UInt32.TryParse(txtNtpRefresh.Text, out UInt32 ntpRefresh)) LanPrg.LanServices.ntp.refresh = ntpRefresh;
                indirizzoIP = enc.GetBytes(txtNtpServer.Text);
                for (int i = 0; i < 100; i++)
                {
                    if (i < indirizzoIP.Length) LanPrg.LanServices.ntp.server[i] = indirizzoIP[i];
                    else LanPrg.LanServices.ntp.server[i] = 0;
                }

                LanPrg.LanServices.SIAFlag.SIAFlags = 0;
                if (ckbSiaEventLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_EVN_FLAG);
                if (ckbSiaPanelLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_PAN_FLAG);
                if (ckbSiaZoneLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_ZONE_FLAG);
                if (ckbSiaPointlabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_POINT_FLAG);
                if (ckbSiaPointSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_DEVICE_FLAG);
                if (ckbSiaBlockSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_BLOCK_FLAG);
                if (ckbSIA_IP2RX_compatible.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_IP2RX_COMPATIBLE);
                if (ckbSIA_ZoneSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_ZONE_SET);
                LanPrg.LanServices.SIAFlag.Period = Convert.ToUInt16(nudPeriodKE.Value);

                FormToStructAddressBook(ref LanPrg);

                if (cmbTimeZone.SelectedValue != null)
                {
                    indirizzoIP = enc.GetBytes(cmbTimeZone.SelectedValue.ToString());
                    for (int i = 0; i < 100; i++)
                    {
                        if (i < indirizzoIP.Length) LanPrg.TimeZone[i] = indirizzoIP[i];
                        else LanPrg.TimeZone[i] = 0;
                    }
                }
                LanPrg.device_name = txtDeviceName.Text;
                int device_id = 0;
                if (int.TryParse(txtDeviceID.Text, out device_id))
                {
                    if (device_id > 4194303)
                    {
                        LanPrg.device_id = 4194303;
                    }
                    else
                    {
                        LanPrg.device_id = device_id;
                    }
                }
                LanPrg.bacnet_pass = txtPassBacnet.Text;
            }
            catch (Exception Ex)
            {
                logger.Error(Ex.Message);
            }
        }

        public void EliminaAction(int LastRow)
        {
            try
            {
                int CurrentRow = -1;
                if (LastRow >= 0)
                {
                    onLoad = true;
                    if (pnlActionList.Controls.Find("ucBodyAction", true).Length > 0)
                    {
                        ucBodyAction tody = new ucBodyAction();
                        tody = (ucBodyAction)pnlActionList.Controls["ucBodyAction"];
                        tody.ClearCombo();
                        tody.Dispose();
                        foreach (Control tmp in pnlActionList.Controls)
                            if (tmp is ucBodyAction) pnlActionList.Controls.Remove(tmp);
                    }

                    dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    foreach (DataGridViewRow r in dgAzioni.Rows)
                    {
                        if (r.Cells["Index"].Value != null)
                            if (Convert.ToByte(r.Cells["Index"].Value) == LastRow) { CurrentRow = Convert.ToByte(r.Index); break; }
                    }
                    if (CurrentRow >= 0)
                    {
                        _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Label = dgAzioni.Rows[CurrentRow].Cells[0].Value.ToString();
                        _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP = 0;
                        for (byte j = 0; j < 32; j++)
                        {
                            dgAzioni.Rows[CurrentRow].Cells[j + 1].Value = false;
                        }
                        dgAzioni.Rows.RemoveAt(CurrentRow);
                    }
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Attach = Convert.ToByte(textBox21.Text);
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyIdx = Convert.ToByte(textBox22.Text);
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction = new T_BodyActionPrg();
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromZone = 65535;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToZone = 65535;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromEvent = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToEvent = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromPoint = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToPoint = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Block = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Cluster = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Panel = 255;
                    _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.CodiceEvento = new byte[4];
                    if (ckbSnpshotSD.Checked)   _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags |= 0x02;

                    if (dgAzioni.RowCount > 0)
                    {
                        int lastIdx = -1;
                        for (int i = dgAzioni.Rows.Count - 1; i > 0; i--)
                        {
                            lastIdx = i;
                            break;
                        }
                        if (lastIdx < 0)
                        {
                            lastIdx = 0;
                        }

                        dgAzioni.Rows[lastIdx].Selected = true;

                        int d = Convert.ToByte(dgAzioni.Rows[lastIdx].Cells["Index"].Value);

                        StructToUnBodyAction(d);
                        StructToAction(d);
                        oldRow = d;
                    }
                    else
                    {
                        panelAction.Visible = false;
                    }
                }

                onLoad = false;
            }
            catch (Exception Ex)
            {
                logger.Error(Ex.Message);
            }
        }

    }
}
