namespace PanelAnchise
{
    partial class ucAssegnaUscite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAssegnaUscite));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFiltri = new System.Windows.Forms.Panel();
            this.pnlInOut = new System.Windows.Forms.Panel();
            this.mtbOut = new MetroFramework.Controls.MetroRadioButton();
            this.mtbIn = new MetroFramework.Controls.MetroRadioButton();
            this.lblLabel = new System.Windows.Forms.Label();
            this.lblGruppo = new System.Windows.Forms.Label();
            this.pnlAssegnaObj = new System.Windows.Forms.Panel();
            this.rdbTimer = new MetroFramework.Controls.MetroRadioButton();
            this.rdbNac = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPunti = new MetroFramework.Controls.MetroRadioButton();
            this.rdbZona = new MetroFramework.Controls.MetroRadioButton();
            this.lblCabinet = new System.Windows.Forms.Label();
            this.lblLoop = new System.Windows.Forms.Label();
            this.lblModulo = new System.Windows.Forms.Label();
            this.rdbSelezione = new MetroFramework.Controls.MetroRadioButton();
            this.cmbCabinet = new System.Windows.Forms.ComboBox();
            this.cmbLoop = new System.Windows.Forms.ComboBox();
            this.cmbModulo = new System.Windows.Forms.ComboBox();
            this.rdbLiberi = new MetroFramework.Controls.MetroRadioButton();
            this.rdbAll = new MetroFramework.Controls.MetroRadioButton();
            this.splitContainerInOut = new System.Windows.Forms.SplitContainer();
            this.splitContainerIn = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblAllin = new System.Windows.Forms.Label();
            this.listIn = new System.Windows.Forms.ListView();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lblGruppoIn = new System.Windows.Forms.Label();
            this.listPuntiIn = new System.Windows.Forms.ListView();
            this.splitContainerOut = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lblAllOut = new System.Windows.Forms.Label();
            this.listOut = new System.Windows.Forms.ListView();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.lblGruppoOut = new System.Windows.Forms.Label();
            this.listPuntOut = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFiltri.SuspendLayout();
            this.pnlInOut.SuspendLayout();
            this.pnlAssegnaObj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInOut)).BeginInit();
            this.splitContainerInOut.Panel1.SuspendLayout();
            this.splitContainerInOut.Panel2.SuspendLayout();
            this.splitContainerInOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerIn)).BeginInit();
            this.splitContainerIn.Panel1.SuspendLayout();
            this.splitContainerIn.Panel2.SuspendLayout();
            this.splitContainerIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOut)).BeginInit();
            this.splitContainerOut.Panel1.SuspendLayout();
            this.splitContainerOut.Panel2.SuspendLayout();
            this.splitContainerOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.pnlFiltri);
            this.splitContainer1.Panel1MinSize = 200;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerInOut);
            this.splitContainer1.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // pnlFiltri
            // 
            this.pnlFiltri.Controls.Add(this.pnlInOut);
            this.pnlFiltri.Controls.Add(this.lblLabel);
            this.pnlFiltri.Controls.Add(this.lblGruppo);
            this.pnlFiltri.Controls.Add(this.pnlAssegnaObj);
            this.pnlFiltri.Controls.Add(this.rdbZona);
            this.pnlFiltri.Controls.Add(this.lblCabinet);
            this.pnlFiltri.Controls.Add(this.lblLoop);
            this.pnlFiltri.Controls.Add(this.lblModulo);
            this.pnlFiltri.Controls.Add(this.rdbSelezione);
            this.pnlFiltri.Controls.Add(this.cmbCabinet);
            this.pnlFiltri.Controls.Add(this.cmbLoop);
            this.pnlFiltri.Controls.Add(this.cmbModulo);
            this.pnlFiltri.Controls.Add(this.rdbLiberi);
            this.pnlFiltri.Controls.Add(this.rdbAll);
            this.pnlFiltri.Location = new System.Drawing.Point(0, 0);
            this.pnlFiltri.Name = "pnlFiltri";
            this.pnlFiltri.Size = new System.Drawing.Size(250, 550);
            this.pnlFiltri.TabIndex = 0;
            // 
            // pnlInOut
            // 
            this.pnlInOut.Controls.Add(this.mtbOut);
            this.pnlInOut.Controls.Add(this.mtbIn);
            this.pnlInOut.Location = new System.Drawing.Point(21, 66);
            this.pnlInOut.Name = "pnlInOut";
            this.pnlInOut.Size = new System.Drawing.Size(158, 33);
            this.pnlInOut.TabIndex = 31;
            // 
            // mtbOut
            // 
            this.mtbOut.AutoSize = true;
            this.mtbOut.ForeColor = System.Drawing.Color.White;
            this.mtbOut.Location = new System.Drawing.Point(88, 9);
            this.mtbOut.Name = "mtbOut";
            this.mtbOut.Size = new System.Drawing.Size(48, 15);
            this.mtbOut.TabIndex = 29;
            this.mtbOut.Tag = "2";
            this.mtbOut.Text = "_Out";
            this.mtbOut.UseCustomBackColor = true;
            this.mtbOut.UseCustomForeColor = true;
            this.mtbOut.UseSelectable = true;
            // 
            // mtbIn
            // 
            this.mtbIn.AutoSize = true;
            this.mtbIn.Checked = true;
            this.mtbIn.ForeColor = System.Drawing.Color.White;
            this.mtbIn.Location = new System.Drawing.Point(10, 9);
            this.mtbIn.Name = "mtbIn";
            this.mtbIn.Size = new System.Drawing.Size(38, 15);
            this.mtbIn.TabIndex = 28;
            this.mtbIn.TabStop = true;
            this.mtbIn.Tag = "1";
            this.mtbIn.Text = "_In";
            this.mtbIn.UseCustomBackColor = true;
            this.mtbIn.UseCustomForeColor = true;
            this.mtbIn.UseSelectable = true;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.ForeColor = System.Drawing.Color.White;
            this.lblLabel.Location = new System.Drawing.Point(14, 39);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(74, 21);
            this.lblLabel.TabIndex = 30;
            this.lblLabel.Text = "_Gruppo";
            // 
            // lblGruppo
            // 
            this.lblGruppo.AutoSize = true;
            this.lblGruppo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGruppo.ForeColor = System.Drawing.Color.White;
            this.lblGruppo.Location = new System.Drawing.Point(14, 13);
            this.lblGruppo.Name = "lblGruppo";
            this.lblGruppo.Size = new System.Drawing.Size(58, 17);
            this.lblGruppo.TabIndex = 29;
            this.lblGruppo.Text = "_Gruppo";
            // 
            // pnlAssegnaObj
            // 
            this.pnlAssegnaObj.Controls.Add(this.rdbTimer);
            this.pnlAssegnaObj.Controls.Add(this.rdbNac);
            this.pnlAssegnaObj.Controls.Add(this.rdbPunti);
            this.pnlAssegnaObj.Location = new System.Drawing.Point(30, 345);
            this.pnlAssegnaObj.Name = "pnlAssegnaObj";
            this.pnlAssegnaObj.Size = new System.Drawing.Size(158, 100);
            this.pnlAssegnaObj.TabIndex = 28;
            this.pnlAssegnaObj.Visible = false;
            // 
            // rdbTimer
            // 
            this.rdbTimer.AutoSize = true;
            this.rdbTimer.ForeColor = System.Drawing.Color.White;
            this.rdbTimer.Location = new System.Drawing.Point(27, 51);
            this.rdbTimer.Name = "rdbTimer";
            this.rdbTimer.Size = new System.Drawing.Size(59, 15);
            this.rdbTimer.TabIndex = 31;
            this.rdbTimer.Tag = "3";
            this.rdbTimer.Text = "_Timer";
            this.rdbTimer.UseCustomBackColor = true;
            this.rdbTimer.UseCustomForeColor = true;
            this.rdbTimer.UseSelectable = true;
            this.rdbTimer.CheckedChanged += new System.EventHandler(this.rdbPunti_CheckedChanged);
            // 
            // rdbNac
            // 
            this.rdbNac.AutoSize = true;
            this.rdbNac.ForeColor = System.Drawing.Color.White;
            this.rdbNac.Location = new System.Drawing.Point(27, 30);
            this.rdbNac.Name = "rdbNac";
            this.rdbNac.Size = new System.Drawing.Size(49, 15);
            this.rdbNac.TabIndex = 29;
            this.rdbNac.Tag = "2";
            this.rdbNac.Text = "_Nac";
            this.rdbNac.UseCustomBackColor = true;
            this.rdbNac.UseCustomForeColor = true;
            this.rdbNac.UseSelectable = true;
            this.rdbNac.CheckedChanged += new System.EventHandler(this.rdbPunti_CheckedChanged);
            // 
            // rdbPunti
            // 
            this.rdbPunti.AutoSize = true;
            this.rdbPunti.Checked = true;
            this.rdbPunti.ForeColor = System.Drawing.Color.White;
            this.rdbPunti.Location = new System.Drawing.Point(27, 9);
            this.rdbPunti.Name = "rdbPunti";
            this.rdbPunti.Size = new System.Drawing.Size(56, 15);
            this.rdbPunti.TabIndex = 28;
            this.rdbPunti.TabStop = true;
            this.rdbPunti.Tag = "1";
            this.rdbPunti.Text = "_Punti";
            this.rdbPunti.UseCustomBackColor = true;
            this.rdbPunti.UseCustomForeColor = true;
            this.rdbPunti.UseSelectable = true;
            this.rdbPunti.CheckedChanged += new System.EventHandler(this.rdbPunti_CheckedChanged);
            // 
            // rdbZona
            // 
            this.rdbZona.AutoSize = true;
            this.rdbZona.ForeColor = System.Drawing.Color.White;
            this.rdbZona.Location = new System.Drawing.Point(30, 147);
            this.rdbZona.Name = "rdbZona";
            this.rdbZona.Size = new System.Drawing.Size(117, 15);
            this.rdbZona.TabIndex = 22;
            this.rdbZona.Text = "_Gruppo Corrente";
            this.rdbZona.UseCustomBackColor = true;
            this.rdbZona.UseCustomForeColor = true;
            this.rdbZona.UseSelectable = true;
            this.rdbZona.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // lblCabinet
            // 
            this.lblCabinet.AutoSize = true;
            this.lblCabinet.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCabinet.ForeColor = System.Drawing.Color.White;
            this.lblCabinet.Location = new System.Drawing.Point(28, 191);
            this.lblCabinet.Name = "lblCabinet";
            this.lblCabinet.Size = new System.Drawing.Size(57, 17);
            this.lblCabinet.TabIndex = 21;
            this.lblCabinet.Text = "_Cabinet";
            // 
            // lblLoop
            // 
            this.lblLoop.AutoSize = true;
            this.lblLoop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoop.ForeColor = System.Drawing.Color.White;
            this.lblLoop.Location = new System.Drawing.Point(28, 287);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(43, 17);
            this.lblLoop.TabIndex = 20;
            this.lblLoop.Text = "_Loop";
            // 
            // lblModulo
            // 
            this.lblModulo.AutoSize = true;
            this.lblModulo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModulo.ForeColor = System.Drawing.Color.White;
            this.lblModulo.Location = new System.Drawing.Point(27, 239);
            this.lblModulo.Name = "lblModulo";
            this.lblModulo.Size = new System.Drawing.Size(59, 17);
            this.lblModulo.TabIndex = 19;
            this.lblModulo.Text = "_Modulo";
            // 
            // rdbSelezione
            // 
            this.rdbSelezione.AutoSize = true;
            this.rdbSelezione.Checked = true;
            this.rdbSelezione.ForeColor = System.Drawing.Color.White;
            this.rdbSelezione.Location = new System.Drawing.Point(30, 172);
            this.rdbSelezione.Name = "rdbSelezione";
            this.rdbSelezione.Size = new System.Drawing.Size(77, 15);
            this.rdbSelezione.TabIndex = 18;
            this.rdbSelezione.TabStop = true;
            this.rdbSelezione.Text = "_Selezione";
            this.rdbSelezione.UseCustomBackColor = true;
            this.rdbSelezione.UseCustomForeColor = true;
            this.rdbSelezione.UseSelectable = true;
            this.rdbSelezione.CheckedChanged += new System.EventHandler(this.mtbSelezione_CheckedChanged);
            // 
            // cmbCabinet
            // 
            this.cmbCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCabinet.BackColor = System.Drawing.Color.DimGray;
            this.cmbCabinet.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCabinet.ForeColor = System.Drawing.Color.White;
            this.cmbCabinet.FormattingEnabled = true;
            this.cmbCabinet.Items.AddRange(new object[] {
            "_Cabinet1",
            "_Cabinet2",
            "_Cabinet3",
            "_Cabinet4"});
            this.cmbCabinet.Location = new System.Drawing.Point(30, 211);
            this.cmbCabinet.Name = "cmbCabinet";
            this.cmbCabinet.Size = new System.Drawing.Size(149, 25);
            this.cmbCabinet.TabIndex = 17;
            this.cmbCabinet.SelectionChangeCommitted += new System.EventHandler(this.cmbCabinet_SelectionChangeCommitted);
            // 
            // cmbLoop
            // 
            this.cmbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoop.BackColor = System.Drawing.Color.DimGray;
            this.cmbLoop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoop.ForeColor = System.Drawing.Color.White;
            this.cmbLoop.FormattingEnabled = true;
            this.cmbLoop.Items.AddRange(new object[] {
            "_Loop1",
            "_Loop2"});
            this.cmbLoop.Location = new System.Drawing.Point(30, 303);
            this.cmbLoop.Name = "cmbLoop";
            this.cmbLoop.Size = new System.Drawing.Size(149, 25);
            this.cmbLoop.TabIndex = 16;
            this.cmbLoop.SelectionChangeCommitted += new System.EventHandler(this.cmbCabinet_SelectionChangeCommitted);
            // 
            // cmbModulo
            // 
            this.cmbModulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModulo.BackColor = System.Drawing.Color.DimGray;
            this.cmbModulo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModulo.ForeColor = System.Drawing.Color.White;
            this.cmbModulo.FormattingEnabled = true;
            this.cmbModulo.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbModulo.Location = new System.Drawing.Point(30, 259);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(149, 25);
            this.cmbModulo.TabIndex = 15;
            this.cmbModulo.SelectionChangeCommitted += new System.EventHandler(this.cmbCabinet_SelectionChangeCommitted);
            // 
            // rdbLiberi
            // 
            this.rdbLiberi.AutoSize = true;
            this.rdbLiberi.ForeColor = System.Drawing.Color.White;
            this.rdbLiberi.Location = new System.Drawing.Point(30, 126);
            this.rdbLiberi.Name = "rdbLiberi";
            this.rdbLiberi.Size = new System.Drawing.Size(57, 15);
            this.rdbLiberi.TabIndex = 11;
            this.rdbLiberi.Text = "_Liberi";
            this.rdbLiberi.UseCustomBackColor = true;
            this.rdbLiberi.UseCustomForeColor = true;
            this.rdbLiberi.UseSelectable = true;
            this.rdbLiberi.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.ForeColor = System.Drawing.Color.White;
            this.rdbAll.Location = new System.Drawing.Point(30, 105);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(53, 15);
            this.rdbAll.TabIndex = 10;
            this.rdbAll.Text = "_Tutti";
            this.rdbAll.UseCustomBackColor = true;
            this.rdbAll.UseCustomForeColor = true;
            this.rdbAll.UseSelectable = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // splitContainerInOut
            // 
            this.splitContainerInOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInOut.Location = new System.Drawing.Point(0, 0);
            this.splitContainerInOut.Name = "splitContainerInOut";
            this.splitContainerInOut.Panel1.Controls.Add(this.splitContainerIn);
            this.splitContainerInOut.Panel2.Controls.Add(this.splitContainerOut);
            this.splitContainerInOut.Size = new System.Drawing.Size(496, 550);
            this.splitContainerInOut.SplitterDistance = 248;
            this.splitContainerInOut.TabIndex = 1;
            // 
            // splitContainerIn
            // 
            this.splitContainerIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIn.Location = new System.Drawing.Point(0, 0);
            this.splitContainerIn.Name = "splitContainerIn";
            this.splitContainerIn.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerIn.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainerIn.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainerIn.Size = new System.Drawing.Size(248, 550);
            this.splitContainerIn.SplitterDistance = 275;
            this.splitContainerIn.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lblAllin);
            this.splitContainer2.Panel2.Controls.Add(this.listIn);
            this.splitContainer2.Size = new System.Drawing.Size(248, 275);
            this.splitContainer2.SplitterDistance = 30;
            this.splitContainer2.TabIndex = 13;
            // 
            // lblAllin
            // 
            this.lblAllin.AutoSize = true;
            this.lblAllin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllin.ForeColor = System.Drawing.Color.White;
            this.lblAllin.Location = new System.Drawing.Point(0, 5);
            this.lblAllin.Name = "lblAllin";
            this.lblAllin.Size = new System.Drawing.Size(88, 17);
            this.lblAllin.TabIndex = 30;
            this.lblAllin.Text = "_Lista ingressi";
            // 
            // listIn
            // 
            this.listIn.BackColor = System.Drawing.Color.DimGray;
            this.listIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listIn.ForeColor = System.Drawing.Color.White;
            this.listIn.Location = new System.Drawing.Point(0, 0);
            this.listIn.Name = "listIn";
            this.listIn.Size = new System.Drawing.Size(248, 241);
            this.listIn.SmallImageList = this.imgLST_Inim_H;
            this.listIn.TabIndex = 12;
            this.listIn.UseCompatibleStateImageBehavior = false;
            // 
            // imgLST_Talmenex_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Talmenex_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "sens_ott.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "sens_term.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "sens_ott_term.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "callpoint_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "modulo_IN_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "modulo_OUT_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "sirena_incendio_stdby-01Pic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "modulo_INOUT_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "micro_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "modulo_IN_conv_stby.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "EG100-SensoreGas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "PSU_unit100.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "lamp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "Multi_modulo100.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "modulo 4io-01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "modulo 4rele-01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "modulo 16io-01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(17, "equaz-01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(18, "Extingus.png");
            this.imgLST_Inim_H.Images.SetKeyName(19, "modulo alimentatore-01.gif");
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.lblGruppoIn);
            this.splitContainer4.Panel2.Controls.Add(this.listPuntiIn);
            this.splitContainer4.Size = new System.Drawing.Size(248, 271);
            this.splitContainer4.SplitterDistance = 28;
            this.splitContainer4.TabIndex = 15;
            // 
            // lblGruppoIn
            // 
            this.lblGruppoIn.AutoSize = true;
            this.lblGruppoIn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGruppoIn.ForeColor = System.Drawing.Color.White;
            this.lblGruppoIn.Location = new System.Drawing.Point(0, 5);
            this.lblGruppoIn.Name = "lblGruppoIn";
            this.lblGruppoIn.Size = new System.Drawing.Size(158, 17);
            this.lblGruppoIn.TabIndex = 31;
            this.lblGruppoIn.Text = "_Lista ingressi del gruppo";
            // 
            // listPuntiIn
            // 
            this.listPuntiIn.BackColor = System.Drawing.Color.DimGray;
            this.listPuntiIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntiIn.ForeColor = System.Drawing.Color.White;
            this.listPuntiIn.Location = new System.Drawing.Point(0, 0);
            this.listPuntiIn.Name = "listPuntiIn";
            this.listPuntiIn.Size = new System.Drawing.Size(248, 239);
            this.listPuntiIn.SmallImageList = this.imgLST_Inim_H;
            this.listPuntiIn.TabIndex = 13;
            this.listPuntiIn.UseCompatibleStateImageBehavior = false;
            this.listPuntiIn.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntiIn_MouseDoubleClick);
            // 
            // splitContainerOut
            // 
            this.splitContainerOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerOut.Location = new System.Drawing.Point(0, 0);
            this.splitContainerOut.Name = "splitContainerOut";
            this.splitContainerOut.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerOut.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainerOut.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainerOut.Size = new System.Drawing.Size(244, 550);
            this.splitContainerOut.SplitterDistance = 275;
            this.splitContainerOut.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.lblAllOut);
            this.splitContainer3.Panel2.Controls.Add(this.listOut);
            this.splitContainer3.Size = new System.Drawing.Size(244, 275);
            this.splitContainer3.SplitterDistance = 29;
            this.splitContainer3.TabIndex = 14;
            // 
            // lblAllOut
            // 
            this.lblAllOut.AutoSize = true;
            this.lblAllOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllOut.ForeColor = System.Drawing.Color.White;
            this.lblAllOut.Location = new System.Drawing.Point(0, 5);
            this.lblAllOut.Name = "lblAllOut";
            this.lblAllOut.Size = new System.Drawing.Size(76, 17);
            this.lblAllOut.TabIndex = 33;
            this.lblAllOut.Text = "_Lista uscite";
            // 
            // listOut
            // 
            this.listOut.BackColor = System.Drawing.Color.DimGray;
            this.listOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOut.ForeColor = System.Drawing.Color.White;
            this.listOut.Location = new System.Drawing.Point(0, 0);
            this.listOut.Name = "listOut";
            this.listOut.Size = new System.Drawing.Size(244, 242);
            this.listOut.SmallImageList = this.imgLST_Inim_H;
            this.listOut.TabIndex = 13;
            this.listOut.UseCompatibleStateImageBehavior = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.lblGruppoOut);
            this.splitContainer5.Panel2.Controls.Add(this.listPuntOut);
            this.splitContainer5.Size = new System.Drawing.Size(244, 271);
            this.splitContainer5.SplitterDistance = 28;
            this.splitContainer5.TabIndex = 15;
            // 
            // lblGruppoOut
            // 
            this.lblGruppoOut.AutoSize = true;
            this.lblGruppoOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGruppoOut.ForeColor = System.Drawing.Color.White;
            this.lblGruppoOut.Location = new System.Drawing.Point(0, 5);
            this.lblGruppoOut.Name = "lblGruppoOut";
            this.lblGruppoOut.Size = new System.Drawing.Size(146, 17);
            this.lblGruppoOut.TabIndex = 32;
            this.lblGruppoOut.Text = "_Lista uscite del gruppo";
            // 
            // listPuntOut
            // 
            this.listPuntOut.BackColor = System.Drawing.Color.DimGray;
            this.listPuntOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntOut.ForeColor = System.Drawing.Color.White;
            this.listPuntOut.Location = new System.Drawing.Point(0, 0);
            this.listPuntOut.Name = "listPuntOut";
            this.listPuntOut.Size = new System.Drawing.Size(244, 239);
            this.listPuntOut.SmallImageList = this.imgLST_Inim_H;
            this.listPuntOut.TabIndex = 13;
            this.listPuntOut.UseCompatibleStateImageBehavior = false;
            this.listPuntOut.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntOut_MouseDoubleClick);
            // 
            // ucAssegnaUscite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucAssegnaUscite";
            this.Size = new System.Drawing.Size(750, 550);
            this.Load += new System.EventHandler(this.ucAssegnaZone_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlFiltri.ResumeLayout(false);
            this.pnlFiltri.PerformLayout();
            this.pnlInOut.ResumeLayout(false);
            this.pnlInOut.PerformLayout();
            this.pnlAssegnaObj.ResumeLayout(false);
            this.pnlAssegnaObj.PerformLayout();
            this.splitContainerInOut.Panel1.ResumeLayout(false);
            this.splitContainerInOut.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInOut)).EndInit();
            this.splitContainerInOut.ResumeLayout(false);
            this.splitContainerIn.Panel1.ResumeLayout(false);
            this.splitContainerIn.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerIn)).EndInit();
            this.splitContainerIn.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainerOut.Panel1.ResumeLayout(false);
            this.splitContainerOut.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOut)).EndInit();
            this.splitContainerOut.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFiltri;
        private MetroFramework.Controls.MetroRadioButton rdbLiberi;
        private MetroFramework.Controls.MetroRadioButton rdbAll;
        private System.Windows.Forms.ComboBox cmbLoop;
        private System.Windows.Forms.ComboBox cmbModulo;
        private MetroFramework.Controls.MetroRadioButton rdbSelezione;
        private System.Windows.Forms.ComboBox cmbCabinet;
        private System.Windows.Forms.Label lblCabinet;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.Label lblModulo;
        private MetroFramework.Controls.MetroRadioButton rdbZona;
        private System.Windows.Forms.Panel pnlAssegnaObj;
        private MetroFramework.Controls.MetroRadioButton rdbTimer;
        private MetroFramework.Controls.MetroRadioButton rdbNac;
        private MetroFramework.Controls.MetroRadioButton rdbPunti;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Label lblGruppo;
        private System.Windows.Forms.SplitContainer splitContainerInOut;
        private System.Windows.Forms.SplitContainer splitContainerIn;
        private System.Windows.Forms.SplitContainer splitContainerOut;
        private System.Windows.Forms.Panel pnlInOut;
        private MetroFramework.Controls.MetroRadioButton mtbOut;
        private MetroFramework.Controls.MetroRadioButton mtbIn;
        private System.Windows.Forms.ListView listIn;
        private System.Windows.Forms.ListView listPuntiIn;
        private System.Windows.Forms.ListView listOut;
        private System.Windows.Forms.ListView listPuntOut;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lblAllin;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label lblGruppoIn;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label lblAllOut;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Label lblGruppoOut;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
    }
}
