namespace PanelAnchise
{
    public partial class FormReaddressFromApp
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReaddressFromApp));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgLoop = new System.Windows.Forms.DataGridView();
            this.dgLoopFromProcedure = new System.Windows.Forms.DataGridView();
            this.Stato2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Logico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fisico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Padre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Img = new System.Windows.Forms.DataGridViewImageColumn();
            this.Stato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PosizioneTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MapPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Messaggio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btAggiornaAll = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.lblOld = new System.Windows.Forms.Label();
            this.lblLoopFromProcedure = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnTest = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.dgFromApp = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatoApp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFromApp = new System.Windows.Forms.Label();
            this.btnUpApp = new System.Windows.Forms.Button();
            this.btnDownApp = new System.Windows.Forms.Button();
            this.btnSuRam = new System.Windows.Forms.Button();
            this.btnGiuRam = new System.Windows.Forms.Button();
            this.btnAcquireFromPanel = new System.Windows.Forms.Button();
            this.btnUpProcedure = new System.Windows.Forms.Button();
            this.btnDownProcedure = new System.Windows.Forms.Button();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.lblZoneApp = new System.Windows.Forms.Label();
            this.lblZone = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.flwPanelZoneApp = new System.Windows.Forms.FlowLayoutPanel();
            this.flwPanelZone = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZoneConfig = new System.Windows.Forms.Button();
            this.btnViewRam = new System.Windows.Forms.Button();
            this.pnlRam = new System.Windows.Forms.Panel();
            this.imagelistApp = new System.Windows.Forms.ImageList(this.components);
            this.imgProcedure = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgLoopFromProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFromApp)).BeginInit();
            this.pnlZone.SuspendLayout();
            this.pnlRam.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgLoop
            // 
            this.dgLoop.AllowUserToAddRows = false;
            this.dgLoop.AllowUserToResizeRows = false;
            this.dgLoop.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgLoop.ColumnHeadersHeight = 30;
            this.dgLoop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgLoop.Location = new System.Drawing.Point(46, 25);
            this.dgLoop.Name = "dgLoop";
            this.dgLoop.RowHeadersVisible = false;
            this.dgLoop.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgLoop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLoop.Size = new System.Drawing.Size(339, 432);
            this.dgLoop.TabIndex = 1;
            // 
            // dgLoopFromProcedure
            // 
            this.dgLoopFromProcedure.AllowUserToAddRows = false;
            this.dgLoopFromProcedure.AllowUserToResizeRows = false;
            this.dgLoopFromProcedure.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgLoopFromProcedure.ColumnHeadersHeight = 30;
            this.dgLoopFromProcedure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgLoopFromProcedure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Stato2,
            this.Logico,
            this.Fisico,
            this.Tipo,
            this.Padre,
            this.Img,
            this.Stato,
            this.PosizioneTemp,
            this.MapPos,
            this.Messaggio});
            this.dgLoopFromProcedure.Location = new System.Drawing.Point(420, 27);
            this.dgLoopFromProcedure.Name = "dgLoopFromProcedure";
            this.dgLoopFromProcedure.RowHeadersVisible = false;
            this.dgLoopFromProcedure.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLoopFromProcedure.Size = new System.Drawing.Size(594, 432);
            this.dgLoopFromProcedure.TabIndex = 2;
            this.dgLoopFromProcedure.Visible = false;
            this.dgLoopFromProcedure.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellContentClick);
            this.dgLoopFromProcedure.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellContentDoubleClick);
            this.dgLoopFromProcedure.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoopFromProcedure_CellEndEdit);
            this.dgLoopFromProcedure.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dgLoopFromProcedure.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellMouseLeave);
            this.dgLoopFromProcedure.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgLoopFromProcedure_CellMouseMove);
            this.dgLoopFromProcedure.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgLoop2_CellPainting);
            this.dgLoopFromProcedure.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgLoop2_Scroll);
            // 
            // Stato2
            // 
            this.Stato2.FillWeight = 50F;
            this.Stato2.HeaderText = "";
            this.Stato2.Name = "Stato2";
            this.Stato2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Stato2.Width = 60;
            // 
            // Logico
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Logico.DefaultCellStyle = dataGridViewCellStyle1;
            this.Logico.HeaderText = "Address";
            this.Logico.Name = "Logico";
            this.Logico.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Logico.Width = 120;
            // 
            // Fisico
            // 
            this.Fisico.HeaderText = "Serial N";
            this.Fisico.Name = "Fisico";
            this.Fisico.ReadOnly = true;
            this.Fisico.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Fisico.Width = 200;
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.Visible = false;
            // 
            // Padre
            // 
            this.Padre.HeaderText = "Padre";
            this.Padre.Name = "Padre";
            this.Padre.ReadOnly = true;
            this.Padre.Visible = false;
            // 
            // Img
            // 
            this.Img.HeaderText = "";
            this.Img.Name = "Img";
            this.Img.ReadOnly = true;
            this.Img.Visible = false;
            this.Img.Width = 30;
            // 
            // Stato
            // 
            this.Stato.HeaderText = "Stato";
            this.Stato.Name = "Stato";
            this.Stato.ReadOnly = true;
            this.Stato.Visible = false;
            // 
            // PosizioneTemp
            // 
            this.PosizioneTemp.HeaderText = "PosizioneTemp";
            this.PosizioneTemp.Name = "PosizioneTemp";
            this.PosizioneTemp.ReadOnly = true;
            this.PosizioneTemp.Visible = false;
            // 
            // MapPos
            // 
            this.MapPos.HeaderText = "Map Position";
            this.MapPos.Name = "MapPos";
            this.MapPos.ReadOnly = true;
            this.MapPos.Visible = false;
            // 
            // Messaggio
            // 
            this.Messaggio.HeaderText = "";
            this.Messaggio.Name = "Messaggio";
            this.Messaggio.ReadOnly = true;
            this.Messaggio.Visible = false;
            this.Messaggio.Width = 200;
            // 
            // btAggiornaAll
            // 
            this.btAggiornaAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAggiornaAll.Location = new System.Drawing.Point(1103, 246);
            this.btAggiornaAll.Name = "btAggiornaAll";
            this.btAggiornaAll.Size = new System.Drawing.Size(191, 25);
            this.btAggiornaAll.TabIndex = 8;
            this.btAggiornaAll.Text = "Aggiorna Tutti";
            this.btAggiornaAll.UseVisualStyleBackColor = true;
            this.btAggiornaAll.Visible = false;
            this.btAggiornaAll.Click += new System.EventHandler(this.btAggiornaAll_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(1104, 432);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(191, 25);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Visible = false;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btExit
            // 
            this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btExit.Location = new System.Drawing.Point(1103, 464);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(191, 25);
            this.btExit.TabIndex = 10;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // lblOld
            // 
            this.lblOld.AutoSize = true;
            this.lblOld.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOld.Location = new System.Drawing.Point(43, 7);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(131, 16);
            this.lblOld.TabIndex = 12;
            this.lblOld.Text = "Configurazione  PC";
            // 
            // lblLoopFromProcedure
            // 
            this.lblLoopFromProcedure.AutoSize = true;
            this.lblLoopFromProcedure.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoopFromProcedure.Location = new System.Drawing.Point(417, 8);
            this.lblLoopFromProcedure.Name = "lblLoopFromProcedure";
            this.lblLoopFromProcedure.Size = new System.Drawing.Size(253, 16);
            this.lblLoopFromProcedure.TabIndex = 13;
            this.lblLoopFromProcedure.Text = "Configurazione  Acquisita da  Centrale";
            this.lblLoopFromProcedure.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(1104, 215);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 25);
            this.btnTest.TabIndex = 57;
            this.btnTest.Text = "_Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Logico";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Serial Number";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Tipo";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Padre";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Stato";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "MapPos";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 200;
            // 
            // imgLST_Inim_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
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
            this.imgLST_Inim_H.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "FA100.png");
            this.imgLST_Inim_H.Images.SetKeyName(17, "traslatore_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(18, "NoImg.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Uguali.png");
            this.imageList2.Images.SetKeyName(1, "AddGreen.png");
            this.imageList2.Images.SetKeyName(2, "AddRed.png");
            this.imageList2.Images.SetKeyName(3, "AddAlertRed.png");
            this.imageList2.Images.SetKeyName(4, "Delete.png");
            this.imageList2.Images.SetKeyName(5, "AlertYellow.png");
            this.imageList2.Images.SetKeyName(6, "Vuota_Img.png");
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(69, 465);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(191, 25);
            this.btnBack.TabIndex = 61;
            this.btnBack.Text = "<< _Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(823, 465);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(191, 25);
            this.btnForward.TabIndex = 62;
            this.btnForward.Text = "Forward>>";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // dgFromApp
            // 
            this.dgFromApp.AllowUserToAddRows = false;
            this.dgFromApp.AllowUserToResizeRows = false;
            this.dgFromApp.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgFromApp.ColumnHeadersHeight = 30;
            this.dgFromApp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgFromApp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn15,
            this.TipoA,
            this.StatoApp,
            this.Zona});
            this.dgFromApp.Location = new System.Drawing.Point(417, 27);
            this.dgFromApp.Name = "dgFromApp";
            this.dgFromApp.RowHeadersVisible = false;
            this.dgFromApp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFromApp.Size = new System.Drawing.Size(597, 432);
            this.dgFromApp.TabIndex = 63;
            this.dgFromApp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFromApp_CellContentClick);
            this.dgFromApp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFromApp_CellEndEdit);
            this.dgFromApp.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgFromApp_CellMouseMove);
            this.dgFromApp.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgFromApp_CellPainting);
            this.dgFromApp.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgFromApp_Scroll);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.FillWeight = 50F;
            this.dataGridViewButtonColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn9.HeaderText = "Address";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 80;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Serial N";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Label";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Old Serial";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TipoA
            // 
            this.TipoA.HeaderText = "TypeOp";
            this.TipoA.Name = "TipoA";
            this.TipoA.ReadOnly = true;
            this.TipoA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TipoA.Visible = false;
            // 
            // StatoApp
            // 
            this.StatoApp.HeaderText = "StatoApp";
            this.StatoApp.Name = "StatoApp";
            this.StatoApp.ReadOnly = true;
            this.StatoApp.Visible = false;
            // 
            // Zona
            // 
            this.Zona.HeaderText = "Zona";
            this.Zona.Name = "Zona";
            this.Zona.ReadOnly = true;
            // 
            // lblFromApp
            // 
            this.lblFromApp.AutoSize = true;
            this.lblFromApp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromApp.Location = new System.Drawing.Point(417, 8);
            this.lblFromApp.Name = "lblFromApp";
            this.lblFromApp.Size = new System.Drawing.Size(224, 16);
            this.lblFromApp.TabIndex = 64;
            this.lblFromApp.Text = "Configurazione  Acquisita da  App";
            // 
            // btnUpApp
            // 
            this.btnUpApp.BackColor = System.Drawing.Color.Transparent;
            this.btnUpApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpApp.FlatAppearance.BorderSize = 2;
            this.btnUpApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpApp.ForeColor = System.Drawing.Color.Crimson;
            this.btnUpApp.Location = new System.Drawing.Point(1019, 27);
            this.btnUpApp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpApp.Name = "btnUpApp";
            this.btnUpApp.Size = new System.Drawing.Size(40, 45);
            this.btnUpApp.TabIndex = 66;
            this.btnUpApp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUpApp.UseVisualStyleBackColor = false;
            this.btnUpApp.Visible = false;
            this.btnUpApp.Click += new System.EventHandler(this.btnSu_Click);
            // 
            // btnDownApp
            // 
            this.btnDownApp.BackColor = System.Drawing.Color.Transparent;
            this.btnDownApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDownApp.FlatAppearance.BorderSize = 2;
            this.btnDownApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownApp.ForeColor = System.Drawing.Color.Green;
            this.btnDownApp.Location = new System.Drawing.Point(1019, 73);
            this.btnDownApp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDownApp.Name = "btnDownApp";
            this.btnDownApp.Size = new System.Drawing.Size(40, 45);
            this.btnDownApp.TabIndex = 65;
            this.btnDownApp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDownApp.UseVisualStyleBackColor = false;
            this.btnDownApp.Visible = false;
            this.btnDownApp.Click += new System.EventHandler(this.btGiu_Click);
            // 
            // btnSuRam
            // 
            this.btnSuRam.BackColor = System.Drawing.Color.Transparent;
            this.btnSuRam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSuRam.FlatAppearance.BorderSize = 2;
            this.btnSuRam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuRam.ForeColor = System.Drawing.Color.Crimson;
            this.btnSuRam.Location = new System.Drawing.Point(3, 26);
            this.btnSuRam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSuRam.Name = "btnSuRam";
            this.btnSuRam.Size = new System.Drawing.Size(40, 45);
            this.btnSuRam.TabIndex = 68;
            this.btnSuRam.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSuRam.UseVisualStyleBackColor = false;
            this.btnSuRam.Visible = false;
            this.btnSuRam.Click += new System.EventHandler(this.btnSuRam_Click);
            // 
            // btnGiuRam
            // 
            this.btnGiuRam.BackColor = System.Drawing.Color.Transparent;
            this.btnGiuRam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGiuRam.FlatAppearance.BorderSize = 2;
            this.btnGiuRam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGiuRam.ForeColor = System.Drawing.Color.Green;
            this.btnGiuRam.Location = new System.Drawing.Point(3, 71);
            this.btnGiuRam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGiuRam.Name = "btnGiuRam";
            this.btnGiuRam.Size = new System.Drawing.Size(40, 45);
            this.btnGiuRam.TabIndex = 67;
            this.btnGiuRam.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGiuRam.UseVisualStyleBackColor = false;
            this.btnGiuRam.Visible = false;
            this.btnGiuRam.Click += new System.EventHandler(this.btnGiuRam_Click);
            // 
            // btnAcquireFromPanel
            // 
            this.btnAcquireFromPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcquireFromPanel.Enabled = false;
            this.btnAcquireFromPanel.Location = new System.Drawing.Point(1106, 401);
            this.btnAcquireFromPanel.Name = "btnAcquireFromPanel";
            this.btnAcquireFromPanel.Size = new System.Drawing.Size(188, 25);
            this.btnAcquireFromPanel.TabIndex = 69;
            this.btnAcquireFromPanel.Text = "_Acquire From Panel";
            this.btnAcquireFromPanel.UseVisualStyleBackColor = true;
            this.btnAcquireFromPanel.Visible = false;
            this.btnAcquireFromPanel.Click += new System.EventHandler(this.btnAcquireFromPanel_Click);
            // 
            // btnUpProcedure
            // 
            this.btnUpProcedure.BackColor = System.Drawing.Color.Transparent;
            this.btnUpProcedure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpProcedure.FlatAppearance.BorderSize = 2;
            this.btnUpProcedure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpProcedure.ForeColor = System.Drawing.Color.Crimson;
            this.btnUpProcedure.Location = new System.Drawing.Point(1019, 27);
            this.btnUpProcedure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpProcedure.Name = "btnUpProcedure";
            this.btnUpProcedure.Size = new System.Drawing.Size(40, 45);
            this.btnUpProcedure.TabIndex = 71;
            this.btnUpProcedure.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUpProcedure.UseVisualStyleBackColor = false;
            this.btnUpProcedure.Visible = false;
            this.btnUpProcedure.Click += new System.EventHandler(this.btnUpProcedure_Click);
            // 
            // btnDownProcedure
            // 
            this.btnDownProcedure.BackColor = System.Drawing.Color.Transparent;
            this.btnDownProcedure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDownProcedure.FlatAppearance.BorderSize = 2;
            this.btnDownProcedure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownProcedure.ForeColor = System.Drawing.Color.Green;
            this.btnDownProcedure.Location = new System.Drawing.Point(1019, 73);
            this.btnDownProcedure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDownProcedure.Name = "btnDownProcedure";
            this.btnDownProcedure.Size = new System.Drawing.Size(40, 45);
            this.btnDownProcedure.TabIndex = 70;
            this.btnDownProcedure.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDownProcedure.UseVisualStyleBackColor = false;
            this.btnDownProcedure.Visible = false;
            this.btnDownProcedure.Click += new System.EventHandler(this.btnDownProcedure_Click);
            // 
            // pnlZone
            // 
            this.pnlZone.AutoScroll = true;
            this.pnlZone.BackColor = System.Drawing.Color.White;
            this.pnlZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlZone.Controls.Add(this.lblZoneApp);
            this.pnlZone.Controls.Add(this.lblZone);
            this.pnlZone.Controls.Add(this.btnCancel);
            this.pnlZone.Controls.Add(this.btnOk);
            this.pnlZone.Controls.Add(this.flwPanelZoneApp);
            this.pnlZone.Controls.Add(this.flwPanelZone);
            this.pnlZone.Location = new System.Drawing.Point(429, 45);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(512, 445);
            this.pnlZone.TabIndex = 72;
            this.pnlZone.Visible = false;
            // 
            // lblZoneApp
            // 
            this.lblZoneApp.AutoSize = true;
            this.lblZoneApp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneApp.Location = new System.Drawing.Point(206, 14);
            this.lblZoneApp.Name = "lblZoneApp";
            this.lblZoneApp.Size = new System.Drawing.Size(91, 16);
            this.lblZoneApp.TabIndex = 203;
            this.lblZoneApp.Text = "_Zone in App";
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone.Location = new System.Drawing.Point(3, 14);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(119, 16);
            this.lblZone.TabIndex = 202;
            this.lblZone.Text = "_Zone in Solution";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(464, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 201;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(420, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 200;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // flwPanelZoneApp
            // 
            this.flwPanelZoneApp.AutoScroll = true;
            this.flwPanelZoneApp.Location = new System.Drawing.Point(209, 49);
            this.flwPanelZoneApp.Name = "flwPanelZoneApp";
            this.flwPanelZoneApp.Size = new System.Drawing.Size(200, 390);
            this.flwPanelZoneApp.TabIndex = 1;
            // 
            // flwPanelZone
            // 
            this.flwPanelZone.AutoScroll = true;
            this.flwPanelZone.Location = new System.Drawing.Point(3, 49);
            this.flwPanelZone.Name = "flwPanelZone";
            this.flwPanelZone.Size = new System.Drawing.Size(200, 390);
            this.flwPanelZone.TabIndex = 0;
            this.flwPanelZone.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flwPanelZone_Scroll);
            // 
            // btnZoneConfig
            // 
            this.btnZoneConfig.BackColor = System.Drawing.Color.Gold;
            this.btnZoneConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoneConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoneConfig.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoneConfig.ForeColor = System.Drawing.Color.White;
            this.btnZoneConfig.Location = new System.Drawing.Point(1104, 27);
            this.btnZoneConfig.Name = "btnZoneConfig";
            this.btnZoneConfig.Size = new System.Drawing.Size(188, 96);
            this.btnZoneConfig.TabIndex = 73;
            this.btnZoneConfig.Text = "_Zone";
            this.btnZoneConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnZoneConfig.UseVisualStyleBackColor = false;
            this.btnZoneConfig.Click += new System.EventHandler(this.btnZoneConfig_Click);
            // 
            // btnViewRam
            // 
            this.btnViewRam.BackColor = System.Drawing.Color.Transparent;
            this.btnViewRam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewRam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewRam.FlatAppearance.BorderSize = 0;
            this.btnViewRam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewRam.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewRam.ForeColor = System.Drawing.Color.White;
            this.btnViewRam.ImageIndex = 0;
            this.btnViewRam.Location = new System.Drawing.Point(2, 2);
            this.btnViewRam.Margin = new System.Windows.Forms.Padding(0);
            this.btnViewRam.Name = "btnViewRam";
            this.btnViewRam.Size = new System.Drawing.Size(20, 20);
            this.btnViewRam.TabIndex = 195;
            this.btnViewRam.Tag = "";
            this.btnViewRam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnViewRam.UseVisualStyleBackColor = false;
            this.btnViewRam.Click += new System.EventHandler(this.btnSensView_Click);
            // 
            // pnlRam
            // 
            this.pnlRam.Controls.Add(this.lblOld);
            this.pnlRam.Controls.Add(this.btnSuRam);
            this.pnlRam.Controls.Add(this.btnGiuRam);
            this.pnlRam.Controls.Add(this.dgLoop);
            this.pnlRam.Location = new System.Drawing.Point(23, 2);
            this.pnlRam.Name = "pnlRam";
            this.pnlRam.Size = new System.Drawing.Size(388, 457);
            this.pnlRam.TabIndex = 196;
            // 
            // imagelistApp
            // 
            this.imagelistApp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistApp.ImageStream")));
            this.imagelistApp.TransparentColor = System.Drawing.Color.Transparent;
            this.imagelistApp.Images.SetKeyName(0, "Uguali_App.png");
            this.imagelistApp.Images.SetKeyName(1, "AddGreen.png");
            this.imagelistApp.Images.SetKeyName(2, "AddRed.png");
            this.imagelistApp.Images.SetKeyName(3, "Add_Orange.png");
            this.imagelistApp.Images.SetKeyName(4, "Add_Yellow.png");
            this.imagelistApp.Images.SetKeyName(5, "Swap_ok.png");
            this.imagelistApp.Images.SetKeyName(6, "Swap_Yellow.png");
            this.imagelistApp.Images.SetKeyName(7, "Swap_Yellow_Orange.png");
            this.imagelistApp.Images.SetKeyName(8, "Swap_Orange_Orange.png");
            this.imagelistApp.Images.SetKeyName(9, "Delete.png");
            this.imagelistApp.Images.SetKeyName(10, "AlertYellow.png");
            this.imagelistApp.Images.SetKeyName(11, "Vuota_Img.png");
            // 
            // imgProcedure
            // 
            this.imgProcedure.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgProcedure.ImageStream")));
            this.imgProcedure.TransparentColor = System.Drawing.Color.Transparent;
            this.imgProcedure.Images.SetKeyName(0, "Uguali.png");
            this.imgProcedure.Images.SetKeyName(1, "Uguali_31.png");
            this.imgProcedure.Images.SetKeyName(2, "Uguali_32.png");
            this.imgProcedure.Images.SetKeyName(3, "AddGreen.png");
            this.imgProcedure.Images.SetKeyName(4, "AddRed.png");
            this.imgProcedure.Images.SetKeyName(5, "Add_Orange.png");
            this.imgProcedure.Images.SetKeyName(6, "Add_Yellow.png");
            this.imgProcedure.Images.SetKeyName(7, "Delete.png");
            this.imgProcedure.Images.SetKeyName(8, "Swap_ok.png");
            this.imgProcedure.Images.SetKeyName(9, "Swap_Orange_Orange.png");
            this.imgProcedure.Images.SetKeyName(10, "Swap_Yellow.png");
            this.imgProcedure.Images.SetKeyName(11, "Swap_Yellow_Orange.png");
            this.imgProcedure.Images.SetKeyName(12, "Swap_Red.png");
            this.imgProcedure.Images.SetKeyName(13, "AddRed_67.png");
            this.imgProcedure.Images.SetKeyName(14, "Delete_41.png");
            this.imgProcedure.Images.SetKeyName(15, "Delete102.png");
            this.imgProcedure.Images.SetKeyName(16, "Add_Orange_101.png");
            this.imgProcedure.Images.SetKeyName(17, "Vuota_Img.png");
            // 
            // FormReaddressFromApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1298, 501);
            this.Controls.Add(this.btnViewRam);
            this.Controls.Add(this.btnZoneConfig);
            this.Controls.Add(this.pnlZone);
            this.Controls.Add(this.btnAcquireFromPanel);
            this.Controls.Add(this.pnlRam);
            this.Controls.Add(this.btnUpApp);
            this.Controls.Add(this.btnDownApp);
            this.Controls.Add(this.lblFromApp);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblLoopFromProcedure);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btAggiornaAll);
            this.Controls.Add(this.dgFromApp);
            this.Controls.Add(this.dgLoopFromProcedure);
            this.Controls.Add(this.btnUpProcedure);
            this.Controls.Add(this.btnDownProcedure);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormReaddressFromApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReaddressFromApp_FormClosing);
            this.Load += new System.EventHandler(this.FormReaddressFromApp_Load);
            this.ResizeEnd += new System.EventHandler(this.FormReaddressFromApp_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgLoopFromProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFromApp)).EndInit();
            this.pnlZone.ResumeLayout(false);
            this.pnlZone.PerformLayout();
            this.pnlRam.ResumeLayout(false);
            this.pnlRam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
