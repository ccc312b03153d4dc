using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanelUltra : UserControl
    {
        /// <summary>
        /// Designer-generated layout. Each cabinet panel is 402 px tall and stacked at y = 3, 406,
        /// 809, 1213, roughly 403 px apart. Each addCabinetN button sits over the same band as
        /// pnlCabinetN, and only addCabinet1 starts visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPanelUltra));
            pnlCabinet0 = new Panel();
            btnPrint = new Button();
            lblStato0_0 = new Label();
            btnPSU100_0 = new Button();
            contextMenuExpressModule = new ContextMenuStrip(components);
            tsmModuleApri = new ToolStripMenuItem();
            tsmModuleCambia = new ToolStripMenuItem();
            tsmModuleElimina = new ToolStripMenuItem();
            lblStato8_0 = new Label();
            lblStato7_0 = new Label();
            lblStato6_0 = new Label();
            lblStato5_0 = new Label();
            lblStato4_0 = new Label();
            lblStato3_0 = new Label();
            lblStato2_0 = new Label();
            lblStato1_0 = new Label();
            pcbStato8_0 = new PictureBox();
            pcbStato7_0 = new PictureBox();
            pcbStato6_0 = new PictureBox();
            pcbStato5_0 = new PictureBox();
            pcbStato4_0 = new PictureBox();
            pcbStato3_0 = new PictureBox();
            pcbStato2_0 = new PictureBox();
            pcbStato1_0 = new PictureBox();
            btnBord7_0 = new Button();
            btnBord6_0 = new Button();
            btnBord4_0 = new Button();
            btnBord3_0 = new Button();
            btnBord8_0 = new Button();
            btnBord5_0 = new Button();
            btnBord2_0 = new Button();
            btnBord1_0 = new Button();
            btnDownCase_0 = new Button();
            btnUpCase_0 = new Button();
            pcbCab0 = new PictureBox();
            pnlCabinet1 = new Panel();
            lblStato0_1 = new Label();
            btnPSU100_1 = new Button();
            lblStato8_1 = new Label();
            lblStato7_1 = new Label();
            lblStato6_1 = new Label();
            lblStato5_1 = new Label();
            lblStato4_1 = new Label();
            lblStato3_1 = new Label();
            lblStato2_1 = new Label();
            lblStato1_1 = new Label();
            pcbStato8_1 = new PictureBox();
            pcbStato7_1 = new PictureBox();
            pcbStato6_1 = new PictureBox();
            pcbStato5_1 = new PictureBox();
            pcbStato4_1 = new PictureBox();
            pcbStato3_1 = new PictureBox();
            pcbStato2_1 = new PictureBox();
            pcbStato1_1 = new PictureBox();
            btnBord7_1 = new Button();
            btnBord6_1 = new Button();
            btnBord4_1 = new Button();
            btnBord3_1 = new Button();
            btnBord8_1 = new Button();
            btnBord5_1 = new Button();
            btnBord2_1 = new Button();
            btnBord1_1 = new Button();
            btnDownCase_1 = new Button();
            btnUpCase_1 = new Button();
            pcbCab1 = new PictureBox();
            addCabinet1 = new Button();
            pnlCabinet2 = new Panel();
            lblStato0_2 = new Label();
            btnPSU100_2 = new Button();
            lblStato8_2 = new Label();
            lblStato7_2 = new Label();
            lblStato6_2 = new Label();
            lblStato5_2 = new Label();
            lblStato4_2 = new Label();
            lblStato3_2 = new Label();
            lblStato2_2 = new Label();
            lblStato1_2 = new Label();
            pcbStato8_2 = new PictureBox();
            pcbStato7_2 = new PictureBox();
            pcbStato6_2 = new PictureBox();
            pcbStato5_2 = new PictureBox();
            pcbStato4_2 = new PictureBox();
            pcbStato3_2 = new PictureBox();
            pcbStato2_2 = new PictureBox();
            pcbStato1_2 = new PictureBox();
            btnBord7_2 = new Button();
            btnBord6_2 = new Button();
            btnBord4_2 = new Button();
            btnBord3_2 = new Button();
            btnBord8_2 = new Button();
            btnBord5_2 = new Button();
            btnBord2_2 = new Button();
            btnBord1_2 = new Button();
            btnDownCase_2 = new Button();
            btnUpCase_2 = new Button();
            pcbCab2 = new PictureBox();
            addCabinet2 = new Button();
            pnlCabinet3 = new Panel();
            lblStato0_3 = new Label();
            btnPSU100_3 = new Button();
            lblStato8_3 = new Label();
            lblStato7_3 = new Label();
            lblStato6_3 = new Label();
            lblStato5_3 = new Label();
            lblStato4_3 = new Label();
            lblStato3_3 = new Label();
            lblStato2_3 = new Label();
            lblStato1_3 = new Label();
            pcbStato8_3 = new PictureBox();
            pcbStato7_3 = new PictureBox();
            pcbStato6_3 = new PictureBox();
            pcbStato5_3 = new PictureBox();
            pcbStato4_3 = new PictureBox();
            pcbStato3_3 = new PictureBox();
            pcbStato2_3 = new PictureBox();
            pcbStato1_3 = new PictureBox();
            btnBord7_3 = new Button();
            btnBord6_3 = new Button();
            btnBord4_3 = new Button();
            btnBord3_3 = new Button();
            btnBord8_3 = new Button();
            btnBord5_3 = new Button();
            btnBord2_3 = new Button();
            btnBord1_3 = new Button();
            btnDownCase_3 = new Button();
            btnUpCase_3 = new Button();
            pcbCab3 = new PictureBox();
            addCabinet3 = new Button();
            imgBoard = new ImageList(components);
            imgCase = new ImageList(components);
            contextMenuRepeater = new ContextMenuStrip(components);
            tsmRepeaterApri = new ToolStripMenuItem();
            tsmRepeaterElimina = new ToolStripMenuItem();
            panelRepeater = new FlowLayoutPanel();
            btnRepeater1 = new Button();
            btnRepeater2 = new Button();
            btnRepeater3 = new Button();
            btnRepeater4 = new Button();
            btnRepeater5 = new Button();
            btnRepeater6 = new Button();
            btnRepeater7 = new Button();
            btnRepeater8 = new Button();
            btnRepeater9 = new Button();
            btnRepeater10 = new Button();
            btnRepeater11 = new Button();
            btnRepeater12 = new Button();
            btnRepeater13 = new Button();
            btnRepeater14 = new Button();
            btnAddRepeater = new Button();
            pnlCabinet0.SuspendLayout();
            contextMenuExpressModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab0)).BeginInit();
            pnlCabinet1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab1)).BeginInit();
            pnlCabinet2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab2)).BeginInit();
            pnlCabinet3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab3)).BeginInit();
            contextMenuRepeater.SuspendLayout();
            panelRepeater.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCabinet0
            // 
            pnlCabinet0.Controls.Add(btnPrint);
            pnlCabinet0.Controls.Add(lblStato0_0);
            pnlCabinet0.Controls.Add(btnPSU100_0);
            pnlCabinet0.Controls.Add(lblStato8_0);
            pnlCabinet0.Controls.Add(lblStato7_0);
            pnlCabinet0.Controls.Add(lblStato6_0);
            pnlCabinet0.Controls.Add(lblStato5_0);
            pnlCabinet0.Controls.Add(lblStato4_0);
            pnlCabinet0.Controls.Add(lblStato3_0);
            pnlCabinet0.Controls.Add(lblStato2_0);
            pnlCabinet0.Controls.Add(lblStato1_0);
            pnlCabinet0.Controls.Add(pcbStato8_0);
            pnlCabinet0.Controls.Add(pcbStato7_0);
            pnlCabinet0.Controls.Add(pcbStato6_0);
            pnlCabinet0.Controls.Add(pcbStato5_0);
            pnlCabinet0.Controls.Add(pcbStato4_0);
            pnlCabinet0.Controls.Add(pcbStato3_0);
            pnlCabinet0.Controls.Add(pcbStato2_0);
            pnlCabinet0.Controls.Add(pcbStato1_0);
            pnlCabinet0.Controls.Add(btnBord7_0);
            pnlCabinet0.Controls.Add(btnBord6_0);
            pnlCabinet0.Controls.Add(btnBord4_0);
            pnlCabinet0.Controls.Add(btnBord3_0);
            pnlCabinet0.Controls.Add(btnBord8_0);
            pnlCabinet0.Controls.Add(btnBord5_0);
            pnlCabinet0.Controls.Add(btnBord2_0);
            pnlCabinet0.Controls.Add(btnBord1_0);
            pnlCabinet0.Controls.Add(btnDownCase_0);
            pnlCabinet0.Controls.Add(btnUpCase_0);
            pnlCabinet0.Controls.Add(pcbCab0);
            pnlCabinet0.Location = new Point(3, 3);
            pnlCabinet0.Name = "pnlCabinet0";
            pnlCabinet0.Size = new Size(525, 402);
            pnlCabinet0.TabIndex = 0;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Left;
            btnPrint.BackColor = Color.Crimson;
            btnPrint.BackgroundImage = Properties.Resources.button_stampa;
            btnPrint.BackgroundImageLayout = ImageLayout.Zoom;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.ForeColor = Color.DimGray;
            btnPrint.Location = new Point(6, 5);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(40, 40);
            btnPrint.TabIndex = 172;
            btnPrint.Tag = "2";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Visible = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // lblStato0_0
            // 
            lblStato0_0.BackColor = Color.Transparent;
            lblStato0_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato0_0.ForeColor = Color.DimGray;
            lblStato0_0.Location = new Point(415, 5);
            lblStato0_0.Name = "lblStato0_0";
            lblStato0_0.Size = new Size(107, 50);
            lblStato0_0.TabIndex = 59;
            lblStato0_0.Text = "label1";
            lblStato0_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato0_0.Visible = false;
            // 
            // btnPSU100_0
            // 
            btnPSU100_0.AccessibleDescription = "AAAA";
            btnPSU100_0.BackColor = Color.FromArgb(237, 237, 238);
            btnPSU100_0.BackgroundImage = (Image)resources.GetObject("btnPSU100_0.BackgroundImage");
            btnPSU100_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnPSU100_0.ContextMenuStrip = contextMenuExpressModule;
            btnPSU100_0.Cursor = Cursors.Hand;
            btnPSU100_0.FlatStyle = FlatStyle.Flat;
            btnPSU100_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPSU100_0.ForeColor = Color.White;
            btnPSU100_0.Location = new Point(261, 3);
            btnPSU100_0.Name = "btnPSU100_0";
            btnPSU100_0.Size = new Size(148, 55);
            btnPSU100_0.TabIndex = 58;
            btnPSU100_0.Tag = "0";
            btnPSU100_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPSU100_0.UseVisualStyleBackColor = false;
            btnPSU100_0.Click += new EventHandler(board_Click);
            btnPSU100_0.MouseEnter += new EventHandler(boardPSU1000_MouseEnter);
            btnPSU100_0.MouseLeave += new EventHandler(boardPS1000_MouseLeave);
            // 
            // contextMenuExpressModule
            // 
            contextMenuExpressModule.Items.AddRange(new ToolStripItem[] { tsmModuleApri, tsmModuleCambia, tsmModuleElimina });
            contextMenuExpressModule.Name = "contextMenuExpressModule";
            contextMenuExpressModule.Size = new Size(121, 70);
            // 
            // tsmModuleApri
            // 
            tsmModuleApri.Name = "tsmModuleApri";
            tsmModuleApri.Size = new Size(120, 22);
            tsmModuleApri.Text = "_Apri";
            tsmModuleApri.Click += new EventHandler(apriToolStripMenuItem_Click);
            // 
            // tsmModuleCambia
            // 
            tsmModuleCambia.Name = "tsmModuleCambia";
            tsmModuleCambia.Size = new Size(120, 22);
            tsmModuleCambia.Text = "_Cambia";
            tsmModuleCambia.Visible = false;
            tsmModuleCambia.Click += new EventHandler(cambiaToolStripMenuItem_Click);
            // 
            // tsmModuleElimina
            // 
            tsmModuleElimina.Name = "tsmModuleElimina";
            tsmModuleElimina.Size = new Size(120, 22);
            tsmModuleElimina.Text = "_Elimina";
            tsmModuleElimina.Click += new EventHandler(eliminaToolStripMenuItem_Click);
            // 
            // lblStato8_0
            // 
            lblStato8_0.BackColor = Color.Transparent;
            lblStato8_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato8_0.ForeColor = Color.DimGray;
            lblStato8_0.Location = new Point(390, 354);
            lblStato8_0.Name = "lblStato8_0";
            lblStato8_0.Size = new Size(123, 40);
            lblStato8_0.TabIndex = 56;
            lblStato8_0.Text = "label1";
            lblStato8_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato8_0.Visible = false;
            // 
            // lblStato7_0
            // 
            lblStato7_0.BackColor = Color.Transparent;
            lblStato7_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato7_0.ForeColor = Color.DimGray;
            lblStato7_0.Location = new Point(390, 314);
            lblStato7_0.Name = "lblStato7_0";
            lblStato7_0.Size = new Size(123, 40);
            lblStato7_0.TabIndex = 55;
            lblStato7_0.Text = "label1";
            lblStato7_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato7_0.Visible = false;
            // 
            // lblStato6_0
            // 
            lblStato6_0.BackColor = Color.Transparent;
            lblStato6_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato6_0.ForeColor = Color.DimGray;
            lblStato6_0.Location = new Point(390, 274);
            lblStato6_0.Name = "lblStato6_0";
            lblStato6_0.Size = new Size(123, 40);
            lblStato6_0.TabIndex = 54;
            lblStato6_0.Text = "label1";
            lblStato6_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato6_0.Visible = false;
            // 
            // lblStato5_0
            // 
            lblStato5_0.BackColor = Color.Transparent;
            lblStato5_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato5_0.ForeColor = Color.DimGray;
            lblStato5_0.Location = new Point(390, 234);
            lblStato5_0.Name = "lblStato5_0";
            lblStato5_0.Size = new Size(123, 40);
            lblStato5_0.TabIndex = 53;
            lblStato5_0.Text = "label1";
            lblStato5_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato5_0.Visible = false;
            // 
            // lblStato4_0
            // 
            lblStato4_0.BackColor = Color.Transparent;
            lblStato4_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato4_0.ForeColor = Color.DimGray;
            lblStato4_0.Location = new Point(390, 194);
            lblStato4_0.Name = "lblStato4_0";
            lblStato4_0.Size = new Size(123, 40);
            lblStato4_0.TabIndex = 52;
            lblStato4_0.Text = "label1";
            lblStato4_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato4_0.Visible = false;
            // 
            // lblStato3_0
            // 
            lblStato3_0.BackColor = Color.Transparent;
            lblStato3_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato3_0.ForeColor = Color.DimGray;
            lblStato3_0.Location = new Point(390, 154);
            lblStato3_0.Name = "lblStato3_0";
            lblStato3_0.Size = new Size(123, 40);
            lblStato3_0.TabIndex = 51;
            lblStato3_0.Text = "label1";
            lblStato3_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato3_0.Visible = false;
            // 
            // lblStato2_0
            // 
            lblStato2_0.BackColor = Color.Transparent;
            lblStato2_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato2_0.ForeColor = Color.DimGray;
            lblStato2_0.Location = new Point(390, 114);
            lblStato2_0.Name = "lblStato2_0";
            lblStato2_0.Size = new Size(123, 40);
            lblStato2_0.TabIndex = 50;
            lblStato2_0.Text = "label1";
            lblStato2_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato2_0.Visible = false;
            // 
            // lblStato1_0
            // 
            lblStato1_0.BackColor = Color.Transparent;
            lblStato1_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato1_0.ForeColor = Color.DimGray;
            lblStato1_0.Location = new Point(390, 64);
            lblStato1_0.Name = "lblStato1_0";
            lblStato1_0.Size = new Size(123, 50);
            lblStato1_0.TabIndex = 49;
            lblStato1_0.Text = "label1";
            lblStato1_0.TextAlign = ContentAlignment.MiddleLeft;
            lblStato1_0.Visible = false;
            // 
            // pcbStato8_0
            // 
            pcbStato8_0.Image = (Image)resources.GetObject("pcbStato8_0.Image");
            pcbStato8_0.Location = new Point(364, 373);
            pcbStato8_0.Name = "pcbStato8_0";
            pcbStato8_0.Size = new Size(20, 20);
            pcbStato8_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato8_0.TabIndex = 48;
            pcbStato8_0.TabStop = false;
            pcbStato8_0.Visible = false;
            // 
            // pcbStato7_0
            // 
            pcbStato7_0.Image = (Image)resources.GetObject("pcbStato7_0.Image");
            pcbStato7_0.Location = new Point(364, 334);
            pcbStato7_0.Name = "pcbStato7_0";
            pcbStato7_0.Size = new Size(20, 20);
            pcbStato7_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato7_0.TabIndex = 47;
            pcbStato7_0.TabStop = false;
            pcbStato7_0.Visible = false;
            // 
            // pcbStato6_0
            // 
            pcbStato6_0.Image = (Image)resources.GetObject("pcbStato6_0.Image");
            pcbStato6_0.Location = new Point(364, 294);
            pcbStato6_0.Name = "pcbStato6_0";
            pcbStato6_0.Size = new Size(20, 20);
            pcbStato6_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato6_0.TabIndex = 46;
            pcbStato6_0.TabStop = false;
            pcbStato6_0.Visible = false;
            // 
            // pcbStato5_0
            // 
            pcbStato5_0.Image = (Image)resources.GetObject("pcbStato5_0.Image");
            pcbStato5_0.Location = new Point(364, 254);
            pcbStato5_0.Name = "pcbStato5_0";
            pcbStato5_0.Size = new Size(20, 20);
            pcbStato5_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato5_0.TabIndex = 45;
            pcbStato5_0.TabStop = false;
            pcbStato5_0.Visible = false;
            // 
            // pcbStato4_0
            // 
            pcbStato4_0.Image = (Image)resources.GetObject("pcbStato4_0.Image");
            pcbStato4_0.Location = new Point(364, 214);
            pcbStato4_0.Name = "pcbStato4_0";
            pcbStato4_0.Size = new Size(20, 20);
            pcbStato4_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato4_0.TabIndex = 44;
            pcbStato4_0.TabStop = false;
            pcbStato4_0.Visible = false;
            // 
            // pcbStato3_0
            // 
            pcbStato3_0.Image = (Image)resources.GetObject("pcbStato3_0.Image");
            pcbStato3_0.Location = new Point(364, 174);
            pcbStato3_0.Name = "pcbStato3_0";
            pcbStato3_0.Size = new Size(20, 20);
            pcbStato3_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato3_0.TabIndex = 43;
            pcbStato3_0.TabStop = false;
            pcbStato3_0.Visible = false;
            // 
            // pcbStato2_0
            // 
            pcbStato2_0.Image = (Image)resources.GetObject("pcbStato2_0.Image");
            pcbStato2_0.Location = new Point(364, 134);
            pcbStato2_0.Name = "pcbStato2_0";
            pcbStato2_0.Size = new Size(20, 20);
            pcbStato2_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato2_0.TabIndex = 42;
            pcbStato2_0.TabStop = false;
            pcbStato2_0.Visible = false;
            // 
            // pcbStato1_0
            // 
            pcbStato1_0.Location = new Point(364, 94);
            pcbStato1_0.Name = "pcbStato1_0";
            pcbStato1_0.Size = new Size(20, 20);
            pcbStato1_0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato1_0.TabIndex = 41;
            pcbStato1_0.TabStop = false;
            pcbStato1_0.Visible = false;
            // 
            // btnBord7_0
            // 
            btnBord7_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord7_0.BackgroundImage = (Image)resources.GetObject("btnBord7_0.BackgroundImage");
            btnBord7_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord7_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord7_0.Cursor = Cursors.Hand;
            btnBord7_0.FlatStyle = FlatStyle.Flat;
            btnBord7_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord7_0.ForeColor = Color.White;
            btnBord7_0.Location = new Point(261, 314);
            btnBord7_0.Name = "btnBord7_0";
            btnBord7_0.Size = new Size(123, 40);
            btnBord7_0.TabIndex = 39;
            btnBord7_0.Tag = "0";
            btnBord7_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord7_0.UseVisualStyleBackColor = false;
            btnBord7_0.Click += new EventHandler(board_Click);
            btnBord7_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord7_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord6_0
            // 
            btnBord6_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord6_0.BackgroundImage = (Image)resources.GetObject("btnBord6_0.BackgroundImage");
            btnBord6_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord6_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord6_0.Cursor = Cursors.Hand;
            btnBord6_0.FlatStyle = FlatStyle.Flat;
            btnBord6_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord6_0.ForeColor = Color.White;
            btnBord6_0.Location = new Point(261, 274);
            btnBord6_0.Name = "btnBord6_0";
            btnBord6_0.Size = new Size(123, 40);
            btnBord6_0.TabIndex = 38;
            btnBord6_0.Tag = "0";
            btnBord6_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord6_0.UseVisualStyleBackColor = false;
            btnBord6_0.Click += new EventHandler(board_Click);
            btnBord6_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord6_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord4_0
            // 
            btnBord4_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord4_0.BackgroundImage = (Image)resources.GetObject("btnBord4_0.BackgroundImage");
            btnBord4_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord4_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord4_0.Cursor = Cursors.Hand;
            btnBord4_0.FlatStyle = FlatStyle.Flat;
            btnBord4_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord4_0.ForeColor = Color.White;
            btnBord4_0.Location = new Point(261, 194);
            btnBord4_0.Name = "btnBord4_0";
            btnBord4_0.Size = new Size(123, 40);
            btnBord4_0.TabIndex = 37;
            btnBord4_0.Tag = "0";
            btnBord4_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord4_0.UseVisualStyleBackColor = false;
            btnBord4_0.Click += new EventHandler(board_Click);
            btnBord4_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord4_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord3_0
            // 
            btnBord3_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord3_0.BackgroundImage = (Image)resources.GetObject("btnBord3_0.BackgroundImage");
            btnBord3_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord3_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord3_0.Cursor = Cursors.Hand;
            btnBord3_0.FlatStyle = FlatStyle.Flat;
            btnBord3_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord3_0.ForeColor = Color.White;
            btnBord3_0.Location = new Point(261, 154);
            btnBord3_0.Name = "btnBord3_0";
            btnBord3_0.Size = new Size(123, 40);
            btnBord3_0.TabIndex = 36;
            btnBord3_0.Tag = "0";
            btnBord3_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord3_0.UseVisualStyleBackColor = false;
            btnBord3_0.Click += new EventHandler(board_Click);
            btnBord3_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord3_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord8_0
            // 
            btnBord8_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord8_0.BackgroundImage = (Image)resources.GetObject("btnBord8_0.BackgroundImage");
            btnBord8_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord8_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord8_0.Cursor = Cursors.Hand;
            btnBord8_0.FlatStyle = FlatStyle.Flat;
            btnBord8_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord8_0.ForeColor = Color.White;
            btnBord8_0.Location = new Point(261, 354);
            btnBord8_0.Name = "btnBord8_0";
            btnBord8_0.Size = new Size(123, 40);
            btnBord8_0.TabIndex = 35;
            btnBord8_0.Tag = "0";
            btnBord8_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord8_0.UseVisualStyleBackColor = false;
            btnBord8_0.Click += new EventHandler(board_Click);
            btnBord8_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord8_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord5_0
            // 
            btnBord5_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord5_0.BackgroundImage = (Image)resources.GetObject("btnBord5_0.BackgroundImage");
            btnBord5_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord5_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord5_0.Cursor = Cursors.Hand;
            btnBord5_0.FlatStyle = FlatStyle.Flat;
            btnBord5_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord5_0.ForeColor = Color.White;
            btnBord5_0.Location = new Point(261, 234);
            btnBord5_0.Name = "btnBord5_0";
            btnBord5_0.Size = new Size(123, 40);
            btnBord5_0.TabIndex = 34;
            btnBord5_0.Tag = "0";
            btnBord5_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord5_0.UseVisualStyleBackColor = false;
            btnBord5_0.Click += new EventHandler(board_Click);
            btnBord5_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord5_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord2_0
            // 
            btnBord2_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord2_0.BackgroundImage = Properties.Resources.cabinet_slot_vuota;
            btnBord2_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord2_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord2_0.Cursor = Cursors.Hand;
            btnBord2_0.FlatStyle = FlatStyle.Flat;
            btnBord2_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord2_0.ForeColor = Color.White;
            btnBord2_0.Location = new Point(261, 114);
            btnBord2_0.Name = "btnBord2_0";
            btnBord2_0.Size = new Size(123, 40);
            btnBord2_0.TabIndex = 33;
            btnBord2_0.Tag = "0";
            btnBord2_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord2_0.UseVisualStyleBackColor = false;
            btnBord2_0.Click += new EventHandler(board_Click);
            btnBord2_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord2_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord1_0
            // 
            btnBord1_0.AccessibleDescription = "AAAA";
            btnBord1_0.BackColor = Color.FromArgb(237, 237, 238);
            btnBord1_0.BackgroundImage = (Image)resources.GetObject("btnBord1_0.BackgroundImage");
            btnBord1_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord1_0.ContextMenuStrip = contextMenuExpressModule;
            btnBord1_0.Cursor = Cursors.Hand;
            btnBord1_0.FlatStyle = FlatStyle.Flat;
            btnBord1_0.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord1_0.ForeColor = Color.White;
            btnBord1_0.Location = new Point(261, 64);
            btnBord1_0.Name = "btnBord1_0";
            btnBord1_0.Size = new Size(123, 50);
            btnBord1_0.TabIndex = 32;
            btnBord1_0.Tag = "0";
            btnBord1_0.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord1_0.UseVisualStyleBackColor = false;
            btnBord1_0.Click += new EventHandler(board_Click);
            btnBord1_0.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord1_0.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnDownCase_0
            // 
            btnDownCase_0.AccessibleName = "Cieca";
            btnDownCase_0.BackColor = Color.Transparent;
            btnDownCase_0.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnDownCase_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnDownCase_0.Cursor = Cursors.Hand;
            btnDownCase_0.FlatStyle = FlatStyle.Flat;
            btnDownCase_0.ForeColor = Color.White;
            btnDownCase_0.Location = new Point(43, 179);
            btnDownCase_0.Name = "btnDownCase_0";
            btnDownCase_0.Size = new Size(175, 93);
            btnDownCase_0.TabIndex = 31;
            btnDownCase_0.Tag = "0";
            btnDownCase_0.UseVisualStyleBackColor = false;
            btnDownCase_0.Click += new EventHandler(btnUpCase_Click);
            btnDownCase_0.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnDownCase_0.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // btnUpCase_0
            // 
            btnUpCase_0.AccessibleName = "Cieca";
            btnUpCase_0.BackColor = Color.Transparent;
            btnUpCase_0.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnUpCase_0.BackgroundImageLayout = ImageLayout.Stretch;
            btnUpCase_0.Cursor = Cursors.Hand;
            btnUpCase_0.FlatStyle = FlatStyle.Flat;
            btnUpCase_0.ForeColor = Color.White;
            btnUpCase_0.Location = new Point(43, 80);
            btnUpCase_0.Name = "btnUpCase_0";
            btnUpCase_0.Size = new Size(175, 93);
            btnUpCase_0.TabIndex = 30;
            btnUpCase_0.Tag = "1";
            btnUpCase_0.UseVisualStyleBackColor = false;
            btnUpCase_0.Click += new EventHandler(btnUpCase_Click);
            btnUpCase_0.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnUpCase_0.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // pcbCab0
            // 
            pcbCab0.BackgroundImage = Properties.Resources.cabinet_vuota;
            pcbCab0.BackgroundImageLayout = ImageLayout.Stretch;
            pcbCab0.Image = Properties.Resources.UltraCabinet_NO_CPU_IAS;
            pcbCab0.Location = new Point(3, 64);
            pcbCab0.Name = "pcbCab0";
            pcbCab0.Size = new Size(253, 330);
            pcbCab0.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbCab0.TabIndex = 57;
            pcbCab0.TabStop = false;
            // 
            // pnlCabinet1
            // 
            pnlCabinet1.Controls.Add(lblStato0_1);
            pnlCabinet1.Controls.Add(btnPSU100_1);
            pnlCabinet1.Controls.Add(lblStato8_1);
            pnlCabinet1.Controls.Add(lblStato7_1);
            pnlCabinet1.Controls.Add(lblStato6_1);
            pnlCabinet1.Controls.Add(lblStato5_1);
            pnlCabinet1.Controls.Add(lblStato4_1);
            pnlCabinet1.Controls.Add(lblStato3_1);
            pnlCabinet1.Controls.Add(lblStato2_1);
            pnlCabinet1.Controls.Add(lblStato1_1);
            pnlCabinet1.Controls.Add(pcbStato8_1);
            pnlCabinet1.Controls.Add(pcbStato7_1);
            pnlCabinet1.Controls.Add(pcbStato6_1);
            pnlCabinet1.Controls.Add(pcbStato5_1);
            pnlCabinet1.Controls.Add(pcbStato4_1);
            pnlCabinet1.Controls.Add(pcbStato3_1);
            pnlCabinet1.Controls.Add(pcbStato2_1);
            pnlCabinet1.Controls.Add(pcbStato1_1);
            pnlCabinet1.Controls.Add(btnBord7_1);
            pnlCabinet1.Controls.Add(btnBord6_1);
            pnlCabinet1.Controls.Add(btnBord4_1);
            pnlCabinet1.Controls.Add(btnBord3_1);
            pnlCabinet1.Controls.Add(btnBord8_1);
            pnlCabinet1.Controls.Add(btnBord5_1);
            pnlCabinet1.Controls.Add(btnBord2_1);
            pnlCabinet1.Controls.Add(btnBord1_1);
            pnlCabinet1.Controls.Add(btnDownCase_1);
            pnlCabinet1.Controls.Add(btnUpCase_1);
            pnlCabinet1.Controls.Add(pcbCab1);
            pnlCabinet1.Location = new Point(3, 406);
            pnlCabinet1.Name = "pnlCabinet1";
            pnlCabinet1.Size = new Size(525, 402);
            pnlCabinet1.TabIndex = 1;
            // 
            // lblStato0_1
            // 
            lblStato0_1.BackColor = Color.Transparent;
            lblStato0_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato0_1.ForeColor = Color.DimGray;
            lblStato0_1.Location = new Point(415, 7);
            lblStato0_1.Name = "lblStato0_1";
            lblStato0_1.Size = new Size(107, 50);
            lblStato0_1.TabIndex = 60;
            lblStato0_1.Text = "label1";
            lblStato0_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato0_1.Visible = false;
            // 
            // btnPSU100_1
            // 
            btnPSU100_1.AccessibleDescription = "AAAA";
            btnPSU100_1.BackColor = Color.FromArgb(237, 237, 238);
            btnPSU100_1.BackgroundImage = (Image)resources.GetObject("btnPSU100_1.BackgroundImage");
            btnPSU100_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnPSU100_1.ContextMenuStrip = contextMenuExpressModule;
            btnPSU100_1.Cursor = Cursors.Hand;
            btnPSU100_1.FlatStyle = FlatStyle.Flat;
            btnPSU100_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPSU100_1.ForeColor = Color.White;
            btnPSU100_1.Location = new Point(261, 2);
            btnPSU100_1.Name = "btnPSU100_1";
            btnPSU100_1.Size = new Size(148, 55);
            btnPSU100_1.TabIndex = 59;
            btnPSU100_1.Tag = "0";
            btnPSU100_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPSU100_1.UseVisualStyleBackColor = false;
            btnPSU100_1.Click += new EventHandler(board_Click);
            btnPSU100_1.MouseEnter += new EventHandler(boardPSU1000_MouseEnter);
            btnPSU100_1.MouseLeave += new EventHandler(boardPS1000_MouseLeave);
            // 
            // lblStato8_1
            // 
            lblStato8_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato8_1.ForeColor = Color.DimGray;
            lblStato8_1.Location = new Point(390, 353);
            lblStato8_1.Name = "lblStato8_1";
            lblStato8_1.Size = new Size(123, 40);
            lblStato8_1.TabIndex = 56;
            lblStato8_1.Text = "label1";
            lblStato8_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato8_1.Visible = false;
            // 
            // lblStato7_1
            // 
            lblStato7_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato7_1.ForeColor = Color.DimGray;
            lblStato7_1.Location = new Point(390, 313);
            lblStato7_1.Name = "lblStato7_1";
            lblStato7_1.Size = new Size(123, 40);
            lblStato7_1.TabIndex = 55;
            lblStato7_1.Text = "label1";
            lblStato7_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato7_1.Visible = false;
            // 
            // lblStato6_1
            // 
            lblStato6_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato6_1.ForeColor = Color.DimGray;
            lblStato6_1.Location = new Point(390, 273);
            lblStato6_1.Name = "lblStato6_1";
            lblStato6_1.Size = new Size(123, 40);
            lblStato6_1.TabIndex = 54;
            lblStato6_1.Text = "label1";
            lblStato6_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato6_1.Visible = false;
            // 
            // lblStato5_1
            // 
            lblStato5_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato5_1.ForeColor = Color.DimGray;
            lblStato5_1.Location = new Point(390, 233);
            lblStato5_1.Name = "lblStato5_1";
            lblStato5_1.Size = new Size(123, 40);
            lblStato5_1.TabIndex = 53;
            lblStato5_1.Text = "label1";
            lblStato5_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato5_1.Visible = false;
            // 
            // lblStato4_1
            // 
            lblStato4_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato4_1.ForeColor = Color.DimGray;
            lblStato4_1.Location = new Point(390, 193);
            lblStato4_1.Name = "lblStato4_1";
            lblStato4_1.Size = new Size(123, 40);
            lblStato4_1.TabIndex = 52;
            lblStato4_1.Text = "label1";
            lblStato4_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato4_1.Visible = false;
            // 
            // lblStato3_1
            // 
            lblStato3_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato3_1.ForeColor = Color.DimGray;
            lblStato3_1.Location = new Point(390, 153);
            lblStato3_1.Name = "lblStato3_1";
            lblStato3_1.Size = new Size(123, 40);
            lblStato3_1.TabIndex = 51;
            lblStato3_1.Text = "label1";
            lblStato3_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato3_1.Visible = false;
            // 
            // lblStato2_1
            // 
            lblStato2_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato2_1.ForeColor = Color.DimGray;
            lblStato2_1.Location = new Point(390, 113);
            lblStato2_1.Name = "lblStato2_1";
            lblStato2_1.Size = new Size(123, 40);
            lblStato2_1.TabIndex = 50;
            lblStato2_1.Text = "label1";
            lblStato2_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato2_1.Visible = false;
            // 
            // lblStato1_1
            // 
            lblStato1_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato1_1.ForeColor = Color.DimGray;
            lblStato1_1.Location = new Point(390, 68);
            lblStato1_1.Name = "lblStato1_1";
            lblStato1_1.Size = new Size(123, 40);
            lblStato1_1.TabIndex = 49;
            lblStato1_1.Text = "label1";
            lblStato1_1.TextAlign = ContentAlignment.MiddleLeft;
            lblStato1_1.Visible = false;
            // 
            // pcbStato8_1
            // 
            pcbStato8_1.Image = (Image)resources.GetObject("pcbStato8_1.Image");
            pcbStato8_1.Location = new Point(364, 372);
            pcbStato8_1.Name = "pcbStato8_1";
            pcbStato8_1.Size = new Size(20, 20);
            pcbStato8_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato8_1.TabIndex = 48;
            pcbStato8_1.TabStop = false;
            pcbStato8_1.Visible = false;
            // 
            // pcbStato7_1
            // 
            pcbStato7_1.Image = (Image)resources.GetObject("pcbStato7_1.Image");
            pcbStato7_1.Location = new Point(364, 333);
            pcbStato7_1.Name = "pcbStato7_1";
            pcbStato7_1.Size = new Size(20, 20);
            pcbStato7_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato7_1.TabIndex = 47;
            pcbStato7_1.TabStop = false;
            pcbStato7_1.Visible = false;
            // 
            // pcbStato6_1
            // 
            pcbStato6_1.Image = (Image)resources.GetObject("pcbStato6_1.Image");
            pcbStato6_1.Location = new Point(364, 293);
            pcbStato6_1.Name = "pcbStato6_1";
            pcbStato6_1.Size = new Size(20, 20);
            pcbStato6_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato6_1.TabIndex = 46;
            pcbStato6_1.TabStop = false;
            pcbStato6_1.Visible = false;
            // 
            // pcbStato5_1
            // 
            pcbStato5_1.Image = (Image)resources.GetObject("pcbStato5_1.Image");
            pcbStato5_1.Location = new Point(364, 253);
            pcbStato5_1.Name = "pcbStato5_1";
            pcbStato5_1.Size = new Size(20, 20);
            pcbStato5_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato5_1.TabIndex = 45;
            pcbStato5_1.TabStop = false;
            pcbStato5_1.Visible = false;
            // 
            // pcbStato4_1
            // 
            pcbStato4_1.Image = (Image)resources.GetObject("pcbStato4_1.Image");
            pcbStato4_1.Location = new Point(364, 213);
            pcbStato4_1.Name = "pcbStato4_1";
            pcbStato4_1.Size = new Size(20, 20);
            pcbStato4_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato4_1.TabIndex = 44;
            pcbStato4_1.TabStop = false;
            pcbStato4_1.Visible = false;
            // 
            // pcbStato3_1
            // 
            pcbStato3_1.Image = (Image)resources.GetObject("pcbStato3_1.Image");
            pcbStato3_1.Location = new Point(364, 173);
            pcbStato3_1.Name = "pcbStato3_1";
            pcbStato3_1.Size = new Size(20, 20);
            pcbStato3_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato3_1.TabIndex = 43;
            pcbStato3_1.TabStop = false;
            pcbStato3_1.Visible = false;
            // 
            // pcbStato2_1
            // 
            pcbStato2_1.Image = (Image)resources.GetObject("pcbStato2_1.Image");
            pcbStato2_1.Location = new Point(364, 133);
            pcbStato2_1.Name = "pcbStato2_1";
            pcbStato2_1.Size = new Size(20, 20);
            pcbStato2_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato2_1.TabIndex = 42;
            pcbStato2_1.TabStop = false;
            pcbStato2_1.Visible = false;
            // 
            // pcbStato1_1
            // 
            pcbStato1_1.Location = new Point(364, 93);
            pcbStato1_1.Name = "pcbStato1_1";
            pcbStato1_1.Size = new Size(20, 20);
            pcbStato1_1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato1_1.TabIndex = 41;
            pcbStato1_1.TabStop = false;
            pcbStato1_1.Visible = false;
            // 
            // btnBord7_1
            // 
            btnBord7_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord7_1.BackgroundImage = (Image)resources.GetObject("btnBord7_1.BackgroundImage");
            btnBord7_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord7_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord7_1.Cursor = Cursors.Hand;
            btnBord7_1.FlatStyle = FlatStyle.Flat;
            btnBord7_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord7_1.ForeColor = Color.White;
            btnBord7_1.Location = new Point(261, 313);
            btnBord7_1.Name = "btnBord7_1";
            btnBord7_1.Size = new Size(123, 40);
            btnBord7_1.TabIndex = 39;
            btnBord7_1.Tag = "0";
            btnBord7_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord7_1.UseVisualStyleBackColor = false;
            btnBord7_1.Click += new EventHandler(board_Click);
            btnBord7_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord7_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord6_1
            // 
            btnBord6_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord6_1.BackgroundImage = (Image)resources.GetObject("btnBord6_1.BackgroundImage");
            btnBord6_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord6_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord6_1.Cursor = Cursors.Hand;
            btnBord6_1.FlatStyle = FlatStyle.Flat;
            btnBord6_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord6_1.ForeColor = Color.White;
            btnBord6_1.Location = new Point(261, 273);
            btnBord6_1.Name = "btnBord6_1";
            btnBord6_1.Size = new Size(123, 40);
            btnBord6_1.TabIndex = 38;
            btnBord6_1.Tag = "0";
            btnBord6_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord6_1.UseVisualStyleBackColor = false;
            btnBord6_1.Click += new EventHandler(board_Click);
            btnBord6_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord6_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord4_1
            // 
            btnBord4_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord4_1.BackgroundImage = (Image)resources.GetObject("btnBord4_1.BackgroundImage");
            btnBord4_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord4_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord4_1.Cursor = Cursors.Hand;
            btnBord4_1.FlatStyle = FlatStyle.Flat;
            btnBord4_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord4_1.ForeColor = Color.White;
            btnBord4_1.Location = new Point(261, 193);
            btnBord4_1.Name = "btnBord4_1";
            btnBord4_1.Size = new Size(123, 40);
            btnBord4_1.TabIndex = 37;
            btnBord4_1.Tag = "0";
            btnBord4_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord4_1.UseVisualStyleBackColor = false;
            btnBord4_1.Click += new EventHandler(board_Click);
            btnBord4_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord4_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord3_1
            // 
            btnBord3_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord3_1.BackgroundImage = (Image)resources.GetObject("btnBord3_1.BackgroundImage");
            btnBord3_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord3_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord3_1.Cursor = Cursors.Hand;
            btnBord3_1.FlatStyle = FlatStyle.Flat;
            btnBord3_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord3_1.ForeColor = Color.White;
            btnBord3_1.Location = new Point(261, 153);
            btnBord3_1.Name = "btnBord3_1";
            btnBord3_1.Size = new Size(123, 40);
            btnBord3_1.TabIndex = 36;
            btnBord3_1.Tag = "0";
            btnBord3_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord3_1.UseVisualStyleBackColor = false;
            btnBord3_1.Click += new EventHandler(board_Click);
            btnBord3_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord3_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord8_1
            // 
            btnBord8_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord8_1.BackgroundImage = (Image)resources.GetObject("btnBord8_1.BackgroundImage");
            btnBord8_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord8_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord8_1.Cursor = Cursors.Hand;
            btnBord8_1.FlatStyle = FlatStyle.Flat;
            btnBord8_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord8_1.ForeColor = Color.White;
            btnBord8_1.Location = new Point(261, 353);
            btnBord8_1.Name = "btnBord8_1";
            btnBord8_1.Size = new Size(123, 40);
            btnBord8_1.TabIndex = 35;
            btnBord8_1.Tag = "0";
            btnBord8_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord8_1.UseVisualStyleBackColor = false;
            btnBord8_1.Click += new EventHandler(board_Click);
            btnBord8_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord8_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord5_1
            // 
            btnBord5_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord5_1.BackgroundImage = (Image)resources.GetObject("btnBord5_1.BackgroundImage");
            btnBord5_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord5_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord5_1.Cursor = Cursors.Hand;
            btnBord5_1.FlatStyle = FlatStyle.Flat;
            btnBord5_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord5_1.ForeColor = Color.White;
            btnBord5_1.Location = new Point(261, 233);
            btnBord5_1.Name = "btnBord5_1";
            btnBord5_1.Size = new Size(123, 40);
            btnBord5_1.TabIndex = 34;
            btnBord5_1.Tag = "0";
            btnBord5_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord5_1.UseVisualStyleBackColor = false;
            btnBord5_1.Click += new EventHandler(board_Click);
            btnBord5_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord5_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord2_1
            // 
            btnBord2_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord2_1.BackgroundImage = (Image)resources.GetObject("btnBord2_1.BackgroundImage");
            btnBord2_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord2_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord2_1.Cursor = Cursors.Hand;
            btnBord2_1.FlatStyle = FlatStyle.Flat;
            btnBord2_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord2_1.ForeColor = Color.White;
            btnBord2_1.Location = new Point(261, 113);
            btnBord2_1.Name = "btnBord2_1";
            btnBord2_1.Size = new Size(123, 40);
            btnBord2_1.TabIndex = 33;
            btnBord2_1.Tag = "0";
            btnBord2_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord2_1.UseVisualStyleBackColor = false;
            btnBord2_1.Click += new EventHandler(board_Click);
            btnBord2_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord2_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord1_1
            // 
            btnBord1_1.AccessibleDescription = "AAAA";
            btnBord1_1.BackColor = Color.FromArgb(237, 237, 238);
            btnBord1_1.BackgroundImage = (Image)resources.GetObject("btnBord1_1.BackgroundImage");
            btnBord1_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord1_1.ContextMenuStrip = contextMenuExpressModule;
            btnBord1_1.Cursor = Cursors.Hand;
            btnBord1_1.FlatStyle = FlatStyle.Flat;
            btnBord1_1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord1_1.ForeColor = Color.White;
            btnBord1_1.Location = new Point(261, 63);
            btnBord1_1.Name = "btnBord1_1";
            btnBord1_1.Size = new Size(123, 50);
            btnBord1_1.TabIndex = 32;
            btnBord1_1.Tag = "0";
            btnBord1_1.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord1_1.UseVisualStyleBackColor = false;
            btnBord1_1.Click += new EventHandler(board_Click);
            btnBord1_1.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord1_1.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnDownCase_1
            // 
            btnDownCase_1.AccessibleName = "Cieca";
            btnDownCase_1.BackColor = Color.WhiteSmoke;
            btnDownCase_1.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnDownCase_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnDownCase_1.Cursor = Cursors.Hand;
            btnDownCase_1.FlatStyle = FlatStyle.Flat;
            btnDownCase_1.ForeColor = Color.White;
            btnDownCase_1.Location = new Point(43, 180);
            btnDownCase_1.Name = "btnDownCase_1";
            btnDownCase_1.Size = new Size(175, 93);
            btnDownCase_1.TabIndex = 31;
            btnDownCase_1.Tag = "0";
            btnDownCase_1.UseVisualStyleBackColor = false;
            btnDownCase_1.Click += new EventHandler(btnUpCase_Click);
            btnDownCase_1.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnDownCase_1.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // btnUpCase_1
            // 
            btnUpCase_1.AccessibleName = "Cieca";
            btnUpCase_1.BackColor = Color.WhiteSmoke;
            btnUpCase_1.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnUpCase_1.BackgroundImageLayout = ImageLayout.Stretch;
            btnUpCase_1.Cursor = Cursors.Hand;
            btnUpCase_1.FlatStyle = FlatStyle.Flat;
            btnUpCase_1.ForeColor = Color.White;
            btnUpCase_1.Location = new Point(43, 80);
            btnUpCase_1.Name = "btnUpCase_1";
            btnUpCase_1.Size = new Size(175, 93);
            btnUpCase_1.TabIndex = 30;
            btnUpCase_1.Tag = "0";
            btnUpCase_1.UseVisualStyleBackColor = false;
            btnUpCase_1.Click += new EventHandler(btnUpCase_Click);
            btnUpCase_1.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnUpCase_1.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // pcbCab1
            // 
            pcbCab1.BackgroundImage = Properties.Resources.UltraCabinet_NO_CPU_IAS;
            pcbCab1.BackgroundImageLayout = ImageLayout.Stretch;
            pcbCab1.Location = new Point(3, 63);
            pcbCab1.Name = "pcbCab1";
            pcbCab1.Size = new Size(253, 330);
            pcbCab1.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbCab1.TabIndex = 58;
            pcbCab1.TabStop = false;
            // 
            // addCabinet1
            // 
            addCabinet1.AccessibleName = "7";
            addCabinet1.BackColor = Color.Transparent;
            addCabinet1.BackgroundImage = Properties.Resources.cabinet_empty_IAS;
            addCabinet1.BackgroundImageLayout = ImageLayout.Stretch;
            addCabinet1.Cursor = Cursors.Hand;
            addCabinet1.FlatAppearance.BorderSize = 0;
            addCabinet1.FlatStyle = FlatStyle.Flat;
            addCabinet1.ForeColor = Color.DimGray;
            addCabinet1.ImageIndex = 0;
            addCabinet1.Location = new Point(8, 471);
            addCabinet1.Name = "addCabinet1";
            addCabinet1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            addCabinet1.Size = new Size(249, 326);
            addCabinet1.TabIndex = 55;
            addCabinet1.Tag = "0";
            addCabinet1.UseVisualStyleBackColor = false;
            addCabinet1.Click += new EventHandler(addCabinet_Click);
            addCabinet1.MouseLeave += new EventHandler(addCabinet_MouseLeave);
            addCabinet1.MouseMove += new MouseEventHandler(addCabinet_MouseMove);
            // 
            // pnlCabinet2
            // 
            pnlCabinet2.Controls.Add(lblStato0_2);
            pnlCabinet2.Controls.Add(btnPSU100_2);
            pnlCabinet2.Controls.Add(lblStato8_2);
            pnlCabinet2.Controls.Add(lblStato7_2);
            pnlCabinet2.Controls.Add(lblStato6_2);
            pnlCabinet2.Controls.Add(lblStato5_2);
            pnlCabinet2.Controls.Add(lblStato4_2);
            pnlCabinet2.Controls.Add(lblStato3_2);
            pnlCabinet2.Controls.Add(lblStato2_2);
            pnlCabinet2.Controls.Add(lblStato1_2);
            pnlCabinet2.Controls.Add(pcbStato8_2);
            pnlCabinet2.Controls.Add(pcbStato7_2);
            pnlCabinet2.Controls.Add(pcbStato6_2);
            pnlCabinet2.Controls.Add(pcbStato5_2);
            pnlCabinet2.Controls.Add(pcbStato4_2);
            pnlCabinet2.Controls.Add(pcbStato3_2);
            pnlCabinet2.Controls.Add(pcbStato2_2);
            pnlCabinet2.Controls.Add(pcbStato1_2);
            pnlCabinet2.Controls.Add(btnBord7_2);
            pnlCabinet2.Controls.Add(btnBord6_2);
            pnlCabinet2.Controls.Add(btnBord4_2);
            pnlCabinet2.Controls.Add(btnBord3_2);
            pnlCabinet2.Controls.Add(btnBord8_2);
            pnlCabinet2.Controls.Add(btnBord5_2);
            pnlCabinet2.Controls.Add(btnBord2_2);
            pnlCabinet2.Controls.Add(btnBord1_2);
            pnlCabinet2.Controls.Add(btnDownCase_2);
            pnlCabinet2.Controls.Add(btnUpCase_2);
            pnlCabinet2.Controls.Add(pcbCab2);
            pnlCabinet2.Location = new Point(3, 809);
            pnlCabinet2.Name = "pnlCabinet2";
            pnlCabinet2.Size = new Size(525, 402);
            pnlCabinet2.TabIndex = 2;
            // 
            // lblStato0_2
            // 
            lblStato0_2.BackColor = Color.Transparent;
            lblStato0_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato0_2.ForeColor = Color.DimGray;
            lblStato0_2.Location = new Point(415, 10);
            lblStato0_2.Name = "lblStato0_2";
            lblStato0_2.Size = new Size(107, 50);
            lblStato0_2.TabIndex = 61;
            lblStato0_2.Text = "label1";
            lblStato0_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato0_2.Visible = false;
            // 
            // btnPSU100_2
            // 
            btnPSU100_2.AccessibleDescription = "AAAA";
            btnPSU100_2.BackColor = Color.FromArgb(237, 237, 238);
            btnPSU100_2.BackgroundImage = (Image)resources.GetObject("btnPSU100_2.BackgroundImage");
            btnPSU100_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnPSU100_2.ContextMenuStrip = contextMenuExpressModule;
            btnPSU100_2.Cursor = Cursors.Hand;
            btnPSU100_2.FlatStyle = FlatStyle.Flat;
            btnPSU100_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPSU100_2.ForeColor = Color.White;
            btnPSU100_2.Location = new Point(261, 5);
            btnPSU100_2.Name = "btnPSU100_2";
            btnPSU100_2.Size = new Size(148, 55);
            btnPSU100_2.TabIndex = 60;
            btnPSU100_2.Tag = "0";
            btnPSU100_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPSU100_2.UseVisualStyleBackColor = false;
            btnPSU100_2.Click += new EventHandler(board_Click);
            btnPSU100_2.MouseEnter += new EventHandler(boardPSU1000_MouseEnter);
            btnPSU100_2.MouseLeave += new EventHandler(boardPS1000_MouseLeave);
            // 
            // lblStato8_2
            // 
            lblStato8_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato8_2.ForeColor = Color.DimGray;
            lblStato8_2.Location = new Point(390, 353);
            lblStato8_2.Name = "lblStato8_2";
            lblStato8_2.Size = new Size(123, 40);
            lblStato8_2.TabIndex = 56;
            lblStato8_2.Text = "label1";
            lblStato8_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato8_2.Visible = false;
            // 
            // lblStato7_2
            // 
            lblStato7_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato7_2.ForeColor = Color.DimGray;
            lblStato7_2.Location = new Point(390, 313);
            lblStato7_2.Name = "lblStato7_2";
            lblStato7_2.Size = new Size(123, 40);
            lblStato7_2.TabIndex = 55;
            lblStato7_2.Text = "label1";
            lblStato7_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato7_2.Visible = false;
            // 
            // lblStato6_2
            // 
            lblStato6_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato6_2.ForeColor = Color.DimGray;
            lblStato6_2.Location = new Point(390, 273);
            lblStato6_2.Name = "lblStato6_2";
            lblStato6_2.Size = new Size(123, 40);
            lblStato6_2.TabIndex = 54;
            lblStato6_2.Text = "label1";
            lblStato6_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato6_2.Visible = false;
            // 
            // lblStato5_2
            // 
            lblStato5_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato5_2.ForeColor = Color.DimGray;
            lblStato5_2.Location = new Point(390, 233);
            lblStato5_2.Name = "lblStato5_2";
            lblStato5_2.Size = new Size(123, 40);
            lblStato5_2.TabIndex = 53;
            lblStato5_2.Text = "label1";
            lblStato5_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato5_2.Visible = false;
            // 
            // lblStato4_2
            // 
            lblStato4_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato4_2.ForeColor = Color.DimGray;
            lblStato4_2.Location = new Point(390, 193);
            lblStato4_2.Name = "lblStato4_2";
            lblStato4_2.Size = new Size(123, 40);
            lblStato4_2.TabIndex = 52;
            lblStato4_2.Text = "label1";
            lblStato4_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato4_2.Visible = false;
            // 
            // lblStato3_2
            // 
            lblStato3_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato3_2.ForeColor = Color.DimGray;
            lblStato3_2.Location = new Point(390, 153);
            lblStato3_2.Name = "lblStato3_2";
            lblStato3_2.Size = new Size(123, 40);
            lblStato3_2.TabIndex = 51;
            lblStato3_2.Text = "label1";
            lblStato3_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato3_2.Visible = false;
            // 
            // lblStato2_2
            // 
            lblStato2_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato2_2.ForeColor = Color.DimGray;
            lblStato2_2.Location = new Point(390, 113);
            lblStato2_2.Name = "lblStato2_2";
            lblStato2_2.Size = new Size(123, 40);
            lblStato2_2.TabIndex = 50;
            lblStato2_2.Text = "label1";
            lblStato2_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato2_2.Visible = false;
            // 
            // lblStato1_2
            // 
            lblStato1_2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato1_2.ForeColor = Color.DimGray;
            lblStato1_2.Location = new Point(390, 63);
            lblStato1_2.Name = "lblStato1_2";
            lblStato1_2.Size = new Size(123, 40);
            lblStato1_2.TabIndex = 49;
            lblStato1_2.Text = "label1";
            lblStato1_2.TextAlign = ContentAlignment.MiddleLeft;
            lblStato1_2.Visible = false;
            // 
            // pcbStato8_2
            // 
            pcbStato8_2.Image = (Image)resources.GetObject("pcbStato8_2.Image");
            pcbStato8_2.Location = new Point(364, 372);
            pcbStato8_2.Name = "pcbStato8_2";
            pcbStato8_2.Size = new Size(20, 20);
            pcbStato8_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato8_2.TabIndex = 48;
            pcbStato8_2.TabStop = false;
            pcbStato8_2.Visible = false;
            // 
            // pcbStato7_2
            // 
            pcbStato7_2.Image = (Image)resources.GetObject("pcbStato7_2.Image");
            pcbStato7_2.Location = new Point(364, 333);
            pcbStato7_2.Name = "pcbStato7_2";
            pcbStato7_2.Size = new Size(20, 20);
            pcbStato7_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato7_2.TabIndex = 47;
            pcbStato7_2.TabStop = false;
            pcbStato7_2.Visible = false;
            // 
            // pcbStato6_2
            // 
            pcbStato6_2.Image = (Image)resources.GetObject("pcbStato6_2.Image");
            pcbStato6_2.Location = new Point(364, 293);
            pcbStato6_2.Name = "pcbStato6_2";
            pcbStato6_2.Size = new Size(20, 20);
            pcbStato6_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato6_2.TabIndex = 46;
            pcbStato6_2.TabStop = false;
            pcbStato6_2.Visible = false;
            // 
            // pcbStato5_2
            // 
            pcbStato5_2.Image = (Image)resources.GetObject("pcbStato5_2.Image");
            pcbStato5_2.Location = new Point(364, 253);
            pcbStato5_2.Name = "pcbStato5_2";
            pcbStato5_2.Size = new Size(20, 20);
            pcbStato5_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato5_2.TabIndex = 45;
            pcbStato5_2.TabStop = false;
            pcbStato5_2.Visible = false;
            // 
            // pcbStato4_2
            // 
            pcbStato4_2.Image = (Image)resources.GetObject("pcbStato4_2.Image");
            pcbStato4_2.Location = new Point(364, 213);
            pcbStato4_2.Name = "pcbStato4_2";
            pcbStato4_2.Size = new Size(20, 20);
            pcbStato4_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato4_2.TabIndex = 44;
            pcbStato4_2.TabStop = false;
            pcbStato4_2.Visible = false;
            // 
            // pcbStato3_2
            // 
            pcbStato3_2.Image = (Image)resources.GetObject("pcbStato3_2.Image");
            pcbStato3_2.Location = new Point(364, 173);
            pcbStato3_2.Name = "pcbStato3_2";
            pcbStato3_2.Size = new Size(20, 20);
            pcbStato3_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato3_2.TabIndex = 43;
            pcbStato3_2.TabStop = false;
            pcbStato3_2.Visible = false;
            // 
            // pcbStato2_2
            // 
            pcbStato2_2.Image = (Image)resources.GetObject("pcbStato2_2.Image");
            pcbStato2_2.Location = new Point(364, 133);
            pcbStato2_2.Name = "pcbStato2_2";
            pcbStato2_2.Size = new Size(20, 20);
            pcbStato2_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato2_2.TabIndex = 42;
            pcbStato2_2.TabStop = false;
            pcbStato2_2.Visible = false;
            // 
            // pcbStato1_2
            // 
            pcbStato1_2.Location = new Point(364, 93);
            pcbStato1_2.Name = "pcbStato1_2";
            pcbStato1_2.Size = new Size(20, 20);
            pcbStato1_2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato1_2.TabIndex = 41;
            pcbStato1_2.TabStop = false;
            pcbStato1_2.Visible = false;
            // 
            // btnBord7_2
            // 
            btnBord7_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord7_2.BackgroundImage = (Image)resources.GetObject("btnBord7_2.BackgroundImage");
            btnBord7_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord7_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord7_2.Cursor = Cursors.Hand;
            btnBord7_2.FlatStyle = FlatStyle.Flat;
            btnBord7_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord7_2.ForeColor = Color.White;
            btnBord7_2.Location = new Point(261, 313);
            btnBord7_2.Name = "btnBord7_2";
            btnBord7_2.Size = new Size(123, 40);
            btnBord7_2.TabIndex = 39;
            btnBord7_2.Tag = "0";
            btnBord7_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord7_2.UseVisualStyleBackColor = false;
            btnBord7_2.Click += new EventHandler(board_Click);
            btnBord7_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord7_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord6_2
            // 
            btnBord6_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord6_2.BackgroundImage = (Image)resources.GetObject("btnBord6_2.BackgroundImage");
            btnBord6_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord6_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord6_2.Cursor = Cursors.Hand;
            btnBord6_2.FlatStyle = FlatStyle.Flat;
            btnBord6_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord6_2.ForeColor = Color.White;
            btnBord6_2.Location = new Point(261, 273);
            btnBord6_2.Name = "btnBord6_2";
            btnBord6_2.Size = new Size(123, 40);
            btnBord6_2.TabIndex = 38;
            btnBord6_2.Tag = "0";
            btnBord6_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord6_2.UseVisualStyleBackColor = false;
            btnBord6_2.Click += new EventHandler(board_Click);
            btnBord6_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord6_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord4_2
            // 
            btnBord4_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord4_2.BackgroundImage = (Image)resources.GetObject("btnBord4_2.BackgroundImage");
            btnBord4_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord4_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord4_2.Cursor = Cursors.Hand;
            btnBord4_2.FlatStyle = FlatStyle.Flat;
            btnBord4_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord4_2.ForeColor = Color.White;
            btnBord4_2.Location = new Point(261, 193);
            btnBord4_2.Name = "btnBord4_2";
            btnBord4_2.Size = new Size(123, 40);
            btnBord4_2.TabIndex = 37;
            btnBord4_2.Tag = "0";
            btnBord4_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord4_2.UseVisualStyleBackColor = false;
            btnBord4_2.Click += new EventHandler(board_Click);
            btnBord4_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord4_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord3_2
            // 
            btnBord3_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord3_2.BackgroundImage = (Image)resources.GetObject("btnBord3_2.BackgroundImage");
            btnBord3_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord3_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord3_2.Cursor = Cursors.Hand;
            btnBord3_2.FlatStyle = FlatStyle.Flat;
            btnBord3_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord3_2.ForeColor = Color.White;
            btnBord3_2.Location = new Point(261, 153);
            btnBord3_2.Name = "btnBord3_2";
            btnBord3_2.Size = new Size(123, 40);
            btnBord3_2.TabIndex = 36;
            btnBord3_2.Tag = "0";
            btnBord3_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord3_2.UseVisualStyleBackColor = false;
            btnBord3_2.Click += new EventHandler(board_Click);
            btnBord3_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord3_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord8_2
            // 
            btnBord8_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord8_2.BackgroundImage = (Image)resources.GetObject("btnBord8_2.BackgroundImage");
            btnBord8_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord8_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord8_2.Cursor = Cursors.Hand;
            btnBord8_2.FlatStyle = FlatStyle.Flat;
            btnBord8_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord8_2.ForeColor = Color.White;
            btnBord8_2.Location = new Point(261, 353);
            btnBord8_2.Name = "btnBord8_2";
            btnBord8_2.Size = new Size(123, 40);
            btnBord8_2.TabIndex = 35;
            btnBord8_2.Tag = "0";
            btnBord8_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord8_2.UseVisualStyleBackColor = false;
            btnBord8_2.Click += new EventHandler(board_Click);
            btnBord8_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord8_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord5_2
            // 
            btnBord5_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord5_2.BackgroundImage = (Image)resources.GetObject("btnBord5_2.BackgroundImage");
            btnBord5_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord5_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord5_2.Cursor = Cursors.Hand;
            btnBord5_2.FlatStyle = FlatStyle.Flat;
            btnBord5_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord5_2.ForeColor = Color.White;
            btnBord5_2.Location = new Point(261, 233);
            btnBord5_2.Name = "btnBord5_2";
            btnBord5_2.Size = new Size(123, 40);
            btnBord5_2.TabIndex = 34;
            btnBord5_2.Tag = "0";
            btnBord5_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord5_2.UseVisualStyleBackColor = false;
            btnBord5_2.Click += new EventHandler(board_Click);
            btnBord5_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord5_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord2_2
            // 
            btnBord2_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord2_2.BackgroundImage = (Image)resources.GetObject("btnBord2_2.BackgroundImage");
            btnBord2_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord2_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord2_2.Cursor = Cursors.Hand;
            btnBord2_2.FlatStyle = FlatStyle.Flat;
            btnBord2_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord2_2.ForeColor = Color.White;
            btnBord2_2.Location = new Point(261, 113);
            btnBord2_2.Name = "btnBord2_2";
            btnBord2_2.Size = new Size(123, 40);
            btnBord2_2.TabIndex = 33;
            btnBord2_2.Tag = "0";
            btnBord2_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord2_2.UseVisualStyleBackColor = false;
            btnBord2_2.Click += new EventHandler(board_Click);
            btnBord2_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord2_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord1_2
            // 
            btnBord1_2.AccessibleDescription = "AAAA";
            btnBord1_2.BackColor = Color.FromArgb(237, 237, 238);
            btnBord1_2.BackgroundImage = (Image)resources.GetObject("btnBord1_2.BackgroundImage");
            btnBord1_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord1_2.ContextMenuStrip = contextMenuExpressModule;
            btnBord1_2.Cursor = Cursors.Hand;
            btnBord1_2.FlatStyle = FlatStyle.Flat;
            btnBord1_2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord1_2.ForeColor = Color.White;
            btnBord1_2.Location = new Point(261, 63);
            btnBord1_2.Name = "btnBord1_2";
            btnBord1_2.Size = new Size(123, 50);
            btnBord1_2.TabIndex = 32;
            btnBord1_2.Tag = "0";
            btnBord1_2.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord1_2.UseVisualStyleBackColor = false;
            btnBord1_2.Click += new EventHandler(board_Click);
            btnBord1_2.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord1_2.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnDownCase_2
            // 
            btnDownCase_2.AccessibleName = "Cieca";
            btnDownCase_2.BackColor = Color.WhiteSmoke;
            btnDownCase_2.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnDownCase_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnDownCase_2.Cursor = Cursors.Hand;
            btnDownCase_2.FlatStyle = FlatStyle.Flat;
            btnDownCase_2.ForeColor = Color.White;
            btnDownCase_2.Location = new Point(43, 180);
            btnDownCase_2.Name = "btnDownCase_2";
            btnDownCase_2.Size = new Size(175, 93);
            btnDownCase_2.TabIndex = 31;
            btnDownCase_2.Tag = "0";
            btnDownCase_2.UseVisualStyleBackColor = false;
            btnDownCase_2.Click += new EventHandler(btnUpCase_Click);
            btnDownCase_2.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnDownCase_2.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // btnUpCase_2
            // 
            btnUpCase_2.AccessibleName = "Cieca";
            btnUpCase_2.BackColor = Color.WhiteSmoke;
            btnUpCase_2.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnUpCase_2.BackgroundImageLayout = ImageLayout.Stretch;
            btnUpCase_2.Cursor = Cursors.Hand;
            btnUpCase_2.FlatStyle = FlatStyle.Flat;
            btnUpCase_2.ForeColor = Color.White;
            btnUpCase_2.Location = new Point(43, 78);
            btnUpCase_2.Name = "btnUpCase_2";
            btnUpCase_2.Size = new Size(175, 93);
            btnUpCase_2.TabIndex = 30;
            btnUpCase_2.Tag = "0";
            btnUpCase_2.UseVisualStyleBackColor = false;
            btnUpCase_2.Click += new EventHandler(btnUpCase_Click);
            btnUpCase_2.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnUpCase_2.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // pcbCab2
            // 
            pcbCab2.BackgroundImage = Properties.Resources.UltraCabinet_NO_CPU_IAS;
            pcbCab2.BackgroundImageLayout = ImageLayout.Stretch;
            pcbCab2.Location = new Point(3, 63);
            pcbCab2.Name = "pcbCab2";
            pcbCab2.Size = new Size(253, 330);
            pcbCab2.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbCab2.TabIndex = 58;
            pcbCab2.TabStop = false;
            // 
            // addCabinet2
            // 
            addCabinet2.AccessibleName = "7";
            addCabinet2.BackColor = Color.Transparent;
            addCabinet2.BackgroundImage = Properties.Resources.cabinet_empty_IAS;
            addCabinet2.BackgroundImageLayout = ImageLayout.Stretch;
            addCabinet2.Cursor = Cursors.Hand;
            addCabinet2.FlatAppearance.BorderSize = 0;
            addCabinet2.FlatStyle = FlatStyle.Flat;
            addCabinet2.ForeColor = Color.DimGray;
            addCabinet2.ImageIndex = 0;
            addCabinet2.Location = new Point(9, 874);
            addCabinet2.Name = "addCabinet2";
            addCabinet2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            addCabinet2.Size = new Size(249, 326);
            addCabinet2.TabIndex = 56;
            addCabinet2.Tag = "0";
            addCabinet2.UseVisualStyleBackColor = false;
            addCabinet2.Visible = false;
            addCabinet2.Click += new EventHandler(addCabinet_Click);
            addCabinet2.MouseLeave += new EventHandler(addCabinet_MouseLeave);
            addCabinet2.MouseMove += new MouseEventHandler(addCabinet_MouseMove);
            // 
            // pnlCabinet3
            // 
            pnlCabinet3.Controls.Add(lblStato0_3);
            pnlCabinet3.Controls.Add(btnPSU100_3);
            pnlCabinet3.Controls.Add(lblStato8_3);
            pnlCabinet3.Controls.Add(lblStato7_3);
            pnlCabinet3.Controls.Add(lblStato6_3);
            pnlCabinet3.Controls.Add(lblStato5_3);
            pnlCabinet3.Controls.Add(lblStato4_3);
            pnlCabinet3.Controls.Add(lblStato3_3);
            pnlCabinet3.Controls.Add(lblStato2_3);
            pnlCabinet3.Controls.Add(lblStato1_3);
            pnlCabinet3.Controls.Add(pcbStato8_3);
            pnlCabinet3.Controls.Add(pcbStato7_3);
            pnlCabinet3.Controls.Add(pcbStato6_3);
            pnlCabinet3.Controls.Add(pcbStato5_3);
            pnlCabinet3.Controls.Add(pcbStato4_3);
            pnlCabinet3.Controls.Add(pcbStato3_3);
            pnlCabinet3.Controls.Add(pcbStato2_3);
            pnlCabinet3.Controls.Add(pcbStato1_3);
            pnlCabinet3.Controls.Add(btnBord7_3);
            pnlCabinet3.Controls.Add(btnBord6_3);
            pnlCabinet3.Controls.Add(btnBord4_3);
            pnlCabinet3.Controls.Add(btnBord3_3);
            pnlCabinet3.Controls.Add(btnBord8_3);
            pnlCabinet3.Controls.Add(btnBord5_3);
            pnlCabinet3.Controls.Add(btnBord2_3);
            pnlCabinet3.Controls.Add(btnBord1_3);
            pnlCabinet3.Controls.Add(btnDownCase_3);
            pnlCabinet3.Controls.Add(btnUpCase_3);
            pnlCabinet3.Controls.Add(pcbCab3);
            pnlCabinet3.Location = new Point(3, 1213);
            pnlCabinet3.Name = "pnlCabinet3";
            pnlCabinet3.Size = new Size(525, 402);
            pnlCabinet3.TabIndex = 3;
            // 
            // lblStato0_3
            // 
            lblStato0_3.BackColor = Color.Transparent;
            lblStato0_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato0_3.ForeColor = Color.DimGray;
            lblStato0_3.Location = new Point(415, 9);
            lblStato0_3.Name = "lblStato0_3";
            lblStato0_3.Size = new Size(107, 50);
            lblStato0_3.TabIndex = 62;
            lblStato0_3.Text = "label1";
            lblStato0_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato0_3.Visible = false;
            // 
            // btnPSU100_3
            // 
            btnPSU100_3.AccessibleDescription = "AAAA";
            btnPSU100_3.BackColor = Color.FromArgb(237, 237, 238);
            btnPSU100_3.BackgroundImage = (Image)resources.GetObject("btnPSU100_3.BackgroundImage");
            btnPSU100_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnPSU100_3.ContextMenuStrip = contextMenuExpressModule;
            btnPSU100_3.Cursor = Cursors.Hand;
            btnPSU100_3.FlatStyle = FlatStyle.Flat;
            btnPSU100_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPSU100_3.ForeColor = Color.White;
            btnPSU100_3.Location = new Point(261, 4);
            btnPSU100_3.Name = "btnPSU100_3";
            btnPSU100_3.Size = new Size(148, 55);
            btnPSU100_3.TabIndex = 60;
            btnPSU100_3.Tag = "0";
            btnPSU100_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPSU100_3.UseVisualStyleBackColor = false;
            btnPSU100_3.Click += new EventHandler(board_Click);
            btnPSU100_3.MouseEnter += new EventHandler(boardPSU1000_MouseEnter);
            btnPSU100_3.MouseLeave += new EventHandler(boardPS1000_MouseLeave);
            // 
            // lblStato8_3
            // 
            lblStato8_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato8_3.ForeColor = Color.DimGray;
            lblStato8_3.Location = new Point(390, 354);
            lblStato8_3.Name = "lblStato8_3";
            lblStato8_3.Size = new Size(123, 40);
            lblStato8_3.TabIndex = 56;
            lblStato8_3.Text = "label1";
            lblStato8_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato8_3.Visible = false;
            // 
            // lblStato7_3
            // 
            lblStato7_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato7_3.ForeColor = Color.DimGray;
            lblStato7_3.Location = new Point(390, 314);
            lblStato7_3.Name = "lblStato7_3";
            lblStato7_3.Size = new Size(123, 40);
            lblStato7_3.TabIndex = 55;
            lblStato7_3.Text = "label1";
            lblStato7_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato7_3.Visible = false;
            // 
            // lblStato6_3
            // 
            lblStato6_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato6_3.ForeColor = Color.DimGray;
            lblStato6_3.Location = new Point(390, 274);
            lblStato6_3.Name = "lblStato6_3";
            lblStato6_3.Size = new Size(123, 40);
            lblStato6_3.TabIndex = 54;
            lblStato6_3.Text = "label1";
            lblStato6_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato6_3.Visible = false;
            // 
            // lblStato5_3
            // 
            lblStato5_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato5_3.ForeColor = Color.DimGray;
            lblStato5_3.Location = new Point(390, 234);
            lblStato5_3.Name = "lblStato5_3";
            lblStato5_3.Size = new Size(123, 40);
            lblStato5_3.TabIndex = 53;
            lblStato5_3.Text = "label1";
            lblStato5_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato5_3.Visible = false;
            // 
            // lblStato4_3
            // 
            lblStato4_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato4_3.ForeColor = Color.DimGray;
            lblStato4_3.Location = new Point(390, 194);
            lblStato4_3.Name = "lblStato4_3";
            lblStato4_3.Size = new Size(123, 40);
            lblStato4_3.TabIndex = 52;
            lblStato4_3.Text = "label1";
            lblStato4_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato4_3.Visible = false;
            // 
            // lblStato3_3
            // 
            lblStato3_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato3_3.ForeColor = Color.DimGray;
            lblStato3_3.Location = new Point(390, 154);
            lblStato3_3.Name = "lblStato3_3";
            lblStato3_3.Size = new Size(123, 40);
            lblStato3_3.TabIndex = 51;
            lblStato3_3.Text = "label1";
            lblStato3_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato3_3.Visible = false;
            // 
            // lblStato2_3
            // 
            lblStato2_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato2_3.ForeColor = Color.DimGray;
            lblStato2_3.Location = new Point(390, 114);
            lblStato2_3.Name = "lblStato2_3";
            lblStato2_3.Size = new Size(123, 40);
            lblStato2_3.TabIndex = 50;
            lblStato2_3.Text = "label1";
            lblStato2_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato2_3.Visible = false;
            // 
            // lblStato1_3
            // 
            lblStato1_3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStato1_3.ForeColor = Color.DimGray;
            lblStato1_3.Location = new Point(390, 69);
            lblStato1_3.Name = "lblStato1_3";
            lblStato1_3.Size = new Size(123, 40);
            lblStato1_3.TabIndex = 49;
            lblStato1_3.Text = "label1";
            lblStato1_3.TextAlign = ContentAlignment.MiddleLeft;
            lblStato1_3.Visible = false;
            // 
            // pcbStato8_3
            // 
            pcbStato8_3.Image = (Image)resources.GetObject("pcbStato8_3.Image");
            pcbStato8_3.Location = new Point(364, 373);
            pcbStato8_3.Name = "pcbStato8_3";
            pcbStato8_3.Size = new Size(20, 20);
            pcbStato8_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato8_3.TabIndex = 48;
            pcbStato8_3.TabStop = false;
            pcbStato8_3.Visible = false;
            // 
            // pcbStato7_3
            // 
            pcbStato7_3.Image = (Image)resources.GetObject("pcbStato7_3.Image");
            pcbStato7_3.Location = new Point(364, 334);
            pcbStato7_3.Name = "pcbStato7_3";
            pcbStato7_3.Size = new Size(20, 20);
            pcbStato7_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato7_3.TabIndex = 47;
            pcbStato7_3.TabStop = false;
            pcbStato7_3.Visible = false;
            // 
            // pcbStato6_3
            // 
            pcbStato6_3.Image = (Image)resources.GetObject("pcbStato6_3.Image");
            pcbStato6_3.Location = new Point(364, 294);
            pcbStato6_3.Name = "pcbStato6_3";
            pcbStato6_3.Size = new Size(20, 20);
            pcbStato6_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato6_3.TabIndex = 46;
            pcbStato6_3.TabStop = false;
            pcbStato6_3.Visible = false;
            // 
            // pcbStato5_3
            // 
            pcbStato5_3.Image = (Image)resources.GetObject("pcbStato5_3.Image");
            pcbStato5_3.Location = new Point(364, 254);
            pcbStato5_3.Name = "pcbStato5_3";
            pcbStato5_3.Size = new Size(20, 20);
            pcbStato5_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato5_3.TabIndex = 45;
            pcbStato5_3.TabStop = false;
            pcbStato5_3.Visible = false;
            // 
            // pcbStato4_3
            // 
            pcbStato4_3.Image = (Image)resources.GetObject("pcbStato4_3.Image");
            pcbStato4_3.Location = new Point(364, 214);
            pcbStato4_3.Name = "pcbStato4_3";
            pcbStato4_3.Size = new Size(20, 20);
            pcbStato4_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato4_3.TabIndex = 44;
            pcbStato4_3.TabStop = false;
            pcbStato4_3.Visible = false;
            // 
            // pcbStato3_3
            // 
            pcbStato3_3.Image = (Image)resources.GetObject("pcbStato3_3.Image");
            pcbStato3_3.Location = new Point(364, 174);
            pcbStato3_3.Name = "pcbStato3_3";
            pcbStato3_3.Size = new Size(20, 20);
            pcbStato3_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato3_3.TabIndex = 43;
            pcbStato3_3.TabStop = false;
            pcbStato3_3.Visible = false;
            // 
            // pcbStato2_3
            // 
            pcbStato2_3.Image = (Image)resources.GetObject("pcbStato2_3.Image");
            pcbStato2_3.Location = new Point(364, 134);
            pcbStato2_3.Name = "pcbStato2_3";
            pcbStato2_3.Size = new Size(20, 20);
            pcbStato2_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato2_3.TabIndex = 42;
            pcbStato2_3.TabStop = false;
            pcbStato2_3.Visible = false;
            // 
            // pcbStato1_3
            // 
            pcbStato1_3.Location = new Point(364, 94);
            pcbStato1_3.Name = "pcbStato1_3";
            pcbStato1_3.Size = new Size(20, 20);
            pcbStato1_3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbStato1_3.TabIndex = 41;
            pcbStato1_3.TabStop = false;
            pcbStato1_3.Visible = false;
            // 
            // btnBord7_3
            // 
            btnBord7_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord7_3.BackgroundImage = (Image)resources.GetObject("btnBord7_3.BackgroundImage");
            btnBord7_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord7_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord7_3.Cursor = Cursors.Hand;
            btnBord7_3.FlatStyle = FlatStyle.Flat;
            btnBord7_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord7_3.ForeColor = Color.White;
            btnBord7_3.Location = new Point(261, 314);
            btnBord7_3.Name = "btnBord7_3";
            btnBord7_3.Size = new Size(123, 40);
            btnBord7_3.TabIndex = 39;
            btnBord7_3.Tag = "0";
            btnBord7_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord7_3.UseVisualStyleBackColor = false;
            btnBord7_3.Click += new EventHandler(board_Click);
            btnBord7_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord7_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord6_3
            // 
            btnBord6_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord6_3.BackgroundImage = (Image)resources.GetObject("btnBord6_3.BackgroundImage");
            btnBord6_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord6_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord6_3.Cursor = Cursors.Hand;
            btnBord6_3.FlatStyle = FlatStyle.Flat;
            btnBord6_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord6_3.ForeColor = Color.White;
            btnBord6_3.Location = new Point(261, 274);
            btnBord6_3.Name = "btnBord6_3";
            btnBord6_3.Size = new Size(123, 40);
            btnBord6_3.TabIndex = 38;
            btnBord6_3.Tag = "0";
            btnBord6_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord6_3.UseVisualStyleBackColor = false;
            btnBord6_3.Click += new EventHandler(board_Click);
            btnBord6_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord6_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord4_3
            // 
            btnBord4_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord4_3.BackgroundImage = (Image)resources.GetObject("btnBord4_3.BackgroundImage");
            btnBord4_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord4_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord4_3.Cursor = Cursors.Hand;
            btnBord4_3.FlatStyle = FlatStyle.Flat;
            btnBord4_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord4_3.ForeColor = Color.White;
            btnBord4_3.Location = new Point(261, 194);
            btnBord4_3.Name = "btnBord4_3";
            btnBord4_3.Size = new Size(123, 40);
            btnBord4_3.TabIndex = 37;
            btnBord4_3.Tag = "0";
            btnBord4_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord4_3.UseVisualStyleBackColor = false;
            btnBord4_3.Click += new EventHandler(board_Click);
            btnBord4_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord4_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord3_3
            // 
            btnBord3_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord3_3.BackgroundImage = (Image)resources.GetObject("btnBord3_3.BackgroundImage");
            btnBord3_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord3_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord3_3.Cursor = Cursors.Hand;
            btnBord3_3.FlatStyle = FlatStyle.Flat;
            btnBord3_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord3_3.ForeColor = Color.White;
            btnBord3_3.Location = new Point(261, 154);
            btnBord3_3.Name = "btnBord3_3";
            btnBord3_3.Size = new Size(123, 40);
            btnBord3_3.TabIndex = 36;
            btnBord3_3.Tag = "0";
            btnBord3_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord3_3.UseVisualStyleBackColor = false;
            btnBord3_3.Click += new EventHandler(board_Click);
            btnBord3_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord3_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord8_3
            // 
            btnBord8_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord8_3.BackgroundImage = (Image)resources.GetObject("btnBord8_3.BackgroundImage");
            btnBord8_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord8_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord8_3.Cursor = Cursors.Hand;
            btnBord8_3.FlatStyle = FlatStyle.Flat;
            btnBord8_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord8_3.ForeColor = Color.White;
            btnBord8_3.Location = new Point(261, 354);
            btnBord8_3.Name = "btnBord8_3";
            btnBord8_3.Size = new Size(123, 40);
            btnBord8_3.TabIndex = 35;
            btnBord8_3.Tag = "0";
            btnBord8_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord8_3.UseVisualStyleBackColor = false;
            btnBord8_3.Click += new EventHandler(board_Click);
            btnBord8_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord8_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord5_3
            // 
            btnBord5_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord5_3.BackgroundImage = (Image)resources.GetObject("btnBord5_3.BackgroundImage");
            btnBord5_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord5_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord5_3.Cursor = Cursors.Hand;
            btnBord5_3.FlatStyle = FlatStyle.Flat;
            btnBord5_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord5_3.ForeColor = Color.White;
            btnBord5_3.Location = new Point(261, 234);
            btnBord5_3.Name = "btnBord5_3";
            btnBord5_3.Size = new Size(123, 40);
            btnBord5_3.TabIndex = 34;
            btnBord5_3.Tag = "0";
            btnBord5_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord5_3.UseVisualStyleBackColor = false;
            btnBord5_3.Click += new EventHandler(board_Click);
            btnBord5_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord5_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord2_3
            // 
            btnBord2_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord2_3.BackgroundImage = (Image)resources.GetObject("btnBord2_3.BackgroundImage");
            btnBord2_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord2_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord2_3.Cursor = Cursors.Hand;
            btnBord2_3.FlatStyle = FlatStyle.Flat;
            btnBord2_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord2_3.ForeColor = Color.White;
            btnBord2_3.Location = new Point(261, 114);
            btnBord2_3.Name = "btnBord2_3";
            btnBord2_3.Size = new Size(123, 40);
            btnBord2_3.TabIndex = 33;
            btnBord2_3.Tag = "0";
            btnBord2_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord2_3.UseVisualStyleBackColor = false;
            btnBord2_3.Click += new EventHandler(board_Click);
            btnBord2_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord2_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnBord1_3
            // 
            btnBord1_3.AccessibleDescription = "AAAA";
            btnBord1_3.BackColor = Color.FromArgb(237, 237, 238);
            btnBord1_3.BackgroundImage = (Image)resources.GetObject("btnBord1_3.BackgroundImage");
            btnBord1_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnBord1_3.ContextMenuStrip = contextMenuExpressModule;
            btnBord1_3.Cursor = Cursors.Hand;
            btnBord1_3.FlatStyle = FlatStyle.Flat;
            btnBord1_3.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBord1_3.ForeColor = Color.White;
            btnBord1_3.Location = new Point(261, 64);
            btnBord1_3.Name = "btnBord1_3";
            btnBord1_3.Size = new Size(123, 50);
            btnBord1_3.TabIndex = 32;
            btnBord1_3.Tag = "0";
            btnBord1_3.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBord1_3.UseVisualStyleBackColor = false;
            btnBord1_3.Click += new EventHandler(board_Click);
            btnBord1_3.MouseLeave += new EventHandler(board_MouseLeave);
            btnBord1_3.MouseMove += new MouseEventHandler(board_MouseEnter);
            // 
            // btnDownCase_3
            // 
            btnDownCase_3.AccessibleName = "Cieca";
            btnDownCase_3.BackColor = Color.WhiteSmoke;
            btnDownCase_3.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnDownCase_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnDownCase_3.Cursor = Cursors.Hand;
            btnDownCase_3.FlatStyle = FlatStyle.Flat;
            btnDownCase_3.ForeColor = Color.White;
            btnDownCase_3.Location = new Point(43, 182);
            btnDownCase_3.Name = "btnDownCase_3";
            btnDownCase_3.Size = new Size(175, 93);
            btnDownCase_3.TabIndex = 31;
            btnDownCase_3.Tag = "0";
            btnDownCase_3.UseVisualStyleBackColor = false;
            btnDownCase_3.Click += new EventHandler(btnUpCase_Click);
            btnDownCase_3.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnDownCase_3.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // btnUpCase_3
            // 
            btnUpCase_3.AccessibleName = "Cieca";
            btnUpCase_3.BackColor = Color.WhiteSmoke;
            btnUpCase_3.BackgroundImage = Properties.Resources.cabinet_cieca;
            btnUpCase_3.BackgroundImageLayout = ImageLayout.Stretch;
            btnUpCase_3.Cursor = Cursors.Hand;
            btnUpCase_3.FlatStyle = FlatStyle.Flat;
            btnUpCase_3.ForeColor = Color.White;
            btnUpCase_3.Location = new Point(43, 81);
            btnUpCase_3.Name = "btnUpCase_3";
            btnUpCase_3.Size = new Size(175, 93);
            btnUpCase_3.TabIndex = 30;
            btnUpCase_3.Tag = "0";
            btnUpCase_3.UseVisualStyleBackColor = false;
            btnUpCase_3.Click += new EventHandler(btnUpCase_Click);
            btnUpCase_3.MouseLeave += new EventHandler(downCase_MouseLeave);
            btnUpCase_3.MouseMove += new MouseEventHandler(downCase_MouseHover);
            // 
            // pcbCab3
            // 
            pcbCab3.BackgroundImage = Properties.Resources.UltraCabinet_NO_CPU_IAS;
            pcbCab3.BackgroundImageLayout = ImageLayout.Stretch;
            pcbCab3.Location = new Point(3, 64);
            pcbCab3.Name = "pcbCab3";
            pcbCab3.Size = new Size(253, 330);
            pcbCab3.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbCab3.TabIndex = 58;
            pcbCab3.TabStop = false;
            // 
            // addCabinet3
            // 
            addCabinet3.AccessibleName = "7";
            addCabinet3.BackColor = Color.Transparent;
            addCabinet3.BackgroundImage = Properties.Resources.cabinet_empty_IAS;
            addCabinet3.BackgroundImageLayout = ImageLayout.Stretch;
            addCabinet3.Cursor = Cursors.Hand;
            addCabinet3.FlatAppearance.BorderSize = 0;
            addCabinet3.FlatStyle = FlatStyle.Flat;
            addCabinet3.ForeColor = Color.DimGray;
            addCabinet3.ImageIndex = 0;
            addCabinet3.Location = new Point(7, 1279);
            addCabinet3.Name = "addCabinet3";
            addCabinet3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            addCabinet3.Size = new Size(249, 326);
            addCabinet3.TabIndex = 57;
            addCabinet3.Tag = "0";
            addCabinet3.UseVisualStyleBackColor = false;
            addCabinet3.Visible = false;
            addCabinet3.Click += new EventHandler(addCabinet_Click);
            addCabinet3.MouseLeave += new EventHandler(addCabinet_MouseLeave);
            addCabinet3.MouseMove += new MouseEventHandler(addCabinet_MouseMove);
            // 
            // imgBoard
            // 
            imgBoard.ImageStream = (ImageListStreamer)resources.GetObject("imgBoard.ImageStream");
            imgBoard.TransparentColor = Color.Transparent;
            imgBoard.Images.SetKeyName(0, "modulo_alimentatore.gif");
            imgBoard.Images.SetKeyName(1, "modulo_2loop.gif");
            imgBoard.Images.SetKeyName(2, "modulo_4io.gif");
            imgBoard.Images.SetKeyName(3, "modulo_hornet.gif");
            imgBoard.Images.SetKeyName(4, "modulo_4rele.gif");
            imgBoard.Images.SetKeyName(5, "modulo_16io.gif");
            imgBoard.Images.SetKeyName(6, "modulo dialer.gif");
            imgBoard.Images.SetKeyName(7, "modulo_ext.gif");
            imgBoard.Images.SetKeyName(8, "modulo_lan.gif");
            imgBoard.Images.SetKeyName(9, "modulo_FPAMPSU1000.png");
            imgBoard.Images.SetKeyName(10, "modulo_IFAMEVAC.png");
            imgBoard.Images.SetKeyName(11, "modulo_IFAMEVAC.png");
            imgBoard.Images.SetKeyName(12, "modulo_IFAMAMP.png");
            imgBoard.Images.SetKeyName(13, "modulo_IFAMFFT.png");
            imgBoard.Images.SetKeyName(14, "modulo_IFAMIDANET.png");
            // 
            // imgCase
            // 
            imgCase.ImageStream = (ImageListStreamer)resources.GetObject("imgCase.ImageStream");
            imgCase.TransparentColor = Color.Transparent;
            imgCase.Images.SetKeyName(0, "cabinet_cieca.gif");
            imgCase.Images.SetKeyName(1, "cabinet_cpu.gif");
            imgCase.Images.SetKeyName(2, "cabinet_led.png");
            imgCase.Images.SetKeyName(3, "cabinet_printer.gif");
            imgCase.Images.SetKeyName(4, "cabinet_ext.gif");
            imgCase.Images.SetKeyName(5, "cabinet_backup_alert.gif");
            imgCase.Images.SetKeyName(6, "cabinet_backup.gif");
            imgCase.Images.SetKeyName(7, "cabinet_cieca.gif");
            imgCase.Images.SetKeyName(8, "cabinet_FPAMIAS.png");
            // 
            // contextMenuRepeater
            // 
            contextMenuRepeater.Items.AddRange(new ToolStripItem[] { tsmRepeaterApri, tsmRepeaterElimina });
            contextMenuRepeater.Name = "contextMenuExpressModule";
            contextMenuRepeater.Size = new Size(119, 48);
            // 
            // tsmRepeaterApri
            // 
            tsmRepeaterApri.Name = "tsmRepeaterApri";
            tsmRepeaterApri.Size = new Size(118, 22);
            tsmRepeaterApri.Text = "_Apri";
            tsmRepeaterApri.Click += new EventHandler(btnOpenRepeaterMenu_Click);
            // 
            // tsmRepeaterElimina
            // 
            tsmRepeaterElimina.Name = "tsmRepeaterElimina";
            tsmRepeaterElimina.Size = new Size(118, 22);
            tsmRepeaterElimina.Text = "_Elimina";
            tsmRepeaterElimina.Click += new EventHandler(eliminaToolStripMenuItem_Click);
            // 
            // panelRepeater
            // 
            panelRepeater.AutoScroll = true;
            panelRepeater.Controls.Add(btnRepeater1);
            panelRepeater.Controls.Add(btnRepeater2);
            panelRepeater.Controls.Add(btnRepeater3);
            panelRepeater.Controls.Add(btnRepeater4);
            panelRepeater.Controls.Add(btnRepeater5);
            panelRepeater.Controls.Add(btnRepeater6);
            panelRepeater.Controls.Add(btnRepeater7);
            panelRepeater.Controls.Add(btnRepeater8);
            panelRepeater.Controls.Add(btnRepeater9);
            panelRepeater.Controls.Add(btnRepeater10);
            panelRepeater.Controls.Add(btnRepeater11);
            panelRepeater.Controls.Add(btnRepeater12);
            panelRepeater.Controls.Add(btnRepeater13);
            panelRepeater.Controls.Add(btnRepeater14);
            panelRepeater.Controls.Add(btnAddRepeater);
            panelRepeater.Location = new Point(534, 67);
            panelRepeater.Name = "panelRepeater";
            panelRepeater.Size = new Size(434, 948);
            panelRepeater.TabIndex = 58;
            // 
            // btnRepeater1
            // 
            btnRepeater1.AccessibleName = "1";
            btnRepeater1.BackColor = Color.Transparent;
            btnRepeater1.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater1.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater1.ContextMenuStrip = contextMenuRepeater;
            btnRepeater1.Cursor = Cursors.Hand;
            btnRepeater1.FlatAppearance.BorderSize = 0;
            btnRepeater1.FlatStyle = FlatStyle.Flat;
            btnRepeater1.ForeColor = Color.DimGray;
            btnRepeater1.ImageIndex = 0;
            btnRepeater1.Location = new Point(3, 3);
            btnRepeater1.Name = "btnRepeater1";
            btnRepeater1.Size = new Size(196, 112);
            btnRepeater1.TabIndex = 41;
            btnRepeater1.Tag = "0";
            btnRepeater1.UseVisualStyleBackColor = false;
            btnRepeater1.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater2
            // 
            btnRepeater2.AccessibleName = "2";
            btnRepeater2.BackColor = Color.Transparent;
            btnRepeater2.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater2.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater2.ContextMenuStrip = contextMenuRepeater;
            btnRepeater2.Cursor = Cursors.Hand;
            btnRepeater2.FlatAppearance.BorderSize = 0;
            btnRepeater2.FlatStyle = FlatStyle.Flat;
            btnRepeater2.ForeColor = Color.DimGray;
            btnRepeater2.ImageIndex = 0;
            btnRepeater2.Location = new Point(205, 3);
            btnRepeater2.Name = "btnRepeater2";
            btnRepeater2.Size = new Size(196, 112);
            btnRepeater2.TabIndex = 42;
            btnRepeater2.Tag = "0";
            btnRepeater2.UseVisualStyleBackColor = false;
            btnRepeater2.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater3
            // 
            btnRepeater3.AccessibleName = "3";
            btnRepeater3.BackColor = Color.Transparent;
            btnRepeater3.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater3.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater3.ContextMenuStrip = contextMenuRepeater;
            btnRepeater3.Cursor = Cursors.Hand;
            btnRepeater3.FlatAppearance.BorderSize = 0;
            btnRepeater3.FlatStyle = FlatStyle.Flat;
            btnRepeater3.ForeColor = Color.DimGray;
            btnRepeater3.ImageIndex = 0;
            btnRepeater3.Location = new Point(3, 121);
            btnRepeater3.Name = "btnRepeater3";
            btnRepeater3.Size = new Size(196, 112);
            btnRepeater3.TabIndex = 43;
            btnRepeater3.Tag = "0";
            btnRepeater3.UseVisualStyleBackColor = false;
            btnRepeater3.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater4
            // 
            btnRepeater4.AccessibleName = "4";
            btnRepeater4.BackColor = Color.Transparent;
            btnRepeater4.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater4.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater4.ContextMenuStrip = contextMenuRepeater;
            btnRepeater4.Cursor = Cursors.Hand;
            btnRepeater4.FlatAppearance.BorderSize = 0;
            btnRepeater4.FlatStyle = FlatStyle.Flat;
            btnRepeater4.ForeColor = Color.DimGray;
            btnRepeater4.ImageIndex = 0;
            btnRepeater4.Location = new Point(205, 121);
            btnRepeater4.Name = "btnRepeater4";
            btnRepeater4.Size = new Size(196, 112);
            btnRepeater4.TabIndex = 44;
            btnRepeater4.Tag = "0";
            btnRepeater4.UseVisualStyleBackColor = false;
            btnRepeater4.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater5
            // 
            btnRepeater5.AccessibleName = "5";
            btnRepeater5.BackColor = Color.Transparent;
            btnRepeater5.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater5.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater5.ContextMenuStrip = contextMenuRepeater;
            btnRepeater5.Cursor = Cursors.Hand;
            btnRepeater5.FlatAppearance.BorderSize = 0;
            btnRepeater5.FlatStyle = FlatStyle.Flat;
            btnRepeater5.ForeColor = Color.DimGray;
            btnRepeater5.ImageIndex = 0;
            btnRepeater5.Location = new Point(3, 239);
            btnRepeater5.Name = "btnRepeater5";
            btnRepeater5.Size = new Size(196, 112);
            btnRepeater5.TabIndex = 45;
            btnRepeater5.Tag = "0";
            btnRepeater5.UseVisualStyleBackColor = false;
            btnRepeater5.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater6
            // 
            btnRepeater6.AccessibleName = "6";
            btnRepeater6.BackColor = Color.Transparent;
            btnRepeater6.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater6.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater6.ContextMenuStrip = contextMenuRepeater;
            btnRepeater6.Cursor = Cursors.Hand;
            btnRepeater6.FlatAppearance.BorderSize = 0;
            btnRepeater6.FlatStyle = FlatStyle.Flat;
            btnRepeater6.ForeColor = Color.DimGray;
            btnRepeater6.ImageIndex = 0;
            btnRepeater6.Location = new Point(205, 239);
            btnRepeater6.Name = "btnRepeater6";
            btnRepeater6.Size = new Size(196, 112);
            btnRepeater6.TabIndex = 46;
            btnRepeater6.Tag = "0";
            btnRepeater6.UseVisualStyleBackColor = false;
            btnRepeater6.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater7
            // 
            btnRepeater7.AccessibleName = "7";
            btnRepeater7.BackColor = Color.Transparent;
            btnRepeater7.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater7.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater7.ContextMenuStrip = contextMenuRepeater;
            btnRepeater7.Cursor = Cursors.Hand;
            btnRepeater7.FlatAppearance.BorderSize = 0;
            btnRepeater7.FlatStyle = FlatStyle.Flat;
            btnRepeater7.ForeColor = Color.DimGray;
            btnRepeater7.ImageIndex = 0;
            btnRepeater7.Location = new Point(3, 357);
            btnRepeater7.Name = "btnRepeater7";
            btnRepeater7.Size = new Size(196, 112);
            btnRepeater7.TabIndex = 47;
            btnRepeater7.Tag = "0";
            btnRepeater7.UseVisualStyleBackColor = false;
            btnRepeater7.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater8
            // 
            btnRepeater8.AccessibleName = "8";
            btnRepeater8.BackColor = Color.Transparent;
            btnRepeater8.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater8.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater8.ContextMenuStrip = contextMenuRepeater;
            btnRepeater8.Cursor = Cursors.Hand;
            btnRepeater8.FlatAppearance.BorderSize = 0;
            btnRepeater8.FlatStyle = FlatStyle.Flat;
            btnRepeater8.ForeColor = Color.DimGray;
            btnRepeater8.ImageIndex = 0;
            btnRepeater8.Location = new Point(205, 357);
            btnRepeater8.Name = "btnRepeater8";
            btnRepeater8.Size = new Size(196, 112);
            btnRepeater8.TabIndex = 48;
            btnRepeater8.Tag = "0";
            btnRepeater8.UseVisualStyleBackColor = false;
            btnRepeater8.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater9
            // 
            btnRepeater9.AccessibleName = "9";
            btnRepeater9.BackColor = Color.Transparent;
            btnRepeater9.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater9.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater9.ContextMenuStrip = contextMenuRepeater;
            btnRepeater9.Cursor = Cursors.Hand;
            btnRepeater9.FlatAppearance.BorderSize = 0;
            btnRepeater9.FlatStyle = FlatStyle.Flat;
            btnRepeater9.ForeColor = Color.DimGray;
            btnRepeater9.ImageIndex = 0;
            btnRepeater9.Location = new Point(3, 475);
            btnRepeater9.Name = "btnRepeater9";
            btnRepeater9.Size = new Size(196, 112);
            btnRepeater9.TabIndex = 49;
            btnRepeater9.Tag = "0";
            btnRepeater9.UseVisualStyleBackColor = false;
            btnRepeater9.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater10
            // 
            btnRepeater10.AccessibleName = "10";
            btnRepeater10.BackColor = Color.Transparent;
            btnRepeater10.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater10.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater10.ContextMenuStrip = contextMenuRepeater;
            btnRepeater10.Cursor = Cursors.Hand;
            btnRepeater10.FlatAppearance.BorderSize = 0;
            btnRepeater10.FlatStyle = FlatStyle.Flat;
            btnRepeater10.ForeColor = Color.DimGray;
            btnRepeater10.ImageIndex = 0;
            btnRepeater10.Location = new Point(205, 475);
            btnRepeater10.Name = "btnRepeater10";
            btnRepeater10.Size = new Size(196, 112);
            btnRepeater10.TabIndex = 50;
            btnRepeater10.Tag = "0";
            btnRepeater10.UseVisualStyleBackColor = false;
            btnRepeater10.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater11
            // 
            btnRepeater11.AccessibleName = "11";
            btnRepeater11.BackColor = Color.Transparent;
            btnRepeater11.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater11.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater11.ContextMenuStrip = contextMenuRepeater;
            btnRepeater11.Cursor = Cursors.Hand;
            btnRepeater11.FlatAppearance.BorderSize = 0;
            btnRepeater11.FlatStyle = FlatStyle.Flat;
            btnRepeater11.ForeColor = Color.DimGray;
            btnRepeater11.ImageIndex = 0;
            btnRepeater11.Location = new Point(3, 593);
            btnRepeater11.Name = "btnRepeater11";
            btnRepeater11.Size = new Size(196, 112);
            btnRepeater11.TabIndex = 51;
            btnRepeater11.Tag = "0";
            btnRepeater11.UseVisualStyleBackColor = false;
            btnRepeater11.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater12
            // 
            btnRepeater12.AccessibleName = "12";
            btnRepeater12.BackColor = Color.Transparent;
            btnRepeater12.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater12.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater12.ContextMenuStrip = contextMenuRepeater;
            btnRepeater12.Cursor = Cursors.Hand;
            btnRepeater12.FlatAppearance.BorderSize = 0;
            btnRepeater12.FlatStyle = FlatStyle.Flat;
            btnRepeater12.ForeColor = Color.DimGray;
            btnRepeater12.ImageIndex = 0;
            btnRepeater12.Location = new Point(205, 593);
            btnRepeater12.Name = "btnRepeater12";
            btnRepeater12.Size = new Size(196, 112);
            btnRepeater12.TabIndex = 52;
            btnRepeater12.Tag = "0";
            btnRepeater12.UseVisualStyleBackColor = false;
            btnRepeater12.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater13
            // 
            btnRepeater13.AccessibleName = "13";
            btnRepeater13.BackColor = Color.Transparent;
            btnRepeater13.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater13.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater13.ContextMenuStrip = contextMenuRepeater;
            btnRepeater13.Cursor = Cursors.Hand;
            btnRepeater13.FlatAppearance.BorderSize = 0;
            btnRepeater13.FlatStyle = FlatStyle.Flat;
            btnRepeater13.ForeColor = Color.DimGray;
            btnRepeater13.ImageIndex = 0;
            btnRepeater13.Location = new Point(3, 711);
            btnRepeater13.Name = "btnRepeater13";
            btnRepeater13.Size = new Size(196, 112);
            btnRepeater13.TabIndex = 53;
            btnRepeater13.Tag = "0";
            btnRepeater13.UseVisualStyleBackColor = false;
            btnRepeater13.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnRepeater14
            // 
            btnRepeater14.AccessibleName = "14";
            btnRepeater14.BackColor = Color.Transparent;
            btnRepeater14.BackgroundImage = Properties.Resources.cabinet_repeater;
            btnRepeater14.BackgroundImageLayout = ImageLayout.Stretch;
            btnRepeater14.ContextMenuStrip = contextMenuRepeater;
            btnRepeater14.Cursor = Cursors.Hand;
            btnRepeater14.FlatAppearance.BorderSize = 0;
            btnRepeater14.FlatStyle = FlatStyle.Flat;
            btnRepeater14.ForeColor = Color.DimGray;
            btnRepeater14.ImageIndex = 0;
            btnRepeater14.Location = new Point(205, 711);
            btnRepeater14.Name = "btnRepeater14";
            btnRepeater14.Size = new Size(196, 112);
            btnRepeater14.TabIndex = 54;
            btnRepeater14.Tag = "0";
            btnRepeater14.UseVisualStyleBackColor = false;
            btnRepeater14.Click += new EventHandler(btnOpenRepeater_Click);
            // 
            // btnAddRepeater
            // 
            btnAddRepeater.BackColor = Color.Transparent;
            btnAddRepeater.BackgroundImage = Properties.Resources.cabinet_repeater_empty;
            btnAddRepeater.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddRepeater.Cursor = Cursors.Hand;
            btnAddRepeater.FlatAppearance.BorderSize = 0;
            btnAddRepeater.FlatStyle = FlatStyle.Flat;
            btnAddRepeater.ForeColor = Color.DimGray;
            btnAddRepeater.ImageIndex = 0;
            btnAddRepeater.Location = new Point(3, 829);
            btnAddRepeater.Name = "btnAddRepeater";
            btnAddRepeater.Size = new Size(196, 112);
            btnAddRepeater.TabIndex = 55;
            btnAddRepeater.Tag = "0";
            btnAddRepeater.UseVisualStyleBackColor = true;
            btnAddRepeater.Click += new EventHandler(btnAddRepeater_Click);
            btnAddRepeater.MouseLeave += new EventHandler(btnAddRepeater_MouseLeave);
            btnAddRepeater.MouseMove += new MouseEventHandler(btnAddRepeater_MouseMove);
            // 
            // ucPanelUltra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(panelRepeater);
            this.Controls.Add(addCabinet1);
            this.Controls.Add(addCabinet2);
            this.Controls.Add(addCabinet3);
            this.Controls.Add(pnlCabinet0);
            this.Controls.Add(pnlCabinet1);
            this.Controls.Add(pnlCabinet2);
            this.Controls.Add(pnlCabinet3);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "ucPanelUltra";
            this.Size = new Size(1124, 1650);
            this.Tag = "0";
            this.Load += new EventHandler(ucPanel_Load);
            pnlCabinet0.ResumeLayout(false);
            contextMenuExpressModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab0)).EndInit();
            pnlCabinet1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab1)).EndInit();
            pnlCabinet2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab2)).EndInit();
            pnlCabinet3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbStato8_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato7_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato6_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato5_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato4_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato3_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato2_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbStato1_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pcbCab3)).EndInit();
            contextMenuRepeater.ResumeLayout(false);
            panelRepeater.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cabinet 0 alone holds btnPrint. Its slot buttons run from y = 64 in 40 px steps, and
        /// slot 1 is 50 px tall, so slot 2 starts at 114.
        /// </summary>
        private Panel pnlCabinet0;
        private Button btnPrint;
        private Label lblStato0_0;
        /// <summary>
        /// The power-supply button is 148x55 and uses its own MouseEnter and MouseLeave handlers,
        /// while the eight slot buttons use board_MouseEnter on MouseMove.
        /// </summary>
        private Button btnPSU100_0;
        /// <summary>
        /// One context menu is shared by every PSU and slot button in all four cabinets. Its
        /// handlers must find the clicked button from the menu's source control, not from a fixed
        /// field.
        /// </summary>
        private ContextMenuStrip contextMenuExpressModule;
        private ToolStripMenuItem tsmModuleApri;
        private ToolStripMenuItem tsmModuleCambia;
        private ToolStripMenuItem tsmModuleElimina;
        private Label lblStato8_0;
        private Label lblStato7_0;
        private Label lblStato6_0;
        private Label lblStato5_0;
        private Label lblStato4_0;
        private Label lblStato3_0;
        private Label lblStato2_0;
        private Label lblStato1_0;
        private PictureBox pcbStato8_0;
        private PictureBox pcbStato7_0;
        private PictureBox pcbStato6_0;
        private PictureBox pcbStato5_0;
        private PictureBox pcbStato4_0;
        private PictureBox pcbStato3_0;
        private PictureBox pcbStato2_0;
        private PictureBox pcbStato1_0;
        private Button btnBord7_0;
        private Button btnBord6_0;
        private Button btnBord4_0;
        private Button btnBord3_0;
        private Button btnBord8_0;
        private Button btnBord5_0;
        private Button btnBord2_0;
        private Button btnBord1_0;
        /// <summary>
        /// The down and up case buttons both raise btnUpCase_Click, so they can only be told apart
        /// by their Tag or Name. In cabinet 0 their Tags are "0" and "1", and in the other cabinets
        /// both Tags are "0".
        /// </summary>
        private Button btnDownCase_0;
        private Button btnUpCase_0;
        private PictureBox pcbCab0;

        private Panel pnlCabinet1;
        private Label lblStato0_1;
        private Button btnPSU100_1;
        private Label lblStato8_1;
        private Label lblStato7_1;
        private Label lblStato6_1;
        private Label lblStato5_1;
        private Label lblStato4_1;
        private Label lblStato3_1;
        private Label lblStato2_1;
        private Label lblStato1_1;
        private PictureBox pcbStato8_1;
        private PictureBox pcbStato7_1;
        private PictureBox pcbStato6_1;
        private PictureBox pcbStato5_1;
        private PictureBox pcbStato4_1;
        private PictureBox pcbStato3_1;
        private PictureBox pcbStato2_1;
        private PictureBox pcbStato1_1;
        private Button btnBord7_1;
        private Button btnBord6_1;
        private Button btnBord4_1;
        private Button btnBord3_1;
        private Button btnBord8_1;
        private Button btnBord5_1;
        private Button btnBord2_1;
        private Button btnBord1_1;
        private Button btnDownCase_1;
        private Button btnUpCase_1;
        private PictureBox pcbCab1;
        private Button addCabinet1;

        private Panel pnlCabinet2;
        private Label lblStato0_2;
        private Button btnPSU100_2;
        private Label lblStato8_2;
        private Label lblStato7_2;
        private Label lblStato6_2;
        private Label lblStato5_2;
        private Label lblStato4_2;
        private Label lblStato3_2;
        private Label lblStato2_2;
        private Label lblStato1_2;
        private PictureBox pcbStato8_2;
        private PictureBox pcbStato7_2;
        private PictureBox pcbStato6_2;
        private PictureBox pcbStato5_2;
        private PictureBox pcbStato4_2;
        private PictureBox pcbStato3_2;
        private PictureBox pcbStato2_2;
        private PictureBox pcbStato1_2;
        private Button btnBord7_2;
        private Button btnBord6_2;
        private Button btnBord4_2;
        private Button btnBord3_2;
        private Button btnBord8_2;
        private Button btnBord5_2;
        private Button btnBord2_2;
        private Button btnBord1_2;
        private Button btnDownCase_2;
        private Button btnUpCase_2;
        private PictureBox pcbCab2;
        private Button addCabinet2;

        private Panel pnlCabinet3;
        private Label lblStato0_3;
        private Button btnPSU100_3;
        private Label lblStato8_3;
        private Label lblStato7_3;
        private Label lblStato6_3;
        private Label lblStato5_3;
        private Label lblStato4_3;
        private Label lblStato3_3;
        private Label lblStato2_3;
        private Label lblStato1_3;
        private PictureBox pcbStato8_3;
        private PictureBox pcbStato7_3;
        private PictureBox pcbStato6_3;
        private PictureBox pcbStato5_3;
        private PictureBox pcbStato4_3;
        private PictureBox pcbStato3_3;
        private PictureBox pcbStato2_3;
        private PictureBox pcbStato1_3;
        private Button btnBord7_3;
        private Button btnBord6_3;
        private Button btnBord4_3;
        private Button btnBord3_3;
        private Button btnBord8_3;
        private Button btnBord5_3;
        private Button btnBord2_3;
        private Button btnBord1_3;
        private Button btnDownCase_3;
        private Button btnUpCase_3;
        private PictureBox pcbCab3;
        private Button addCabinet3;

        /// <summary>
        /// Items are looked up by index. imgBoard indices 10 and 11 share the same key name.
        /// </summary>
        private ImageList imgBoard;
        private ImageList imgCase;
        private ContextMenuStrip contextMenuRepeater;
        private ToolStripMenuItem tsmRepeaterApri;
        /// <summary>
        /// This item shares eliminaToolStripMenuItem_Click with the module menu, so that handler
        /// serves both menus.
        /// </summary>
        private ToolStripMenuItem tsmRepeaterElimina;
        /// <summary>
        /// The repeater buttons flow two per row, 196x112, in a 118 px vertical pitch.
        /// btnAddRepeater is added last, so it stays after repeater 14.
        /// </summary>
        private FlowLayoutPanel panelRepeater;
        private Button btnRepeater1;
        private Button btnRepeater2;
        private Button btnRepeater3;
        private Button btnRepeater4;
        private Button btnRepeater5;
        private Button btnRepeater6;
        private Button btnRepeater7;
        private Button btnRepeater8;
        private Button btnRepeater9;
        private Button btnRepeater10;
        private Button btnRepeater11;
        private Button btnRepeater12;
        private Button btnRepeater13;
        private Button btnRepeater14;
        private Button btnAddRepeater;
    }
}
