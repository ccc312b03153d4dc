using System;
using PanelAnchise.Properties;
using NLog;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise {

    partial class ucCode {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCode));
            this.listViewCode = new System.Windows.Forms.ListView();
            this.imageListCode = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.lblSelectCode = new System.Windows.Forms.Label();
            this.pnlCodeSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblLevel = new System.Windows.Forms.Label();
            this.txtDigit = new System.Windows.Forms.TextBox();
            this.lblDigit = new System.Windows.Forms.Label();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDescCode = new System.Windows.Forms.Label();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.lblCodePanel = new System.Windows.Forms.Label();
            this.txtCodePanel = new System.Windows.Forms.TextBox();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnImportToRepeater = new System.Windows.Forms.Button();
            this.btnCopyToAll = new System.Windows.Forms.Button();
            this.btnUserCodeCopyToAll = new System.Windows.Forms.Button();
            this.btnShow2 = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlNoSelect.SuspendLayout();
            this.pnlCodeSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewCode
            // 
            this.listViewCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewCode.BackgroundImageTiled = true;
            this.listViewCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.listViewCode.ForeColor = System.Drawing.Color.DimGray;
            this.listViewCode.HideSelection = false;
            this.listViewCode.LargeImageList = this.imageListCode;
            this.listViewCode.Location = new System.Drawing.Point(0, 0);
            this.listViewCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listViewCode.MultiSelect = false;
            this.listViewCode.Name = "listViewCode";
            this.listViewCode.Size = new System.Drawing.Size(454, 546);
            this.listViewCode.TabIndex = 21;
            this.listViewCode.TileSize = new System.Drawing.Size(300, 300);
            this.listViewCode.UseCompatibleStateImageBehavior = false;
            this.listViewCode.SelectedIndexChanged += new System.EventHandler(this.listViewCode_SelectedIndexChanged);
            this.listViewCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewCode_MouseUp);
            // 
            // imageListCode
            // 
            this.imageListCode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCode.ImageStream")));
            this.imageListCode.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCode.Images.SetKeyName(0, "codes_fill.gif");
            this.imageListCode.Images.SetKeyName(1, "codes_empty_fill.gif");
            this.imageListCode.Images.SetKeyName(2, "codes_fill_selected.gif");
            this.imageListCode.Images.SetKeyName(3, "codes_empty_selected.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(783, 600);
            this.pnlMain.TabIndex = 35;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.listViewCode);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(329, 54);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(454, 546);
            this.pnlFill.TabIndex = 172;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Controls.Add(this.pnlCodeSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(329, 546);
            this.pnlLeft.TabIndex = 213;
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlNoSelect.Controls.Add(this.lblSelectCode);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlNoSelect.Name = "pnlNoSelect";
            this.pnlNoSelect.Size = new System.Drawing.Size(309, 526);
            this.pnlNoSelect.TabIndex = 1;
            // 
            // lblSelectCode
            // 
            this.lblSelectCode.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblSelectCode.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectCode.Location = new System.Drawing.Point(3, 74);
            this.lblSelectCode.Name = "lblSelectCode";
            this.lblSelectCode.Size = new System.Drawing.Size(160, 123);
            this.lblSelectCode.TabIndex = 1;
            this.lblSelectCode.Text = "_Select Same Code";
            this.lblSelectCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCodeSettings
            // 
            this.pnlCodeSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlCodeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCodeSettings.Controls.Add(this.pnlLabel);
            this.pnlCodeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCodeSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlCodeSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pnlCodeSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlCodeSettings.Name = "pnlCodeSettings";
            this.pnlCodeSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlCodeSettings.Size = new System.Drawing.Size(309, 526);
            this.pnlCodeSettings.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.lblLevel);
            this.pnlLabel.Controls.Add(this.btnShow);
            this.pnlLabel.Controls.Add(this.txtDigit);
            this.pnlLabel.Controls.Add(this.lblDigit);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.cmbLevel);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(283, 199);
            this.pnlLabel.TabIndex = 67;
            // 
            // lblLevel
            // 
            this.lblLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblLevel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLevel.Location = new System.Drawing.Point(26, 139);
            this.lblLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(232, 21);
            this.lblLevel.TabIndex = 174;
            this.lblLevel.Text = "_Level";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDigit
            // 
            this.txtDigit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDigit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDigit.ForeColor = System.Drawing.Color.DimGray;
            this.txtDigit.Location = new System.Drawing.Point(26, 109);
            this.txtDigit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDigit.MaxLength = 5;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.Size = new System.Drawing.Size(232, 26);
            this.txtDigit.TabIndex = 172;
            this.txtDigit.UseSystemPasswordChar = true;
            this.txtDigit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // lblDigit
            // 
            this.lblDigit.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit.ForeColor = System.Drawing.Color.DimGray;
            this.lblDigit.Location = new System.Drawing.Point(26, 84);
            this.lblDigit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(232, 21);
            this.lblDigit.TabIndex = 171;
            this.lblDigit.Text = "_Digit";
            this.lblDigit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbLevel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] {
            "NO_CODE",
            "USER_CODE_LEVEL\t\t\t",
            "SUPERUSER_CODE_LEVEL\t\t",
            "MAINTENANCE_CODE_LEVEL\t\t",
            "INSTALLER_CODE_LEVEL"});
            this.cmbLevel.Location = new System.Drawing.Point(26, 164);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(232, 26);
            this.cmbLevel.TabIndex = 133;
            // 
            // txtLabel
            // 
            this.txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(26, 54);
            this.txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(232, 26);
            this.txtLabel.TabIndex = 169;
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(26, 29);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(232, 21);
            this.lblLabel.TabIndex = 35;
            this.lblLabel.Text = "_Descrizione";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.btnHide);
            this.flowLayoutPanel1.Controls.Add(this.btnImportToRepeater);
            this.flowLayoutPanel1.Controls.Add(this.btnCopyToAll);
            this.flowLayoutPanel1.Controls.Add(this.lblDescCode);
            this.flowLayoutPanel1.Controls.Add(this.pnlTime);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(783, 54);
            this.flowLayoutPanel1.TabIndex = 214;
            // 
            // lblDescCode
            // 
            this.lblDescCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescCode.AutoEllipsis = true;
            this.lblDescCode.AutoSize = true;
            this.lblDescCode.BackColor = System.Drawing.Color.Transparent;
            this.lblDescCode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDescCode.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescCode.Location = new System.Drawing.Point(147, 19);
            this.lblDescCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescCode.Name = "lblDescCode";
            this.lblDescCode.Size = new System.Drawing.Size(230, 17);
            this.lblDescCode.TabIndex = 216;
            this.lblDescCode.Text = "_Use this code for communication";
            this.lblDescCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTime
            // 
            this.pnlTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlTime.Controls.Add(this.btnUserCodeCopyToAll);
            this.pnlTime.Controls.Add(this.btnShow2);
            this.pnlTime.Controls.Add(this.lblCodePanel);
            this.pnlTime.Controls.Add(this.txtCodePanel);
            this.pnlTime.Location = new System.Drawing.Point(384, 14);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(244, 28);
            this.pnlTime.TabIndex = 66;
            // 
            // lblCodePanel
            // 
            this.lblCodePanel.BackColor = System.Drawing.Color.Transparent;
            this.lblCodePanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodePanel.Location = new System.Drawing.Point(154, 3);
            this.lblCodePanel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodePanel.Name = "lblCodePanel";
            this.lblCodePanel.Size = new System.Drawing.Size(82, 21);
            this.lblCodePanel.TabIndex = 215;
            this.lblCodePanel.Text = "_digit";
            this.lblCodePanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCodePanel
            // 
            this.txtCodePanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCodePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodePanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodePanel.ForeColor = System.Drawing.Color.DimGray;
            this.txtCodePanel.Location = new System.Drawing.Point(27, 1);
            this.txtCodePanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCodePanel.MaxLength = 5;
            this.txtCodePanel.Name = "txtCodePanel";
            this.txtCodePanel.Size = new System.Drawing.Size(105, 26);
            this.txtCodePanel.TabIndex = 175;
            this.txtCodePanel.UseSystemPasswordChar = true;
            this.txtCodePanel.TextChanged += new System.EventHandler(this.txtCodePanel_TextChanged);
            this.txtCodePanel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(169, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.codes_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(3, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(302, 263);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.Crimson;
            this.btnShow.BackgroundImage = global::PanelAnchise.Properties.Resources.button_hide;
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.Location = new System.Drawing.Point(233, 110);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(24, 24);
            this.btnShow.TabIndex = 173;
            this.btnShow.Tag = "_digit1";
            this.btnShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(233, 55);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_label;
            this.pictureBox3.Location = new System.Drawing.Point(4, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(276, 20);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnHide.BackColor = System.Drawing.Color.Crimson;
            this.btnHide.BackgroundImage = global::PanelAnchise.Properties.Resources.button_hide;
            this.btnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnHide.ForeColor = System.Drawing.Color.White;
            this.btnHide.Location = new System.Drawing.Point(8, 8);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(40, 40);
            this.btnHide.TabIndex = 214;
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnImportToRepeater
            // 
            this.btnImportToRepeater.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnImportToRepeater.BackColor = System.Drawing.Color.Crimson;
            this.btnImportToRepeater.BackgroundImage = global::PanelAnchise.Properties.Resources.button_copyToAll;
            this.btnImportToRepeater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportToRepeater.FlatAppearance.BorderSize = 0;
            this.btnImportToRepeater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportToRepeater.ForeColor = System.Drawing.Color.DimGray;
            this.btnImportToRepeater.Location = new System.Drawing.Point(54, 8);
            this.btnImportToRepeater.Name = "btnImportToRepeater";
            this.btnImportToRepeater.Size = new System.Drawing.Size(40, 40);
            this.btnImportToRepeater.TabIndex = 169;
            this.btnImportToRepeater.Tag = "2";
            this.btnImportToRepeater.UseVisualStyleBackColor = false;
            this.btnImportToRepeater.Visible = false;
            this.btnImportToRepeater.Click += new System.EventHandler(this.btnImportToRepeater_Click);
            // 
            // btnCopyToAll
            // 
            this.btnCopyToAll.BackColor = System.Drawing.Color.Crimson;
            this.btnCopyToAll.BackgroundImage = global::PanelAnchise.Properties.Resources.button_exportToAll;
            this.btnCopyToAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCopyToAll.FlatAppearance.BorderSize = 0;
            this.btnCopyToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyToAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnCopyToAll.Location = new System.Drawing.Point(100, 8);
            this.btnCopyToAll.Name = "btnCopyToAll";
            this.btnCopyToAll.Size = new System.Drawing.Size(40, 40);
            this.btnCopyToAll.TabIndex = 170;
            this.btnCopyToAll.Tag = "2";
            this.btnCopyToAll.UseVisualStyleBackColor = false;
            this.btnCopyToAll.Click += new System.EventHandler(this.btnCopyAll_Click);
            // 
            // btnUserCodeCopyToAll
            // 
            this.btnUserCodeCopyToAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUserCodeCopyToAll.BackColor = System.Drawing.Color.Crimson;
            this.btnUserCodeCopyToAll.BackgroundImage = global::PanelAnchise.Properties.Resources.button_exportToAll;
            this.btnUserCodeCopyToAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUserCodeCopyToAll.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnUserCodeCopyToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUserCodeCopyToAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnUserCodeCopyToAll.Location = new System.Drawing.Point(106, 1);
            this.btnUserCodeCopyToAll.Name = "btnUserCodeCopyToAll";
            this.btnUserCodeCopyToAll.Size = new System.Drawing.Size(26, 26);
            this.btnUserCodeCopyToAll.TabIndex = 171;
            this.btnUserCodeCopyToAll.Tag = "2";
            this.btnUserCodeCopyToAll.UseVisualStyleBackColor = false;
            this.btnUserCodeCopyToAll.Click += new System.EventHandler(this.btnAllCodePanel_Click);
            // 
            // btnShow2
            // 
            this.btnShow2.BackColor = System.Drawing.Color.Crimson;
            this.btnShow2.BackgroundImage = global::PanelAnchise.Properties.Resources.button_hide;
            this.btnShow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShow2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShow2.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnShow2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnShow2.ForeColor = System.Drawing.Color.White;
            this.btnShow2.Location = new System.Drawing.Point(2, 1);
            this.btnShow2.Name = "btnShow2";
            this.btnShow2.Size = new System.Drawing.Size(26, 26);
            this.btnShow2.TabIndex = 176;
            this.btnShow2.Tag = "_digit2";
            this.btnShow2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShow2.UseVisualStyleBackColor = false;
            this.btnShow2.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // ucCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "ucCode";
            this.Size = new System.Drawing.Size(783, 600);
            this.Load += new System.EventHandler(this.ucCode_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlNoSelect.ResumeLayout(false);
            this.pnlCodeSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;

        public int[] _A;
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();

        public int IndexRepeater = 0;
        private System.Windows.Forms.ListView listViewCode;
        private System.Windows.Forms.ImageList imageListCode;
        public int oldRow = -1;
        private string viewMode = "_code";
        private bool cbHideEmpty_Checked = false;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlCodeSettings;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.TextBox txtDigit;
        private System.Windows.Forms.Label lblDigit;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.Label lblSelectCode;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Button btnUserCodeCopyToAll;
        private System.Windows.Forms.Button btnShow2;
        private System.Windows.Forms.Label lblCodePanel;
        private System.Windows.Forms.TextBox txtCodePanel;
        private System.Windows.Forms.Label lblDescCode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnImportToRepeater;
        private System.Windows.Forms.Button btnCopyToAll;
    }
}
