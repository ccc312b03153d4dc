using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormSetting
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlChar = new System.Windows.Forms.Panel();
            this.mtbImpostazioni = new MetroFramework.Controls.MetroTabControl();
            this.mtbSetting = new MetroFramework.Controls.MetroTabPage();
            this.dgPanelCloud = new System.Windows.Forms.DataGridView();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCluster = new System.Windows.Forms.Panel();
            this.lblIndexCanaleIAS = new System.Windows.Forms.Label();
            this.cmbIndexCanaleIAS = new MetroFramework.Controls.MetroComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblIndexCanale = new System.Windows.Forms.Label();
            this.pnlTitleCluster = new System.Windows.Forms.Panel();
            this.lblTitleCLuster = new System.Windows.Forms.Label();
            this.cmbIndexCanale = new MetroFramework.Controls.MetroComboBox();
            this.cmbSettingRW = new MetroFramework.Controls.MetroComboBox();
            this.ckbFPMCPU_canale = new System.Windows.Forms.CheckBox();
            this.pnlCom = new System.Windows.Forms.Panel();
            this.pnlCloud = new System.Windows.Forms.Panel();
            this.btnAdvCloud = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblPanelCloud = new System.Windows.Forms.Label();
            this.rdbCan = new MetroFramework.Controls.MetroRadioButton();
            this.lblCan = new System.Windows.Forms.Label();
            this.rdbTunneling = new MetroFramework.Controls.MetroRadioButton();
            this.lblTunneling = new System.Windows.Forms.Label();
            this.btnCheckConnectionCloud = new System.Windows.Forms.Button();
            this.btnLoginCloud = new System.Windows.Forms.Button();
            this.cmbPanelCloud = new MetroFramework.Controls.MetroComboBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.rdbCloud = new MetroFramework.Controls.MetroRadioButton();
            this.pnlTipoCom = new System.Windows.Forms.Panel();
            this.lblTipoConn = new System.Windows.Forms.Label();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.rdbGateway = new MetroFramework.Controls.MetroRadioButton();
            this.btnCheckConnection = new System.Windows.Forms.Button();
            this.rdbSeriale = new MetroFramework.Controls.MetroRadioButton();
            this.rdbIP = new MetroFramework.Controls.MetroRadioButton();
            this.cmbSeriale = new MetroFramework.Controls.MetroComboBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.pnlComIAS = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblTipoComIAS = new System.Windows.Forms.Label();
            this.txtIP1_IAS = new System.Windows.Forms.TextBox();
            this.txtIP2_IAS = new System.Windows.Forms.TextBox();
            this.txtIP3_IAS = new System.Windows.Forms.TextBox();
            this.txtIP4_IAS = new System.Windows.Forms.TextBox();
            this.txtPortIAS = new System.Windows.Forms.TextBox();
            this.rdbGatewayIAS = new MetroFramework.Controls.MetroRadioButton();
            this.btnCheckConnIAS = new System.Windows.Forms.Button();
            this.rdbSerialeIAS = new MetroFramework.Controls.MetroRadioButton();
            this.rdbIP_IAS = new MetroFramework.Controls.MetroRadioButton();
            this.cmbSerialeIAS = new MetroFramework.Controls.MetroComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.lblMaxTent = new System.Windows.Forms.Label();
            this.txtMaxTent = new System.Windows.Forms.TextBox();
            this.pnlAdvancedTitle = new System.Windows.Forms.Panel();
            this.lblTitleAdvanced = new System.Windows.Forms.Label();
            this.lblTimeOutSerial = new System.Windows.Forms.Label();
            this.lblTimeOutIp = new System.Windows.Forms.Label();
            this.lblPacchettoLen = new System.Windows.Forms.Label();
            this.txtPacchettoLen = new System.Windows.Forms.TextBox();
            this.txtTimeOutSerial = new System.Windows.Forms.TextBox();
            this.txtTimeOutIp = new System.Windows.Forms.TextBox();
            this.pbPacket = new System.Windows.Forms.PictureBox();
            this.pnlMsg = new System.Windows.Forms.Panel();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.lblTitleSeriale = new System.Windows.Forms.Label();
            this.cbComPort = new MetroFramework.Controls.MetroComboBox();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.pnlSeriale = new System.Windows.Forms.Panel();
            this.lblParita = new System.Windows.Forms.Label();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.cmbParita = new MetroFramework.Controls.MetroComboBox();
            this.cmbStopBit = new MetroFramework.Controls.MetroComboBox();
            this.cmbBaudRate = new MetroFramework.Controls.MetroComboBox();
            this.cmbDataBit = new MetroFramework.Controls.MetroComboBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.mtbVarie = new MetroFramework.Controls.MetroTabPage();
            this.flpVarie = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAccess = new System.Windows.Forms.Panel();
            this.btnRemoteA = new System.Windows.Forms.Button();
            this.lblRemoteA = new System.Windows.Forms.Label();
            this.ckbAutoUpdate = new MetroFramework.Controls.MetroCheckBox();
            this.ckbRequestSaveDB = new MetroFramework.Controls.MetroCheckBox();
            this.pnlTitleAccess = new System.Windows.Forms.Panel();
            this.lblAccess = new System.Windows.Forms.Label();
            this.cmbLingua = new MetroFramework.Controls.MetroComboBox();
            this.lblLingua = new System.Windows.Forms.Label();
            this.pnlIntestazione = new System.Windows.Forms.Panel();
            this.lblIntestazioneInfo = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.lblLogo = new System.Windows.Forms.Label();
            this.btnLogo = new System.Windows.Forms.Button();
            this.pcbImg = new System.Windows.Forms.PictureBox();
            this.txtInt1 = new System.Windows.Forms.TextBox();
            this.txtInt2 = new System.Windows.Forms.TextBox();
            this.lblInt1 = new System.Windows.Forms.Label();
            this.lblInt2 = new System.Windows.Forms.Label();
            this.lblInt3 = new System.Windows.Forms.Label();
            this.txtInt5 = new System.Windows.Forms.TextBox();
            this.txtInt3 = new System.Windows.Forms.TextBox();
            this.lblInt5 = new System.Windows.Forms.Label();
            this.txtInt4 = new System.Windows.Forms.TextBox();
            this.lblInt4 = new System.Windows.Forms.Label();
            this.mtbUpdate = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.versionfilename = new System.Windows.Forms.TextBox();
            this.txtUpdateResult = new System.Windows.Forms.Label();
            this.lblDownloadsurl = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtDownloadsurl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.btnCheckForUpdate = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pbUpdateLogo = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.clusterStatus = new System.Windows.Forms.ImageList(this.components);
            this.mtbImpostazioni.SuspendLayout();
            this.mtbSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPanelCloud)).BeginInit();
            this.flpMain.SuspendLayout();
            this.pnlCluster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTitleCluster.SuspendLayout();
            this.pnlCom.SuspendLayout();
            this.pnlCloud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlTipoCom.SuspendLayout();
            this.pnlComIAS.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.pnlAdvancedTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPacket)).BeginInit();
            this.pnlMsg.SuspendLayout();
            this.pnlSerial.SuspendLayout();
            this.pnlSeriale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.mtbVarie.SuspendLayout();
            this.flpVarie.SuspendLayout();
            this.pnlAccess.SuspendLayout();
            this.pnlTitleAccess.SuspendLayout();
            this.pnlIntestazione.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImg)).BeginInit();
            this.mtbUpdate.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateLogo)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWrite
            // 
            this.btnWrite.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnWrite.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnWrite.Enabled = false;
            this.btnWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWrite.ForeColor = System.Drawing.Color.White;
            this.btnWrite.Location = new System.Drawing.Point(215, 76);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(105, 26);
            this.btnWrite.TabIndex = 51;
            this.btnWrite.Text = "_Write";
            this.btnWrite.UseVisualStyleBackColor = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsg.Location = new System.Drawing.Point(3, 31);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(541, 42);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "_Messaggio";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 17);
            this.label1.TabIndex = 36;
            // 
            // pnlChar
            // 
            this.pnlChar.Location = new System.Drawing.Point(425, 444);
            this.pnlChar.Name = "pnlChar";
            this.pnlChar.Size = new System.Drawing.Size(34, 33);
            this.pnlChar.TabIndex = 38;
            this.pnlChar.Visible = false;
            // 
            // mtbImpostazioni
            // 
            this.mtbImpostazioni.Controls.Add(this.mtbSetting);
            this.mtbImpostazioni.Controls.Add(this.mtbVarie);
            this.mtbImpostazioni.Controls.Add(this.mtbUpdate);
            this.mtbImpostazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtbImpostazioni.FontWeight = MetroFramework.MetroTabControlWeight.Regular;
            this.mtbImpostazioni.Location = new System.Drawing.Point(0, 35);
            this.mtbImpostazioni.Name = "mtbImpostazioni";
            this.mtbImpostazioni.SelectedIndex = 1;
            this.mtbImpostazioni.Size = new System.Drawing.Size(598, 748);
            this.mtbImpostazioni.Style = MetroFramework.MetroColorStyle.White;
            this.mtbImpostazioni.TabIndex = 57;
            this.mtbImpostazioni.UseCustomBackColor = true;
            this.mtbImpostazioni.UseCustomForeColor = true;
            this.mtbImpostazioni.UseSelectable = true;
            this.mtbImpostazioni.UseStyleColors = true;
            // 
            // mtbSetting
            // 
            this.mtbSetting.BackColor = System.Drawing.Color.White;
            this.mtbSetting.Controls.Add(this.dgPanelCloud);
            this.mtbSetting.Controls.Add(this.flpMain);
            this.mtbSetting.HorizontalScrollbarBarColor = true;
            this.mtbSetting.HorizontalScrollbarHighlightOnWheel = false;
            this.mtbSetting.HorizontalScrollbarSize = 2;
            this.mtbSetting.Location = new System.Drawing.Point(4, 38);
            this.mtbSetting.Name = "mtbSetting";
            this.mtbSetting.Size = new System.Drawing.Size(590, 706);
            this.mtbSetting.TabIndex = 0;
            this.mtbSetting.Text = "_Setting";
            this.mtbSetting.UseCustomBackColor = true;
            this.mtbSetting.UseCustomForeColor = true;
            this.mtbSetting.VerticalScrollbarBarColor = true;
            this.mtbSetting.VerticalScrollbarHighlightOnWheel = false;
            this.mtbSetting.VerticalScrollbarSize = 3;
            // 
            // dgPanelCloud
            // 
            this.dgPanelCloud.AllowUserToAddRows = false;
            this.dgPanelCloud.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPanelCloud.BackgroundColor = System.Drawing.Color.White;
            this.dgPanelCloud.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPanelCloud.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPanelCloud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPanelCloud.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPanelCloud.EnableHeadersVisualStyles = false;
            this.dgPanelCloud.GridColor = System.Drawing.Color.DimGray;
            this.dgPanelCloud.Location = new System.Drawing.Point(0, 0);
            this.dgPanelCloud.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgPanelCloud.Name = "dgPanelCloud";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPanelCloud.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPanelCloud.RowHeadersVisible = false;
            this.dgPanelCloud.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgPanelCloud.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgPanelCloud.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPanelCloud.Size = new System.Drawing.Size(396, 36);
            this.dgPanelCloud.TabIndex = 225;
            this.dgPanelCloud.Visible = false;
            this.dgPanelCloud.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPanelCloud_CellContentDoubleClick);
            this.dgPanelCloud.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPanelCloud_CellContentDoubleClick);
            this.dgPanelCloud.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPanelCloud_CellContentDoubleClick);
            // 
            // flpMain
            // 
            this.flpMain.AutoScroll = true;
            this.flpMain.Controls.Add(this.pnlCluster);
            this.flpMain.Controls.Add(this.ckbFPMCPU_canale);
            this.flpMain.Controls.Add(this.pnlCom);
            this.flpMain.Controls.Add(this.pnlComIAS);
            this.flpMain.Controls.Add(this.pnlAdvanced);
            this.flpMain.Controls.Add(this.pnlMsg);
            this.flpMain.Controls.Add(this.pnlSeriale);
            this.flpMain.Controls.Add(this.pictureBox3);
            this.flpMain.Controls.Add(this.btnOk);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(20);
            this.flpMain.Size = new System.Drawing.Size(590, 706);
            this.flpMain.TabIndex = 61;
            // 
            // pnlCluster
            // 
            this.pnlCluster.BackColor = System.Drawing.Color.White;
            this.pnlCluster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlCluster.Controls.Add(this.lblIndexCanaleIAS);
            this.pnlCluster.Controls.Add(this.cmbIndexCanaleIAS);
            this.pnlCluster.Controls.Add(this.pictureBox1);
            this.pnlCluster.Controls.Add(this.lblSetting);
            this.pnlCluster.Controls.Add(this.lblIndexCanale);
            this.pnlCluster.Controls.Add(this.pnlTitleCluster);
            this.pnlCluster.Controls.Add(this.cmbIndexCanale);
            this.pnlCluster.Controls.Add(this.cmbSettingRW);
            this.pnlCluster.Location = new System.Drawing.Point(23, 23);
            this.pnlCluster.Name = "pnlCluster";
            this.pnlCluster.Size = new System.Drawing.Size(547, 121);
            this.pnlCluster.TabIndex = 0;
            // 
            // lblIndexCanaleIAS
            // 
            this.lblIndexCanaleIAS.BackColor = System.Drawing.Color.Transparent;
            this.lblIndexCanaleIAS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndexCanaleIAS.ForeColor = System.Drawing.Color.DimGray;
            this.lblIndexCanaleIAS.Location = new System.Drawing.Point(10, 58);
            this.lblIndexCanaleIAS.Name = "lblIndexCanaleIAS";
            this.lblIndexCanaleIAS.Size = new System.Drawing.Size(346, 25);
            this.lblIndexCanaleIAS.TabIndex = 64;
            this.lblIndexCanaleIAS.Text = "_Canale di comunicazione Cluster IAS:";
            this.lblIndexCanaleIAS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIndexCanaleIAS.Visible = false;
            // 
            // cmbIndexCanaleIAS
            // 
            this.cmbIndexCanaleIAS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIndexCanaleIAS.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbIndexCanaleIAS.ForeColor = System.Drawing.Color.DimGray;
            this.cmbIndexCanaleIAS.FormattingEnabled = true;
            this.cmbIndexCanaleIAS.ItemHeight = 19;
            this.cmbIndexCanaleIAS.Location = new System.Drawing.Point(357, 58);
            this.cmbIndexCanaleIAS.Name = "cmbIndexCanaleIAS";
            this.cmbIndexCanaleIAS.Size = new System.Drawing.Size(162, 25);
            this.cmbIndexCanaleIAS.Style = MetroFramework.MetroColorStyle.White;
            this.cmbIndexCanaleIAS.TabIndex = 65;
            this.cmbIndexCanaleIAS.UseSelectable = true;
            this.cmbIndexCanaleIAS.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(518, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // lblSetting
            // 
            this.lblSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblSetting.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetting.ForeColor = System.Drawing.Color.DimGray;
            this.lblSetting.Location = new System.Drawing.Point(10, 88);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(346, 25);
            this.lblSetting.TabIndex = 48;
            this.lblSetting.Text = "_Impostazioni Letttura/Scrittura:";
            this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIndexCanale
            // 
            this.lblIndexCanale.BackColor = System.Drawing.Color.Transparent;
            this.lblIndexCanale.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndexCanale.ForeColor = System.Drawing.Color.DimGray;
            this.lblIndexCanale.Location = new System.Drawing.Point(10, 30);
            this.lblIndexCanale.Name = "lblIndexCanale";
            this.lblIndexCanale.Size = new System.Drawing.Size(346, 25);
            this.lblIndexCanale.TabIndex = 52;
            this.lblIndexCanale.Text = "_Canale di comunicazione Cluster:";
            this.lblIndexCanale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTitleCluster
            // 
            this.pnlTitleCluster.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitleCluster.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitleCluster.BackgroundImage")));
            this.pnlTitleCluster.Controls.Add(this.lblTitleCLuster);
            this.pnlTitleCluster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleCluster.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleCluster.Name = "pnlTitleCluster";
            this.pnlTitleCluster.Size = new System.Drawing.Size(547, 25);
            this.pnlTitleCluster.TabIndex = 55;
            // 
            // lblTitleCLuster
            // 
            this.lblTitleCLuster.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleCLuster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleCLuster.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleCLuster.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleCLuster.Location = new System.Drawing.Point(0, 0);
            this.lblTitleCLuster.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTitleCLuster.Name = "lblTitleCLuster";
            this.lblTitleCLuster.Size = new System.Drawing.Size(547, 25);
            this.lblTitleCLuster.TabIndex = 54;
            this.lblTitleCLuster.Text = "_Cluster:";
            this.lblTitleCLuster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIndexCanale
            // 
            this.cmbIndexCanale.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIndexCanale.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbIndexCanale.ForeColor = System.Drawing.Color.DimGray;
            this.cmbIndexCanale.FormattingEnabled = true;
            this.cmbIndexCanale.ItemHeight = 19;
            this.cmbIndexCanale.Location = new System.Drawing.Point(357, 30);
            this.cmbIndexCanale.Name = "cmbIndexCanale";
            this.cmbIndexCanale.Size = new System.Drawing.Size(162, 25);
            this.cmbIndexCanale.Style = MetroFramework.MetroColorStyle.White;
            this.cmbIndexCanale.TabIndex = 53;
            this.cmbIndexCanale.UseSelectable = true;
            // 
            // cmbSettingRW
            // 
            this.cmbSettingRW.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSettingRW.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbSettingRW.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSettingRW.FormattingEnabled = true;
            this.cmbSettingRW.ItemHeight = 19;
            this.cmbSettingRW.Location = new System.Drawing.Point(357, 88);
            this.cmbSettingRW.Name = "cmbSettingRW";
            this.cmbSettingRW.Size = new System.Drawing.Size(162, 25);
            this.cmbSettingRW.Style = MetroFramework.MetroColorStyle.White;
            this.cmbSettingRW.TabIndex = 49;
            this.cmbSettingRW.UseSelectable = true;
            // 
            // ckbFPMCPU_canale
            // 
            this.ckbFPMCPU_canale.AutoSize = true;
            this.ckbFPMCPU_canale.Location = new System.Drawing.Point(23, 150);
            this.ckbFPMCPU_canale.Name = "ckbFPMCPU_canale";
            this.ckbFPMCPU_canale.Size = new System.Drawing.Size(186, 21);
            this.ckbFPMCPU_canale.TabIndex = 114;
            this.ckbFPMCPU_canale.Text = "_FPMCPU Channel dedicato";
            this.ckbFPMCPU_canale.UseVisualStyleBackColor = true;
            this.ckbFPMCPU_canale.CheckedChanged += new System.EventHandler(this.ckbFPMCPU_canale_CheckedChanged);
            // 
            // pnlCom
            // 
            this.pnlCom.BackColor = System.Drawing.Color.White;
            this.pnlCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlCom.Controls.Add(this.pnlCloud);
            this.pnlCom.Controls.Add(this.rdbCloud);
            this.pnlCom.Controls.Add(this.pnlTipoCom);
            this.pnlCom.Controls.Add(this.txtIP1);
            this.pnlCom.Controls.Add(this.txtIP2);
            this.pnlCom.Controls.Add(this.txtIP3);
            this.pnlCom.Controls.Add(this.txtIP4);
            this.pnlCom.Controls.Add(this.txtPort);
            this.pnlCom.Controls.Add(this.rdbGateway);
            this.pnlCom.Controls.Add(this.btnCheckConnection);
            this.pnlCom.Controls.Add(this.rdbSeriale);
            this.pnlCom.Controls.Add(this.rdbIP);
            this.pnlCom.Controls.Add(this.cmbSeriale);
            this.pnlCom.Controls.Add(this.lblPort);
            this.pnlCom.Location = new System.Drawing.Point(23, 177);
            this.pnlCom.Name = "pnlCom";
            this.pnlCom.Size = new System.Drawing.Size(547, 188);
            this.pnlCom.TabIndex = 54;
            // 
            // pnlCloud
            // 
            this.pnlCloud.Controls.Add(this.btnAdvCloud);
            this.pnlCloud.Controls.Add(this.pictureBox2);
            this.pnlCloud.Controls.Add(this.lblPanelCloud);
            this.pnlCloud.Controls.Add(this.rdbCan);
            this.pnlCloud.Controls.Add(this.lblCan);
            this.pnlCloud.Controls.Add(this.rdbTunneling);
            this.pnlCloud.Controls.Add(this.lblTunneling);
            this.pnlCloud.Controls.Add(this.btnCheckConnectionCloud);
            this.pnlCloud.Controls.Add(this.btnLoginCloud);
            this.pnlCloud.Controls.Add(this.cmbPanelCloud);
            this.pnlCloud.Controls.Add(this.lblUser);
            this.pnlCloud.Controls.Add(this.lblPwd);
            this.pnlCloud.Controls.Add(this.txtUser);
            this.pnlCloud.Controls.Add(this.txtPwd);
            this.pnlCloud.Location = new System.Drawing.Point(97, 28);
            this.pnlCloud.Name = "pnlCloud";
            this.pnlCloud.Size = new System.Drawing.Size(445, 157);
            this.pnlCloud.TabIndex = 117;
            this.pnlCloud.Visible = false;
            // 
            // btnAdvCloud
            // 
            this.btnAdvCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnAdvCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.button_open_dettails;
            this.btnAdvCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvCloud.FlatAppearance.BorderSize = 0;
            this.btnAdvCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvCloud.ForeColor = System.Drawing.Color.White;
            this.btnAdvCloud.Location = new System.Drawing.Point(413, 110);
            this.btnAdvCloud.Name = "btnAdvCloud";
            this.btnAdvCloud.Size = new System.Drawing.Size(26, 26);
            this.btnAdvCloud.TabIndex = 224;
            this.btnAdvCloud.UseVisualStyleBackColor = false;
            this.btnAdvCloud.Visible = false;
            this.btnAdvCloud.Click += new System.EventHandler(this.btnAdvCloud_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.logo_cloud;
            this.pictureBox2.Location = new System.Drawing.Point(15, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(111, 78);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 123;
            this.pictureBox2.TabStop = false;
            // 
            // lblPanelCloud
            // 
            this.lblPanelCloud.Enabled = false;
            this.lblPanelCloud.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPanelCloud.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanelCloud.Location = new System.Drawing.Point(15, 95);
            this.lblPanelCloud.Name = "lblPanelCloud";
            this.lblPanelCloud.Size = new System.Drawing.Size(348, 15);
            this.lblPanelCloud.TabIndex = 57;
            this.lblPanelCloud.Text = "_Panel";
            this.lblPanelCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbCan
            // 
            this.rdbCan.Location = new System.Drawing.Point(225, 141);
            this.rdbCan.Name = "rdbCan";
            this.rdbCan.Size = new System.Drawing.Size(16, 15);
            this.rdbCan.Style = MetroFramework.MetroColorStyle.Yellow;
            this.rdbCan.TabIndex = 122;
            this.rdbCan.Tag = "4";
            this.rdbCan.UseCustomBackColor = true;
            this.rdbCan.UseCustomForeColor = true;
            this.rdbCan.UseSelectable = true;
            // 
            // lblCan
            // 
            this.lblCan.AutoSize = true;
            this.lblCan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCan.ForeColor = System.Drawing.Color.DimGray;
            this.lblCan.Location = new System.Drawing.Point(241, 140);
            this.lblCan.Name = "lblCan";
            this.lblCan.Size = new System.Drawing.Size(35, 17);
            this.lblCan.TabIndex = 121;
            this.lblCan.Text = "_Can";
            // 
            // rdbTunneling
            // 
            this.rdbTunneling.Checked = true;
            this.rdbTunneling.Location = new System.Drawing.Point(46, 141);
            this.rdbTunneling.Name = "rdbTunneling";
            this.rdbTunneling.Size = new System.Drawing.Size(16, 15);
            this.rdbTunneling.Style = MetroFramework.MetroColorStyle.Yellow;
            this.rdbTunneling.TabIndex = 120;
            this.rdbTunneling.TabStop = true;
            this.rdbTunneling.Tag = "1";
            this.rdbTunneling.UseCustomBackColor = true;
            this.rdbTunneling.UseCustomForeColor = true;
            this.rdbTunneling.UseSelectable = true;
            // 
            // lblTunneling
            // 
            this.lblTunneling.AutoSize = true;
            this.lblTunneling.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTunneling.ForeColor = System.Drawing.Color.DimGray;
            this.lblTunneling.Location = new System.Drawing.Point(62, 140);
            this.lblTunneling.Name = "lblTunneling";
            this.lblTunneling.Size = new System.Drawing.Size(69, 17);
            this.lblTunneling.TabIndex = 119;
            this.lblTunneling.Text = "_Tunneling";
            // 
            // btnCheckConnectionCloud
            // 
            this.btnCheckConnectionCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnCheckConnectionCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.settings_ip1;
            this.btnCheckConnectionCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheckConnectionCloud.Enabled = false;
            this.btnCheckConnectionCloud.FlatAppearance.BorderSize = 0;
            this.btnCheckConnectionCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckConnectionCloud.ForeColor = System.Drawing.Color.White;
            this.btnCheckConnectionCloud.Location = new System.Drawing.Point(385, 111);
            this.btnCheckConnectionCloud.Name = "btnCheckConnectionCloud";
            this.btnCheckConnectionCloud.Size = new System.Drawing.Size(25, 25);
            this.btnCheckConnectionCloud.TabIndex = 59;
            this.btnCheckConnectionCloud.UseVisualStyleBackColor = false;
            this.btnCheckConnectionCloud.Click += new System.EventHandler(this.btnCheckConnectionCloud_Click);
            // 
            // btnLoginCloud
            // 
            this.btnLoginCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnLoginCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.button_login_cloud;
            this.btnLoginCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoginCloud.FlatAppearance.BorderSize = 0;
            this.btnLoginCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoginCloud.ForeColor = System.Drawing.Color.White;
            this.btnLoginCloud.Location = new System.Drawing.Point(367, 18);
            this.btnLoginCloud.Name = "btnLoginCloud";
            this.btnLoginCloud.Size = new System.Drawing.Size(40, 65);
            this.btnLoginCloud.TabIndex = 58;
            this.btnLoginCloud.UseVisualStyleBackColor = false;
            this.btnLoginCloud.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cmbPanelCloud
            // 
            this.cmbPanelCloud.Enabled = false;
            this.cmbPanelCloud.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbPanelCloud.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbPanelCloud.FormattingEnabled = true;
            this.cmbPanelCloud.ItemHeight = 19;
            this.cmbPanelCloud.Location = new System.Drawing.Point(15, 111);
            this.cmbPanelCloud.Name = "cmbPanelCloud";
            this.cmbPanelCloud.Size = new System.Drawing.Size(371, 25);
            this.cmbPanelCloud.Style = MetroFramework.MetroColorStyle.White;
            this.cmbPanelCloud.TabIndex = 56;
            this.cmbPanelCloud.UseSelectable = true;
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Arial", 9F);
            this.lblUser.ForeColor = System.Drawing.Color.DimGray;
            this.lblUser.Location = new System.Drawing.Point(130, 2);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(233, 15);
            this.lblUser.TabIndex = 50;
            this.lblUser.Text = "_Username";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPwd
            // 
            this.lblPwd.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPwd.ForeColor = System.Drawing.Color.DimGray;
            this.lblPwd.Location = new System.Drawing.Point(130, 46);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(233, 15);
            this.lblPwd.TabIndex = 51;
            this.lblPwd.Text = "_Password";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUser
            // 
            this.txtUser.BackColor = System.Drawing.Color.White;
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.Font = new System.Drawing.Font("Arial", 9F);
            this.txtUser.ForeColor = System.Drawing.Color.Black;
            this.txtUser.Location = new System.Drawing.Point(130, 18);
            this.txtUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(233, 21);
            this.txtUser.TabIndex = 52;
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPwd.ForeColor = System.Drawing.Color.Black;
            this.txtPwd.Location = new System.Drawing.Point(130, 62);
            this.txtPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(233, 21);
            this.txtPwd.TabIndex = 53;
            this.txtPwd.UseSystemPasswordChar = true;
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // rdbCloud
            // 
            this.rdbCloud.Location = new System.Drawing.Point(14, 119);
            this.rdbCloud.Name = "rdbCloud";
            this.rdbCloud.Size = new System.Drawing.Size(107, 25);
            this.rdbCloud.TabIndex = 116;
            this.rdbCloud.Tag = "4";
            this.rdbCloud.Text = "_Cloud";
            this.rdbCloud.UseCustomBackColor = true;
            this.rdbCloud.UseCustomForeColor = true;
            this.rdbCloud.UseSelectable = true;
            this.rdbCloud.CheckedChanged += new System.EventHandler(this.rdbSeriale_CheckedChanged);
            // 
            // pnlTipoCom
            // 
            this.pnlTipoCom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTipoCom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTipoCom.BackgroundImage")));
            this.pnlTipoCom.Controls.Add(this.lblTipoConn);
            this.pnlTipoCom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTipoCom.Location = new System.Drawing.Point(0, 0);
            this.pnlTipoCom.Name = "pnlTipoCom";
            this.pnlTipoCom.Size = new System.Drawing.Size(547, 25);
            this.pnlTipoCom.TabIndex = 113;
            // 
            // lblTipoConn
            // 
            this.lblTipoConn.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipoConn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoConn.ForeColor = System.Drawing.Color.DimGray;
            this.lblTipoConn.Location = new System.Drawing.Point(0, 0);
            this.lblTipoConn.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTipoConn.Name = "lblTipoConn";
            this.lblTipoConn.Size = new System.Drawing.Size(547, 25);
            this.lblTipoConn.TabIndex = 46;
            this.lblTipoConn.Text = "_Tipo Connessione:";
            this.lblTipoConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP1
            // 
            this.txtIP1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP1.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP1.Location = new System.Drawing.Point(97, 38);
            this.txtIP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(54, 22);
            this.txtIP1.TabIndex = 40;
            this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP1.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            this.txtIP1.Enter += new System.EventHandler(this.txtIP_Enter);
            // 
            // txtIP2
            // 
            this.txtIP2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP2.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP2.Location = new System.Drawing.Point(161, 38);
            this.txtIP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(54, 22);
            this.txtIP2.TabIndex = 41;
            this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP2.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            this.txtIP2.Enter += new System.EventHandler(this.txtIP_Enter);
            // 
            // txtIP3
            // 
            this.txtIP3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP3.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP3.Location = new System.Drawing.Point(221, 38);
            this.txtIP3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(54, 22);
            this.txtIP3.TabIndex = 42;
            this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP3.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            this.txtIP3.Enter += new System.EventHandler(this.txtIP_Enter);
            // 
            // txtIP4
            // 
            this.txtIP4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP4.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP4.Location = new System.Drawing.Point(281, 38);
            this.txtIP4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(54, 22);
            this.txtIP4.TabIndex = 43;
            this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP4.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            this.txtIP4.Enter += new System.EventHandler(this.txtIP_Enter);
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(384, 38);
            this.txtPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(54, 22);
            this.txtPort.TabIndex = 46;
            this.txtPort.Text = "6001";
            // 
            // rdbGateway
            // 
            this.rdbGateway.BackColor = System.Drawing.Color.Transparent;
            this.rdbGateway.ForeColor = System.Drawing.Color.DimGray;
            this.rdbGateway.Location = new System.Drawing.Point(14, 63);
            this.rdbGateway.Name = "rdbGateway";
            this.rdbGateway.Size = new System.Drawing.Size(200, 25);
            this.rdbGateway.Style = MetroFramework.MetroColorStyle.White;
            this.rdbGateway.TabIndex = 112;
            this.rdbGateway.Tag = "1";
            this.rdbGateway.Text = "_Gateway";
            this.rdbGateway.UseCustomBackColor = true;
            this.rdbGateway.UseCustomForeColor = true;
            this.rdbGateway.UseSelectable = true;
            // 
            // btnCheckConnection
            // 
            this.btnCheckConnection.BackColor = System.Drawing.Color.Crimson;
            this.btnCheckConnection.BackgroundImage = global::PanelAnchise.Properties.Resources.settings_ip1;
            this.btnCheckConnection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheckConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckConnection.ForeColor = System.Drawing.Color.White;
            this.btnCheckConnection.Location = new System.Drawing.Point(456, 47);
            this.btnCheckConnection.Name = "btnCheckConnection";
            this.btnCheckConnection.Size = new System.Drawing.Size(50, 50);
            this.btnCheckConnection.TabIndex = 44;
            this.btnCheckConnection.UseVisualStyleBackColor = false;
            this.btnCheckConnection.Visible = false;
            this.btnCheckConnection.Click += new System.EventHandler(this.btnCheckConnection_Click);
            // 
            // rdbSeriale
            // 
            this.rdbSeriale.BackColor = System.Drawing.Color.Transparent;
            this.rdbSeriale.ForeColor = System.Drawing.Color.DimGray;
            this.rdbSeriale.Location = new System.Drawing.Point(14, 91);
            this.rdbSeriale.Name = "rdbSeriale";
            this.rdbSeriale.Size = new System.Drawing.Size(76, 25);
            this.rdbSeriale.Style = MetroFramework.MetroColorStyle.White;
            this.rdbSeriale.TabIndex = 106;
            this.rdbSeriale.Tag = "1";
            this.rdbSeriale.Text = "_Seriale";
            this.rdbSeriale.UseCustomBackColor = true;
            this.rdbSeriale.UseCustomForeColor = true;
            this.rdbSeriale.UseSelectable = true;
            this.rdbSeriale.CheckedChanged += new System.EventHandler(this.rdbSeriale_CheckedChanged);
            // 
            // rdbIP
            // 
            this.rdbIP.BackColor = System.Drawing.Color.Transparent;
            this.rdbIP.ForeColor = System.Drawing.Color.DimGray;
            this.rdbIP.Location = new System.Drawing.Point(14, 35);
            this.rdbIP.Name = "rdbIP";
            this.rdbIP.Size = new System.Drawing.Size(76, 25);
            this.rdbIP.Style = MetroFramework.MetroColorStyle.White;
            this.rdbIP.TabIndex = 105;
            this.rdbIP.Tag = "2";
            this.rdbIP.Text = "_ip";
            this.rdbIP.UseCustomBackColor = true;
            this.rdbIP.UseCustomForeColor = true;
            this.rdbIP.UseSelectable = true;
            this.rdbIP.CheckedChanged += new System.EventHandler(this.rdbSeriale_CheckedChanged);
            // 
            // cmbSeriale
            // 
            this.cmbSeriale.BackColor = System.Drawing.Color.White;
            this.cmbSeriale.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbSeriale.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSeriale.FormattingEnabled = true;
            this.cmbSeriale.ItemHeight = 19;
            this.cmbSeriale.Location = new System.Drawing.Point(97, 91);
            this.cmbSeriale.Name = "cmbSeriale";
            this.cmbSeriale.Size = new System.Drawing.Size(114, 25);
            this.cmbSeriale.Style = MetroFramework.MetroColorStyle.White;
            this.cmbSeriale.TabIndex = 1;
            this.cmbSeriale.UseSelectable = true;
            this.cmbSeriale.DropDown += new System.EventHandler(this.cmbSeriale_DropDown);
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(339, 37);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(39, 22);
            this.lblPort.TabIndex = 47;
            this.lblPort.Text = "_Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlComIAS
            // 
            this.pnlComIAS.BackColor = System.Drawing.Color.White;
            this.pnlComIAS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlComIAS.Controls.Add(this.panel4);
            this.pnlComIAS.Controls.Add(this.txtIP1_IAS);
            this.pnlComIAS.Controls.Add(this.txtIP2_IAS);
            this.pnlComIAS.Controls.Add(this.txtIP3_IAS);
            this.pnlComIAS.Controls.Add(this.txtIP4_IAS);
            this.pnlComIAS.Controls.Add(this.txtPortIAS);
            this.pnlComIAS.Controls.Add(this.rdbGatewayIAS);
            this.pnlComIAS.Controls.Add(this.btnCheckConnIAS);
            this.pnlComIAS.Controls.Add(this.rdbSerialeIAS);
            this.pnlComIAS.Controls.Add(this.rdbIP_IAS);
            this.pnlComIAS.Controls.Add(this.cmbSerialeIAS);
            this.pnlComIAS.Controls.Add(this.label9);
            this.pnlComIAS.Location = new System.Drawing.Point(23, 371);
            this.pnlComIAS.Name = "pnlComIAS";
            this.pnlComIAS.Size = new System.Drawing.Size(547, 130);
            this.pnlComIAS.TabIndex = 60;
            this.pnlComIAS.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.lblTipoComIAS);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(547, 25);
            this.panel4.TabIndex = 113;
            // 
            // lblTipoComIAS
            // 
            this.lblTipoComIAS.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoComIAS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipoComIAS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoComIAS.ForeColor = System.Drawing.Color.DimGray;
            this.lblTipoComIAS.Location = new System.Drawing.Point(0, 0);
            this.lblTipoComIAS.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTipoComIAS.Name = "lblTipoComIAS";
            this.lblTipoComIAS.Size = new System.Drawing.Size(547, 25);
            this.lblTipoComIAS.TabIndex = 46;
            this.lblTipoComIAS.Text = "_Tipo Connessione FPAMIAS:";
            this.lblTipoComIAS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTipoComIAS.Visible = false;
            // 
            // txtIP1_IAS
            // 
            this.txtIP1_IAS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP1_IAS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP1_IAS.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP1_IAS.Location = new System.Drawing.Point(97, 38);
            this.txtIP1_IAS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP1_IAS.Name = "txtIP1_IAS";
            this.txtIP1_IAS.Size = new System.Drawing.Size(54, 22);
            this.txtIP1_IAS.TabIndex = 40;
            this.txtIP1_IAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP1_IAS.TextChanged += new System.EventHandler(this.txtIP1_IAS_TextChanged);
            this.txtIP1_IAS.Enter += new System.EventHandler(this.txtIP1_IAS_Enter);
            // 
            // txtIP2_IAS
            // 
            this.txtIP2_IAS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP2_IAS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP2_IAS.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP2_IAS.Location = new System.Drawing.Point(161, 38);
            this.txtIP2_IAS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP2_IAS.Name = "txtIP2_IAS";
            this.txtIP2_IAS.Size = new System.Drawing.Size(54, 22);
            this.txtIP2_IAS.TabIndex = 41;
            this.txtIP2_IAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP2_IAS.TextChanged += new System.EventHandler(this.txtIP1_IAS_TextChanged);
            this.txtIP2_IAS.Enter += new System.EventHandler(this.txtIP1_IAS_Enter);
            // 
            // txtIP3_IAS
            // 
            this.txtIP3_IAS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP3_IAS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP3_IAS.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP3_IAS.Location = new System.Drawing.Point(221, 38);
            this.txtIP3_IAS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP3_IAS.Name = "txtIP3_IAS";
            this.txtIP3_IAS.Size = new System.Drawing.Size(54, 22);
            this.txtIP3_IAS.TabIndex = 42;
            this.txtIP3_IAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP3_IAS.TextChanged += new System.EventHandler(this.txtIP1_IAS_TextChanged);
            this.txtIP3_IAS.Enter += new System.EventHandler(this.txtIP1_IAS_Enter);
            // 
            // txtIP4_IAS
            // 
            this.txtIP4_IAS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIP4_IAS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP4_IAS.ForeColor = System.Drawing.Color.DimGray;
            this.txtIP4_IAS.Location = new System.Drawing.Point(281, 38);
            this.txtIP4_IAS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIP4_IAS.Name = "txtIP4_IAS";
            this.txtIP4_IAS.Size = new System.Drawing.Size(54, 22);
            this.txtIP4_IAS.TabIndex = 43;
            this.txtIP4_IAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIP4_IAS.TextChanged += new System.EventHandler(this.txtIP1_IAS_TextChanged);
            this.txtIP4_IAS.Enter += new System.EventHandler(this.txtIP1_IAS_Enter);
            // 
            // txtPortIAS
            // 
            this.txtPortIAS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPortIAS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPortIAS.ForeColor = System.Drawing.Color.DimGray;
            this.txtPortIAS.Location = new System.Drawing.Point(384, 38);
            this.txtPortIAS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPortIAS.Name = "txtPortIAS";
            this.txtPortIAS.Size = new System.Drawing.Size(54, 22);
            this.txtPortIAS.TabIndex = 46;
            this.txtPortIAS.Text = "6001";
            // 
            // rdbGatewayIAS
            // 
            this.rdbGatewayIAS.BackColor = System.Drawing.Color.Transparent;
            this.rdbGatewayIAS.ForeColor = System.Drawing.Color.DimGray;
            this.rdbGatewayIAS.Location = new System.Drawing.Point(14, 63);
            this.rdbGatewayIAS.Name = "rdbGatewayIAS";
            this.rdbGatewayIAS.Size = new System.Drawing.Size(200, 25);
            this.rdbGatewayIAS.Style = MetroFramework.MetroColorStyle.White;
            this.rdbGatewayIAS.TabIndex = 112;
            this.rdbGatewayIAS.Tag = "1";
            this.rdbGatewayIAS.Text = "_Gateway";
            this.rdbGatewayIAS.UseCustomBackColor = true;
            this.rdbGatewayIAS.UseCustomForeColor = true;
            this.rdbGatewayIAS.UseSelectable = true;
            this.rdbGatewayIAS.CheckedChanged += new System.EventHandler(this.rdbSerialeIAS_CheckedChanged);
            // 
            // btnCheckConnIAS
            // 
            this.btnCheckConnIAS.BackColor = System.Drawing.Color.Crimson;
            this.btnCheckConnIAS.BackgroundImage = global::PanelAnchise.Properties.Resources.settings_ip1;
            this.btnCheckConnIAS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheckConnIAS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckConnIAS.ForeColor = System.Drawing.Color.White;
            this.btnCheckConnIAS.Location = new System.Drawing.Point(456, 47);
            this.btnCheckConnIAS.Name = "btnCheckConnIAS";
            this.btnCheckConnIAS.Size = new System.Drawing.Size(50, 50);
            this.btnCheckConnIAS.TabIndex = 44;
            this.btnCheckConnIAS.UseVisualStyleBackColor = false;
            this.btnCheckConnIAS.Visible = false;
            this.btnCheckConnIAS.Click += new System.EventHandler(this.btnCheckConnIAS_Click);
            // 
            // rdbSerialeIAS
            // 
            this.rdbSerialeIAS.BackColor = System.Drawing.Color.Transparent;
            this.rdbSerialeIAS.ForeColor = System.Drawing.Color.DimGray;
            this.rdbSerialeIAS.Location = new System.Drawing.Point(14, 91);
            this.rdbSerialeIAS.Name = "rdbSerialeIAS";
            this.rdbSerialeIAS.Size = new System.Drawing.Size(76, 25);
            this.rdbSerialeIAS.Style = MetroFramework.MetroColorStyle.White;
            this.rdbSerialeIAS.TabIndex = 106;
            this.rdbSerialeIAS.Tag = "1";
            this.rdbSerialeIAS.Text = "_Seriale";
            this.rdbSerialeIAS.UseCustomBackColor = true;
            this.rdbSerialeIAS.UseCustomForeColor = true;
            this.rdbSerialeIAS.UseSelectable = true;
            this.rdbSerialeIAS.CheckedChanged += new System.EventHandler(this.rdbSerialeIAS_CheckedChanged);
            // 
            // rdbIP_IAS
            // 
            this.rdbIP_IAS.BackColor = System.Drawing.Color.Transparent;
            this.rdbIP_IAS.ForeColor = System.Drawing.Color.DimGray;
            this.rdbIP_IAS.Location = new System.Drawing.Point(14, 35);
            this.rdbIP_IAS.Name = "rdbIP_IAS";
            this.rdbIP_IAS.Size = new System.Drawing.Size(76, 25);
            this.rdbIP_IAS.Style = MetroFramework.MetroColorStyle.White;
            this.rdbIP_IAS.TabIndex = 105;
            this.rdbIP_IAS.Tag = "2";
            this.rdbIP_IAS.Text = "_ip";
            this.rdbIP_IAS.UseCustomBackColor = true;
            this.rdbIP_IAS.UseCustomForeColor = true;
            this.rdbIP_IAS.UseSelectable = true;
            this.rdbIP_IAS.CheckedChanged += new System.EventHandler(this.rdbSerialeIAS_CheckedChanged);
            // 
            // cmbSerialeIAS
            // 
            this.cmbSerialeIAS.BackColor = System.Drawing.Color.White;
            this.cmbSerialeIAS.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbSerialeIAS.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSerialeIAS.FormattingEnabled = true;
            this.cmbSerialeIAS.ItemHeight = 19;
            this.cmbSerialeIAS.Location = new System.Drawing.Point(97, 91);
            this.cmbSerialeIAS.Name = "cmbSerialeIAS";
            this.cmbSerialeIAS.Size = new System.Drawing.Size(114, 25);
            this.cmbSerialeIAS.Style = MetroFramework.MetroColorStyle.White;
            this.cmbSerialeIAS.TabIndex = 1;
            this.cmbSerialeIAS.UseSelectable = true;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(339, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 22);
            this.label9.TabIndex = 47;
            this.label9.Text = "_Port";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.BackColor = System.Drawing.Color.White;
            this.pnlAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlAdvanced.Controls.Add(this.lblMaxTent);
            this.pnlAdvanced.Controls.Add(this.txtMaxTent);
            this.pnlAdvanced.Controls.Add(this.pnlAdvancedTitle);
            this.pnlAdvanced.Controls.Add(this.lblTimeOutSerial);
            this.pnlAdvanced.Controls.Add(this.lblTimeOutIp);
            this.pnlAdvanced.Controls.Add(this.lblPacchettoLen);
            this.pnlAdvanced.Controls.Add(this.txtPacchettoLen);
            this.pnlAdvanced.Controls.Add(this.txtTimeOutSerial);
            this.pnlAdvanced.Controls.Add(this.txtTimeOutIp);
            this.pnlAdvanced.Controls.Add(this.pbPacket);
            this.pnlAdvanced.Location = new System.Drawing.Point(23, 507);
            this.pnlAdvanced.Name = "pnlAdvanced";
            this.pnlAdvanced.Size = new System.Drawing.Size(547, 160);
            this.pnlAdvanced.TabIndex = 57;
            // 
            // lblMaxTent
            // 
            this.lblMaxTent.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxTent.Location = new System.Drawing.Point(107, 128);
            this.lblMaxTent.Name = "lblMaxTent";
            this.lblMaxTent.Size = new System.Drawing.Size(202, 25);
            this.lblMaxTent.TabIndex = 63;
            this.lblMaxTent.Text = "_Max Tent";
            this.lblMaxTent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxTent
            // 
            this.txtMaxTent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMaxTent.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxTent.ForeColor = System.Drawing.Color.DimGray;
            this.txtMaxTent.Location = new System.Drawing.Point(315, 130);
            this.txtMaxTent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMaxTent.Name = "txtMaxTent";
            this.txtMaxTent.Size = new System.Drawing.Size(111, 25);
            this.txtMaxTent.TabIndex = 64;
            this.txtMaxTent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlAdvancedTitle
            // 
            this.pnlAdvancedTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlAdvancedTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAdvancedTitle.BackgroundImage")));
            this.pnlAdvancedTitle.Controls.Add(this.lblTitleAdvanced);
            this.pnlAdvancedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdvancedTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAdvancedTitle.Name = "pnlAdvancedTitle";
            this.pnlAdvancedTitle.Size = new System.Drawing.Size(547, 25);
            this.pnlAdvancedTitle.TabIndex = 61;
            // 
            // lblTitleAdvanced
            // 
            this.lblTitleAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleAdvanced.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleAdvanced.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleAdvanced.Location = new System.Drawing.Point(0, 0);
            this.lblTitleAdvanced.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTitleAdvanced.Name = "lblTitleAdvanced";
            this.lblTitleAdvanced.Size = new System.Drawing.Size(547, 25);
            this.lblTitleAdvanced.TabIndex = 54;
            this.lblTitleAdvanced.Text = "_Impostazioni avanzate pacchetti:";
            this.lblTitleAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeOutSerial
            // 
            this.lblTimeOutSerial.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeOutSerial.Location = new System.Drawing.Point(109, 29);
            this.lblTimeOutSerial.Name = "lblTimeOutSerial";
            this.lblTimeOutSerial.Size = new System.Drawing.Size(202, 25);
            this.lblTimeOutSerial.TabIndex = 55;
            this.lblTimeOutSerial.Text = "_TimeOUT Seriale (ms)";
            this.lblTimeOutSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeOutIp
            // 
            this.lblTimeOutIp.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeOutIp.Location = new System.Drawing.Point(107, 62);
            this.lblTimeOutIp.Name = "lblTimeOutIp";
            this.lblTimeOutIp.Size = new System.Drawing.Size(202, 25);
            this.lblTimeOutIp.TabIndex = 56;
            this.lblTimeOutIp.Text = "_TimeOUT IP(ms)";
            this.lblTimeOutIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPacchettoLen
            // 
            this.lblPacchettoLen.ForeColor = System.Drawing.Color.DimGray;
            this.lblPacchettoLen.Location = new System.Drawing.Point(107, 95);
            this.lblPacchettoLen.Name = "lblPacchettoLen";
            this.lblPacchettoLen.Size = new System.Drawing.Size(202, 25);
            this.lblPacchettoLen.TabIndex = 57;
            this.lblPacchettoLen.Text = "_Lunghezza Pacchetto";
            this.lblPacchettoLen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPacchettoLen
            // 
            this.txtPacchettoLen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPacchettoLen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPacchettoLen.ForeColor = System.Drawing.Color.DimGray;
            this.txtPacchettoLen.Location = new System.Drawing.Point(315, 97);
            this.txtPacchettoLen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPacchettoLen.Name = "txtPacchettoLen";
            this.txtPacchettoLen.Size = new System.Drawing.Size(111, 25);
            this.txtPacchettoLen.TabIndex = 60;
            this.txtPacchettoLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTimeOutSerial
            // 
            this.txtTimeOutSerial.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimeOutSerial.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeOutSerial.ForeColor = System.Drawing.Color.DimGray;
            this.txtTimeOutSerial.Location = new System.Drawing.Point(315, 31);
            this.txtTimeOutSerial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTimeOutSerial.Name = "txtTimeOutSerial";
            this.txtTimeOutSerial.Size = new System.Drawing.Size(111, 25);
            this.txtTimeOutSerial.TabIndex = 58;
            this.txtTimeOutSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTimeOutIp
            // 
            this.txtTimeOutIp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimeOutIp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeOutIp.ForeColor = System.Drawing.Color.DimGray;
            this.txtTimeOutIp.Location = new System.Drawing.Point(315, 64);
            this.txtTimeOutIp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTimeOutIp.Name = "txtTimeOutIp";
            this.txtTimeOutIp.Size = new System.Drawing.Size(111, 25);
            this.txtTimeOutIp.TabIndex = 59;
            this.txtTimeOutIp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pbPacket
            // 
            this.pbPacket.BackColor = System.Drawing.Color.Transparent;
            this.pbPacket.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPacket.Image = ((System.Drawing.Image)(resources.GetObject("pbPacket.Image")));
            this.pbPacket.Location = new System.Drawing.Point(442, 38);
            this.pbPacket.Name = "pbPacket";
            this.pbPacket.Size = new System.Drawing.Size(82, 78);
            this.pbPacket.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPacket.TabIndex = 62;
            this.pbPacket.TabStop = false;
            this.pbPacket.DoubleClick += new System.EventHandler(this.pbPacket_DoubleClick);
            // 
            // pnlMsg
            // 
            this.pnlMsg.BackColor = System.Drawing.Color.White;
            this.pnlMsg.Controls.Add(this.pnlSerial);
            this.pnlMsg.Controls.Add(this.lblMsg);
            this.pnlMsg.Controls.Add(this.btnWrite);
            this.pnlMsg.Controls.Add(this.cbComPort);
            this.pnlMsg.Controls.Add(this.lblSerialPort);
            this.pnlMsg.Location = new System.Drawing.Point(23, 673);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new System.Drawing.Size(547, 118);
            this.pnlMsg.TabIndex = 58;
            this.pnlMsg.Visible = false;
            // 
            // pnlSerial
            // 
            this.pnlSerial.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSerial.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_setting;
            this.pnlSerial.Controls.Add(this.lblTitleSeriale);
            this.pnlSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSerial.Location = new System.Drawing.Point(0, 0);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Size = new System.Drawing.Size(547, 25);
            this.pnlSerial.TabIndex = 56;
            // 
            // lblTitleSeriale
            // 
            this.lblTitleSeriale.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleSeriale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleSeriale.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSeriale.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleSeriale.Location = new System.Drawing.Point(0, 0);
            this.lblTitleSeriale.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTitleSeriale.Name = "lblTitleSeriale";
            this.lblTitleSeriale.Size = new System.Drawing.Size(547, 25);
            this.lblTitleSeriale.TabIndex = 54;
            this.lblTitleSeriale.Text = "_Seriale:";
            this.lblTitleSeriale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComPort
            // 
            this.cbComPort.BackColor = System.Drawing.Color.White;
            this.cbComPort.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbComPort.ForeColor = System.Drawing.Color.DimGray;
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.ItemHeight = 19;
            this.cbComPort.Location = new System.Drawing.Point(96, 76);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(114, 25);
            this.cbComPort.Style = MetroFramework.MetroColorStyle.White;
            this.cbComPort.TabIndex = 49;
            this.cbComPort.UseSelectable = true;
            this.cbComPort.SelectionChangeCommitted += new System.EventHandler(this.cmbSeriale_SelectionChangeCommitted);
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblSerialPort.Location = new System.Drawing.Point(16, 76);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(74, 25);
            this.lblSerialPort.TabIndex = 50;
            this.lblSerialPort.Text = "_Port";
            this.lblSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSeriale
            // 
            this.pnlSeriale.Controls.Add(this.lblParita);
            this.pnlSeriale.Controls.Add(this.lblStopBit);
            this.pnlSeriale.Controls.Add(this.lblBaudRate);
            this.pnlSeriale.Controls.Add(this.lblDataBit);
            this.pnlSeriale.Controls.Add(this.cmbParita);
            this.pnlSeriale.Controls.Add(this.cmbStopBit);
            this.pnlSeriale.Controls.Add(this.cmbBaudRate);
            this.pnlSeriale.Controls.Add(this.cmbDataBit);
            this.pnlSeriale.Location = new System.Drawing.Point(23, 797);
            this.pnlSeriale.Name = "pnlSeriale";
            this.pnlSeriale.Size = new System.Drawing.Size(547, 147);
            this.pnlSeriale.TabIndex = 59;
            this.pnlSeriale.Visible = false;
            // 
            // lblParita
            // 
            this.lblParita.ForeColor = System.Drawing.Color.DimGray;
            this.lblParita.Location = new System.Drawing.Point(0, 34);
            this.lblParita.Name = "lblParita";
            this.lblParita.Size = new System.Drawing.Size(63, 17);
            this.lblParita.TabIndex = 19;
            this.lblParita.Text = "_Parità";
            // 
            // lblStopBit
            // 
            this.lblStopBit.ForeColor = System.Drawing.Color.DimGray;
            this.lblStopBit.Location = new System.Drawing.Point(0, 58);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(63, 17);
            this.lblStopBit.TabIndex = 20;
            this.lblStopBit.Text = "_Bit di stop";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.ForeColor = System.Drawing.Color.DimGray;
            this.lblBaudRate.Location = new System.Drawing.Point(0, 110);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(63, 17);
            this.lblBaudRate.TabIndex = 21;
            this.lblBaudRate.Text = "_Baud rate";
            // 
            // lblDataBit
            // 
            this.lblDataBit.ForeColor = System.Drawing.Color.DimGray;
            this.lblDataBit.Location = new System.Drawing.Point(0, 86);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(63, 17);
            this.lblDataBit.TabIndex = 22;
            this.lblDataBit.Text = "_Bit dati";
            // 
            // cmbParita
            // 
            this.cmbParita.BackColor = System.Drawing.Color.White;
            this.cmbParita.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbParita.ForeColor = System.Drawing.Color.DimGray;
            this.cmbParita.FormattingEnabled = true;
            this.cmbParita.ItemHeight = 19;
            this.cmbParita.Location = new System.Drawing.Point(99, 34);
            this.cmbParita.Name = "cmbParita";
            this.cmbParita.Size = new System.Drawing.Size(74, 25);
            this.cmbParita.Style = MetroFramework.MetroColorStyle.White;
            this.cmbParita.TabIndex = 23;
            this.cmbParita.UseSelectable = true;
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.BackColor = System.Drawing.Color.White;
            this.cmbStopBit.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbStopBit.ForeColor = System.Drawing.Color.Black;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.ItemHeight = 19;
            this.cmbStopBit.Location = new System.Drawing.Point(99, 61);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new System.Drawing.Size(74, 25);
            this.cmbStopBit.Style = MetroFramework.MetroColorStyle.White;
            this.cmbStopBit.TabIndex = 24;
            this.cmbStopBit.UseSelectable = true;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.BackColor = System.Drawing.Color.White;
            this.cmbBaudRate.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbBaudRate.ForeColor = System.Drawing.Color.Black;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.ItemHeight = 19;
            this.cmbBaudRate.Location = new System.Drawing.Point(99, 113);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(74, 25);
            this.cmbBaudRate.Style = MetroFramework.MetroColorStyle.White;
            this.cmbBaudRate.TabIndex = 25;
            this.cmbBaudRate.UseSelectable = true;
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.BackColor = System.Drawing.Color.White;
            this.cmbDataBit.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbDataBit.ForeColor = System.Drawing.Color.Black;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.ItemHeight = 19;
            this.cmbDataBit.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataBit.Location = new System.Drawing.Point(99, 86);
            this.cmbDataBit.Name = "cmbDataBit";
            this.cmbDataBit.Size = new System.Drawing.Size(74, 25);
            this.cmbDataBit.Style = MetroFramework.MetroColorStyle.White;
            this.cmbDataBit.TabIndex = 26;
            this.cmbDataBit.UseSelectable = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(23, 950);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(356, 40);
            this.pictureBox3.TabIndex = 205;
            this.pictureBox3.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(385, 950);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(150, 40);
            this.btnOk.TabIndex = 61;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // mtbVarie
            // 
            this.mtbVarie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mtbVarie.Controls.Add(this.flpVarie);
            this.mtbVarie.HorizontalScrollbarBarColor = true;
            this.mtbVarie.HorizontalScrollbarHighlightOnWheel = false;
            this.mtbVarie.HorizontalScrollbarSize = 2;
            this.mtbVarie.Location = new System.Drawing.Point(4, 38);
            this.mtbVarie.Name = "mtbVarie";
            this.mtbVarie.Size = new System.Drawing.Size(590, 706);
            this.mtbVarie.TabIndex = 1;
            this.mtbVarie.Text = "_Varie";
            this.mtbVarie.UseCustomBackColor = true;
            this.mtbVarie.UseCustomForeColor = true;
            this.mtbVarie.VerticalScrollbarBarColor = true;
            this.mtbVarie.VerticalScrollbarHighlightOnWheel = false;
            this.mtbVarie.VerticalScrollbarSize = 3;
            // 
            // flpVarie
            // 
            this.flpVarie.AutoScroll = true;
            this.flpVarie.BackColor = System.Drawing.Color.White;
            this.flpVarie.Controls.Add(this.pnlAccess);
            this.flpVarie.Controls.Add(this.pnlIntestazione);
            this.flpVarie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpVarie.Location = new System.Drawing.Point(0, 0);
            this.flpVarie.Name = "flpVarie";
            this.flpVarie.Padding = new System.Windows.Forms.Padding(20);
            this.flpVarie.Size = new System.Drawing.Size(590, 706);
            this.flpVarie.TabIndex = 62;
            // 
            // pnlAccess
            // 
            this.pnlAccess.BackColor = System.Drawing.Color.White;
            this.pnlAccess.Controls.Add(this.btnRemoteA);
            this.pnlAccess.Controls.Add(this.lblRemoteA);
            this.pnlAccess.Controls.Add(this.ckbAutoUpdate);
            this.pnlAccess.Controls.Add(this.ckbRequestSaveDB);
            this.pnlAccess.Controls.Add(this.pnlTitleAccess);
            this.pnlAccess.Controls.Add(this.cmbLingua);
            this.pnlAccess.Controls.Add(this.lblLingua);
            this.pnlAccess.Location = new System.Drawing.Point(23, 23);
            this.pnlAccess.Name = "pnlAccess";
            this.pnlAccess.Size = new System.Drawing.Size(547, 112);
            this.pnlAccess.TabIndex = 59;
            // 
            // btnRemoteA
            // 
            this.btnRemoteA.BackColor = System.Drawing.Color.Crimson;
            this.btnRemoteA.BackgroundImage = global::PanelAnchise.Properties.Resources.button_support;
            this.btnRemoteA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRemoteA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoteA.ForeColor = System.Drawing.Color.White;
            this.btnRemoteA.Location = new System.Drawing.Point(29, 64);
            this.btnRemoteA.Name = "btnRemoteA";
            this.btnRemoteA.Size = new System.Drawing.Size(40, 40);
            this.btnRemoteA.TabIndex = 75;
            this.btnRemoteA.UseVisualStyleBackColor = false;
            this.btnRemoteA.Visible = false;
            this.btnRemoteA.Click += new System.EventHandler(this.btnRemoteA_Click);
            // 
            // lblRemoteA
            // 
            this.lblRemoteA.AutoSize = true;
            this.lblRemoteA.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoteA.ForeColor = System.Drawing.Color.DimGray;
            this.lblRemoteA.Location = new System.Drawing.Point(75, 76);
            this.lblRemoteA.Name = "lblRemoteA";
            this.lblRemoteA.Size = new System.Drawing.Size(73, 17);
            this.lblRemoteA.TabIndex = 74;
            this.lblRemoteA.Text = "_Assistenza";
            this.lblRemoteA.Visible = false;
            // 
            // ckbAutoUpdate
            // 
            this.ckbAutoUpdate.AutoSize = true;
            this.ckbAutoUpdate.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckbAutoUpdate.Location = new System.Drawing.Point(209, 87);
            this.ckbAutoUpdate.Name = "ckbAutoUpdate";
            this.ckbAutoUpdate.Size = new System.Drawing.Size(220, 19);
            this.ckbAutoUpdate.Style = MetroFramework.MetroColorStyle.White;
            this.ckbAutoUpdate.TabIndex = 81;
            this.ckbAutoUpdate.Text = "_Ricerca Aggiornamenti all\'avvio";
            this.ckbAutoUpdate.UseCustomForeColor = true;
            this.ckbAutoUpdate.UseSelectable = true;
            // 
            // ckbRequestSaveDB
            // 
            this.ckbRequestSaveDB.AutoSize = true;
            this.ckbRequestSaveDB.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckbRequestSaveDB.Location = new System.Drawing.Point(209, 64);
            this.ckbRequestSaveDB.Name = "ckbRequestSaveDB";
            this.ckbRequestSaveDB.Size = new System.Drawing.Size(257, 19);
            this.ckbRequestSaveDB.Style = MetroFramework.MetroColorStyle.White;
            this.ckbRequestSaveDB.TabIndex = 80;
            this.ckbRequestSaveDB.Text = "_Non chidere salvataggio alla chiusura";
            this.ckbRequestSaveDB.UseCustomForeColor = true;
            this.ckbRequestSaveDB.UseSelectable = true;
            // 
            // pnlTitleAccess
            // 
            this.pnlTitleAccess.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitleAccess.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_setting;
            this.pnlTitleAccess.Controls.Add(this.lblAccess);
            this.pnlTitleAccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleAccess.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleAccess.Name = "pnlTitleAccess";
            this.pnlTitleAccess.Size = new System.Drawing.Size(547, 25);
            this.pnlTitleAccess.TabIndex = 56;
            // 
            // lblAccess
            // 
            this.lblAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccess.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccess.ForeColor = System.Drawing.Color.DimGray;
            this.lblAccess.Location = new System.Drawing.Point(0, 0);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(547, 25);
            this.lblAccess.TabIndex = 2;
            this.lblAccess.Text = "_Accessibilità";
            this.lblAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLingua
            // 
            this.cmbLingua.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLingua.ForeColor = System.Drawing.Color.DimGray;
            this.cmbLingua.FormattingEnabled = true;
            this.cmbLingua.ItemHeight = 23;
            this.cmbLingua.Location = new System.Drawing.Point(209, 31);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(332, 29);
            this.cmbLingua.Style = MetroFramework.MetroColorStyle.White;
            this.cmbLingua.TabIndex = 75;
            this.cmbLingua.UseCustomForeColor = true;
            this.cmbLingua.UseSelectable = true;
            this.cmbLingua.SelectionChangeCommitted += new System.EventHandler(this.cmbLingua_SelectionChangeCommitted);
            // 
            // lblLingua
            // 
            this.lblLingua.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLingua.ForeColor = System.Drawing.Color.DimGray;
            this.lblLingua.Location = new System.Drawing.Point(26, 31);
            this.lblLingua.Name = "lblLingua";
            this.lblLingua.Size = new System.Drawing.Size(177, 29);
            this.lblLingua.TabIndex = 74;
            this.lblLingua.Text = "_Lingua";
            this.lblLingua.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlIntestazione
            // 
            this.pnlIntestazione.BackColor = System.Drawing.Color.White;
            this.pnlIntestazione.Controls.Add(this.lblIntestazioneInfo);
            this.pnlIntestazione.Controls.Add(this.pnlLogo);
            this.pnlIntestazione.Controls.Add(this.btnLogo);
            this.pnlIntestazione.Controls.Add(this.pcbImg);
            this.pnlIntestazione.Controls.Add(this.txtInt1);
            this.pnlIntestazione.Controls.Add(this.txtInt2);
            this.pnlIntestazione.Controls.Add(this.lblInt1);
            this.pnlIntestazione.Controls.Add(this.lblInt2);
            this.pnlIntestazione.Controls.Add(this.lblInt3);
            this.pnlIntestazione.Controls.Add(this.txtInt5);
            this.pnlIntestazione.Controls.Add(this.txtInt3);
            this.pnlIntestazione.Controls.Add(this.lblInt5);
            this.pnlIntestazione.Controls.Add(this.txtInt4);
            this.pnlIntestazione.Controls.Add(this.lblInt4);
            this.pnlIntestazione.Location = new System.Drawing.Point(23, 141);
            this.pnlIntestazione.Name = "pnlIntestazione";
            this.pnlIntestazione.Size = new System.Drawing.Size(547, 313);
            this.pnlIntestazione.TabIndex = 58;
            // 
            // lblIntestazioneInfo
            // 
            this.lblIntestazioneInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblIntestazioneInfo.Location = new System.Drawing.Point(23, 36);
            this.lblIntestazioneInfo.Name = "lblIntestazioneInfo";
            this.lblIntestazioneInfo.Size = new System.Drawing.Size(243, 100);
            this.lblIntestazioneInfo.TabIndex = 74;
            this.lblIntestazioneInfo.Text = "_ Questi dati verranno inseriti nei report stampabili su previda studio. (es. Walk" +
    "test, Diagnosi, ecc)";
            this.lblIntestazioneInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_setting;
            this.pnlLogo.Controls.Add(this.lblLogo);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(547, 25);
            this.pnlLogo.TabIndex = 56;
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogo.ForeColor = System.Drawing.Color.DimGray;
            this.lblLogo.Location = new System.Drawing.Point(0, 0);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(547, 25);
            this.lblLogo.TabIndex = 2;
            this.lblLogo.Text = "_Logo";
            this.lblLogo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLogo
            // 
            this.btnLogo.BackColor = System.Drawing.Color.Crimson;
            this.btnLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.settings_change_img;
            this.btnLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogo.ForeColor = System.Drawing.Color.White;
            this.btnLogo.Location = new System.Drawing.Point(286, 107);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(29, 29);
            this.btnLogo.TabIndex = 73;
            this.btnLogo.UseVisualStyleBackColor = false;
            this.btnLogo.Click += new System.EventHandler(this.btnNewSms_Click);
            // 
            // pcbImg
            // 
            this.pcbImg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pcbImg.Location = new System.Drawing.Point(286, 36);
            this.pcbImg.Name = "pcbImg";
            this.pcbImg.Size = new System.Drawing.Size(240, 100);
            this.pcbImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbImg.TabIndex = 3;
            this.pcbImg.TabStop = false;
            // 
            // txtInt1
            // 
            this.txtInt1.Location = new System.Drawing.Point(26, 167);
            this.txtInt1.MaxLength = 100;
            this.txtInt1.Name = "txtInt1";
            this.txtInt1.Size = new System.Drawing.Size(240, 25);
            this.txtInt1.TabIndex = 9;
            this.txtInt1.TextChanged += new System.EventHandler(this.txtInt_TextChanged);
            // 
            // txtInt2
            // 
            this.txtInt2.Location = new System.Drawing.Point(286, 167);
            this.txtInt2.MaxLength = 100;
            this.txtInt2.Name = "txtInt2";
            this.txtInt2.Size = new System.Drawing.Size(240, 25);
            this.txtInt2.TabIndex = 10;
            this.txtInt2.TextChanged += new System.EventHandler(this.txtInt_TextChanged);
            // 
            // lblInt1
            // 
            this.lblInt1.ForeColor = System.Drawing.Color.DimGray;
            this.lblInt1.Location = new System.Drawing.Point(26, 139);
            this.lblInt1.Name = "lblInt1";
            this.lblInt1.Size = new System.Drawing.Size(240, 25);
            this.lblInt1.TabIndex = 4;
            this.lblInt1.Text = "_Intestazione1";
            this.lblInt1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblInt2
            // 
            this.lblInt2.ForeColor = System.Drawing.Color.DimGray;
            this.lblInt2.Location = new System.Drawing.Point(286, 139);
            this.lblInt2.Name = "lblInt2";
            this.lblInt2.Size = new System.Drawing.Size(240, 25);
            this.lblInt2.TabIndex = 5;
            this.lblInt2.Text = "_Intestazione2";
            this.lblInt2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblInt3
            // 
            this.lblInt3.ForeColor = System.Drawing.Color.DimGray;
            this.lblInt3.Location = new System.Drawing.Point(26, 195);
            this.lblInt3.Name = "lblInt3";
            this.lblInt3.Size = new System.Drawing.Size(240, 25);
            this.lblInt3.TabIndex = 6;
            this.lblInt3.Text = "_Intestazione3";
            this.lblInt3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtInt5
            // 
            this.txtInt5.Location = new System.Drawing.Point(26, 279);
            this.txtInt5.MaxLength = 100;
            this.txtInt5.Name = "txtInt5";
            this.txtInt5.Size = new System.Drawing.Size(240, 25);
            this.txtInt5.TabIndex = 13;
            this.txtInt5.TextChanged += new System.EventHandler(this.txtInt_TextChanged);
            // 
            // txtInt3
            // 
            this.txtInt3.Location = new System.Drawing.Point(26, 223);
            this.txtInt3.MaxLength = 100;
            this.txtInt3.Name = "txtInt3";
            this.txtInt3.Size = new System.Drawing.Size(240, 25);
            this.txtInt3.TabIndex = 11;
            this.txtInt3.TextChanged += new System.EventHandler(this.txtInt_TextChanged);
            // 
            // lblInt5
            // 
            this.lblInt5.ForeColor = System.Drawing.Color.DimGray;
            this.lblInt5.Location = new System.Drawing.Point(26, 251);
            this.lblInt5.Name = "lblInt5";
            this.lblInt5.Size = new System.Drawing.Size(240, 25);
            this.lblInt5.TabIndex = 8;
            this.lblInt5.Text = "_Intestazione5";
            this.lblInt5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtInt4
            // 
            this.txtInt4.Location = new System.Drawing.Point(286, 223);
            this.txtInt4.MaxLength = 100;
            this.txtInt4.Name = "txtInt4";
            this.txtInt4.Size = new System.Drawing.Size(240, 25);
            this.txtInt4.TabIndex = 12;
            this.txtInt4.TextChanged += new System.EventHandler(this.txtInt_TextChanged);
            // 
            // lblInt4
            // 
            this.lblInt4.ForeColor = System.Drawing.Color.DimGray;
            this.lblInt4.Location = new System.Drawing.Point(286, 195);
            this.lblInt4.Name = "lblInt4";
            this.lblInt4.Size = new System.Drawing.Size(240, 25);
            this.lblInt4.TabIndex = 7;
            this.lblInt4.Text = "_Intestazione4";
            this.lblInt4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mtbUpdate
            // 
            this.mtbUpdate.Controls.Add(this.panel2);
            this.mtbUpdate.Location = new System.Drawing.Point(4, 38);
            this.mtbUpdate.Name = "mtbUpdate";
            this.mtbUpdate.Size = new System.Drawing.Size(590, 706);
            this.mtbUpdate.TabIndex = 2;
            this.mtbUpdate.Text = "_Update";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(590, 706);
            this.panel2.TabIndex = 13;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.versionfilename);
            this.panel9.Controls.Add(this.txtUpdateResult);
            this.panel9.Controls.Add(this.lblDownloadsurl);
            this.panel9.Controls.Add(this.lblVersion);
            this.panel9.Controls.Add(this.txtDownloadsurl);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Controls.Add(this.txtVersion);
            this.panel9.Controls.Add(this.btnCheckForUpdate);
            this.panel9.Controls.Add(this.pbUpdateLogo);
            this.panel9.Controls.Add(this.btnUpdate);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(590, 706);
            this.panel9.TabIndex = 13;
            // 
            // versionfilename
            // 
            this.versionfilename.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.versionfilename.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionfilename.Location = new System.Drawing.Point(130, 37);
            this.versionfilename.Name = "versionfilename";
            this.versionfilename.ReadOnly = true;
            this.versionfilename.Size = new System.Drawing.Size(71, 18);
            this.versionfilename.TabIndex = 14;
            this.versionfilename.Text = "UM.txt";
            this.versionfilename.Visible = false;
            // 
            // txtUpdateResult
            // 
            this.txtUpdateResult.BackColor = System.Drawing.Color.Transparent;
            this.txtUpdateResult.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateResult.ForeColor = System.Drawing.Color.Green;
            this.txtUpdateResult.Location = new System.Drawing.Point(28, 321);
            this.txtUpdateResult.Name = "txtUpdateResult";
            this.txtUpdateResult.Size = new System.Drawing.Size(532, 36);
            this.txtUpdateResult.TabIndex = 21;
            this.txtUpdateResult.Text = "UpdateMe has been successfully updated";
            this.txtUpdateResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.txtUpdateResult.Click += new System.EventHandler(this.txtUpdateResult_Click);
            // 
            // lblDownloadsurl
            // 
            this.lblDownloadsurl.BackColor = System.Drawing.Color.Transparent;
            this.lblDownloadsurl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadsurl.ForeColor = System.Drawing.Color.DimGray;
            this.lblDownloadsurl.Location = new System.Drawing.Point(36, 473);
            this.lblDownloadsurl.Name = "lblDownloadsurl";
            this.lblDownloadsurl.Size = new System.Drawing.Size(119, 25);
            this.lblDownloadsurl.TabIndex = 15;
            this.lblDownloadsurl.Text = "Download URL";
            this.lblDownloadsurl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownloadsurl.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(5, 8);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(119, 25);
            this.lblVersion.TabIndex = 20;
            this.lblVersion.Text = "This Version No.";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDownloadsurl
            // 
            this.txtDownloadsurl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDownloadsurl.Location = new System.Drawing.Point(161, 473);
            this.txtDownloadsurl.Name = "txtDownloadsurl";
            this.txtDownloadsurl.Size = new System.Drawing.Size(387, 25);
            this.txtDownloadsurl.TabIndex = 13;
            this.txtDownloadsurl.Text = "ftp://updates.vendor.example/product/";
            this.txtDownloadsurl.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(5, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 25);
            this.label3.TabIndex = 19;
            this.label3.Text = "Version Filename";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // txtVersion
            // 
            this.txtVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVersion.Location = new System.Drawing.Point(130, 12);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(71, 18);
            this.txtVersion.TabIndex = 16;
            this.txtVersion.Text = "1.000";
            this.txtVersion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVersion_MouseDoubleClick);
            // 
            // btnCheckForUpdate
            // 
            this.btnCheckForUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckForUpdate.FlatAppearance.BorderSize = 0;
            this.btnCheckForUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckForUpdate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckForUpdate.ImageIndex = 0;
            this.btnCheckForUpdate.ImageList = this.imageList1;
            this.btnCheckForUpdate.Location = new System.Drawing.Point(192, 281);
            this.btnCheckForUpdate.Name = "btnCheckForUpdate";
            this.btnCheckForUpdate.Size = new System.Drawing.Size(202, 43);
            this.btnCheckForUpdate.TabIndex = 17;
            this.btnCheckForUpdate.Text = "Check for Update";
            this.btnCheckForUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheckForUpdate.UseVisualStyleBackColor = false;
            this.btnCheckForUpdate.Click += new System.EventHandler(this.checkForUpdate_btn_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "settings_check.gif");
            this.imageList1.Images.SetKeyName(1, "settings_download.gif");
            // 
            // pbUpdateLogo
            // 
            this.pbUpdateLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.settings_update_empty;
            this.pbUpdateLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbUpdateLogo.Location = new System.Drawing.Point(28, 75);
            this.pbUpdateLogo.Name = "pbUpdateLogo";
            this.pbUpdateLogo.Size = new System.Drawing.Size(532, 204);
            this.pbUpdateLogo.TabIndex = 12;
            this.pbUpdateLogo.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.White;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.DimGray;
            this.btnUpdate.ImageIndex = 1;
            this.btnUpdate.ImageList = this.imageList1;
            this.btnUpdate.Location = new System.Drawing.Point(192, 281);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(202, 43);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.Text = "Install Update";
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.update_btn_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.mtbImpostazioni);
            this.pnlMain.Controls.Add(this.panelHeader);
            this.pnlMain.ForeColor = System.Drawing.Color.DimGray;
            this.pnlMain.Location = new System.Drawing.Point(9, 10);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(600, 785);
            this.pnlMain.TabIndex = 58;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.panelHeader.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.btnCancel);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(598, 35);
            this.panelHeader.TabIndex = 60;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(570, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(24, 24);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(598, 35);
            this.lblTitle.TabIndex = 59;
            this.lblTitle.Text = "_Impostazioni";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clusterStatus
            // 
            this.clusterStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("clusterStatus.ImageStream")));
            this.clusterStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.clusterStatus.Images.SetKeyName(0, "alert_verified.png");
            this.clusterStatus.Images.SetKeyName(1, "alert_error.png");
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(620, 801);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlChar);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSetting_FormClosed);
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormSetting_KeyPress);
            this.mtbImpostazioni.ResumeLayout(false);
            this.mtbSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPanelCloud)).EndInit();
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.pnlCluster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTitleCluster.ResumeLayout(false);
            this.pnlCom.ResumeLayout(false);
            this.pnlCom.PerformLayout();
            this.pnlCloud.ResumeLayout(false);
            this.pnlCloud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlTipoCom.ResumeLayout(false);
            this.pnlComIAS.ResumeLayout(false);
            this.pnlComIAS.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            this.pnlAdvancedTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPacket)).EndInit();
            this.pnlMsg.ResumeLayout(false);
            this.pnlSerial.ResumeLayout(false);
            this.pnlSeriale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.mtbVarie.ResumeLayout(false);
            this.flpVarie.ResumeLayout(false);
            this.pnlAccess.ResumeLayout(false);
            this.pnlAccess.PerformLayout();
            this.pnlTitleAccess.ResumeLayout(false);
            this.pnlIntestazione.ResumeLayout(false);
            this.pnlIntestazione.PerformLayout();
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbImg)).EndInit();
            this.mtbUpdate.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateLogo)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
