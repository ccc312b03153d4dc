using System.Drawing;

namespace PanelAnchise {
  partial class ucCpu {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblType;
    private System.Windows.Forms.PictureBox pcbCase;
    private System.Windows.Forms.TextBox txtDescrizione;
    private System.Windows.Forms.Label lblDescrizione;
    private System.Windows.Forms.Button btnEquation;
    private System.Windows.Forms.Button btnDataOra;
    private System.Windows.Forms.Button btnLogger;
    private System.Windows.Forms.Button btnTrigger;
    private System.Windows.Forms.Button btnTimers;
    private System.Windows.Forms.Button btnGruppi;
    private System.Windows.Forms.Button btnZone;
    private System.Windows.Forms.Button btnFiltriEventi;
    private System.Windows.Forms.Button btnMappe;
    private System.Windows.Forms.Button btnMatrixEv;
    private System.Windows.Forms.Button btnAction;
    private System.Windows.Forms.Button btnCodici;
    private System.Windows.Forms.Button btnEditName;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Button btnInimEvac;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCpu));
      this.lblType = new System.Windows.Forms.Label();
      this.txtDescrizione = new System.Windows.Forms.TextBox();
      this.lblDescrizione = new System.Windows.Forms.Label();
      this.pnlMain = new System.Windows.Forms.Panel();
      this.btnInimEvac = new System.Windows.Forms.Button();
      this.btnEditName = new System.Windows.Forms.Button();
      this.pcbCase = new System.Windows.Forms.PictureBox();
      this.btnMappe = new System.Windows.Forms.Button();
      this.btnAction = new System.Windows.Forms.Button();
      this.btnCodici = new System.Windows.Forms.Button();
      this.btnZone = new System.Windows.Forms.Button();
      this.btnFiltriEventi = new System.Windows.Forms.Button();
      this.btnGruppi = new System.Windows.Forms.Button();
      this.btnEquation = new System.Windows.Forms.Button();
      this.btnTimers = new System.Windows.Forms.Button();
      this.btnDataOra = new System.Windows.Forms.Button();
      this.btnTrigger = new System.Windows.Forms.Button();
      this.btnLogger = new System.Windows.Forms.Button();
      this.btnMatrixEv = new System.Windows.Forms.Button();
      this.pnlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).BeginInit();
      this.SuspendLayout();
      // 
      // lblType
      // 
      this.lblType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblType.ForeColor = System.Drawing.Color.DimGray;
      this.lblType.Location = new System.Drawing.Point(416, 265);
      this.lblType.Name = "lblType";
      this.lblType.Size = new System.Drawing.Size(120, 29);
      this.lblType.TabIndex = 5;
      this.lblType.Text = "_Tipo";
      this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblType.Visible = false;
      // 
      // txtDescrizione
      // 
      this.txtDescrizione.BackColor = System.Drawing.Color.White;
      this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDescrizione.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
      this.txtDescrizione.Location = new System.Drawing.Point(176, 265);
      this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.txtDescrizione.Name = "txtDescrizione";
      this.txtDescrizione.Size = new System.Drawing.Size(233, 29);
      this.txtDescrizione.TabIndex = 30;
      this.txtDescrizione.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtDescrizione.TextChanged += new System.EventHandler(this.txtDescrizione_TextChanged);
      // 
      // lblDescrizione
      // 
      this.lblDescrizione.BackColor = System.Drawing.Color.Transparent;
      this.lblDescrizione.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDescrizione.ForeColor = System.Drawing.Color.DimGray;
      this.lblDescrizione.Location = new System.Drawing.Point(48, 265);
      this.lblDescrizione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblDescrizione.Name = "lblDescrizione";
      this.lblDescrizione.Size = new System.Drawing.Size(120, 29);
      this.lblDescrizione.TabIndex = 29;
      this.lblDescrizione.Text = "_Descrizione";
      this.lblDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pnlMain
      // 
      this.pnlMain.Controls.Add(this.btnInimEvac);
      this.pnlMain.Controls.Add(this.btnEditName);
      this.pnlMain.Controls.Add(this.pcbCase);
      this.pnlMain.Controls.Add(this.btnMappe);
      this.pnlMain.Controls.Add(this.lblDescrizione);
      this.pnlMain.Controls.Add(this.txtDescrizione);
      this.pnlMain.Controls.Add(this.btnAction);
      this.pnlMain.Controls.Add(this.lblType);
      this.pnlMain.Controls.Add(this.btnCodici);
      this.pnlMain.Controls.Add(this.btnZone);
      this.pnlMain.Controls.Add(this.btnFiltriEventi);
      this.pnlMain.Controls.Add(this.btnGruppi);
      this.pnlMain.Controls.Add(this.btnEquation);
      this.pnlMain.Controls.Add(this.btnTimers);
      this.pnlMain.Controls.Add(this.btnDataOra);
      this.pnlMain.Controls.Add(this.btnTrigger);
      this.pnlMain.Controls.Add(this.btnLogger);
      this.pnlMain.Controls.Add(this.btnMatrixEv);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(0, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(752, 635);
      this.pnlMain.TabIndex = 45;
      // 
      // btnTalmenexEvac
      // 
      this.btnInimEvac.BackColor = System.Drawing.Color.Navy;
      this.btnInimEvac.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnInimEvac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnInimEvac.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnInimEvac.ForeColor = System.Drawing.Color.White;
      this.btnInimEvac.Image = global::PanelAnchise.Properties.Resources.cpu_IAS;
      this.btnInimEvac.Location = new System.Drawing.Point(553, 302);
      this.btnInimEvac.Name = "btnTalmenexEvac";
      this.btnInimEvac.Size = new System.Drawing.Size(107, 100);
      this.btnInimEvac.TabIndex = 45;
      this.btnInimEvac.Tag = "ucIasEvac";
      this.btnInimEvac.Text = "_Talmenex Evac";
      this.btnInimEvac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnInimEvac.UseVisualStyleBackColor = false;
      this.btnInimEvac.Visible = false;
      this.btnInimEvac.Click += new System.EventHandler(this.btnSubSection_Click);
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
      this.btnEditName.Location = new System.Drawing.Point(381, 266);
      this.btnEditName.Name = "btnEditName";
      this.btnEditName.Size = new System.Drawing.Size(27, 27);
      this.btnEditName.TabIndex = 44;
      this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnEditName.UseVisualStyleBackColor = false;
      this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
      // 
      // pcbCase
      // 
      this.pcbCase.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pcbCase.Image = global::PanelAnchise.Properties.Resources.cabinet_cpu;
      this.pcbCase.Location = new System.Drawing.Point(48, 3);
      this.pcbCase.Name = "pcbCase";
      this.pcbCase.Size = new System.Drawing.Size(488, 256);
      this.pcbCase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pcbCase.TabIndex = 7;
      this.pcbCase.TabStop = false;
      this.pcbCase.Click += new System.EventHandler(this.pcbCase_Click);
      // 
      // btnMappe
      // 
      this.btnMappe.BackColor = System.Drawing.Color.Navy;
      this.btnMappe.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnMappe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMappe.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMappe.ForeColor = System.Drawing.Color.White;
      this.btnMappe.Image = global::PanelAnchise.Properties.Resources.cpu_map;
      this.btnMappe.Location = new System.Drawing.Point(429, 416);
      this.btnMappe.Name = "btnMappe";
      this.btnMappe.Size = new System.Drawing.Size(107, 100);
      this.btnMappe.TabIndex = 42;
      this.btnMappe.Text = "_Mappe grafiche";
      this.btnMappe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnMappe.UseVisualStyleBackColor = false;
      this.btnMappe.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnAction
      // 
      this.btnAction.BackColor = System.Drawing.Color.Navy;
      this.btnAction.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAction.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAction.ForeColor = System.Drawing.Color.White;
      this.btnAction.Image = global::PanelAnchise.Properties.Resources.cpu_azioni;
      this.btnAction.Location = new System.Drawing.Point(176, 416);
      this.btnAction.Name = "btnAction";
      this.btnAction.Size = new System.Drawing.Size(107, 100);
      this.btnAction.TabIndex = 40;
      this.btnAction.Text = "_Action";
      this.btnAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnAction.UseVisualStyleBackColor = false;
      this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
      // 
      // btnCodici
      // 
      this.btnCodici.BackColor = System.Drawing.Color.Navy;
      this.btnCodici.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnCodici.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCodici.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCodici.ForeColor = System.Drawing.Color.White;
      this.btnCodici.Image = global::PanelAnchise.Properties.Resources.cpu_codici;
      this.btnCodici.Location = new System.Drawing.Point(48, 530);
      this.btnCodici.Name = "btnCodici";
      this.btnCodici.Size = new System.Drawing.Size(107, 100);
      this.btnCodici.TabIndex = 39;
      this.btnCodici.Text = "_Codici";
      this.btnCodici.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnCodici.UseVisualStyleBackColor = false;
      this.btnCodici.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnZone
      // 
      this.btnZone.BackColor = System.Drawing.Color.Navy;
      this.btnZone.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnZone.ForeColor = System.Drawing.Color.White;
      this.btnZone.Image = global::PanelAnchise.Properties.Resources.cpu_zone;
      this.btnZone.Location = new System.Drawing.Point(48, 302);
      this.btnZone.Name = "btnZone";
      this.btnZone.Size = new System.Drawing.Size(107, 100);
      this.btnZone.TabIndex = 31;
      this.btnZone.Text = "_Zone";
      this.btnZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnZone.UseVisualStyleBackColor = false;
      this.btnZone.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnFiltriEventi
      // 
      this.btnFiltriEventi.BackColor = System.Drawing.Color.Navy;
      this.btnFiltriEventi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnFiltriEventi.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnFiltriEventi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFiltriEventi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnFiltriEventi.ForeColor = System.Drawing.Color.White;
      this.btnFiltriEventi.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltriEventi.Image")));
      this.btnFiltriEventi.Location = new System.Drawing.Point(302, 530);
      this.btnFiltriEventi.Name = "btnFiltriEventi";
      this.btnFiltriEventi.Size = new System.Drawing.Size(107, 100);
      this.btnFiltriEventi.TabIndex = 38;
      this.btnFiltriEventi.Text = "_FiltriEventi";
      this.btnFiltriEventi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnFiltriEventi.UseVisualStyleBackColor = false;
      this.btnFiltriEventi.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnGruppi
      // 
      this.btnGruppi.BackColor = System.Drawing.Color.Navy;
      this.btnGruppi.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnGruppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnGruppi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnGruppi.ForeColor = System.Drawing.Color.White;
      this.btnGruppi.Image = global::PanelAnchise.Properties.Resources.cpu_gruppi;
      this.btnGruppi.Location = new System.Drawing.Point(176, 302);
      this.btnGruppi.Name = "btnGruppi";
      this.btnGruppi.Size = new System.Drawing.Size(107, 100);
      this.btnGruppi.TabIndex = 32;
      this.btnGruppi.Text = "_Gruppi";
      this.btnGruppi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnGruppi.UseVisualStyleBackColor = false;
      this.btnGruppi.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnEquation
      // 
      this.btnEquation.BackColor = System.Drawing.Color.Navy;
      this.btnEquation.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEquation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEquation.ForeColor = System.Drawing.Color.White;
      this.btnEquation.Image = global::PanelAnchise.Properties.Resources.cpu_equaz;
      this.btnEquation.Location = new System.Drawing.Point(302, 302);
      this.btnEquation.Name = "btnEquation";
      this.btnEquation.Size = new System.Drawing.Size(107, 100);
      this.btnEquation.TabIndex = 37;
      this.btnEquation.Text = "_Equazioni";
      this.btnEquation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnEquation.UseVisualStyleBackColor = false;
      this.btnEquation.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnTimers
      // 
      this.btnTimers.BackColor = System.Drawing.Color.Navy;
      this.btnTimers.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnTimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnTimers.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTimers.ForeColor = System.Drawing.Color.White;
      this.btnTimers.Image = global::PanelAnchise.Properties.Resources.cpu_timer;
      this.btnTimers.Location = new System.Drawing.Point(429, 302);
      this.btnTimers.Name = "btnTimers";
      this.btnTimers.Size = new System.Drawing.Size(107, 100);
      this.btnTimers.TabIndex = 33;
      this.btnTimers.Text = "_Timer";
      this.btnTimers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnTimers.UseVisualStyleBackColor = false;
      this.btnTimers.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnDataOra
      // 
      this.btnDataOra.BackColor = System.Drawing.Color.Navy;
      this.btnDataOra.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnDataOra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnDataOra.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDataOra.ForeColor = System.Drawing.Color.White;
      this.btnDataOra.Image = global::PanelAnchise.Properties.Resources.cpu_time;
      this.btnDataOra.Location = new System.Drawing.Point(176, 530);
      this.btnDataOra.Name = "btnDataOra";
      this.btnDataOra.Size = new System.Drawing.Size(107, 100);
      this.btnDataOra.TabIndex = 36;
      this.btnDataOra.Text = "_DateTime";
      this.btnDataOra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnDataOra.UseVisualStyleBackColor = false;
      this.btnDataOra.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnTrigger
      // 
      this.btnTrigger.BackColor = System.Drawing.Color.Navy;
      this.btnTrigger.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnTrigger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTrigger.ForeColor = System.Drawing.Color.White;
      this.btnTrigger.Image = global::PanelAnchise.Properties.Resources.cpu_trig;
      this.btnTrigger.Location = new System.Drawing.Point(302, 416);
      this.btnTrigger.Name = "btnTrigger";
      this.btnTrigger.Size = new System.Drawing.Size(107, 100);
      this.btnTrigger.TabIndex = 34;
      this.btnTrigger.Text = "_Trigger";
      this.btnTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnTrigger.UseVisualStyleBackColor = false;
      this.btnTrigger.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnLogger
      // 
      this.btnLogger.BackColor = System.Drawing.Color.Navy;
      this.btnLogger.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnLogger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnLogger.ForeColor = System.Drawing.Color.White;
      this.btnLogger.Image = global::PanelAnchise.Properties.Resources.cpu_log;
      this.btnLogger.Location = new System.Drawing.Point(429, 530);
      this.btnLogger.Name = "btnLogger";
      this.btnLogger.Size = new System.Drawing.Size(107, 100);
      this.btnLogger.TabIndex = 35;
      this.btnLogger.Text = "_Logger";
      this.btnLogger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnLogger.UseVisualStyleBackColor = false;
      this.btnLogger.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // btnMatrixEv
      // 
      this.btnMatrixEv.BackColor = System.Drawing.Color.Navy;
      this.btnMatrixEv.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnMatrixEv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMatrixEv.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMatrixEv.ForeColor = System.Drawing.Color.White;
      this.btnMatrixEv.Image = global::PanelAnchise.Properties.Resources.cpu_evac;
      this.btnMatrixEv.Location = new System.Drawing.Point(48, 416);
      this.btnMatrixEv.Name = "btnMatrixEv";
      this.btnMatrixEv.Size = new System.Drawing.Size(107, 100);
      this.btnMatrixEv.TabIndex = 41;
      this.btnMatrixEv.Text = "_Matrice di evacuazione";
      this.btnMatrixEv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnMatrixEv.UseVisualStyleBackColor = false;
      this.btnMatrixEv.Click += new System.EventHandler(this.btnSubSection_Click);
      // 
      // ucCpu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.pnlMain);
      this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "ucCpu";
      this.Size = new System.Drawing.Size(752, 635);
      this.Load += new System.EventHandler(this.ucCase_Load);
      this.Resize += new System.EventHandler(this.ucCpu_Resize);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
