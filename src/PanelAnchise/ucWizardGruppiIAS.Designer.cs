namespace PanelAnchise
{
    partial class ucWizardGruppiIAS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWizardGruppiIAS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lsvPoint = new System.Windows.Forms.ListView();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlModuleFilter = new System.Windows.Forms.Panel();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.pnlSubTitle = new System.Windows.Forms.Panel();
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.flpTitle2 = new System.Windows.Forms.Panel();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblOut = new System.Windows.Forms.Label();
            this.pnlFiltri = new System.Windows.Forms.Panel();
            this.pnlLeftCommands = new System.Windows.Forms.Panel();
            this.lblPointCount = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.lblLabel = new System.Windows.Forms.TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.btnClearFilterZone = new System.Windows.Forms.Button();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnClearGroup = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.btnAddToGroup = new System.Windows.Forms.Button();
            this.btnRemoveFromGroup = new System.Windows.Forms.Button();
            this.btnChangeModeView = new System.Windows.Forms.Button();
            this.btnAttivation = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnInvertiSelezione = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnLoadIn = new System.Windows.Forms.Button();
            this.btnLoadEquation = new System.Windows.Forms.Button();
            this.btnLoadButtonDisplay = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLoadOut = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnFilterByZone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlSubTitle.SuspendLayout();
            this.pnlTopRight.SuspendLayout();
            this.flpTitle2.SuspendLayout();
            this.pnlFiltri.SuspendLayout();
            this.pnlLeftCommands.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvPoint
            // 
            this.lsvPoint.BackColor = System.Drawing.Color.White;
            this.lsvPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPoint.ForeColor = System.Drawing.Color.DimGray;
            this.lsvPoint.LargeImageList = this.imgLST_Inim_H;
            this.lsvPoint.Location = new System.Drawing.Point(0, 0);
            this.lsvPoint.Name = "lsvPoint";
            this.lsvPoint.Size = new System.Drawing.Size(560, 235);
            this.lsvPoint.TabIndex = 13;
            this.lsvPoint.UseCompatibleStateImageBehavior = false;
            this.lsvPoint.DoubleClick += new System.EventHandler(this.listIn_DoubleClick);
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
            this.imgLST_Inim_H.Images.SetKeyName(21, "22_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "23_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "24_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "25_device_callpoint.gif");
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
            this.imgLST_Inim_H.Images.SetKeyName(47, "023_device_mimic_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(48, "024_device_loop_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(49, "025_device_callpoint_1.gif");
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.BackgroundColor = System.Drawing.Color.White;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.DimGray;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            this.dgZone.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.dgZone.Size = new System.Drawing.Size(560, 235);
            this.dgZone.TabIndex = 21;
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
            this.pnlMain.TabIndex = 22;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlBottom);
            this.pnlFill.Controls.Add(this.pnlModuleFilter);
            this.pnlFill.Controls.Add(this.pnlFilter);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(220, 95);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFill.Size = new System.Drawing.Size(580, 505);
            this.pnlFill.TabIndex = 215;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.dgZone);
            this.pnlBottom.Controls.Add(this.lsvPoint);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(10, 260);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(560, 235);
            this.pnlBottom.TabIndex = 22;
            // 
            // pnlModuleFilter
            // 
            this.pnlModuleFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlModuleFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModuleFilter.Location = new System.Drawing.Point(10, 40);
            this.pnlModuleFilter.Name = "pnlModuleFilter";
            this.pnlModuleFilter.Size = new System.Drawing.Size(560, 220);
            this.pnlModuleFilter.TabIndex = 23;
            this.pnlModuleFilter.Visible = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Controls.Add(this.btnClearFilterZone);
            this.pnlFilter.Controls.Add(this.cmbZona);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(10, 10);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(560, 30);
            this.pnlFilter.TabIndex = 21;
            this.pnlFilter.Visible = false;
            // 
            // cmbZona
            // 
            this.cmbZona.BackColor = System.Drawing.Color.White;
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbZona.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.ItemHeight = 20;
            this.cmbZona.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbZona.Location = new System.Drawing.Point(0, 0);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(230, 28);
            this.cmbZona.TabIndex = 39;
            this.cmbZona.SelectionChangeCommitted += new System.EventHandler(this.cmbZona_SelectionChangeCommitted);
            // 
            // pnlSubTitle
            // 
            this.pnlSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubTitle.Controls.Add(this.pnlTopRight);
            this.pnlSubTitle.Controls.Add(this.flpTitle2);
            this.pnlSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTitle.Location = new System.Drawing.Point(220, 54);
            this.pnlSubTitle.Name = "pnlSubTitle";
            this.pnlSubTitle.Size = new System.Drawing.Size(580, 41);
            this.pnlSubTitle.TabIndex = 217;
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.lblLegend);
            this.pnlTopRight.Controls.Add(this.pictureBox8);
            this.pnlTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRight.Location = new System.Drawing.Point(328, 0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(252, 41);
            this.pnlTopRight.TabIndex = 214;
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLegend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(35, 17);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(207, 20);
            this.lblLegend.TabIndex = 215;
            this.lblLegend.Text = "_punti assegnati alla zona";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpTitle2
            // 
            this.flpTitle2.Controls.Add(this.lblIn);
            this.flpTitle2.Controls.Add(this.lblOut);
            this.flpTitle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle2.Location = new System.Drawing.Point(0, 0);
            this.flpTitle2.Name = "flpTitle2";
            this.flpTitle2.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle2.Size = new System.Drawing.Size(580, 41);
            this.flpTitle2.TabIndex = 217;
            // 
            // lblIn
            // 
            this.lblIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIn.AutoSize = true;
            this.lblIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIn.ForeColor = System.Drawing.Color.DimGray;
            this.lblIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIn.Location = new System.Drawing.Point(8, 18);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(145, 18);
            this.lblIn.TabIndex = 30;
            this.lblIn.Text = "_Activate the Group";
            // 
            // lblOut
            // 
            this.lblOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOut.AutoSize = true;
            this.lblOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblOut.Location = new System.Drawing.Point(8, 18);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(129, 18);
            this.lblOut.TabIndex = 31;
            this.lblOut.Text = "_Activated Group";
            this.lblOut.Visible = false;
            // 
            // pnlFiltri
            // 
            this.pnlFiltri.BackColor = System.Drawing.Color.Transparent;
            this.pnlFiltri.Controls.Add(this.pbLogo);
            this.pnlFiltri.Controls.Add(this.pnlLeftCommands);
            this.pnlFiltri.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltri.ForeColor = System.Drawing.Color.DimGray;
            this.pnlFiltri.Location = new System.Drawing.Point(0, 54);
            this.pnlFiltri.Name = "pnlFiltri";
            this.pnlFiltri.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFiltri.Size = new System.Drawing.Size(220, 546);
            this.pnlFiltri.TabIndex = 0;
            // 
            // pnlLeftCommands
            // 
            this.pnlLeftCommands.Controls.Add(this.lblPointCount);
            this.pnlLeftCommands.Controls.Add(this.lblCount);
            this.pnlLeftCommands.Controls.Add(this.btnClearGroup);
            this.pnlLeftCommands.Controls.Add(this.btnEditName);
            this.pnlLeftCommands.Controls.Add(this.btnAddToGroup);
            this.pnlLeftCommands.Controls.Add(this.btnRemoveFromGroup);
            this.pnlLeftCommands.Controls.Add(this.lblLabel);
            this.pnlLeftCommands.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftCommands.Location = new System.Drawing.Point(10, 10);
            this.pnlLeftCommands.Name = "pnlLeftCommands";
            this.pnlLeftCommands.Size = new System.Drawing.Size(200, 256);
            this.pnlLeftCommands.TabIndex = 171;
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
            this.lblPointCount.TabIndex = 171;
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
            this.lblCount.TabIndex = 170;
            this.lblCount.Text = "_Elementi Presenti";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_add_point.gif");
            this.buttonImgList.Images.SetKeyName(1, "button_remove_point.gif");
            this.buttonImgList.Images.SetKeyName(2, "button_clear.gif");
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
            this.flpTitle.Controls.Add(this.btnAttivation);
            this.flpTitle.Controls.Add(this.btnFind);
            this.flpTitle.Controls.Add(this.pictureBox5);
            this.flpTitle.Controls.Add(this.btnSelectAll);
            this.flpTitle.Controls.Add(this.btnInvertiSelezione);
            this.flpTitle.Controls.Add(this.pictureBox6);
            this.flpTitle.Controls.Add(this.btnLoadIn);
            this.flpTitle.Controls.Add(this.btnLoadEquation);
            this.flpTitle.Controls.Add(this.btnLoadButtonDisplay);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnLoadOut);
            this.flpTitle.Controls.Add(this.pictureBox7);
            this.flpTitle.Controls.Add(this.btnFilter);
            this.flpTitle.Controls.Add(this.btnFilterByZone);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(800, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnClearFilterZone
            // 
            this.btnClearFilterZone.BackColor = System.Drawing.Color.Crimson;
            this.btnClearFilterZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear_WH;
            this.btnClearFilterZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearFilterZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearFilterZone.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClearFilterZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearFilterZone.ForeColor = System.Drawing.Color.White;
            this.btnClearFilterZone.Location = new System.Drawing.Point(229, 0);
            this.btnClearFilterZone.Name = "btnClearFilterZone";
            this.btnClearFilterZone.Size = new System.Drawing.Size(28, 28);
            this.btnClearFilterZone.TabIndex = 170;
            this.btnClearFilterZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearFilterZone.UseVisualStyleBackColor = false;
            this.btnClearFilterZone.Click += new System.EventHandler(this.btnClearFilterZone_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox8.BackColor = System.Drawing.Color.LimeGreen;
            this.pictureBox8.Location = new System.Drawing.Point(9, 17);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 216;
            this.pictureBox8.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.group_attivation_IN;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(10, 266);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(200, 270);
            this.pbLogo.TabIndex = 170;
            this.pbLogo.TabStop = false;
            // 
            // btnClearGroup
            // 
            this.btnClearGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnClearGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearGroup.FlatAppearance.BorderSize = 0;
            this.btnClearGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnClearGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearGroup.ImageIndex = 2;
            this.btnClearGroup.ImageList = this.buttonImgList;
            this.btnClearGroup.Location = new System.Drawing.Point(4, 197);
            this.btnClearGroup.Name = "btnClearGroup";
            this.btnClearGroup.Size = new System.Drawing.Size(191, 55);
            this.btnClearGroup.TabIndex = 167;
            this.btnClearGroup.Tag = "0";
            this.btnClearGroup.Text = "_Pulisci Zona";
            this.btnClearGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearGroup.UseVisualStyleBackColor = false;
            this.btnClearGroup.Click += new System.EventHandler(this.btnClear_Click);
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
            // 
            // btnAddToGroup
            // 
            this.btnAddToGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnAddToGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddToGroup.FlatAppearance.BorderSize = 0;
            this.btnAddToGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddToGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToGroup.ImageIndex = 0;
            this.btnAddToGroup.ImageList = this.buttonImgList;
            this.btnAddToGroup.Location = new System.Drawing.Point(4, 75);
            this.btnAddToGroup.Name = "btnAddToGroup";
            this.btnAddToGroup.Size = new System.Drawing.Size(191, 55);
            this.btnAddToGroup.TabIndex = 166;
            this.btnAddToGroup.Text = "_ Aggiungi A zona";
            this.btnAddToGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddToGroup.UseVisualStyleBackColor = false;
            this.btnAddToGroup.Click += new System.EventHandler(this.btnAddToGroup_Click);
            // 
            // btnRemoveFromGroup
            // 
            this.btnRemoveFromGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveFromGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveFromGroup.FlatAppearance.BorderSize = 0;
            this.btnRemoveFromGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveFromGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveFromGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnRemoveFromGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromGroup.ImageIndex = 1;
            this.btnRemoveFromGroup.ImageList = this.buttonImgList;
            this.btnRemoveFromGroup.Location = new System.Drawing.Point(4, 136);
            this.btnRemoveFromGroup.Name = "btnRemoveFromGroup";
            this.btnRemoveFromGroup.Size = new System.Drawing.Size(191, 55);
            this.btnRemoveFromGroup.TabIndex = 165;
            this.btnRemoveFromGroup.Text = "_Rimuovi da zona";
            this.btnRemoveFromGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFromGroup.UseVisualStyleBackColor = false;
            this.btnRemoveFromGroup.Click += new System.EventHandler(this.btnRemoveFromGroup_Click);
            // 
            // btnChangeModeView
            // 
            this.btnChangeModeView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeModeView.BackColor = System.Drawing.Color.Crimson;
            this.btnChangeModeView.BackgroundImage = global::PanelAnchise.Properties.Resources.button_multiprogram;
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
            // btnAttivation
            // 
            this.btnAttivation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAttivation.BackColor = System.Drawing.Color.Crimson;
            this.btnAttivation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_stampa;
            this.btnAttivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAttivation.FlatAppearance.BorderSize = 0;
            this.btnAttivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttivation.ForeColor = System.Drawing.Color.DimGray;
            this.btnAttivation.Location = new System.Drawing.Point(54, 8);
            this.btnAttivation.Name = "btnAttivation";
            this.btnAttivation.Size = new System.Drawing.Size(40, 40);
            this.btnAttivation.TabIndex = 190;
            this.btnAttivation.Tag = "2";
            this.btnAttivation.UseVisualStyleBackColor = false;
            this.btnAttivation.Click += new System.EventHandler(this.btnAttivation_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFind.BackColor = System.Drawing.Color.Crimson;
            this.btnFind.BackgroundImage = global::PanelAnchise.Properties.Resources.button_find;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(100, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(40, 40);
            this.btnFind.TabIndex = 189;
            this.btnFind.Text = " ";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox5.Location = new System.Drawing.Point(146, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(8, 40);
            this.pictureBox5.TabIndex = 174;
            this.pictureBox5.TabStop = false;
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
            this.btnSelectAll.Location = new System.Drawing.Point(160, 8);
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
            this.btnInvertiSelezione.Location = new System.Drawing.Point(206, 8);
            this.btnInvertiSelezione.Name = "btnInvertiSelezione";
            this.btnInvertiSelezione.Size = new System.Drawing.Size(40, 40);
            this.btnInvertiSelezione.TabIndex = 171;
            this.btnInvertiSelezione.Tag = "2";
            this.btnInvertiSelezione.UseVisualStyleBackColor = false;
            this.btnInvertiSelezione.Click += new System.EventHandler(this.btnInverti_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox6.Location = new System.Drawing.Point(252, 8);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(8, 40);
            this.pictureBox6.TabIndex = 175;
            this.pictureBox6.TabStop = false;
            // 
            // btnLoadIn
            // 
            this.btnLoadIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadIn.BackColor = System.Drawing.Color.Green;
            this.btnLoadIn.BackgroundImage = global::PanelAnchise.Properties.Resources.button_in_device1;
            this.btnLoadIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadIn.FlatAppearance.BorderSize = 0;
            this.btnLoadIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadIn.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadIn.Location = new System.Drawing.Point(266, 8);
            this.btnLoadIn.Name = "btnLoadIn";
            this.btnLoadIn.Size = new System.Drawing.Size(40, 40);
            this.btnLoadIn.TabIndex = 187;
            this.btnLoadIn.Tag = "_LOAD_IN";
            this.btnLoadIn.UseVisualStyleBackColor = false;
            this.btnLoadIn.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // btnLoadEquation
            // 
            this.btnLoadEquation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadEquation.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadEquation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_equaz;
            this.btnLoadEquation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadEquation.FlatAppearance.BorderSize = 0;
            this.btnLoadEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadEquation.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadEquation.Location = new System.Drawing.Point(312, 8);
            this.btnLoadEquation.Name = "btnLoadEquation";
            this.btnLoadEquation.Size = new System.Drawing.Size(40, 40);
            this.btnLoadEquation.TabIndex = 185;
            this.btnLoadEquation.Tag = "_LOAD_EQ";
            this.btnLoadEquation.UseVisualStyleBackColor = false;
            this.btnLoadEquation.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // btnLoadButtonDisplay
            // 
            this.btnLoadButtonDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadButtonDisplay.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadButtonDisplay.BackgroundImage = global::PanelAnchise.Properties.Resources.button_evac;
            this.btnLoadButtonDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadButtonDisplay.FlatAppearance.BorderSize = 0;
            this.btnLoadButtonDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadButtonDisplay.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadButtonDisplay.Location = new System.Drawing.Point(358, 8);
            this.btnLoadButtonDisplay.Name = "btnLoadButtonDisplay";
            this.btnLoadButtonDisplay.Size = new System.Drawing.Size(40, 40);
            this.btnLoadButtonDisplay.TabIndex = 186;
            this.btnLoadButtonDisplay.Tag = "_LOAD_BTN";
            this.btnLoadButtonDisplay.UseVisualStyleBackColor = false;
            this.btnLoadButtonDisplay.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_next;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(404, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 40);
            this.pictureBox1.TabIndex = 192;
            this.pictureBox1.TabStop = false;
            // 
            // btnLoadOut
            // 
            this.btnLoadOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadOut.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_out_device;
            this.btnLoadOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadOut.FlatAppearance.BorderSize = 0;
            this.btnLoadOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadOut.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadOut.Location = new System.Drawing.Point(423, 8);
            this.btnLoadOut.Name = "btnLoadOut";
            this.btnLoadOut.Size = new System.Drawing.Size(40, 40);
            this.btnLoadOut.TabIndex = 191;
            this.btnLoadOut.Tag = "_LOAD_OUT";
            this.btnLoadOut.UseVisualStyleBackColor = false;
            this.btnLoadOut.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox7.Location = new System.Drawing.Point(469, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(8, 40);
            this.pictureBox7.TabIndex = 179;
            this.pictureBox7.TabStop = false;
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
            this.btnFilter.Location = new System.Drawing.Point(483, 8);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(40, 40);
            this.btnFilter.TabIndex = 178;
            this.btnFilter.Tag = "2";
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFilterByZone
            // 
            this.btnFilterByZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFilterByZone.BackColor = System.Drawing.Color.Crimson;
            this.btnFilterByZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_filter_z;
            this.btnFilterByZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilterByZone.FlatAppearance.BorderSize = 0;
            this.btnFilterByZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterByZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnFilterByZone.Location = new System.Drawing.Point(529, 8);
            this.btnFilterByZone.Name = "btnFilterByZone";
            this.btnFilterByZone.Size = new System.Drawing.Size(40, 40);
            this.btnFilterByZone.TabIndex = 188;
            this.btnFilterByZone.Tag = "2";
            this.btnFilterByZone.UseVisualStyleBackColor = false;
            this.btnFilterByZone.Click += new System.EventHandler(this.btnFilterByZone_Click);
            // 
            // ucWizardGruppiIAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucWizardGruppiIAS";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucWizardGruppi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlSubTitle.ResumeLayout(false);
            this.pnlTopRight.ResumeLayout(false);
            this.flpTitle2.ResumeLayout(false);
            this.flpTitle2.PerformLayout();
            this.pnlFiltri.ResumeLayout(false);
            this.pnlLeftCommands.ResumeLayout(false);
            this.pnlLeftCommands.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvPoint;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlFiltri;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox lblLabel;
        private System.Windows.Forms.Button btnRemoveFromGroup;
        private System.Windows.Forms.Button btnAddToGroup;
        private System.Windows.Forms.Button btnClearGroup;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnChangeModeView;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnInvertiSelezione;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.ImageList buttonImgList;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnLoadIn;
        private System.Windows.Forms.Button btnLoadEquation;
        private System.Windows.Forms.Button btnLoadButtonDisplay;
        private System.Windows.Forms.Button btnAttivation;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnFilterByZone;
        private System.Windows.Forms.Button btnLoadOut;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.ComboBox cmbZona;
        private System.Windows.Forms.Panel pnlModuleFilter;
        private System.Windows.Forms.Panel pnlLeftCommands;
        private System.Windows.Forms.Panel pnlSubTitle;
        private System.Windows.Forms.Panel pnlTopRight;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Panel flpTitle2;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Label lblOut;
        private System.Windows.Forms.Button btnClearFilterZone;
        private System.Windows.Forms.Label lblPointCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
