namespace PanelAnchise
{
partial class ucPanelMicro
{
    /// <summary> 
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Codice generato da Progettazione componenti

    /// <summary> 
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPanelMicro));
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.btnUscite = new System.Windows.Forms.Button();
            this.btnIngressi = new System.Windows.Forms.Button();
            this.btnMappe = new System.Windows.Forms.Button();
            this.btnMatrixEv = new System.Windows.Forms.Button();
            this.btnAction = new System.Windows.Forms.Button();
            this.btnCodici = new System.Windows.Forms.Button();
            this.btnFiltriEventi = new System.Windows.Forms.Button();
            this.btnEquation = new System.Windows.Forms.Button();
            this.btnDataOra = new System.Windows.Forms.Button();
            this.btnLogger = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.btnTimers = new System.Windows.Forms.Button();
            this.btnGruppi = new System.Windows.Forms.Button();
            this.btnZone = new System.Windows.Forms.Button();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.pnlFastSettings = new System.Windows.Forms.Panel();
            this.pcbCloud = new System.Windows.Forms.PictureBox();
            this.pnlFastSettingsPSU = new System.Windows.Forms.Panel();
            this.pcbExp = new System.Windows.Forms.PictureBox();
            this.pcbCCom = new System.Windows.Forms.PictureBox();
            this.pcbLed = new System.Windows.Forms.PictureBox();
            this.pcbCpu = new System.Windows.Forms.PictureBox();
            this.pcbRelay = new System.Windows.Forms.PictureBox();
            this.pcbPsu = new System.Windows.Forms.PictureBox();
            this.pcbSd = new System.Windows.Forms.PictureBox();
            this.pcbExt = new System.Windows.Forms.PictureBox();
            this.pcbDialer = new System.Windows.Forms.PictureBox();
            this.pcbHornet = new System.Windows.Forms.PictureBox();
            this.pcbLx = new System.Windows.Forms.PictureBox();
            this.pcbNac = new System.Windows.Forms.PictureBox();
            this.pcbTx = new System.Windows.Forms.PictureBox();
            this.pcbMap = new System.Windows.Forms.PictureBox();
            this.pcbImage = new System.Windows.Forms.PictureBox();
            this.pnlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCpu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDialer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHornet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // timerShow
            // 
            this.timerShow.Interval = 200;
            this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
            // 
            // btnUscite
            // 
            this.btnUscite.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUscite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUscite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUscite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUscite.ForeColor = System.Drawing.Color.White;
            this.btnUscite.Image = global::PanelAnchise.Properties.Resources.Micro_uscite;
            this.btnUscite.Location = new System.Drawing.Point(173, 554);
            this.btnUscite.Name = "btnUscite";
            this.btnUscite.Size = new System.Drawing.Size(125, 125);
            this.btnUscite.TabIndex = 60;
            this.btnUscite.Tag = "ucUscite";
            this.btnUscite.Text = "_USCITE";
            this.btnUscite.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUscite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUscite.UseVisualStyleBackColor = false;
            this.btnUscite.Click += new System.EventHandler(this.btnUscite_Click);
            // 
            // btnIngressi
            // 
            this.btnIngressi.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnIngressi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIngressi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIngressi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIngressi.ForeColor = System.Drawing.Color.White;
            this.btnIngressi.Image = global::PanelAnchise.Properties.Resources.Micro_ingressi;
            this.btnIngressi.Location = new System.Drawing.Point(173, 423);
            this.btnIngressi.Name = "btnIngressi";
            this.btnIngressi.Size = new System.Drawing.Size(125, 125);
            this.btnIngressi.TabIndex = 59;
            this.btnIngressi.Tag = "ucIngressi";
            this.btnIngressi.Text = "_INGRESSI";
            this.btnIngressi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIngressi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIngressi.UseVisualStyleBackColor = false;
            this.btnIngressi.Click += new System.EventHandler(this.btnIngressi_Click);
            // 
            // btnMappe
            // 
            this.btnMappe.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnMappe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMappe.FlatAppearance.BorderSize = 0;
            this.btnMappe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMappe.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMappe.ForeColor = System.Drawing.Color.White;
            this.btnMappe.Image = global::PanelAnchise.Properties.Resources.cpu_map;
            this.btnMappe.Location = new System.Drawing.Point(309, 555);
            this.btnMappe.Name = "btnMappe";
            this.btnMappe.Size = new System.Drawing.Size(125, 125);
            this.btnMappe.TabIndex = 54;
            this.btnMappe.Text = "_Mappe grafiche";
            this.btnMappe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMappe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMappe.UseVisualStyleBackColor = false;
            this.btnMappe.Click += new System.EventHandler(this.btnMappe_Click);
            // 
            // btnMatrixEv
            // 
            this.btnMatrixEv.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnMatrixEv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMatrixEv.FlatAppearance.BorderSize = 0;
            this.btnMatrixEv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMatrixEv.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMatrixEv.ForeColor = System.Drawing.Color.White;
            this.btnMatrixEv.Image = global::PanelAnchise.Properties.Resources.button_evac;
            this.btnMatrixEv.Location = new System.Drawing.Point(735, 423);
            this.btnMatrixEv.Name = "btnMatrixEv";
            this.btnMatrixEv.Size = new System.Drawing.Size(125, 125);
            this.btnMatrixEv.TabIndex = 53;
            this.btnMatrixEv.Text = "_Matrice di evacuazione";
            this.btnMatrixEv.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMatrixEv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMatrixEv.UseVisualStyleBackColor = false;
            this.btnMatrixEv.Click += new System.EventHandler(this.btnMatrixEv_Click);
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAction.FlatAppearance.BorderSize = 0;
            this.btnAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAction.ForeColor = System.Drawing.Color.White;
            this.btnAction.Image = global::PanelAnchise.Properties.Resources.cpu_azioni;
            this.btnAction.Location = new System.Drawing.Point(877, 423);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(125, 125);
            this.btnAction.TabIndex = 52;
            this.btnAction.Text = "_Action";
            this.btnAction.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAction.UseVisualStyleBackColor = false;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // btnCodici
            // 
            this.btnCodici.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCodici.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCodici.FlatAppearance.BorderSize = 0;
            this.btnCodici.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCodici.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCodici.ForeColor = System.Drawing.Color.White;
            this.btnCodici.Image = global::PanelAnchise.Properties.Resources.cpu_codici;
            this.btnCodici.Location = new System.Drawing.Point(451, 555);
            this.btnCodici.Name = "btnCodici";
            this.btnCodici.Size = new System.Drawing.Size(125, 125);
            this.btnCodici.TabIndex = 51;
            this.btnCodici.Text = "_Codici";
            this.btnCodici.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCodici.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCodici.UseVisualStyleBackColor = false;
            this.btnCodici.Click += new System.EventHandler(this.btnCodici_Click);
            // 
            // btnFiltriEventi
            // 
            this.btnFiltriEventi.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnFiltriEventi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFiltriEventi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFiltriEventi.FlatAppearance.BorderSize = 0;
            this.btnFiltriEventi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFiltriEventi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiltriEventi.ForeColor = System.Drawing.Color.White;
            this.btnFiltriEventi.Image = global::PanelAnchise.Properties.Resources.cpu_filter;
            this.btnFiltriEventi.Location = new System.Drawing.Point(735, 555);
            this.btnFiltriEventi.Name = "btnFiltriEventi";
            this.btnFiltriEventi.Size = new System.Drawing.Size(125, 125);
            this.btnFiltriEventi.TabIndex = 50;
            this.btnFiltriEventi.Text = "_FiltriEventi";
            this.btnFiltriEventi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFiltriEventi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFiltriEventi.UseVisualStyleBackColor = false;
            this.btnFiltriEventi.Click += new System.EventHandler(this.btnFiltriEventi_Click);
            // 
            // btnEquation
            // 
            this.btnEquation.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEquation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEquation.FlatAppearance.BorderSize = 0;
            this.btnEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEquation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEquation.ForeColor = System.Drawing.Color.White;
            this.btnEquation.Image = global::PanelAnchise.Properties.Resources.cpu_equaz;
            this.btnEquation.Location = new System.Drawing.Point(451, 423);
            this.btnEquation.Name = "btnEquation";
            this.btnEquation.Size = new System.Drawing.Size(125, 125);
            this.btnEquation.TabIndex = 49;
            this.btnEquation.Text = "_Equazioni";
            this.btnEquation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEquation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEquation.UseVisualStyleBackColor = false;
            this.btnEquation.Click += new System.EventHandler(this.btnEquation_Click);
            // 
            // btnDataOra
            // 
            this.btnDataOra.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDataOra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataOra.FlatAppearance.BorderSize = 0;
            this.btnDataOra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataOra.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataOra.ForeColor = System.Drawing.Color.White;
            this.btnDataOra.Image = global::PanelAnchise.Properties.Resources.cpu_time;
            this.btnDataOra.Location = new System.Drawing.Point(593, 555);
            this.btnDataOra.Name = "btnDataOra";
            this.btnDataOra.Size = new System.Drawing.Size(125, 125);
            this.btnDataOra.TabIndex = 48;
            this.btnDataOra.Text = "_DateTime";
            this.btnDataOra.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDataOra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDataOra.UseVisualStyleBackColor = false;
            this.btnDataOra.Click += new System.EventHandler(this.btnFestivita_Click);
            // 
            // btnLogger
            // 
            this.btnLogger.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLogger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogger.FlatAppearance.BorderSize = 0;
            this.btnLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogger.ForeColor = System.Drawing.Color.White;
            this.btnLogger.Image = global::PanelAnchise.Properties.Resources.cpu_log;
            this.btnLogger.Location = new System.Drawing.Point(877, 555);
            this.btnLogger.Name = "btnLogger";
            this.btnLogger.Size = new System.Drawing.Size(125, 125);
            this.btnLogger.TabIndex = 47;
            this.btnLogger.Text = "_Logger";
            this.btnLogger.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLogger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLogger.UseVisualStyleBackColor = false;
            this.btnLogger.Click += new System.EventHandler(this.btnLogger_Click);
            // 
            // btnTrigger
            // 
            this.btnTrigger.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTrigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTrigger.FlatAppearance.BorderSize = 0;
            this.btnTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTrigger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrigger.ForeColor = System.Drawing.Color.White;
            this.btnTrigger.Image = global::PanelAnchise.Properties.Resources.cpu_trig;
            this.btnTrigger.Location = new System.Drawing.Point(34, 554);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(125, 125);
            this.btnTrigger.TabIndex = 46;
            this.btnTrigger.Text = "_Trigger";
            this.btnTrigger.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTrigger.UseVisualStyleBackColor = false;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btnTimers
            // 
            this.btnTimers.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTimers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTimers.FlatAppearance.BorderSize = 0;
            this.btnTimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimers.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimers.ForeColor = System.Drawing.Color.White;
            this.btnTimers.Image = global::PanelAnchise.Properties.Resources.cpu_timer;
            this.btnTimers.Location = new System.Drawing.Point(593, 423);
            this.btnTimers.Name = "btnTimers";
            this.btnTimers.Size = new System.Drawing.Size(125, 125);
            this.btnTimers.TabIndex = 45;
            this.btnTimers.Text = "_Timer";
            this.btnTimers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTimers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTimers.UseVisualStyleBackColor = false;
            this.btnTimers.Click += new System.EventHandler(this.btnTimers_Click);
            // 
            // btnGruppi
            // 
            this.btnGruppi.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnGruppi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGruppi.FlatAppearance.BorderSize = 0;
            this.btnGruppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGruppi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGruppi.ForeColor = System.Drawing.Color.White;
            this.btnGruppi.Image = global::PanelAnchise.Properties.Resources.cpu_gruppi;
            this.btnGruppi.Location = new System.Drawing.Point(309, 423);
            this.btnGruppi.Name = "btnGruppi";
            this.btnGruppi.Size = new System.Drawing.Size(125, 125);
            this.btnGruppi.TabIndex = 44;
            this.btnGruppi.Text = "_Gruppi";
            this.btnGruppi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGruppi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGruppi.UseVisualStyleBackColor = false;
            this.btnGruppi.Click += new System.EventHandler(this.btnGruppi_Click);
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZone.ForeColor = System.Drawing.Color.White;
            this.btnZone.Image = global::PanelAnchise.Properties.Resources.cpu_zone;
            this.btnZone.Location = new System.Drawing.Point(34, 422);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(125, 125);
            this.btnZone.TabIndex = 43;
            this.btnZone.Text = "_Zone";
            this.btnZone.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // pnlPanel
            // 
            this.pnlPanel.BackgroundImage = global::PanelAnchise.Properties.Resources.MicroNoLogoExt;
            this.pnlPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPanel.Controls.Add(this.pnlFastSettings);
            this.pnlPanel.Controls.Add(this.pcbCloud);
            this.pnlPanel.Controls.Add(this.pnlFastSettingsPSU);
            this.pnlPanel.Controls.Add(this.pcbExp);
            this.pnlPanel.Controls.Add(this.pcbCCom);
            this.pnlPanel.Controls.Add(this.pcbLed);
            this.pnlPanel.Controls.Add(this.pcbCpu);
            this.pnlPanel.Controls.Add(this.pcbRelay);
            this.pnlPanel.Controls.Add(this.pcbPsu);
            this.pnlPanel.Controls.Add(this.pcbSd);
            this.pnlPanel.Controls.Add(this.pcbExt);
            this.pnlPanel.Controls.Add(this.pcbDialer);
            this.pnlPanel.Controls.Add(this.pcbHornet);
            this.pnlPanel.Controls.Add(this.pcbLx);
            this.pnlPanel.Controls.Add(this.pcbNac);
            this.pnlPanel.Controls.Add(this.pcbTx);
            this.pnlPanel.Controls.Add(this.pcbMap);
            this.pnlPanel.Location = new System.Drawing.Point(34, 31);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(837, 386);
            this.pnlPanel.TabIndex = 2;
            // 
            // pnlFastSettings
            // 
            this.pnlFastSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFastSettings.Location = new System.Drawing.Point(12, 83);
            this.pnlFastSettings.Name = "pnlFastSettings";
            this.pnlFastSettings.Size = new System.Drawing.Size(388, 300);
            this.pnlFastSettings.TabIndex = 56;
            this.pnlFastSettings.Visible = false;
            // 
            // pcbCloud
            // 
            this.pcbCloud.BackColor = System.Drawing.Color.Transparent;
            this.pcbCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.Ascanio_cloud;
            this.pcbCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbCloud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbCloud.Location = new System.Drawing.Point(152, 312);
            this.pcbCloud.Name = "pcbCloud";
            this.pcbCloud.Size = new System.Drawing.Size(70, 74);
            this.pcbCloud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbCloud.TabIndex = 58;
            this.pcbCloud.TabStop = false;
            this.pcbCloud.Tag = "0";
            this.pcbCloud.Click += new System.EventHandler(this.pcbCloud_Click);
            this.pcbCloud.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbCloud.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pnlFastSettingsPSU
            // 
            this.pnlFastSettingsPSU.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFastSettingsPSU.Location = new System.Drawing.Point(364, 83);
            this.pnlFastSettingsPSU.Name = "pnlFastSettingsPSU";
            this.pnlFastSettingsPSU.Size = new System.Drawing.Size(401, 155);
            this.pnlFastSettingsPSU.TabIndex = 57;
            this.pnlFastSettingsPSU.Visible = false;
            // 
            // pcbExp
            // 
            this.pcbExp.BackColor = System.Drawing.Color.Transparent;
            this.pcbExp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExp.Image = global::PanelAnchise.Properties.Resources.Micro_Pulsante_exp;
            this.pcbExp.Location = new System.Drawing.Point(737, 12);
            this.pcbExp.Name = "pcbExp";
            this.pcbExp.Size = new System.Drawing.Size(70, 74);
            this.pcbExp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbExp.TabIndex = 61;
            this.pcbExp.TabStop = false;
            this.pcbExp.Tag = "0";
            this.pcbExp.Click += new System.EventHandler(this.pcbExp_Click);
            // 
            // pcbCCom
            // 
            this.pcbCCom.BackColor = System.Drawing.Color.Transparent;
            this.pcbCCom.BackgroundImage = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_COM;
            this.pcbCCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbCCom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbCCom.Location = new System.Drawing.Point(229, 312);
            this.pcbCCom.Name = "pcbCCom";
            this.pcbCCom.Size = new System.Drawing.Size(70, 74);
            this.pcbCCom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbCCom.TabIndex = 59;
            this.pcbCCom.TabStop = false;
            this.pcbCCom.Tag = "0";
            this.pcbCCom.Click += new System.EventHandler(this.pcbCCom_Click);
            this.pcbCCom.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbCCom.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbLed
            // 
            this.pcbLed.BackColor = System.Drawing.Color.Transparent;
            this.pcbLed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLed.Image = global::PanelAnchise.Properties.Resources.Ascanio_Led;
            this.pcbLed.Location = new System.Drawing.Point(67, 32);
            this.pcbLed.Name = "pcbLed";
            this.pcbLed.Size = new System.Drawing.Size(113, 224);
            this.pcbLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbLed.TabIndex = 12;
            this.pcbLed.TabStop = false;
            this.pcbLed.Tag = "0";
            this.pcbLed.Click += new System.EventHandler(this.pcbLed_Click);
            this.pcbLed.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbLed.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbCpu
            // 
            this.pcbCpu.BackColor = System.Drawing.Color.Transparent;
            this.pcbCpu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbCpu.Image = global::PanelAnchise.Properties.Resources.Ascanio_Display;
            this.pcbCpu.Location = new System.Drawing.Point(240, 43);
            this.pcbCpu.Name = "pcbCpu";
            this.pcbCpu.Size = new System.Drawing.Size(337, 180);
            this.pcbCpu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbCpu.TabIndex = 11;
            this.pcbCpu.TabStop = false;
            this.pcbCpu.Tag = "0";
            this.pcbCpu.Click += new System.EventHandler(this.pcbCpu_Click);
            this.pcbCpu.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbCpu.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbRelay
            // 
            this.pcbRelay.BackColor = System.Drawing.Color.Transparent;
            this.pcbRelay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRelay.Image = global::PanelAnchise.Properties.Resources.Ascanio_Relay;
            this.pcbRelay.Location = new System.Drawing.Point(674, 311);
            this.pcbRelay.Name = "pcbRelay";
            this.pcbRelay.Size = new System.Drawing.Size(70, 74);
            this.pcbRelay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbRelay.TabIndex = 10;
            this.pcbRelay.TabStop = false;
            this.pcbRelay.Tag = "2";
            this.pcbRelay.Visible = false;
            this.pcbRelay.Click += new System.EventHandler(this.pbbRelay_Click);
            this.pcbRelay.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbRelay.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbPsu
            // 
            this.pcbPsu.BackColor = System.Drawing.Color.Transparent;
            this.pcbPsu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbPsu.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_alimentazione;
            this.pcbPsu.Location = new System.Drawing.Point(324, 311);
            this.pcbPsu.Name = "pcbPsu";
            this.pcbPsu.Size = new System.Drawing.Size(70, 74);
            this.pcbPsu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbPsu.TabIndex = 9;
            this.pcbPsu.TabStop = false;
            this.pcbPsu.Tag = "2";
            this.pcbPsu.Click += new System.EventHandler(this.pcbPsu_Click);
            this.pcbPsu.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbPsu.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbSd
            // 
            this.pcbSd.BackColor = System.Drawing.Color.Transparent;
            this.pcbSd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbSd.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_microSD;
            this.pcbSd.Location = new System.Drawing.Point(588, 231);
            this.pcbSd.Name = "pcbSd";
            this.pcbSd.Size = new System.Drawing.Size(70, 74);
            this.pcbSd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbSd.TabIndex = 8;
            this.pcbSd.TabStop = false;
            this.pcbSd.Tag = "2";
            this.pcbSd.Visible = false;
            this.pcbSd.Click += new System.EventHandler(this.pcbSd_Click);
            this.pcbSd.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbSd.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbExt
            // 
            this.pcbExt.BackColor = System.Drawing.Color.Transparent;
            this.pcbExt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExt.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_ext;
            this.pcbExt.Location = new System.Drawing.Point(661, 12);
            this.pcbExt.Name = "pcbExt";
            this.pcbExt.Size = new System.Drawing.Size(70, 74);
            this.pcbExt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbExt.TabIndex = 7;
            this.pcbExt.TabStop = false;
            this.pcbExt.Tag = "0";
            this.pcbExt.Click += new System.EventHandler(this.pcbExt_Click);
            this.pcbExt.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbExt.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbDialer
            // 
            this.pcbDialer.BackColor = System.Drawing.Color.Transparent;
            this.pcbDialer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbDialer.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_dialler;
            this.pcbDialer.Location = new System.Drawing.Point(0, 311);
            this.pcbDialer.Name = "pcbDialer";
            this.pcbDialer.Size = new System.Drawing.Size(70, 74);
            this.pcbDialer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbDialer.TabIndex = 6;
            this.pcbDialer.TabStop = false;
            this.pcbDialer.Tag = "0";
            this.pcbDialer.Click += new System.EventHandler(this.pcbDialer_Click);
            this.pcbDialer.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbDialer.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbHornet
            // 
            this.pcbHornet.BackColor = System.Drawing.Color.Transparent;
            this.pcbHornet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbHornet.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_hornet;
            this.pcbHornet.Location = new System.Drawing.Point(76, 311);
            this.pcbHornet.Name = "pcbHornet";
            this.pcbHornet.Size = new System.Drawing.Size(70, 74);
            this.pcbHornet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbHornet.TabIndex = 5;
            this.pcbHornet.TabStop = false;
            this.pcbHornet.Tag = "0";
            this.pcbHornet.Click += new System.EventHandler(this.pcbHornet_Click);
            this.pcbHornet.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbHornet.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbLx
            // 
            this.pcbLx.BackColor = System.Drawing.Color.Transparent;
            this.pcbLx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLx.Image = global::PanelAnchise.Properties.Resources.Micro_Pulsante_lx;
            this.pcbLx.Location = new System.Drawing.Point(418, 311);
            this.pcbLx.Name = "pcbLx";
            this.pcbLx.Size = new System.Drawing.Size(70, 74);
            this.pcbLx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbLx.TabIndex = 4;
            this.pcbLx.TabStop = false;
            this.pcbLx.Tag = "1";
            this.pcbLx.Click += new System.EventHandler(this.pcbLoop1_Click);
            this.pcbLx.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbLx.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbNac
            // 
            this.pcbNac.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_I_O;
            this.pcbNac.Location = new System.Drawing.Point(588, 311);
            this.pcbNac.Name = "pcbNac";
            this.pcbNac.Size = new System.Drawing.Size(70, 74);
            this.pcbNac.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbNac.TabIndex = 3;
            this.pcbNac.TabStop = false;
            this.pcbNac.Tag = "3";
            this.pcbNac.Click += new System.EventHandler(this.pcbNac4_Click);
            this.pcbNac.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbNac.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbTx
            // 
            this.pcbTx.BackColor = System.Drawing.Color.Transparent;
            this.pcbTx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbTx.Image = global::PanelAnchise.Properties.Resources.Micro_Pulsante_tx;
            this.pcbTx.Location = new System.Drawing.Point(494, 311);
            this.pcbTx.Name = "pcbTx";
            this.pcbTx.Size = new System.Drawing.Size(70, 74);
            this.pcbTx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbTx.TabIndex = 2;
            this.pcbTx.TabStop = false;
            this.pcbTx.Tag = "2";
            this.pcbTx.Visible = false;
            this.pcbTx.Click += new System.EventHandler(this.pcbLoop2_Click);
            this.pcbTx.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbTx.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbMap
            // 
            this.pcbMap.BackColor = System.Drawing.Color.Transparent;
            this.pcbMap.BackgroundImage = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_COM;
            this.pcbMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbMap.Image = global::PanelAnchise.Properties.Resources.Ascanio_Pulsante_MAP;
            this.pcbMap.Location = new System.Drawing.Point(229, 312);
            this.pcbMap.Name = "pcbMap";
            this.pcbMap.Size = new System.Drawing.Size(70, 74);
            this.pcbMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbMap.TabIndex = 60;
            this.pcbMap.TabStop = false;
            this.pcbMap.Tag = "0";
            this.pcbMap.Click += new System.EventHandler(this.pcbMap_Click);
            this.pcbMap.MouseLeave += new System.EventHandler(this.pcbDialer_MouseLeave);
            this.pcbMap.MouseHover += new System.EventHandler(this.pcbDialer_MouseHover);
            // 
            // pcbImage
            // 
            this.pcbImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbImage.BackgroundImage")));
            this.pcbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbImage.InitialImage = null;
            this.pcbImage.Location = new System.Drawing.Point(304, 422);
            this.pcbImage.Name = "pcbImage";
            this.pcbImage.Size = new System.Drawing.Size(551, 197);
            this.pcbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbImage.TabIndex = 55;
            this.pcbImage.TabStop = false;
            this.pcbImage.Tag = "BackNOErrorLED";
            this.pcbImage.Visible = false;
            // 
            // ucPanelMicro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnUscite);
            this.Controls.Add(this.btnIngressi);
            this.Controls.Add(this.btnMappe);
            this.Controls.Add(this.btnMatrixEv);
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.btnCodici);
            this.Controls.Add(this.btnFiltriEventi);
            this.Controls.Add(this.btnEquation);
            this.Controls.Add(this.btnDataOra);
            this.Controls.Add(this.btnLogger);
            this.Controls.Add(this.btnTrigger);
            this.Controls.Add(this.btnTimers);
            this.Controls.Add(this.btnGruppi);
            this.Controls.Add(this.btnZone);
            this.Controls.Add(this.pnlPanel);
            this.Controls.Add(this.pcbImage);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucPanelMicro";
            this.Size = new System.Drawing.Size(1033, 683);
            this.Load += new System.EventHandler(this.ucPanelMicro_Load);
            this.pnlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbCloud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCpu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDialer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHornet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
}
