namespace PanelAnchise
{
    partial class ucLoop
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLoop));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.dgDevice = new System.Windows.Forms.DataGridView();
            this.panelMainSx = new System.Windows.Forms.Panel();
            this.flpRight = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlLoopSettings = new System.Windows.Forms.Panel();
            this.pnlMultipleSelected = new System.Windows.Forms.Panel();
            this.lblMultiTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblPointCount = new System.Windows.Forms.Label();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pbLogoLegend = new System.Windows.Forms.PictureBox();
            this.flpLegend = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLBit1 = new System.Windows.Forms.Panel();
            this.pnlBit1 = new System.Windows.Forms.Panel();
            this.lblBit1 = new System.Windows.Forms.Label();
            this.pnlLBit2 = new System.Windows.Forms.Panel();
            this.pnlBit2 = new System.Windows.Forms.Panel();
            this.lblBit2 = new System.Windows.Forms.Label();
            this.pnlLBit3 = new System.Windows.Forms.Panel();
            this.pnlBit3 = new System.Windows.Forms.Panel();
            this.lblBit3 = new System.Windows.Forms.Label();
            this.pnlLBit4 = new System.Windows.Forms.Panel();
            this.pnlBit4 = new System.Windows.Forms.Panel();
            this.lblBit4 = new System.Windows.Forms.Label();
            this.pnlLBit5 = new System.Windows.Forms.Panel();
            this.pnlBit5 = new System.Windows.Forms.Panel();
            this.lblBit5 = new System.Windows.Forms.Label();
            this.pnlLBit6 = new System.Windows.Forms.Panel();
            this.pnlBit6 = new System.Windows.Forms.Panel();
            this.lblBit6 = new System.Windows.Forms.Label();
            this.pnlLBit7 = new System.Windows.Forms.Panel();
            this.pnlBit7 = new System.Windows.Forms.Panel();
            this.lblBit7 = new System.Windows.Forms.Label();
            this.pnlLBit8 = new System.Windows.Forms.Panel();
            this.pnlBit8 = new System.Windows.Forms.Panel();
            this.lblBit8 = new System.Windows.Forms.Label();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.lblSelectPoint = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpenMultiprogram = new System.Windows.Forms.Button();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.btnChangeModeView = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnLabelImport = new System.Windows.Forms.Button();
            this.btnLabelExport = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnReaddressApp = new System.Windows.Forms.Button();
            this.btnExportJson = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnAggiorna = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pcbSpace = new System.Windows.Forms.PictureBox();
            this.btnCheckLoop = new System.Windows.Forms.Button();
            this.lblCheckLoop = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tsmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMultiprogramma = new System.Windows.Forms.ToolStripMenuItem();
            this.tsLED = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOUTPUT = new System.Windows.Forms.ToolStripMenuItem();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.imgLoopOrder = new System.Windows.Forms.ImageList(this.components);
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.imgLST_Inim_H_Remote = new System.Windows.Forms.ImageList(this.components);
            this.NoImg = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlMultipleSelected.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.flpLegend.SuspendLayout();
            this.pnlNoSelect.SuspendLayout();
            this.flpTitle.SuspendLayout();
            this.tsmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 700);
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.dgDevice);
            this.pnlFill.Controls.Add(this.panelMainSx);
            this.pnlFill.Controls.Add(this.flpRight);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            // 
            // dgDevice
            // 
            this.dgDevice.AllowUserToAddRows = false;
            this.dgDevice.AllowUserToDeleteRows = false;
            this.dgDevice.AllowUserToResizeRows = false;
            this.dgDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDevice.BackgroundColor = System.Drawing.Color.White;
            this.dgDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDevice.ContextMenuStrip = this.tsmMenu;
            this.dgDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDevice.Name = "dgDevice";
            this.dgDevice.RowHeadersVisible = false;
            this.dgDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDevice.TabIndex = 0;
            this.dgDevice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDevice_CellEndEdit);
            this.dgDevice.SelectionChanged += new System.EventHandler(this.dgDevice_SelectionChanged);
            // 
            // panelMainSx
            // 
            this.panelMainSx.BackColor = System.Drawing.Color.White;
            this.panelMainSx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainSx.Name = "panelMainSx";
            this.panelMainSx.Visible = false;
            // 
            // flpRight
            // 
            this.flpRight.BackColor = System.Drawing.Color.Transparent;
            this.flpRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.flpRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpRight.Name = "flpRight";
            this.flpRight.Size = new System.Drawing.Size(340, 600);
            this.flpRight.Visible = false;
            this.flpRight.WrapContents = false;
            this.flpRight.Resize += new System.EventHandler(this.flpRight_Resize);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnlLoopSettings);
            this.pnlLeft.Controls.Add(this.pnlMultipleSelected);
            this.pnlLeft.Controls.Add(this.pnlLegend);
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(352, 639);
            // 
            // pnlLoopSettings
            // 
            this.pnlLoopSettings.AutoScroll = true;
            this.pnlLoopSettings.BackColor = System.Drawing.Color.White;
            this.pnlLoopSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoopSettings.Name = "pnlLoopSettings";
            this.pnlLoopSettings.Visible = false;
            // 
            // pnlMultipleSelected
            // 
            this.pnlMultipleSelected.BackColor = System.Drawing.Color.White;
            this.pnlMultipleSelected.Controls.Add(this.lblPointCount);
            this.pnlMultipleSelected.Controls.Add(this.lblCount);
            this.pnlMultipleSelected.Controls.Add(this.lblMultiTitle);
            this.pnlMultipleSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMultipleSelected.Name = "pnlMultipleSelected";
            this.pnlMultipleSelected.Visible = false;
            // 
            // lblMultiTitle
            // 
            this.lblMultiTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMultiTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblMultiTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblMultiTitle.Name = "lblMultiTitle";
            this.lblMultiTitle.Size = new System.Drawing.Size(332, 60);
            this.lblMultiTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCount.ForeColor = System.Drawing.Color.DimGray;
            this.lblCount.Location = new System.Drawing.Point(10, 70);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(220, 40);
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPointCount
            // 
            this.lblPointCount.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblPointCount.ForeColor = System.Drawing.Color.DimGray;
            this.lblPointCount.Location = new System.Drawing.Point(236, 70);
            this.lblPointCount.Name = "lblPointCount";
            this.lblPointCount.Size = new System.Drawing.Size(90, 40);
            this.lblPointCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblLegend);
            this.pnlLegend.Controls.Add(this.pbLogoLegend);
            this.pnlLegend.Controls.Add(this.flpLegend);
            this.pnlLegend.Controls.Add(this.lblConnectionStatus);
            this.pnlLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Visible = false;
            // 
            // lblLegend
            // 
            this.lblLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(13, 7);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(303, 50);
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbLogoLegend
            // 
            this.pbLogoLegend.BackgroundImage = global::PanelAnchise.Properties.Resources.previdia_connected;
            this.pbLogoLegend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoLegend.Location = new System.Drawing.Point(9, 434);
            this.pbLogoLegend.Name = "pbLogoLegend";
            this.pbLogoLegend.Size = new System.Drawing.Size(307, 189);
            this.pbLogoLegend.TabStop = false;
            // 
            // flpLegend
            // 
            this.flpLegend.Controls.Add(this.pnlLBit1);
            this.flpLegend.Controls.Add(this.pnlLBit2);
            this.flpLegend.Controls.Add(this.pnlLBit3);
            this.flpLegend.Controls.Add(this.pnlLBit4);
            this.flpLegend.Controls.Add(this.pnlLBit5);
            this.flpLegend.Controls.Add(this.pnlLBit6);
            this.flpLegend.Controls.Add(this.pnlLBit7);
            this.flpLegend.Controls.Add(this.pnlLBit8);
            this.flpLegend.Location = new System.Drawing.Point(6, 67);
            this.flpLegend.Name = "flpLegend";
            this.flpLegend.Size = new System.Drawing.Size(323, 331);
            // 
            // pnlLBit1 .. pnlLBit8: a colour square and its label, one legend entry each
            // 
            this.InitLegendEntry(this.pnlLBit1, this.pnlBit1, this.lblBit1, "Bit1", System.Drawing.Color.Red);
            this.InitLegendEntry(this.pnlLBit2, this.pnlBit2, this.lblBit2, "Bit2", System.Drawing.Color.Orange);
            this.InitLegendEntry(this.pnlLBit3, this.pnlBit3, this.lblBit3, "Bit3", System.Drawing.Color.Gold);
            this.InitLegendEntry(this.pnlLBit4, this.pnlBit4, this.lblBit4, "Bit4", System.Drawing.Color.DodgerBlue);
            this.InitLegendEntry(this.pnlLBit5, this.pnlBit5, this.lblBit5, "Bit5", System.Drawing.Color.DimGray);
            this.InitLegendEntry(this.pnlLBit6, this.pnlBit6, this.lblBit6, "Bit6", System.Drawing.Color.LimeGreen);
            this.InitLegendEntry(this.pnlLBit7, this.pnlBit7, this.lblBit7, "Bit7", System.Drawing.Color.Purple);
            this.InitLegendEntry(this.pnlLBit8, this.pnlBit8, this.lblBit8, "Bit8", System.Drawing.Color.Black);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Font = new System.Drawing.Font("Arial", 12F);
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblConnectionStatus.Location = new System.Drawing.Point(12, 406);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(304, 22);
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.Controls.Add(this.lblSelectPoint);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Name = "pnlNoSelect";
            // 
            // lblSelectPoint
            // 
            this.lblSelectPoint.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblSelectPoint.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectPoint.Location = new System.Drawing.Point(3, 74);
            this.lblSelectPoint.Name = "lblSelectPoint";
            this.lblSelectPoint.Size = new System.Drawing.Size(187, 123);
            this.lblSelectPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(193, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_point;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(8, 320);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(321, 270);
            this.pbLogo.TabStop = false;
            // 
            // flpTitle: the loop's command bar. ucLoop_Load moves pcbSpace, btnCheckLoop and
            // lblCheckLoop behind the logic-swap controls of the common line.
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnOpenMultiprogram);
            this.flpTitle.Controls.Add(this.btnRealtime);
            this.flpTitle.Controls.Add(this.btnChangeModeView);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnAdd);
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Controls.Add(this.pictureBox4);
            this.flpTitle.Controls.Add(this.btnLabelImport);
            this.flpTitle.Controls.Add(this.btnLabelExport);
            this.flpTitle.Controls.Add(this.pictureBox5);
            this.flpTitle.Controls.Add(this.btnPrint);
            this.flpTitle.Controls.Add(this.pictureBox2);
            this.flpTitle.Controls.Add(this.btnReaddressApp);
            this.flpTitle.Controls.Add(this.btnExportJson);
            this.flpTitle.Controls.Add(this.pictureBox3);
            this.flpTitle.Controls.Add(this.btnAggiorna);
            this.flpTitle.Controls.Add(this.btnUpdate);
            this.flpTitle.Controls.Add(this.pcbSpace);
            this.flpTitle.Controls.Add(this.btnCheckLoop);
            this.flpTitle.Controls.Add(this.lblCheckLoop);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 61);
            this.InitTitleButton(this.btnOpenMultiprogram, "btnOpenMultiprogram", global::PanelAnchise.Properties.Resources.button_multiprogram);
            this.btnOpenMultiprogram.Click += new System.EventHandler(this.btnMultiprogram_Click);
            this.InitTitleButton(this.btnRealtime, "btnRealtime", global::PanelAnchise.Properties.Resources.button_realtime);
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click);
            this.InitTitleButton(this.btnChangeModeView, "btnChangeModeView", global::PanelAnchise.Properties.Resources.button_tree);
            this.btnChangeModeView.Click += new System.EventHandler(this.btnChangeModeView_Click);
            this.InitSpacer(this.pictureBox1, "pictureBox1");
            this.InitTitleButton(this.btnAdd, "btnAdd", global::PanelAnchise.Properties.Resources.button_add_2);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.InitTitleButton(this.btnDelete, "btnDelete", global::PanelAnchise.Properties.Resources.button_action_del);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.InitSpacer(this.pictureBox4, "pictureBox4");
            this.InitTitleButton(this.btnLabelImport, "btnLabelImport", global::PanelAnchise.Properties.Resources.button_label_import);
            this.btnLabelImport.Click += new System.EventHandler(this.btnLabelImport_Click);
            this.InitTitleButton(this.btnLabelExport, "btnLabelExport", global::PanelAnchise.Properties.Resources.button_label_export);
            this.btnLabelExport.Click += new System.EventHandler(this.btnLabelExport_Click);
            this.InitSpacer(this.pictureBox5, "pictureBox5");
            this.InitTitleButton(this.btnPrint, "btnPrint", global::PanelAnchise.Properties.Resources.button_stampa);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.InitSpacer(this.pictureBox2, "pictureBox2");
            this.InitTitleButton(this.btnReaddressApp, "btnReaddressApp", global::PanelAnchise.Properties.Resources.button_address);
            this.btnReaddressApp.Visible = false;
            this.btnReaddressApp.Click += new System.EventHandler(this.btnReaddressApp_Click);
            this.InitTitleButton(this.btnExportJson, "btnExportJson", global::PanelAnchise.Properties.Resources.button_exportToAll);
            this.btnExportJson.Visible = false;
            this.btnExportJson.Click += new System.EventHandler(this.btnExportJson_Click);
            this.InitSpacer(this.pictureBox3, "pictureBox3");
            this.InitTitleButton(this.btnAggiorna, "btnAggiorna", global::PanelAnchise.Properties.Resources.button_update_WH);
            this.btnAggiorna.Click += new System.EventHandler(this.btnAggiorna_Click);
            this.InitTitleButton(this.btnUpdate, "btnUpdate", global::PanelAnchise.Properties.Resources.button_chain);
            this.btnUpdate.Click += new System.EventHandler(this.btnImport_Click);
            this.InitSpacer(this.pcbSpace, "pcbSpace");
            this.InitTitleButton(this.btnCheckLoop, "btnCheckLoop", global::PanelAnchise.Properties.Resources.button_check_2);
            this.btnCheckLoop.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckLoop.Visible = false;
            // 
            // lblCheckLoop
            // 
            this.lblCheckLoop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCheckLoop.ForeColor = System.Drawing.Color.DimGray;
            this.lblCheckLoop.Name = "lblCheckLoop";
            this.lblCheckLoop.Size = new System.Drawing.Size(150, 40);
            this.lblCheckLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCheckLoop.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tsmMenu
            // 
            this.tsmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMultiprogramma,
            this.tsLED,
            this.tsOUTPUT});
            this.tsmMenu.Name = "tsmMenu";
            this.tsmMenu.Opening += new System.ComponentModel.CancelEventHandler(this.tsmMenu_Opening);
            this.tsMultiprogramma.Name = "tsMultiprogramma";
            this.tsMultiprogramma.Click += new System.EventHandler(this.btnMultiprogram_Click);
            this.tsLED.Name = "tsLED";
            this.tsLED.Click += new System.EventHandler(this.tsLED_Click);
            this.tsOUTPUT.Name = "tsOUTPUT";
            this.tsOUTPUT.Click += new System.EventHandler(this.tsOUTPUT_Click);
            // 
            // printDoc
            // 
            this.printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Document = this.printDoc;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Click += new System.EventHandler(this.printPreviewDialog1_Click);
            // 
            // image lists
            // 
            this.imgLoopOrder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLoopOrder.ImageStream")));
            this.imgLoopOrder.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H_Remote.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H_Remote.ImageStream")));
            this.imgLST_Inim_H_Remote.TransparentColor = System.Drawing.Color.Transparent;
            this.NoImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("NoImg.ImageStream")));
            this.NoImg.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ucLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Name = "ucLoop";
            this.Size = new System.Drawing.Size(900, 700);
            this.Load += new System.EventHandler(this.ucLoop_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlMultipleSelected.ResumeLayout(false);
            this.pnlLegend.ResumeLayout(false);
            this.flpLegend.ResumeLayout(false);
            this.pnlNoSelect.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            this.tsmMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void InitLegendEntry(System.Windows.Forms.Panel entry, System.Windows.Forms.Panel colour, System.Windows.Forms.Label label, string bit, System.Drawing.Color backColor)
        {
            entry.Controls.Add(colour);
            entry.Controls.Add(label);
            entry.Name = "pnlL" + bit;
            colour.Name = "pnl" + bit;
            label.Name = "lbl" + bit;
            entry.Size = new System.Drawing.Size(307, 64);
            colour.BackColor = backColor;
            colour.Location = new System.Drawing.Point(26, 7);
            colour.Size = new System.Drawing.Size(50, 50);
            label.Font = new System.Drawing.Font("Arial", 12F);
            label.ForeColor = System.Drawing.Color.DimGray;
            label.Location = new System.Drawing.Point(93, 7);
            label.Size = new System.Drawing.Size(171, 50);
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        private void InitTitleButton(System.Windows.Forms.Button button, string name, System.Drawing.Image image)
        {
            button.Name = name;
            button.Anchor = System.Windows.Forms.AnchorStyles.Left;
            button.BackColor = System.Drawing.Color.Crimson;
            button.BackgroundImage = image;
            button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.ForeColor = System.Drawing.Color.White;
            button.Size = new System.Drawing.Size(40, 40);
            button.UseVisualStyleBackColor = false;
        }

        private void InitSpacer(System.Windows.Forms.PictureBox spacer, string name)
        {
            spacer.Name = name;
            spacer.BackColor = System.Drawing.Color.Transparent;
            spacer.Size = new System.Drawing.Size(8, 40);
            spacer.TabStop = false;
        }

        #endregion
    }
}
