namespace PanelAnchise
{
    partial class ucAssegnaZone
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAssegnaZone));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlFiltri = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlLeftCommand = new System.Windows.Forms.Panel();
            this.btnEditName = new System.Windows.Forms.Button();
            this.lblPointCount = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.btnAddToZone = new System.Windows.Forms.Button();
            this.btnRemoveFromZone = new System.Windows.Forms.Button();
            this.lblLabel = new System.Windows.Forms.TextBox();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.lsvPunti = new System.Windows.Forms.ListView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlSubTitle = new System.Windows.Forms.Panel();
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlTitle2 = new System.Windows.Forms.Panel();
            this.lblPointTitle = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnChangeModeView = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnInvertiSelezione = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnPointZonaCorrente = new System.Windows.Forms.Button();
            this.btnPointAll = new System.Windows.Forms.Button();
            this.btnPointOther = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFiltri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlLeftCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlSubTitle.SuspendLayout();
            this.pnlTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlTitle2.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFiltri
            // 
            this.pnlFiltri.BackColor = System.Drawing.Color.Transparent;
            this.pnlFiltri.Controls.Add(this.pbLogo);
            this.pnlFiltri.Controls.Add(this.pnlLeftCommand);
            this.pnlFiltri.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltri.ForeColor = System.Drawing.Color.DimGray;
            this.pnlFiltri.Location = new System.Drawing.Point(0, 54);
            this.pnlFiltri.Name = "pnlFiltri";
            this.pnlFiltri.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFiltri.Size = new System.Drawing.Size(220, 546);
            this.pnlFiltri.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_help_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(10, 267);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(200, 269);
            this.pbLogo.TabIndex = 170;
            this.pbLogo.TabStop = false;
            // 
            // pnlLeftCommand
            // 
            this.pnlLeftCommand.Controls.Add(this.lblPointCount);
            this.pnlLeftCommand.Controls.Add(this.lblCount);
            this.pnlLeftCommand.Controls.Add(this.btnClear);
            this.pnlLeftCommand.Controls.Add(this.btnAddToZone);
            this.pnlLeftCommand.Controls.Add(this.btnRemoveFromZone);
            this.pnlLeftCommand.Controls.Add(this.cmbZona);
            this.pnlLeftCommand.Controls.Add(this.btnEditName);
            this.pnlLeftCommand.Controls.Add(this.lblLabel);
            this.pnlLeftCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftCommand.Location = new System.Drawing.Point(10, 10);
            this.pnlLeftCommand.Name = "pnlLeftCommand";
            this.pnlLeftCommand.Size = new System.Drawing.Size(200, 257);
            this.pnlLeftCommand.TabIndex = 24;
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(171, 6);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 169;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // lblPointCount
            // 
            this.lblPointCount.AutoSize = true;
            this.lblPointCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPointCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointCount.ForeColor = System.Drawing.Color.Crimson;
            this.lblPointCount.Location = new System.Drawing.Point(154, 45);
            this.lblPointCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblPointCount.Name = "lblPointCount";
            this.lblPointCount.Size = new System.Drawing.Size(37, 21);
            this.lblPointCount.TabIndex = 1;
            this.lblPointCount.Text = "000";
            this.lblPointCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Crimson;
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCount.Location = new System.Drawing.Point(5, 41);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(149, 29);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "_Elementi Presenti";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.DimGray;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.ImageIndex = 2;
            this.btnClear.ImageList = this.buttonImgList;
            this.btnClear.Location = new System.Drawing.Point(4, 197);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(191, 55);
            this.btnClear.TabIndex = 167;
            this.btnClear.Tag = "0";
            this.btnClear.Text = "_Pulisci Zona";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_add_point.gif");
            this.buttonImgList.Images.SetKeyName(1, "button_remove_point.gif");
            this.buttonImgList.Images.SetKeyName(2, "button_clear.gif");
            // 
            // btnAddToZone
            // 
            this.btnAddToZone.BackColor = System.Drawing.Color.Transparent;
            this.btnAddToZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddToZone.FlatAppearance.BorderSize = 0;
            this.btnAddToZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddToZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToZone.ImageIndex = 0;
            this.btnAddToZone.ImageList = this.buttonImgList;
            this.btnAddToZone.Location = new System.Drawing.Point(4, 75);
            this.btnAddToZone.Name = "btnAddToZone";
            this.btnAddToZone.Size = new System.Drawing.Size(191, 55);
            this.btnAddToZone.TabIndex = 166;
            this.btnAddToZone.Text = "_ Aggiungi A zona";
            this.btnAddToZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddToZone.UseVisualStyleBackColor = false;
            this.btnAddToZone.Click += new System.EventHandler(this.btnAddToZone_Click);
            // 
            // btnRemoveFromZone
            // 
            this.btnRemoveFromZone.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveFromZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveFromZone.FlatAppearance.BorderSize = 0;
            this.btnRemoveFromZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveFromZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveFromZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnRemoveFromZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromZone.ImageIndex = 1;
            this.btnRemoveFromZone.ImageList = this.buttonImgList;
            this.btnRemoveFromZone.Location = new System.Drawing.Point(4, 136);
            this.btnRemoveFromZone.Name = "btnRemoveFromZone";
            this.btnRemoveFromZone.Size = new System.Drawing.Size(191, 55);
            this.btnRemoveFromZone.TabIndex = 165;
            this.btnRemoveFromZone.Text = "_Rimuovi da zona";
            this.btnRemoveFromZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFromZone.UseVisualStyleBackColor = false;
            this.btnRemoveFromZone.Click += new System.EventHandler(this.btnRemoveFromZone_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(5, 5);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(191, 26);
            this.lblLabel.TabIndex = 168;
            this.lblLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbZona
            // 
            this.cmbZona.BackColor = System.Drawing.Color.White;
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbZona.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.Location = new System.Drawing.Point(5, 6);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(190, 24);
            this.cmbZona.TabIndex = 170;
            this.cmbZona.DropDown += new System.EventHandler(this.cmbZona_DropDown);
            this.cmbZona.SelectionChangeCommitted += new System.EventHandler(this.cmbZona_SelectionChangeCommitted);
            // 
            // imgLST_Talmenex_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Talmenex_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "14_device_nac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "15_device_rele.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "16_device_16io.gif");
            this.imgLST_Inim_H.Images.SetKeyName(17, "17_device_equaz.gif");
            this.imgLST_Inim_H.Images.SetKeyName(18, "18_device_ext.gif");
            this.imgLST_Inim_H.Images.SetKeyName(19, "19_device_psu.gif");
            this.imgLST_Inim_H.Images.SetKeyName(20, "20_device_evac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(21, "21_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "23_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "24_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(25, "00_device_sens_fumo_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(26, "01_device_sens_temp_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(27, "02_device_sens_fumo_temp_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(28, "03_device_callpoint_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(29, "04_device_modulo_IN_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(30, "05_device_modulo_OUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(31, "06_device_sounder_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(32, "07_device_modulo_INOUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(33, "08_device_micromodulo_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(34, "09_device_term_IN_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(35, "010_device_sens_gas_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(36, "011_device_alimentatore_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(37, "012_device_lampada_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(38, "013_device_44_IN_OUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(39, "014_device_nac_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(40, "015_device_rele_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(41, "016_device_16io_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(42, "017_device_equaz_01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(43, "018_device_ext_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(44, "019_device_psu_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(45, "020_device_evac_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(46, "021_device_evac_end_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(47, "022_device_mimic_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(48, "023_device_loop_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(49, "024_device_callpoint_1.gif");
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.DimGray;
            this.dgZone.Location = new System.Drawing.Point(10, 230);
            this.dgZone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgZone.Name = "dgZone";
            this.dgZone.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgZone.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgZone.Size = new System.Drawing.Size(560, 265);
            this.dgZone.TabIndex = 20;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlSubTitle);
            this.pnlMain.Controls.Add(this.pnlFiltri);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 600);
            this.pnlMain.TabIndex = 21;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.lsvPunti);
            this.pnlFill.Controls.Add(this.dgZone);
            this.pnlFill.Controls.Add(this.pnlFilter);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(220, 95);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFill.Size = new System.Drawing.Size(580, 505);
            this.pnlFill.TabIndex = 215;
            // 
            // lsvPunti
            // 
            this.lsvPunti.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lsvPunti.BackgroundImageTiled = true;
            this.lsvPunti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvPunti.Cursor = System.Windows.Forms.Cursors.Default;
            this.lsvPunti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPunti.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvPunti.ForeColor = System.Drawing.Color.DimGray;
            this.lsvPunti.Location = new System.Drawing.Point(10, 230);
            this.lsvPunti.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lsvPunti.Name = "lsvPunti";
            this.lsvPunti.Size = new System.Drawing.Size(560, 265);
            this.lsvPunti.TabIndex = 22;
            this.lsvPunti.TileSize = new System.Drawing.Size(300, 300);
            this.lsvPunti.UseCompatibleStateImageBehavior = false;
            this.lsvPunti.Visible = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pnlFilter.Location = new System.Drawing.Point(10, 10);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(560, 220);
            this.pnlFilter.TabIndex = 23;
            this.pnlFilter.Visible = false;
            // 
            // pnlSubTitle
            // 
            this.pnlSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubTitle.Controls.Add(this.pnlTopRight);
            this.pnlSubTitle.Controls.Add(this.pnlTitle2);
            this.pnlSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTitle.Location = new System.Drawing.Point(220, 54);
            this.pnlSubTitle.Name = "pnlSubTitle";
            this.pnlSubTitle.Size = new System.Drawing.Size(580, 41);
            this.pnlSubTitle.TabIndex = 218;
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.lblLegend);
            this.pnlTopRight.Controls.Add(this.pictureBox4);
            this.pnlTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRight.Location = new System.Drawing.Point(380, 0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(200, 41);
            this.pnlTopRight.TabIndex = 218;
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLegend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(30, 17);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(162, 20);
            this.lblLegend.TabIndex = 34;
            this.lblLegend.Text = "_punti assegnati alla zona";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox4.BackColor = System.Drawing.Color.LimeGreen;
            this.pictureBox4.Location = new System.Drawing.Point(4, 17);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 214;
            this.pictureBox4.TabStop = false;
            // 
            // pnlTitle2
            // 
            this.pnlTitle2.Controls.Add(this.lblPointTitle);
            this.pnlTitle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle2.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle2.Name = "pnlTitle2";
            this.pnlTitle2.Padding = new System.Windows.Forms.Padding(5);
            this.pnlTitle2.Size = new System.Drawing.Size(580, 41);
            this.pnlTitle2.TabIndex = 217;
            // 
            // lblPointTitle
            // 
            this.lblPointTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPointTitle.AutoSize = true;
            this.lblPointTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblPointTitle.Location = new System.Drawing.Point(13, 18);
            this.lblPointTitle.Name = "lblPointTitle";
            this.lblPointTitle.Size = new System.Drawing.Size(129, 18);
            this.lblPointTitle.TabIndex = 31;
            this.lblPointTitle.Text = "_Activated Group";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.flpTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 54);
            this.pnlTop.TabIndex = 214;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnChangeModeView);
            this.flpTitle.Controls.Add(this.btnFind);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnSelectAll);
            this.flpTitle.Controls.Add(this.btnInvertiSelezione);
            this.flpTitle.Controls.Add(this.pictureBox2);
            this.flpTitle.Controls.Add(this.btnPointZonaCorrente);
            this.flpTitle.Controls.Add(this.btnPointAll);
            this.flpTitle.Controls.Add(this.btnPointOther);
            this.flpTitle.Controls.Add(this.pictureBox3);
            this.flpTitle.Controls.Add(this.btnFilter);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(800, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnChangeModeView
            // 
            this.btnChangeModeView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeModeView.BackColor = System.Drawing.Color.Crimson;
            this.btnChangeModeView.BackgroundImage = global::PanelAnchise.Properties.Resources.button_table_view;
            this.btnChangeModeView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChangeModeView.FlatAppearance.BorderSize = 0;
            this.btnChangeModeView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeModeView.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeModeView.ForeColor = System.Drawing.Color.White;
            this.btnChangeModeView.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChangeModeView.Location = new System.Drawing.Point(8, 8);
            this.btnChangeModeView.Name = "btnChangeModeView";
            this.btnChangeModeView.Size = new System.Drawing.Size(40, 40);
            this.btnChangeModeView.TabIndex = 173;
            this.btnChangeModeView.UseVisualStyleBackColor = false;
            this.btnChangeModeView.Click += new System.EventHandler(this.btnChangeModeView_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFind.BackColor = System.Drawing.Color.Crimson;
            this.btnFind.BackgroundImage = global::PanelAnchise.Properties.Resources.button_find;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(54, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(40, 40);
            this.btnFind.TabIndex = 190;
            this.btnFind.Text = " ";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(100, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 174;
            this.pictureBox1.TabStop = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAll.BackColor = System.Drawing.Color.Crimson;
            this.btnSelectAll.BackgroundImage = global::PanelAnchise.Properties.Resources.button_select_all;
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnSelectAll.Location = new System.Drawing.Point(114, 8);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(40, 40);
            this.btnSelectAll.TabIndex = 169;
            this.btnSelectAll.Tag = "2";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnInvertiSelezione
            // 
            this.btnInvertiSelezione.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInvertiSelezione.BackColor = System.Drawing.Color.Crimson;
            this.btnInvertiSelezione.BackgroundImage = global::PanelAnchise.Properties.Resources.button_inv_select;
            this.btnInvertiSelezione.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInvertiSelezione.FlatAppearance.BorderSize = 0;
            this.btnInvertiSelezione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvertiSelezione.ForeColor = System.Drawing.Color.DimGray;
            this.btnInvertiSelezione.Location = new System.Drawing.Point(160, 8);
            this.btnInvertiSelezione.Name = "btnInvertiSelezione";
            this.btnInvertiSelezione.Size = new System.Drawing.Size(40, 40);
            this.btnInvertiSelezione.TabIndex = 171;
            this.btnInvertiSelezione.Tag = "2";
            this.btnInvertiSelezione.UseVisualStyleBackColor = false;
            this.btnInvertiSelezione.Click += new System.EventHandler(this.btnInverti_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(206, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 40);
            this.pictureBox2.TabIndex = 175;
            this.pictureBox2.TabStop = false;
            // 
            // btnPointZonaCorrente
            // 
            this.btnPointZonaCorrente.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointZonaCorrente.BackColor = System.Drawing.Color.Green;
            this.btnPointZonaCorrente.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_show_assigned;
            this.btnPointZonaCorrente.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPointZonaCorrente.FlatAppearance.BorderSize = 0;
            this.btnPointZonaCorrente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointZonaCorrente.ForeColor = System.Drawing.Color.DimGray;
            this.btnPointZonaCorrente.Location = new System.Drawing.Point(220, 8);
            this.btnPointZonaCorrente.Name = "btnPointZonaCorrente";
            this.btnPointZonaCorrente.Size = new System.Drawing.Size(40, 40);
            this.btnPointZonaCorrente.TabIndex = 181;
            this.btnPointZonaCorrente.Tag = "2";
            this.btnPointZonaCorrente.UseVisualStyleBackColor = false;
            this.btnPointZonaCorrente.Click += new System.EventHandler(this.btnZonaCorrente_Click);
            // 
            // btnPointAll
            // 
            this.btnPointAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointAll.BackColor = System.Drawing.Color.Crimson;
            this.btnPointAll.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_show_all;
            this.btnPointAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPointAll.FlatAppearance.BorderSize = 0;
            this.btnPointAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnPointAll.Location = new System.Drawing.Point(266, 8);
            this.btnPointAll.Name = "btnPointAll";
            this.btnPointAll.Size = new System.Drawing.Size(40, 40);
            this.btnPointAll.TabIndex = 176;
            this.btnPointAll.Tag = "2";
            this.btnPointAll.UseVisualStyleBackColor = false;
            this.btnPointAll.Click += new System.EventHandler(this.btnPointAll_Click);
            // 
            // btnPointOther
            // 
            this.btnPointOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointOther.BackColor = System.Drawing.Color.Crimson;
            this.btnPointOther.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_show_unassigned;
            this.btnPointOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPointOther.FlatAppearance.BorderSize = 0;
            this.btnPointOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointOther.ForeColor = System.Drawing.Color.DimGray;
            this.btnPointOther.Location = new System.Drawing.Point(312, 8);
            this.btnPointOther.Name = "btnPointOther";
            this.btnPointOther.Size = new System.Drawing.Size(40, 40);
            this.btnPointOther.TabIndex = 177;
            this.btnPointOther.Tag = "2";
            this.btnPointOther.UseVisualStyleBackColor = false;
            this.btnPointOther.Click += new System.EventHandler(this.btnPointOther_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(358, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(8, 40);
            this.pictureBox3.TabIndex = 179;
            this.pictureBox3.TabStop = false;
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFilter.BackColor = System.Drawing.Color.Crimson;
            this.btnFilter.BackgroundImage = global::PanelAnchise.Properties.Resources.button_filter_s;
            this.btnFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter.FlatAppearance.BorderSize = 0;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ForeColor = System.Drawing.Color.DimGray;
            this.btnFilter.Location = new System.Drawing.Point(372, 8);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(40, 40);
            this.btnFilter.TabIndex = 178;
            this.btnFilter.Tag = "2";
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // ucAssegnaZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucAssegnaZone";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucAssegnaZone_Load);
            this.pnlFiltri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlLeftCommand.ResumeLayout(false);
            this.pnlLeftCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlSubTitle.ResumeLayout(false);
            this.pnlTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlTitle2.ResumeLayout(false);
            this.pnlTitle2.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFiltri;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnChangeModeView;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnInvertiSelezione;
        private System.Windows.Forms.ImageList buttonImgList;
        private System.Windows.Forms.Button btnRemoveFromZone;
        private System.Windows.Forms.Button btnAddToZone;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox lblLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnPointAll;
        private System.Windows.Forms.Button btnPointOther;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnPointZonaCorrente;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlFill;
        public System.Windows.Forms.ListView lsvPunti;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel pnlLeftCommand;
        private System.Windows.Forms.Label lblPointCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlSubTitle;
        private System.Windows.Forms.Panel pnlTopRight;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlTitle2;
        private System.Windows.Forms.Label lblPointTitle;
        private System.Windows.Forms.ComboBox cmbZona;
        private System.Windows.Forms.Button btnFind;
    }
}
