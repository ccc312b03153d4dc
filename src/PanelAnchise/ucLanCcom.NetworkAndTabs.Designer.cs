using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLanCcom
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // ckbWebSilenceEnabled
            // 
            this.ckbWebSilenceEnabled.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbWebSilenceEnabled.TabIndex = 64;
            this.ckbWebSilenceEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebSilenceEnabled.UseCustomBackColor = true;
            this.ckbWebSilenceEnabled.UseCustomForeColor = true;
            this.ckbWebSilenceEnabled.UseSelectable = true;
            this.ckbWebSilenceEnabled.CheckedChanged += new System.EventHandler(this.ckbWebSilenceEnabled_CheckedChanged);
            // 
            // txtGateway1
            // 
            this.txtGateway1.BackColor = System.Drawing.Color.White;
            this.txtGateway1.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway1.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway1.Location = new System.Drawing.Point(110, 102);
            this.txtGateway1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGateway1.Name = "txtGateway1";
            this.txtGateway1.Size = new System.Drawing.Size(54, 23);
            this.txtGateway1.TabIndex = 56;
            this.txtGateway1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGateway1.Visible = false;
            // 
            // txtGateway2
            // 
            this.txtGateway2.BackColor = System.Drawing.Color.White;
            this.txtGateway2.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway2.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway2.Location = new System.Drawing.Point(174, 102);
            this.txtGateway2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGateway2.Name = "txtGateway2";
            this.txtGateway2.Size = new System.Drawing.Size(54, 23);
            this.txtGateway2.TabIndex = 57;
            this.txtGateway2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGateway2.Visible = false;
            // 
            // txtGateway3
            // 
            this.txtGateway3.BackColor = System.Drawing.Color.White;
            this.txtGateway3.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway3.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway3.Location = new System.Drawing.Point(234, 102);
            this.txtGateway3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGateway3.Name = "txtGateway3";
            this.txtGateway3.Size = new System.Drawing.Size(54, 23);
            this.txtGateway3.TabIndex = 58;
            this.txtGateway3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGateway3.Visible = false;
            // 
            // lblWebSilenceEnabled
            // 
            this.lblWebSilenceEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebSilenceEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebSilenceEnabled.Location = new System.Drawing.Point(212, 263);
            this.lblWebSilenceEnabled.Name = "lblWebSilenceEnabled";
            this.lblWebSilenceEnabled.Size = new System.Drawing.Size(158, 32);
            this.lblWebSilenceEnabled.TabIndex = 61;
            this.lblWebSilenceEnabled.Text = "_WebSilenceEnabled";
            this.lblWebSilenceEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGateway4
            // 
            this.txtGateway4.BackColor = System.Drawing.Color.White;
            this.txtGateway4.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway4.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway4.Location = new System.Drawing.Point(294, 102);
            this.txtGateway4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGateway4.Name = "txtGateway4";
            this.txtGateway4.Size = new System.Drawing.Size(54, 23);
            this.txtGateway4.TabIndex = 59;
            this.txtGateway4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGateway4.Visible = false;
            // 
            // txtNetMask1
            // 
            this.txtNetMask1.BackColor = System.Drawing.Color.White;
            this.txtNetMask1.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask1.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask1.Location = new System.Drawing.Point(110, 54);
            this.txtNetMask1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNetMask1.Name = "txtNetMask1";
            this.txtNetMask1.Size = new System.Drawing.Size(54, 23);
            this.txtNetMask1.TabIndex = 52;
            this.txtNetMask1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNetMask1.Visible = false;
            // 
            // lblTimezone
            // 
            this.lblTimezone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimezone.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimezone.Location = new System.Drawing.Point(3, 193);
            this.lblTimezone.Name = "lblTimezone";
            this.lblTimezone.Size = new System.Drawing.Size(101, 32);
            this.lblTimezone.TabIndex = 49;
            this.lblTimezone.Text = "Timezone";
            this.lblTimezone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNetMask2
            // 
            this.txtNetMask2.BackColor = System.Drawing.Color.White;
            this.txtNetMask2.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask2.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask2.Location = new System.Drawing.Point(174, 54);
            this.txtNetMask2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNetMask2.Name = "txtNetMask2";
            this.txtNetMask2.Size = new System.Drawing.Size(54, 23);
            this.txtNetMask2.TabIndex = 53;
            this.txtNetMask2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNetMask2.Visible = false;
            // 
            // txtNetMask3
            // 
            this.txtNetMask3.BackColor = System.Drawing.Color.White;
            this.txtNetMask3.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask3.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask3.Location = new System.Drawing.Point(234, 54);
            this.txtNetMask3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNetMask3.Name = "txtNetMask3";
            this.txtNetMask3.Size = new System.Drawing.Size(54, 23);
            this.txtNetMask3.TabIndex = 54;
            this.txtNetMask3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNetMask3.Visible = false;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.DropDownWidth = 1000;
            this.cmbTimeZone.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbTimeZone.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Location = new System.Drawing.Point(111, 193);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(208, 24);
            this.cmbTimeZone.TabIndex = 14;
            // 
            // txtNetMask4
            // 
            this.txtNetMask4.BackColor = System.Drawing.Color.White;
            this.txtNetMask4.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask4.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask4.Location = new System.Drawing.Point(294, 54);
            this.txtNetMask4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNetMask4.Name = "txtNetMask4";
            this.txtNetMask4.Size = new System.Drawing.Size(54, 23);
            this.txtNetMask4.TabIndex = 55;
            this.txtNetMask4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNetMask4.Visible = false;
            // 
            // txtIP1
            // 
            this.txtIP1.BackColor = System.Drawing.Color.White;
            this.txtIP1.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIP1.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP1.Location = new System.Drawing.Point(110, 6);
            this.txtIP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(54, 23);
            this.txtIP1.TabIndex = 48;
            this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP1.Visible = false;
            // 
            // txtIP2
            // 
            this.txtIP2.BackColor = System.Drawing.Color.White;
            this.txtIP2.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIP2.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP2.Location = new System.Drawing.Point(174, 6);
            this.txtIP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(54, 23);
            this.txtIP2.TabIndex = 49;
            this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP2.Visible = false;
            // 
            // txtIP3
            // 
            this.txtIP3.BackColor = System.Drawing.Color.White;
            this.txtIP3.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIP3.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP3.Location = new System.Drawing.Point(234, 6);
            this.txtIP3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(54, 23);
            this.txtIP3.TabIndex = 50;
            this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP3.Visible = false;
            // 
            // ckbWebResetEnabled
            // 
            this.ckbWebResetEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebResetEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbWebResetEnabled.Location = new System.Drawing.Point(192, 229);
            this.ckbWebResetEnabled.Name = "ckbWebResetEnabled";
            this.ckbWebResetEnabled.Size = new System.Drawing.Size(22, 30);
            this.ckbWebResetEnabled.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbWebResetEnabled.TabIndex = 63;
            this.ckbWebResetEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebResetEnabled.UseCustomBackColor = true;
            this.ckbWebResetEnabled.UseCustomForeColor = true;
            this.ckbWebResetEnabled.UseSelectable = true;
            this.ckbWebResetEnabled.CheckedChanged += new System.EventHandler(this.ckbWebResetEnabled_CheckedChanged);
            // 
            // txtIP4
            // 
            this.txtIP4.BackColor = System.Drawing.Color.White;
            this.txtIP4.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIP4.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP4.Location = new System.Drawing.Point(294, 6);
            this.txtIP4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(54, 23);
            this.txtIP4.TabIndex = 51;
            this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP4.Visible = false;
            // 
            // lblWebResetEnabled
            // 
            this.lblWebResetEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebResetEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebResetEnabled.Location = new System.Drawing.Point(212, 228);
            this.lblWebResetEnabled.Name = "lblWebResetEnabled";
            this.lblWebResetEnabled.Size = new System.Drawing.Size(158, 32);
            this.lblWebResetEnabled.TabIndex = 60;
            this.lblWebResetEnabled.Text = "_WebResetEnabled";
            this.lblWebResetEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIp
            // 
            this.lblIp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.DimGray;
            this.lblIp.Location = new System.Drawing.Point(3, 1);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(101, 32);
            this.lblIp.TabIndex = 19;
            this.lblIp.Text = "_IP";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWebPort
            // 
            this.lblWebPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebPort.Location = new System.Drawing.Point(8, 404);
            this.lblWebPort.Name = "lblWebPort";
            this.lblWebPort.Size = new System.Drawing.Size(174, 32);
            this.lblWebPort.TabIndex = 29;
            this.lblWebPort.Text = "_Web server Port";
            this.lblWebPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWebPort
            // 
            this.txtWebPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWebPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtWebPort.Location = new System.Drawing.Point(195, 412);
            this.txtWebPort.Name = "txtWebPort";
            this.txtWebPort.Size = new System.Drawing.Size(54, 22);
            this.txtWebPort.TabIndex = 6;
            // 
            // txtGateway
            // 
            this.txtGateway.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway.Location = new System.Drawing.Point(110, 102);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(209, 23);
            this.txtGateway.TabIndex = 3;
            // 
            // lblGateway
            // 
            this.lblGateway.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGateway.ForeColor = System.Drawing.Color.DimGray;
            this.lblGateway.Location = new System.Drawing.Point(3, 97);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(101, 32);
            this.lblGateway.TabIndex = 23;
            this.lblGateway.Text = "_Gateway";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommPort
            // 
            this.lblCommPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommPort.Location = new System.Drawing.Point(8, 365);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(175, 32);
            this.lblCommPort.TabIndex = 27;
            this.lblCommPort.Text = "_Communication Port";
            this.lblCommPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNetMask
            // 
            this.txtNetMask.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask.Location = new System.Drawing.Point(110, 54);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(209, 23);
            this.txtNetMask.TabIndex = 2;
            // 
            // txtDnsServer
            // 
            this.txtDnsServer.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDnsServer.ForeColor = System.Drawing.Color.DimGray;
            this.txtDnsServer.Location = new System.Drawing.Point(110, 151);
            this.txtDnsServer.Name = "txtDnsServer";
            this.txtDnsServer.Size = new System.Drawing.Size(209, 23);
            this.txtDnsServer.TabIndex = 4;
            // 
            // txtCommPort
            // 
            this.txtCommPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtCommPort.Location = new System.Drawing.Point(196, 371);
            this.txtCommPort.Name = "txtCommPort";
            this.txtCommPort.Size = new System.Drawing.Size(53, 22);
            this.txtCommPort.TabIndex = 5;
            // 
            // lblNetMask
            // 
            this.lblNetMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.lblNetMask.Location = new System.Drawing.Point(3, 49);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(101, 32);
            this.lblNetMask.TabIndex = 21;
            this.lblNetMask.Text = "_NetMask";
            this.lblNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDnsServer
            // 
            this.lblDnsServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDnsServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblDnsServer.Location = new System.Drawing.Point(3, 145);
            this.lblDnsServer.Name = "lblDnsServer";
            this.lblDnsServer.Size = new System.Drawing.Size(101, 32);
            this.lblDnsServer.TabIndex = 25;
            this.lblDnsServer.Text = "_DNS Server";
            this.lblDnsServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSLport
            // 
            this.txtSSLport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSLport.ForeColor = System.Drawing.Color.DimGray;
            this.txtSSLport.Location = new System.Drawing.Point(126, 300);
            this.txtSSLport.Name = "txtSSLport";
            this.txtSSLport.Size = new System.Drawing.Size(54, 22);
            this.txtSSLport.TabIndex = 7;
            this.txtSSLport.Visible = false;
            // 
            // lblSSLport
            // 
            this.lblSSLport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSLport.ForeColor = System.Drawing.Color.DimGray;
            this.lblSSLport.Location = new System.Drawing.Point(212, 295);
            this.lblSSLport.Name = "lblSSLport";
            this.lblSSLport.Size = new System.Drawing.Size(153, 32);
            this.lblSSLport.TabIndex = 31;
            this.lblSSLport.Text = "_SSL Port";
            this.lblSSLport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIp
            // 
            this.txtIp.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIp.ForeColor = System.Drawing.Color.DimGray;
            this.txtIp.Location = new System.Drawing.Point(110, 6);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(209, 23);
            this.txtIp.TabIndex = 60;
            // 
            // ckbDhcp
            // 
            this.ckbDhcp.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDhcp.ForeColor = System.Drawing.Color.Transparent;
            this.ckbDhcp.Location = new System.Drawing.Point(158, 264);
            this.ckbDhcp.Name = "ckbDhcp";
            this.ckbDhcp.Size = new System.Drawing.Size(22, 30);
            this.ckbDhcp.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbDhcp.TabIndex = 63;
            this.ckbDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDhcp.UseCustomBackColor = true;
            this.ckbDhcp.UseCustomForeColor = true;
            this.ckbDhcp.UseSelectable = true;
            this.ckbDhcp.Visible = false;
            // 
            // ckbUPNP
            // 
            this.ckbUPNP.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbUPNP.ForeColor = System.Drawing.Color.Transparent;
            this.ckbUPNP.Location = new System.Drawing.Point(158, 229);
            this.ckbUPNP.Name = "ckbUPNP";
            this.ckbUPNP.Size = new System.Drawing.Size(22, 30);
            this.ckbUPNP.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbUPNP.TabIndex = 62;
            this.ckbUPNP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbUPNP.UseCustomBackColor = true;
            this.ckbUPNP.UseCustomForeColor = true;
            this.ckbUPNP.UseSelectable = true;
            this.ckbUPNP.Visible = false;
            // 
            // ckbSSL
            // 
            this.ckbSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSSL.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSSL.Location = new System.Drawing.Point(192, 298);
            this.ckbSSL.Name = "ckbSSL";
            this.ckbSSL.Size = new System.Drawing.Size(22, 30);
            this.ckbSSL.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbSSL.TabIndex = 61;
            this.ckbSSL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSSL.UseCustomBackColor = true;
            this.ckbSSL.UseCustomForeColor = true;
            this.ckbSSL.UseSelectable = true;
            this.ckbSSL.CheckedChanged += new System.EventHandler(this.ckbSSL_CheckedChanged);
            // 
            // lblUpnc
            // 
            this.lblUpnc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpnc.ForeColor = System.Drawing.Color.DimGray;
            this.lblUpnc.Location = new System.Drawing.Point(1, 228);
            this.lblUpnc.Name = "lblUpnc";
            this.lblUpnc.Size = new System.Drawing.Size(158, 32);
            this.lblUpnc.TabIndex = 46;
            this.lblUpnc.Text = "_UPNP Enabled";
            this.lblUpnc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpnc.Visible = false;
            // 
            // lblDhcp
            // 
            this.lblDhcp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDhcp.ForeColor = System.Drawing.Color.DimGray;
            this.lblDhcp.Location = new System.Drawing.Point(1, 263);
            this.lblDhcp.Name = "lblDhcp";
            this.lblDhcp.Size = new System.Drawing.Size(158, 32);
            this.lblDhcp.TabIndex = 47;
            this.lblDhcp.Text = "_DHCP Enabled ";
            this.lblDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDhcp.Visible = false;
            // 
            // pcbCase
            // 
            this.pcbCase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCase.Image = global::PanelAnchise.Properties.Resources.Previdia_C_COM_PCB_DX;
            this.pcbCase.Location = new System.Drawing.Point(10, 16);
            this.pcbCase.Name = "pcbCase";
            this.pcbCase.Size = new System.Drawing.Size(373, 171);
            this.pcbCase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCase.TabIndex = 34;
            this.pcbCase.TabStop = false;
            // 
            // pnlActionTab
            // 
            this.pnlActionTab.Controls.Add(this.panel1);
            this.pnlActionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlActionTab.Name = "pnlActionTab";
            this.pnlActionTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlActionTab.TabIndex = 198;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgAzioniCentrale);
            this.panel1.Controls.Add(this.dgAzioni);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1501, 765);
            this.panel1.TabIndex = 22;
            // 
            // dgAzioniCentrale
            // 
            this.dgAzioniCentrale.AllowUserToAddRows = false;
            this.dgAzioniCentrale.AllowUserToDeleteRows = false;
            this.dgAzioniCentrale.AllowUserToResizeColumns = false;
            this.dgAzioniCentrale.AllowUserToResizeRows = false;
            this.dgAzioniCentrale.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgAzioniCentrale.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAzioniCentrale.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAzioniCentrale.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgAzioniCentrale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAzioniCentrale.EnableHeadersVisualStyles = false;
            this.dgAzioniCentrale.GridColor = System.Drawing.Color.DimGray;
            this.dgAzioniCentrale.Location = new System.Drawing.Point(336, 20);
            this.dgAzioniCentrale.MultiSelect = false;
            this.dgAzioniCentrale.Name = "dgAzioniCentrale";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAzioniCentrale.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgAzioniCentrale.RowHeadersVisible = false;
            this.dgAzioniCentrale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAzioniCentrale.Size = new System.Drawing.Size(1165, 745);
            this.dgAzioniCentrale.TabIndex = 60;
            this.dgAzioniCentrale.Visible = false;
            this.dgAzioniCentrale.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAzioniCentrale_CellContentClick);
            this.dgAzioniCentrale.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgAzioniCentrale_CellPainting);
            this.dgAzioniCentrale.SelectionChanged += new System.EventHandler(this.dgAzioniCentrale_SelectionChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pnlActionNoSelect);
            this.panel7.Controls.Add(this.pnlActionList);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 20);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(10);
            this.panel7.Size = new System.Drawing.Size(336, 745);
            this.panel7.TabIndex = 59;
            // 
            // pnlActionNoSelect
            // 
            this.pnlActionNoSelect.Controls.Add(this.pictureBox10);
            this.pnlActionNoSelect.Controls.Add(this.panel8);
            this.pnlActionNoSelect.Controls.Add(this.lblEmpty);
            this.pnlActionNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlActionNoSelect.Name = "pnlActionNoSelect";
            this.pnlActionNoSelect.Size = new System.Drawing.Size(316, 725);
            this.pnlActionNoSelect.TabIndex = 1;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackgroundImage = global::PanelAnchise.Properties.Resources.dialer_action_empty;
            this.pictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox10.Location = new System.Drawing.Point(18, 88);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(280, 215);
            this.pictureBox10.TabIndex = 7;
            this.pictureBox10.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Controls.Add(this.btnAddActionEmpty);
            this.panel8.Controls.Add(this.btnActionFake);
            this.panel8.Controls.Add(this.btnRefreshFake);
            this.panel8.Controls.Add(this.pictureBox11);
            this.panel8.Controls.Add(this.lblAddNew);
            this.panel8.Location = new System.Drawing.Point(3, 315);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(303, 256);
            this.panel8.TabIndex = 6;
            // 
            // btnAddActionEmpty
            // 
            this.btnAddActionEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddActionEmpty.BackColor = System.Drawing.Color.Crimson;
            this.btnAddActionEmpty.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_add_2;
            this.btnAddActionEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddActionEmpty.FlatAppearance.BorderSize = 0;
            this.btnAddActionEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddActionEmpty.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddActionEmpty.Location = new System.Drawing.Point(28, 69);
            this.btnAddActionEmpty.Name = "btnAddActionEmpty";
            this.btnAddActionEmpty.Size = new System.Drawing.Size(40, 40);
            this.btnAddActionEmpty.TabIndex = 199;
            this.btnAddActionEmpty.Tag = "_LOAD_BTN";
            this.btnAddActionEmpty.UseVisualStyleBackColor = false;
            this.btnAddActionEmpty.Click += new System.EventHandler(this.btnActionAdd_Click);
            // 
            // btnActionFake
            // 
            this.btnActionFake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActionFake.BackColor = System.Drawing.Color.Crimson;
            this.btnActionFake.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_del;
            this.btnActionFake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionFake.FlatAppearance.BorderSize = 0;
            this.btnActionFake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionFake.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionFake.Location = new System.Drawing.Point(74, 69);
            this.btnActionFake.Name = "btnActionFake";
            this.btnActionFake.Size = new System.Drawing.Size(40, 40);
            this.btnActionFake.TabIndex = 200;
            this.btnActionFake.Tag = "_LOAD_OUT";
            this.btnActionFake.UseVisualStyleBackColor = false;
            // 
            // btnRefreshFake
            // 
            this.btnRefreshFake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefreshFake.BackColor = System.Drawing.Color.Crimson;
            this.btnRefreshFake.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_clean;
            this.btnRefreshFake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefreshFake.FlatAppearance.BorderSize = 0;
            this.btnRefreshFake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshFake.ForeColor = System.Drawing.Color.White;
            this.btnRefreshFake.Location = new System.Drawing.Point(120, 69);
            this.btnRefreshFake.Name = "btnRefreshFake";
            this.btnRefreshFake.Size = new System.Drawing.Size(40, 40);
            this.btnRefreshFake.TabIndex = 201;
            this.btnRefreshFake.UseVisualStyleBackColor = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox11.Location = new System.Drawing.Point(21, 119);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(82, 114);
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            // 
            // lblAddNew
            // 
            this.lblAddNew.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddNew.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddNew.Location = new System.Drawing.Point(109, 127);
            this.lblAddNew.Name = "lblAddNew";
            this.lblAddNew.Size = new System.Drawing.Size(177, 100);
            this.lblAddNew.TabIndex = 3;
            this.lblAddNew.Text = "_edit action on command bar";
            this.lblAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmpty
            // 
            this.lblEmpty.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpty.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmpty.Location = new System.Drawing.Point(6, 4);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(302, 91);
            this.lblEmpty.TabIndex = 1;
            this.lblEmpty.Text = "_empty action";
            this.lblEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlActionList
            // 
            this.pnlActionList.Controls.Add(this.panelAction);
            this.pnlActionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionList.Location = new System.Drawing.Point(10, 10);
            this.pnlActionList.Name = "pnlActionList";
            this.pnlActionList.Size = new System.Drawing.Size(316, 725);
            this.pnlActionList.TabIndex = 15;
            // 
            // pnlCloudTab
            // 
            this.pnlCloudTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCloudTab.Location = new System.Drawing.Point(0, 0);
            this.pnlCloudTab.Name = "pnlCloudTab";
            this.pnlCloudTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlCloudTab.TabIndex = 202;
            // 
            // pnlOnvifTab
            // 
            this.pnlOnvifTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnvifTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOnvifTab.Name = "pnlOnvifTab";
            this.pnlOnvifTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlOnvifTab.TabIndex = 199;
            // 
            // pnlBacnetTab
            // 
            this.pnlBacnetTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBacnetTab.Location = new System.Drawing.Point(0, 0);
            this.pnlBacnetTab.Name = "pnlBacnetTab";
            this.pnlBacnetTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlBacnetTab.TabIndex = 199;
            // 
            // pnlMapTab
            // 
            this.pnlMapTab.AutoScroll = true;
            this.pnlMapTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMapTab.Location = new System.Drawing.Point(0, 0);
            this.pnlMapTab.Name = "pnlMapTab";
            this.pnlMapTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlMapTab.TabIndex = 201;
            // 
            // pnlEvacTab
            // 
            this.pnlEvacTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvacTab.Location = new System.Drawing.Point(0, 0);
            this.pnlEvacTab.Name = "pnlEvacTab";
            this.pnlEvacTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlEvacTab.TabIndex = 200;
            // 
            // pnlRubrica
            // 
            this.pnlRubrica.BackColor = System.Drawing.Color.Transparent;
            this.pnlRubrica.Controls.Add(this.dgRubrica);
            this.pnlRubrica.Controls.Add(this.pnlRubricaLeft);
            this.pnlRubrica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRubrica.Location = new System.Drawing.Point(0, 0);
            this.pnlRubrica.Name = "pnlRubrica";
            this.pnlRubrica.Padding = new System.Windows.Forms.Padding(8);
            this.pnlRubrica.Size = new System.Drawing.Size(1501, 765);
            this.pnlRubrica.TabIndex = 203;
            // 
            // dgRubrica
            // 
            this.dgRubrica.AllowUserToAddRows = false;
            this.dgRubrica.AllowUserToDeleteRows = false;
            this.dgRubrica.AllowUserToResizeColumns = false;
            this.dgRubrica.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgRubrica.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgRubrica.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgRubrica.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRubrica.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgRubrica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRubrica.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Label,
            this.Numero});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRubrica.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgRubrica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRubrica.EnableHeadersVisualStyles = false;
            this.dgRubrica.GridColor = System.Drawing.Color.DimGray;
            this.dgRubrica.Location = new System.Drawing.Point(288, 8);
            this.dgRubrica.MultiSelect = false;
            this.dgRubrica.Name = "dgRubrica";
            this.dgRubrica.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRubrica.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgRubrica.RowHeadersVisible = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            this.dgRubrica.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgRubrica.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
            this.dgRubrica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRubrica.Size = new System.Drawing.Size(1205, 749);
            this.dgRubrica.TabIndex = 11;
            this.dgRubrica.SelectionChanged += new System.EventHandler(this.dgRubrica_SelectionChanged);
            // 
            // Label
            // 
            this.Label.HeaderText = "Label";
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Label.Width = 200;
            // 
            // Numero
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
            this.Numero.DefaultCellStyle = dataGridViewCellStyle12;
            this.Numero.HeaderText = "Tipo";
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            this.Numero.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Numero.Width = 150;
            // 
            // pnlRubricaLeft
            // 
            this.pnlRubricaLeft.Controls.Add(this.tableLayoutPanel1);
            this.pnlRubricaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRubricaLeft.Location = new System.Drawing.Point(8, 8);
            this.pnlRubricaLeft.Name = "pnlRubricaLeft";
            this.pnlRubricaLeft.Size = new System.Drawing.Size(280, 749);
            this.pnlRubricaLeft.TabIndex = 60;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(280, 749);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // pnlAddressTab
            // 
            this.pnlAddressTab.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressTab.Controls.Add(this.flpAddressList);
            this.pnlAddressTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddressTab.Location = new System.Drawing.Point(0, 0);
            this.pnlAddressTab.Name = "pnlAddressTab";
            this.pnlAddressTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlAddressTab.TabIndex = 197;
            // 
            // flpAddressList
            // 
            this.flpAddressList.AutoScroll = true;
            this.flpAddressList.BackColor = System.Drawing.Color.Transparent;
            this.flpAddressList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAddressList.Location = new System.Drawing.Point(0, 0);
            this.flpAddressList.Name = "flpAddressList";
            this.flpAddressList.Size = new System.Drawing.Size(1501, 765);
            this.flpAddressList.TabIndex = 1;
            // 
            // ucLanCcom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.flpTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucLanCcom";
            this.Size = new System.Drawing.Size(1501, 833);
            this.Load += new System.EventHandler(this.ucLanCcom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAzioni)).EndInit();
            this.panelAction.ResumeLayout(false);
            this.panelAction.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFill.ResumeLayout(false);
            this.pnlFrontTab.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlSplitterBacnet.ResumeLayout(false);
            this.pnlSplitterBacnet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlBacnet.ResumeLayout(false);
            this.pnlBacnet.PerformLayout();
            this.pnlSplitterMail.ResumeLayout(false);
            this.pnlSplitterMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlMail.ResumeLayout(false);
            this.pnlMail.PerformLayout();
            this.pnlSplitterDns.ResumeLayout(false);
            this.pnlSplitterDns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlDns.ResumeLayout(false);
            this.pnlDns.PerformLayout();
            this.pnlSplitterNTP.ResumeLayout(false);
            this.pnlSplitterNTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlNtp.ResumeLayout(false);
            this.pnlNtp.PerformLayout();
            this.pnlSplitterSIA.ResumeLayout(false);
            this.pnlSplitterSIA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlSia.ResumeLayout(false);
            this.pnlSia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodKE)).EndInit();
            this.pnlSplitterServer.ResumeLayout(false);
            this.pnlSplitterServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlServer.ResumeLayout(false);
            this.pnlServer.PerformLayout();
            this.pnlSplitterEspa.ResumeLayout(false);
            this.pnlSplitterEspa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnlEspa.ResumeLayout(false);
            this.pnlSplitter485InGroups.ResumeLayout(false);
            this.pnlSplitter485InGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.pnl485InGroups.ResumeLayout(false);
            this.pnl485InGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNum485)).EndInit();
            this.pnlOutTitle.ResumeLayout(false);
            this.pnlOutTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.pnlInputTitle.ResumeLayout(false);
            this.pnlInputTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput)).EndInit();
            this.pnlSplitterLogPrinter.ResumeLayout(false);
            this.pnlSplitterLogPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.pnlLogPrinter.ResumeLayout(false);
            this.pnlSmartLevel.ResumeLayout(false);
            this.pnlSmartLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.pnlSmartLevelAdd.ResumeLayout(false);
            this.pnlSmartLevelAdd.PerformLayout();
            this.pnlOutput.ResumeLayout(false);
            this.pnlOutput.PerformLayout();
            this.pnlOutputGroups.ResumeLayout(false);
            this.pnlOutputGroups.PerformLayout();
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlSerialCcom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbSerial)).EndInit();
            this.pnlNetwork.ResumeLayout(false);
            this.pnlNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).EndInit();
            this.pnlActionTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAzioniCentrale)).EndInit();
            this.panel7.ResumeLayout(false);
            this.pnlActionNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.pnlActionList.ResumeLayout(false);
            this.pnlRubrica.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRubrica)).EndInit();
            this.pnlRubricaLeft.ResumeLayout(false);
            this.pnlAddressTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
