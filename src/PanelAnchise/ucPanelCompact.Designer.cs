using System.Drawing;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Threading;

namespace PanelAnchise
{
    public partial class ucPanelCompact : System.Windows.Forms.UserControl
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
            timerShow = new System.Windows.Forms.Timer(components);
            pnlFastSettingsPSU = new System.Windows.Forms.Panel();
            pcbCloud = new System.Windows.Forms.PictureBox();
            btnMappe = new System.Windows.Forms.Button();
            btnMatrixEv = new System.Windows.Forms.Button();
            btnAction = new System.Windows.Forms.Button();
            btnCodici = new System.Windows.Forms.Button();
            btnFiltriEventi = new System.Windows.Forms.Button();
            btnEquation = new System.Windows.Forms.Button();
            btnDataOra = new System.Windows.Forms.Button();
            btnLogger = new System.Windows.Forms.Button();
            btnTrigger = new System.Windows.Forms.Button();
            btnTimers = new System.Windows.Forms.Button();
            btnGruppi = new System.Windows.Forms.Button();
            btnZone = new System.Windows.Forms.Button();
            pnlPanel = new System.Windows.Forms.Panel();
            pcbCCom = new System.Windows.Forms.PictureBox();
            pcbLed = new System.Windows.Forms.PictureBox();
            pcbCpu = new System.Windows.Forms.PictureBox();
            pcbRelay = new System.Windows.Forms.PictureBox();
            pcbPsu = new System.Windows.Forms.PictureBox();
            pcbSd = new System.Windows.Forms.PictureBox();
            pcbExt = new System.Windows.Forms.PictureBox();
            pcbDialer = new System.Windows.Forms.PictureBox();
            pcbHornet = new System.Windows.Forms.PictureBox();
            pcbLoop1 = new System.Windows.Forms.PictureBox();
            pcbNac = new System.Windows.Forms.PictureBox();
            pcbLoop2 = new System.Windows.Forms.PictureBox();
            pcbMap = new System.Windows.Forms.PictureBox();
            pnlFastSettings = new System.Windows.Forms.Panel();
            pcbImage = new System.Windows.Forms.PictureBox();
            btnInimEvac = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(pcbCloud)).BeginInit();
            pnlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbCCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCpu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbPsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbSd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbDialer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbHornet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLoop1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbNac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLoop2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbImage)).BeginInit();
            SuspendLayout();
            // 
            // timerShow
            // 
            timerShow.Interval = 200;
            timerShow.Tick += timerShow_Tick;
            // 
            // pnlFastSettingsPSU
            // 
            pnlFastSettingsPSU.BackColor = Color.WhiteSmoke;
            pnlFastSettingsPSU.Location = new Point(444, 301);
            pnlFastSettingsPSU.Name = "pnlFastSettingsPSU";
            pnlFastSettingsPSU.Size = new Size(401, 155);
            pnlFastSettingsPSU.TabIndex = 57;
            pnlFastSettingsPSU.Visible = false;
            // 
            // pcbCloud
            // 
            pcbCloud.BackColor = Color.Transparent;
            pcbCloud.BackgroundImage = Properties.Resources.Ascanio_cloud;
            pcbCloud.BackgroundImageLayout = ImageLayout.Zoom;
            pcbCloud.Cursor = Cursors.Hand;
            pcbCloud.Location = new Point(187, 343);
            pcbCloud.Name = "pcbCloud";
            pcbCloud.Size = new Size(70, 74);
            pcbCloud.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbCloud.TabIndex = 58;
            pcbCloud.TabStop = false;
            pcbCloud.Tag = "0";
            pcbCloud.Click += pcbCloud_Click;
            pcbCloud.MouseLeave += pcbDialer_MouseLeave;
            pcbCloud.MouseHover += pcbDialer_MouseHover;
            // 
            // btnMappe
            // 
            btnMappe.BackColor = Color.DodgerBlue;
            btnMappe.Cursor = Cursors.Hand;
            btnMappe.FlatAppearance.BorderSize = 0;
            btnMappe.FlatStyle = FlatStyle.Flat;
            btnMappe.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnMappe.ForeColor = Color.White;
            btnMappe.Image = (Image)Properties.Resources.cpu_map;
            btnMappe.Location = new Point(176, 554);
            btnMappe.Name = "btnMappe";
            btnMappe.Size = new Size(125, 125);
            btnMappe.TabIndex = 54;
            btnMappe.Text = "_Mappe grafiche";
            btnMappe.TextAlign = ContentAlignment.BottomCenter;
            btnMappe.TextImageRelation = TextImageRelation.ImageAboveText;
            btnMappe.UseVisualStyleBackColor = false;
            btnMappe.Click += btnMappe_Click;
            // 
            // btnMatrixEv
            // 
            btnMatrixEv.BackColor = Color.DodgerBlue;
            btnMatrixEv.Cursor = Cursors.Hand;
            btnMatrixEv.FlatAppearance.BorderSize = 0;
            btnMatrixEv.FlatStyle = FlatStyle.Flat;
            btnMatrixEv.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnMatrixEv.ForeColor = Color.White;
            btnMatrixEv.Image = (Image)Properties.Resources.button_evac;
            btnMatrixEv.Location = new Point(602, 422);
            btnMatrixEv.Name = "btnMatrixEv";
            btnMatrixEv.Size = new Size(125, 125);
            btnMatrixEv.TabIndex = 53;
            btnMatrixEv.Text = "_Matrice di evacuazione";
            btnMatrixEv.TextAlign = ContentAlignment.BottomCenter;
            btnMatrixEv.TextImageRelation = TextImageRelation.ImageAboveText;
            btnMatrixEv.UseVisualStyleBackColor = false;
            btnMatrixEv.Click += btnMatrixEv_Click;
            // 
            // btnAction
            // 
            btnAction.BackColor = Color.DodgerBlue;
            btnAction.Cursor = Cursors.Hand;
            btnAction.FlatAppearance.BorderSize = 0;
            btnAction.FlatStyle = FlatStyle.Flat;
            btnAction.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnAction.ForeColor = Color.White;
            btnAction.Image = (Image)Properties.Resources.cpu_azioni;
            btnAction.Location = new Point(744, 422);
            btnAction.Name = "btnAction";
            btnAction.Size = new Size(125, 125);
            btnAction.TabIndex = 52;
            btnAction.Text = "_Action";
            btnAction.TextAlign = ContentAlignment.BottomCenter;
            btnAction.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAction.UseVisualStyleBackColor = false;
            btnAction.Click += btnAction_Click;
            // 
            // btnCodici
            // 
            btnCodici.BackColor = Color.DodgerBlue;
            btnCodici.Cursor = Cursors.Hand;
            btnCodici.FlatAppearance.BorderSize = 0;
            btnCodici.FlatStyle = FlatStyle.Flat;
            btnCodici.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnCodici.ForeColor = Color.White;
            btnCodici.Image = (Image)Properties.Resources.cpu_codici;
            btnCodici.Location = new Point(318, 554);
            btnCodici.Name = "btnCodici";
            btnCodici.Size = new Size(125, 125);
            btnCodici.TabIndex = 51;
            btnCodici.Text = "_Codici";
            btnCodici.TextAlign = ContentAlignment.BottomCenter;
            btnCodici.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCodici.UseVisualStyleBackColor = false;
            btnCodici.Click += btnCodici_Click;
            // 
            // btnFiltriEventi
            // 
            btnFiltriEventi.BackColor = Color.DodgerBlue;
            btnFiltriEventi.BackgroundImageLayout = ImageLayout.Stretch;
            btnFiltriEventi.Cursor = Cursors.Hand;
            btnFiltriEventi.FlatAppearance.BorderSize = 0;
            btnFiltriEventi.FlatStyle = FlatStyle.Flat;
            btnFiltriEventi.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnFiltriEventi.ForeColor = Color.White;
            btnFiltriEventi.Image = (Image)Properties.Resources.cpu_filter;
            btnFiltriEventi.Location = new Point(602, 554);
            btnFiltriEventi.Name = "btnFiltriEventi";
            btnFiltriEventi.Size = new Size(125, 125);
            btnFiltriEventi.TabIndex = 50;
            btnFiltriEventi.Text = "_FiltriEventi";
            btnFiltriEventi.TextAlign = ContentAlignment.BottomCenter;
            btnFiltriEventi.TextImageRelation = TextImageRelation.ImageAboveText;
            btnFiltriEventi.UseVisualStyleBackColor = false;
            btnFiltriEventi.Click += btnFiltriEventi_Click;
            // 
            // btnEquation
            // 
            btnEquation.BackColor = Color.DodgerBlue;
            btnEquation.Cursor = Cursors.Hand;
            btnEquation.FlatAppearance.BorderSize = 0;
            btnEquation.FlatStyle = FlatStyle.Flat;
            btnEquation.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnEquation.ForeColor = Color.White;
            btnEquation.Image = (Image)Properties.Resources.cpu_equaz;
            btnEquation.Location = new Point(318, 422);
            btnEquation.Name = "btnEquation";
            btnEquation.Size = new Size(125, 125);
            btnEquation.TabIndex = 49;
            btnEquation.Text = "_Equazioni";
            btnEquation.TextAlign = ContentAlignment.BottomCenter;
            btnEquation.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEquation.UseVisualStyleBackColor = false;
            btnEquation.Click += btnEquation_Click;
            // 
            // btnDataOra
            // 
            btnDataOra.BackColor = Color.DodgerBlue;
            btnDataOra.Cursor = Cursors.Hand;
            btnDataOra.FlatAppearance.BorderSize = 0;
            btnDataOra.FlatStyle = FlatStyle.Flat;
            btnDataOra.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnDataOra.ForeColor = Color.White;
            btnDataOra.Image = (Image)Properties.Resources.cpu_time;
            btnDataOra.Location = new Point(460, 554);
            btnDataOra.Name = "btnDataOra";
            btnDataOra.Size = new Size(125, 125);
            btnDataOra.TabIndex = 48;
            btnDataOra.Text = "_DateTime";
            btnDataOra.TextAlign = ContentAlignment.BottomCenter;
            btnDataOra.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDataOra.UseVisualStyleBackColor = false;
            btnDataOra.Click += btnFestivita_Click;
            // 
            // btnLogger
            // 
            btnLogger.BackColor = Color.DodgerBlue;
            btnLogger.Cursor = Cursors.Hand;
            btnLogger.FlatAppearance.BorderSize = 0;
            btnLogger.FlatStyle = FlatStyle.Flat;
            btnLogger.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnLogger.ForeColor = Color.White;
            btnLogger.Image = (Image)Properties.Resources.cpu_log;
            btnLogger.Location = new Point(744, 554);
            btnLogger.Name = "btnLogger";
            btnLogger.Size = new Size(125, 125);
            btnLogger.TabIndex = 47;
            btnLogger.Text = "_Logger";
            btnLogger.TextAlign = ContentAlignment.BottomCenter;
            btnLogger.TextImageRelation = TextImageRelation.ImageAboveText;
            btnLogger.UseVisualStyleBackColor = false;
            btnLogger.Click += btnLogger_Click;
            // 
            // btnTrigger
            // 
            btnTrigger.BackColor = Color.DodgerBlue;
            btnTrigger.Cursor = Cursors.Hand;
            btnTrigger.FlatAppearance.BorderSize = 0;
            btnTrigger.FlatStyle = FlatStyle.Flat;
            btnTrigger.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnTrigger.ForeColor = Color.White;
            btnTrigger.Image = (Image)Properties.Resources.cpu_trig;
            btnTrigger.Location = new Point(34, 554);
            btnTrigger.Name = "btnTrigger";
            btnTrigger.Size = new Size(125, 125);
            btnTrigger.TabIndex = 46;
            btnTrigger.Text = "_Trigger";
            btnTrigger.TextAlign = ContentAlignment.BottomCenter;
            btnTrigger.TextImageRelation = TextImageRelation.ImageAboveText;
            btnTrigger.UseVisualStyleBackColor = false;
            btnTrigger.Click += btnTrigger_Click;
            // 
            // btnTimers
            // 
            btnTimers.BackColor = Color.DodgerBlue;
            btnTimers.Cursor = Cursors.Hand;
            btnTimers.FlatAppearance.BorderSize = 0;
            btnTimers.FlatStyle = FlatStyle.Flat;
            btnTimers.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnTimers.ForeColor = Color.White;
            btnTimers.Image = (Image)Properties.Resources.cpu_timer;
            btnTimers.Location = new Point(460, 422);
            btnTimers.Name = "btnTimers";
            btnTimers.Size = new Size(125, 125);
            btnTimers.TabIndex = 45;
            btnTimers.Text = "_Timer";
            btnTimers.TextAlign = ContentAlignment.BottomCenter;
            btnTimers.TextImageRelation = TextImageRelation.ImageAboveText;
            btnTimers.UseVisualStyleBackColor = false;
            btnTimers.Click += btnTimers_Click;
            // 
            // btnGruppi
            // 
            btnGruppi.BackColor = Color.DodgerBlue;
            btnGruppi.Cursor = Cursors.Hand;
            btnGruppi.FlatAppearance.BorderSize = 0;
            btnGruppi.FlatStyle = FlatStyle.Flat;
            btnGruppi.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnGruppi.ForeColor = Color.White;
            btnGruppi.Image = (Image)Properties.Resources.cpu_gruppi;
            btnGruppi.Location = new Point(176, 422);
            btnGruppi.Name = "btnGruppi";
            btnGruppi.Size = new Size(125, 125);
            btnGruppi.TabIndex = 44;
            btnGruppi.Text = "_Gruppi";
            btnGruppi.TextAlign = ContentAlignment.BottomCenter;
            btnGruppi.TextImageRelation = TextImageRelation.ImageAboveText;
            btnGruppi.UseVisualStyleBackColor = false;
            btnGruppi.Click += btnGruppi_Click;
            // 
            // btnZone
            // 
            btnZone.BackColor = Color.DodgerBlue;
            btnZone.Cursor = Cursors.Hand;
            btnZone.FlatStyle = FlatStyle.Flat;
            btnZone.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnZone.ForeColor = Color.White;
            btnZone.Image = (Image)Properties.Resources.cpu_zone;
            btnZone.Location = new Point(34, 422);
            btnZone.Name = "btnZone";
            btnZone.Size = new Size(125, 125);
            btnZone.TabIndex = 43;
            btnZone.Text = "_Zone";
            btnZone.TextAlign = ContentAlignment.BottomCenter;
            btnZone.TextImageRelation = TextImageRelation.ImageAboveText;
            btnZone.UseVisualStyleBackColor = false;
            btnZone.Click += btnZone_Click;
            // 
            // pnlPanel
            // 
            pnlPanel.BackgroundImage = (Image)Properties.Resources.AscanioNoLogoExt;
            pnlPanel.BackgroundImageLayout = ImageLayout.Stretch;
            pnlPanel.Controls.Add(pcbCCom);
            pnlPanel.Controls.Add(pcbLed);
            pnlPanel.Controls.Add(pcbCpu);
            pnlPanel.Controls.Add(pcbRelay);
            pnlPanel.Controls.Add(pcbPsu);
            pnlPanel.Controls.Add(pcbSd);
            pnlPanel.Controls.Add(pcbExt);
            pnlPanel.Controls.Add(pcbDialer);
            pnlPanel.Controls.Add(pcbHornet);
            pnlPanel.Controls.Add(pcbLoop1);
            pnlPanel.Controls.Add(pcbNac);
            pnlPanel.Controls.Add(pcbLoop2);
            pnlPanel.Controls.Add(pcbMap);
            pnlPanel.Location = new Point(34, 31);
            pnlPanel.Name = "pnlPanel";
            pnlPanel.Size = new Size(837, 386);
            pnlPanel.TabIndex = 2;
            // 
            // pcbCCom
            // 
            pcbCCom.BackColor = Color.Transparent;
            pcbCCom.BackgroundImage = Properties.Resources.Ascanio_Pulsante_COM;
            pcbCCom.BackgroundImageLayout = ImageLayout.Zoom;
            pcbCCom.Cursor = Cursors.Hand;
            pcbCCom.Location = new Point(229, 312);
            pcbCCom.Name = "pcbCCom";
            pcbCCom.Size = new Size(70, 74);
            pcbCCom.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbCCom.TabIndex = 59;
            pcbCCom.TabStop = false;
            pcbCCom.Tag = "0";
            pcbCCom.Click += pcbCCom_Click;
            pcbCCom.MouseLeave += pcbDialer_MouseLeave;
            pcbCCom.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbLed
            // 
            pcbLed.BackColor = Color.Transparent;
            pcbLed.Cursor = Cursors.Hand;
            pcbLed.Image = (Image)Properties.Resources.Ascanio_Led;
            pcbLed.Location = new Point(67, 32);
            pcbLed.Name = "pcbLed";
            pcbLed.Size = new Size(113, 224);
            pcbLed.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbLed.TabIndex = 12;
            pcbLed.TabStop = false;
            pcbLed.Tag = "0";
            pcbLed.Click += pcbLed_Click;
            pcbLed.MouseLeave += pcbDialer_MouseLeave;
            pcbLed.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbCpu
            // 
            pcbCpu.BackColor = Color.Transparent;
            pcbCpu.Cursor = Cursors.Hand;
            pcbCpu.Image = (Image)Properties.Resources.Ascanio_Display;
            pcbCpu.Location = new Point(240, 43);
            pcbCpu.Name = "pcbCpu";
            pcbCpu.Size = new Size(337, 180);
            pcbCpu.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbCpu.TabIndex = 11;
            pcbCpu.TabStop = false;
            pcbCpu.Tag = "0";
            pcbCpu.Click += pcbCpu_Click;
            pcbCpu.MouseLeave += pcbDialer_MouseLeave;
            pcbCpu.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbRelay
            // 
            pcbRelay.BackColor = Color.Transparent;
            pcbRelay.Cursor = Cursors.Hand;
            pcbRelay.Image = (Image)Properties.Resources.Ascanio_Relay;
            pcbRelay.Location = new Point(674, 311);
            pcbRelay.Name = "pcbRelay";
            pcbRelay.Size = new Size(70, 74);
            pcbRelay.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbRelay.TabIndex = 10;
            pcbRelay.TabStop = false;
            pcbRelay.Tag = "2";
            pcbRelay.Visible = false;
            pcbRelay.Click += pbbRelay_Click;
            pcbRelay.MouseLeave += pcbDialer_MouseLeave;
            pcbRelay.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbPsu
            // 
            pcbPsu.BackColor = Color.Transparent;
            pcbPsu.Cursor = Cursors.Hand;
            pcbPsu.Image = (Image)Properties.Resources.Ascanio_Pulsante_alimentazione;
            pcbPsu.Location = new Point(324, 311);
            pcbPsu.Name = "pcbPsu";
            pcbPsu.Size = new Size(70, 74);
            pcbPsu.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbPsu.TabIndex = 9;
            pcbPsu.TabStop = false;
            pcbPsu.Tag = "2";
            pcbPsu.Click += pcbPsu_Click;
            pcbPsu.MouseLeave += pcbDialer_MouseLeave;
            pcbPsu.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbSd
            // 
            pcbSd.BackColor = Color.Transparent;
            pcbSd.Cursor = Cursors.Hand;
            pcbSd.Image = (Image)Properties.Resources.Ascanio_Pulsante_microSD;
            pcbSd.Location = new Point(588, 231);
            pcbSd.Name = "pcbSd";
            pcbSd.Size = new Size(70, 74);
            pcbSd.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbSd.TabIndex = 8;
            pcbSd.TabStop = false;
            pcbSd.Tag = "2";
            pcbSd.Click += pcbSd_Click;
            pcbSd.MouseLeave += pcbDialer_MouseLeave;
            pcbSd.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbExt
            // 
            pcbExt.BackColor = Color.Transparent;
            pcbExt.Cursor = Cursors.Hand;
            pcbExt.Image = (Image)Properties.Resources.Ascanio_Pulsante_ext;
            pcbExt.Location = new Point(661, 12);
            pcbExt.Name = "pcbExt";
            pcbExt.Size = new Size(70, 74);
            pcbExt.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbExt.TabIndex = 7;
            pcbExt.TabStop = false;
            pcbExt.Tag = "0";
            pcbExt.Click += pcbExt_Click;
            pcbExt.MouseLeave += pcbDialer_MouseLeave;
            pcbExt.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbDialer
            // 
            pcbDialer.BackColor = Color.Transparent;
            pcbDialer.Cursor = Cursors.Hand;
            pcbDialer.Image = (Image)Properties.Resources.Ascanio_Pulsante_dialler;
            pcbDialer.Location = new Point(0, 311);
            pcbDialer.Name = "pcbDialer";
            pcbDialer.Size = new Size(70, 74);
            pcbDialer.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbDialer.TabIndex = 6;
            pcbDialer.TabStop = false;
            pcbDialer.Tag = "0";
            pcbDialer.Click += pcbDialer_Click;
            pcbDialer.MouseLeave += pcbDialer_MouseLeave;
            pcbDialer.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbHornet
            // 
            pcbHornet.BackColor = Color.Transparent;
            pcbHornet.Cursor = Cursors.Hand;
            pcbHornet.Image = (Image)Properties.Resources.Ascanio_Pulsante_hornet;
            pcbHornet.Location = new Point(76, 311);
            pcbHornet.Name = "pcbHornet";
            pcbHornet.Size = new Size(70, 74);
            pcbHornet.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbHornet.TabIndex = 5;
            pcbHornet.TabStop = false;
            pcbHornet.Tag = "0";
            pcbHornet.Click += pcbHornet_Click;
            pcbHornet.MouseLeave += pcbDialer_MouseLeave;
            pcbHornet.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbLoop1
            // 
            pcbLoop1.BackColor = Color.Transparent;
            pcbLoop1.Cursor = Cursors.Hand;
            pcbLoop1.Image = (Image)Properties.Resources.Ascanio_Pulsante_loop1;
            pcbLoop1.Location = new Point(418, 311);
            pcbLoop1.Name = "pcbLoop1";
            pcbLoop1.Size = new Size(70, 74);
            pcbLoop1.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbLoop1.TabIndex = 4;
            pcbLoop1.TabStop = false;
            pcbLoop1.Tag = "1";
            pcbLoop1.Click += pcbLoop1_Click;
            pcbLoop1.MouseLeave += pcbDialer_MouseLeave;
            pcbLoop1.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbNac
            // 
            pcbNac.BackColor = Color.Transparent;
            pcbNac.Cursor = Cursors.Hand;
            pcbNac.Image = (Image)Properties.Resources.Ascanio_Pulsante_I_O;
            pcbNac.Location = new Point(588, 311);
            pcbNac.Name = "pcbNac";
            pcbNac.Size = new Size(70, 74);
            pcbNac.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbNac.TabIndex = 3;
            pcbNac.TabStop = false;
            pcbNac.Tag = "3";
            pcbNac.Click += pcbNac4_Click;
            pcbNac.MouseLeave += pcbDialer_MouseLeave;
            pcbNac.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbLoop2
            // 
            pcbLoop2.BackColor = Color.Transparent;
            pcbLoop2.Cursor = Cursors.Hand;
            pcbLoop2.Image = (Image)Properties.Resources.Ascanio_Pulsante_loop2;
            pcbLoop2.Location = new Point(494, 311);
            pcbLoop2.Name = "pcbLoop2";
            pcbLoop2.Size = new Size(70, 74);
            pcbLoop2.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbLoop2.TabIndex = 2;
            pcbLoop2.TabStop = false;
            pcbLoop2.Tag = "2";
            pcbLoop2.Visible = false;
            pcbLoop2.Click += pcbLoop2_Click;
            pcbLoop2.MouseLeave += pcbDialer_MouseLeave;
            pcbLoop2.MouseHover += pcbDialer_MouseHover;
            // 
            // pcbMap
            // 
            pcbMap.BackColor = Color.Transparent;
            pcbMap.BackgroundImage = Properties.Resources.Ascanio_Pulsante_COM;
            pcbMap.BackgroundImageLayout = ImageLayout.Zoom;
            pcbMap.Cursor = Cursors.Hand;
            pcbMap.Image = (Image)Properties.Resources.Ascanio_Pulsante_MAP;
            pcbMap.Location = new Point(229, 312);
            pcbMap.Name = "pcbMap";
            pcbMap.Size = new Size(70, 74);
            pcbMap.SizeMode = PictureBoxSizeMode.CenterImage;
            pcbMap.TabIndex = 60;
            pcbMap.TabStop = false;
            pcbMap.Tag = "0";
            pcbMap.Click += pcbMap_Click;
            pcbMap.MouseLeave += pcbDialer_MouseLeave;
            pcbMap.MouseHover += pcbDialer_MouseHover;
            // 
            // pnlFastSettings
            // 
            pnlFastSettings.BackColor = Color.WhiteSmoke;
            pnlFastSettings.Location = new Point(191, 247);
            pnlFastSettings.Name = "pnlFastSettings";
            pnlFastSettings.Size = new Size(388, 300);
            pnlFastSettings.TabIndex = 56;
            pnlFastSettings.Visible = false;
            // 
            // pcbImage
            // 
            pcbImage.BackgroundImage = (Image)Properties.Resources.AscanioNoLogo;
            pcbImage.BackgroundImageLayout = ImageLayout.Stretch;
            pcbImage.InitialImage = null;
            pcbImage.Location = new Point(304, 422);
            pcbImage.Name = "pcbImage";
            pcbImage.Size = new Size(551, 197);
            pcbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbImage.TabIndex = 55;
            pcbImage.TabStop = false;
            pcbImage.Tag = "BackNOErrorLED";
            pcbImage.Visible = false;
            // 
            // btnTalmenexEvac
            // 
            btnInimEvac.BackColor = Color.DodgerBlue;
            btnInimEvac.Cursor = Cursors.Hand;
            btnInimEvac.FlatStyle = FlatStyle.Flat;
            btnInimEvac.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnInimEvac.ForeColor = Color.White;
            btnInimEvac.Image = (Image)Properties.Resources.cpu_IAS;
            btnInimEvac.Location = new Point(875, 422);
            btnInimEvac.Name = "btnTalmenexEvac";
            btnInimEvac.Size = new Size(125, 125);
            btnInimEvac.TabIndex = 59;
            btnInimEvac.Tag = "ucIasEvac";
            btnInimEvac.Text = "_Talmenex Evac";
            btnInimEvac.TextImageRelation = TextImageRelation.ImageAboveText;
            btnInimEvac.UseVisualStyleBackColor = false;
            btnInimEvac.Visible = false;
            btnInimEvac.Click += btnInimEvac_Click;
            // 
            // ucPanelCompact
            // 
            AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            Controls.Add(btnInimEvac);
            Controls.Add(pnlFastSettings);
            Controls.Add(pcbCloud);
            Controls.Add(pnlFastSettingsPSU);
            Controls.Add(btnMappe);
            Controls.Add(btnMatrixEv);
            Controls.Add(btnAction);
            Controls.Add(btnCodici);
            Controls.Add(btnFiltriEventi);
            Controls.Add(btnEquation);
            Controls.Add(btnDataOra);
            Controls.Add(btnLogger);
            Controls.Add(btnTrigger);
            Controls.Add(btnTimers);
            Controls.Add(btnGruppi);
            Controls.Add(btnZone);
            Controls.Add(pnlPanel);
            Controls.Add(pcbImage);
            Font = new Font("Segoe UI", 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ForeColor = Color.White;
            Name = "ucPanelCompact";
            Size = new Size(1033, 700);
            Load += ucPanelCompact_Load;
            ((System.ComponentModel.ISupportInitialize)(pcbCloud)).EndInit();
            pnlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbCCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCpu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbPsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbSd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbDialer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbHornet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLoop1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbNac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbLoop2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbImage)).EndInit();
            ResumeLayout(false);

        }
    }
}
