/*
 * Shows a model-selection page with three clickable pictures (Ultra, Max and Compact) under a
 * localized title and subtitle. The constructor stores the main form, the global RAM tag and an
 * index array, takes the global data from the main form, builds the controls, then sets colors and
 * texts. All three pictures share one click handler that reads the picture's Tag. Non-Ultra tags
 * are passed to _Main.CreateNewSolution. The Ultra tag writes a fixed configuration into the
 * addressed node of the global RAM tag and then asks the main form to add the "ucPanelUltra"
 * control. Hover and leave handlers swap each picture between its normal and selected image by
 * control name.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucNewPanelUltra : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair into the RAM tag; only elements 0 and 1 are read, as cluster and node index.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so the string lookups use the
        /// shared data.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #region Generated
        private MetroRadioButton rdbRptE6;
        private PictureBox btnNewMax;
        private PictureBox btnNewCompact;
        private Panel mainPanel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label lblTitle;
        private TableLayoutPanel tblModels;
        private Panel panel1;
        private Panel panel2;
        private Panel pnlMax;
        private Panel pnlMaxTitle;
        private Panel pnlTitle;
        private Panel panel3;
        private Label lblSubTitle;
        private Panel pnlUltra;
        private PictureBox btnUltra;
        private Panel panel5;
        private PictureBox pictureBox3;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ucNewPanelUltra(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Any exception is logged at Debug level and swallowed, so a failure in an early step
            // skips every later step, including control creation.
            try
            {
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                _DatiGlobali = _Main._DatiGlobali;

                // Must run before ImpostaLingua, which writes into labels created here;
                // _DatiGlobali must already be taken from the main form.
                InitializeComponent();
                ImpostaGrafica();
                ImpostaLingua();
            }
            catch (Exception ex)
            {
                logger.Debug(ex.Message);
            }
        }

        private void ImpostaLingua()
        {
            // Overwrites the designer's default text with entries from the global string table;
            // both labels use group 301 and differ only in the second code.
            lblTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 102, true);
            lblSubTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 103, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);

            // Invalidate followed by Refresh forces an immediate repaint after the default colors
            // are applied.
            this.Invalidate();
            this.Refresh();
        }

        #region Events

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox PicBox = (PictureBox)sender;
                // Tags come from the designer: "_COMPACT", "_MAX" or "_ULTRA". A missing Tag
                // throws here, and the empty catch below ignores the click.
                string tmpTag = PicBox.Tag.ToString();

                if (tmpTag == "_COMPACT") { 
                    // In this mode the user chooses at click time: Yes keeps "_COMPACT", No turns
                    // it into "_MICRO".
                    if (_Main.DemoPrevidiaMini)
                    {
                        DialogResult indx = MessageBox.Show("COMPACT press YES   MICRO press NO", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (indx == DialogResult.Yes) { tmpTag = "_COMPACT"; } else { tmpTag = "_MICRO"; }
                    }
                }

                // For example, a Max click carries "_MAX" and goes straight to
                // CreateNewSolution("_MAX"). Only "_ULTRA" builds the configuration by hand.
                if (tmpTag != "_ULTRA")
                {
                    _Main.CreateNewSolution(tmpTag);
                }
                else
                {
                    // Marks the node as the Ultra model with UltraType 1 before its boards are set
                    // up.
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO = "PRAESIDIA-ULTRA";
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].UltraType = 1;

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0; // posizione cabinet ignorato per la ultra
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0; // posizione slote ignorato per la ultra

                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PanelFPAMIAS.Info.Slot = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PanelFPAMIAS.Info.Cabinet = 0;

                    // gli FPM CPU vanno con rack, quindi funzionano in AVL 0.0
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].FPMCPU_present = true;

                    // gli FPAM vaO con rack, quindi funzionano in AVL 0.1
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].FPAM_present = true;      // dice che è presente avl 0.1 che è l'FPAM

                    // Enrolls the single module of this kind at fixed position 0.
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].IFAMEVACModulePrg.BoardCfg.Position = 0;  //fissa perchè è unica

                    // The first PSU entry is enrolled at position 0 with Arbitraggio set to 1.
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].BoardCfg.Position = 0;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].Arbitraggio = 1;

                    // aggiunta del CANIAS 
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].Position = 15;  //fissa perchè è unica
                    // Type 2 plus the presence flag mark entry 1 of the CAN status module list as
                    // an existing module.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].Tipo = 2;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].ModuleFlag.Presence = 1;


                    // Runs last, after every node field above has been set.
                    _Main.AggiungiControl("ucPanelUltra", "", _Main.A, true);

                }



            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Restores each picture's normal image. Names must match the designer Name values; any
        /// other sender is left unchanged.
        /// </summary>
        private void new_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                PictureBox PicBox = (PictureBox)sender;
                if (PicBox.Name == "btnNewMax")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.cabinet_previdia;
                }
                else if (PicBox.Name == "btnNewCompact")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.cabinet_previdia_compact;
                }
                else if (PicBox.Name == "btnUltra")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.Ultra;
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Wired to MouseMove rather than MouseHover, so it reassigns the selected image on every
        /// mouse movement over a picture.
        /// </summary>
        private void new_MouseHover(object sender, MouseEventArgs e)
        {
            try
            {
                PictureBox PicBox = (PictureBox)sender;
                if (PicBox.Name == "btnNewMax")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.cabinet_previdia_selected;
                }
                else if (PicBox.Name == "btnNewCompact")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.cabinet_previdia_compact_selected;
                }
                else if (PicBox.Name == "btnUltra")
                {
                    PicBox.Image = PanelAnchise.Properties.Resources.UltraSelect;
                }
            }
            catch (Exception ex)
            { }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-managed resources; the child controls are disposed
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.tblModels = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNewCompact = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlMax = new System.Windows.Forms.Panel();
            this.btnNewMax = new System.Windows.Forms.PictureBox();
            this.pnlMaxTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlUltra = new System.Windows.Forms.Panel();
            this.btnUltra = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mainPanel.SuspendLayout();
            this.tblModels.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewCompact)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewMax)).BeginInit();
            this.pnlMaxTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlUltra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnUltra)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.Controls.Add(this.tblModels);
            this.mainPanel.Controls.Add(this.pnlTitle);
            this.mainPanel.Controls.Add(this.panel3);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(800, 600);
            this.mainPanel.TabIndex = 210;
            // 
            // tblModels
            // 
            this.tblModels.ColumnCount = 5;
            this.tblModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.11037F));
            this.tblModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44482F));
            this.tblModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44482F));
            this.tblModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblModels.Controls.Add(this.panel1, 3, 0);
            this.tblModels.Controls.Add(this.pnlMax, 2, 0);
            this.tblModels.Controls.Add(this.pnlUltra, 1, 0);
            this.tblModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblModels.Location = new System.Drawing.Point(0, 100);
            this.tblModels.Name = "tblModels";
            this.tblModels.RowCount = 1;
            this.tblModels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblModels.Size = new System.Drawing.Size(800, 400);
            this.tblModels.TabIndex = 228;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNewCompact);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(528, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 394);
            this.panel1.TabIndex = 225;
            // 
            // btnNewCompact
            // 
            this.btnNewCompact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewCompact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewCompact.Image = global::PanelAnchise.Properties.Resources.cabinet_previdia_compact;
            this.btnNewCompact.Location = new System.Drawing.Point(0, 75);
            this.btnNewCompact.Name = "btnNewCompact";
            this.btnNewCompact.Size = new System.Drawing.Size(248, 319);
            this.btnNewCompact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnNewCompact.TabIndex = 212;
            this.btnNewCompact.TabStop = false;
            this.btnNewCompact.Tag = "_COMPACT";
            this.btnNewCompact.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNewCompact.MouseLeave += new System.EventHandler(this.new_MouseLeave);
            this.btnNewCompact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.new_MouseHover);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 75);
            this.panel2.TabIndex = 225;
            this.panel2.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.LogoPrevidiaCompact;
            this.pictureBox2.Location = new System.Drawing.Point(0, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(248, 37);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 224;
            this.pictureBox2.TabStop = false;
            // 
            // pnlMax
            // 
            this.pnlMax.Controls.Add(this.btnNewMax);
            this.pnlMax.Controls.Add(this.pnlMaxTitle);
            this.pnlMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMax.Location = new System.Drawing.Point(274, 3);
            this.pnlMax.Name = "pnlMax";
            this.pnlMax.Size = new System.Drawing.Size(248, 394);
            this.pnlMax.TabIndex = 227;
            // 
            // btnNewMax
            // 
            this.btnNewMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewMax.Image = global::PanelAnchise.Properties.Resources.cabinet_previdia;
            this.btnNewMax.Location = new System.Drawing.Point(0, 75);
            this.btnNewMax.Name = "btnNewMax";
            this.btnNewMax.Size = new System.Drawing.Size(248, 319);
            this.btnNewMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnNewMax.TabIndex = 211;
            this.btnNewMax.TabStop = false;
            this.btnNewMax.Tag = "_MAX";
            this.btnNewMax.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNewMax.MouseLeave += new System.EventHandler(this.new_MouseLeave);
            this.btnNewMax.MouseMove += new System.Windows.Forms.MouseEventHandler(this.new_MouseHover);
            // 
            // pnlMaxTitle
            // 
            this.pnlMaxTitle.Controls.Add(this.pictureBox1);
            this.pnlMaxTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaxTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlMaxTitle.Name = "pnlMaxTitle";
            this.pnlMaxTitle.Size = new System.Drawing.Size(248, 75);
            this.pnlMaxTitle.TabIndex = 224;
            this.pnlMaxTitle.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.LogoPrevidiaMax;
            this.pictureBox1.Location = new System.Drawing.Point(3, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 223;
            this.pictureBox1.TabStop = false;
            // 
            // pnlUltra
            // 
            this.pnlUltra.Controls.Add(this.btnUltra);
            this.pnlUltra.Controls.Add(this.panel5);
            this.pnlUltra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUltra.Location = new System.Drawing.Point(23, 3);
            this.pnlUltra.Name = "pnlUltra";
            this.pnlUltra.Size = new System.Drawing.Size(245, 394);
            this.pnlUltra.TabIndex = 228;
            // 
            // btnUltra
            // 
            this.btnUltra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUltra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUltra.Image = global::PanelAnchise.Properties.Resources.Ultra;
            this.btnUltra.Location = new System.Drawing.Point(0, 75);
            this.btnUltra.Name = "btnUltra";
            this.btnUltra.Size = new System.Drawing.Size(245, 319);
            this.btnUltra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnUltra.TabIndex = 227;
            this.btnUltra.TabStop = false;
            this.btnUltra.Tag = "_ULTRA";
            this.btnUltra.Click += new System.EventHandler(this.btnNew_Click);
            this.btnUltra.MouseLeave += new System.EventHandler(this.new_MouseLeave);
            this.btnUltra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.new_MouseHover);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pictureBox3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(245, 75);
            this.panel5.TabIndex = 226;
            this.panel5.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.LogoPrevidiaCompact;
            this.pictureBox3.Location = new System.Drawing.Point(-2, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(248, 37);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 224;
            this.pictureBox3.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblSubTitle);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(800, 100);
            this.pnlTitle.TabIndex = 226;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSubTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblSubTitle.Location = new System.Drawing.Point(0, 40);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(800, 24);
            this.lblSubTitle.TabIndex = 226;
            this.lblSubTitle.Text = "oppure carica una soluzione salvata";
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 40);
            this.lblTitle.TabIndex = 225;
            this.lblTitle.Text = "Seleziona un modello di centrale";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 500);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 100);
            this.panel3.TabIndex = 229;
            // 
            // ucNewPanelUltra
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucNewPanelUltra";
            this.Size = new System.Drawing.Size(800, 600);
            this.mainPanel.ResumeLayout(false);
            this.tblModels.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNewCompact)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNewMax)).EndInit();
            this.pnlMaxTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlUltra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnUltra)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
    }
}
