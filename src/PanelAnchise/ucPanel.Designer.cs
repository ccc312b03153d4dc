namespace PanelAnchise
{
    partial class ucPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPanel));
            this.pnlCabinet0 = new System.Windows.Forms.Panel();
            this.lblStato8_0 = new System.Windows.Forms.Label();
            this.lblStato7_0 = new System.Windows.Forms.Label();
            this.lblStato6_0 = new System.Windows.Forms.Label();
            this.lblStato5_0 = new System.Windows.Forms.Label();
            this.lblStato4_0 = new System.Windows.Forms.Label();
            this.lblStato3_0 = new System.Windows.Forms.Label();
            this.lblStato2_0 = new System.Windows.Forms.Label();
            this.lblStato1_0 = new System.Windows.Forms.Label();
            this.pcbStato8_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato7_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato6_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato5_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato4_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato3_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato2_0 = new System.Windows.Forms.PictureBox();
            this.pcbStato1_0 = new System.Windows.Forms.PictureBox();
            this.btnBord7_0 = new System.Windows.Forms.Button();
            this.contextMenuExpressModule = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmModuleApri = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmModuleCambia = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmModuleElimina = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBord6_0 = new System.Windows.Forms.Button();
            this.btnBord4_0 = new System.Windows.Forms.Button();
            this.btnBord3_0 = new System.Windows.Forms.Button();
            this.btnBord8_0 = new System.Windows.Forms.Button();
            this.btnBord5_0 = new System.Windows.Forms.Button();
            this.btnBord2_0 = new System.Windows.Forms.Button();
            this.btnBord1_0 = new System.Windows.Forms.Button();
            this.btnDownCase_0 = new System.Windows.Forms.Button();
            this.btnUpCase_0 = new System.Windows.Forms.Button();
            this.pcbCab0 = new System.Windows.Forms.PictureBox();
            this.pnlCabinet1 = new System.Windows.Forms.Panel();
            this.lblStato8_1 = new System.Windows.Forms.Label();
            this.lblStato7_1 = new System.Windows.Forms.Label();
            this.lblStato6_1 = new System.Windows.Forms.Label();
            this.lblStato5_1 = new System.Windows.Forms.Label();
            this.lblStato4_1 = new System.Windows.Forms.Label();
            this.lblStato3_1 = new System.Windows.Forms.Label();
            this.lblStato2_1 = new System.Windows.Forms.Label();
            this.lblStato1_1 = new System.Windows.Forms.Label();
            this.pcbStato8_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato7_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato6_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato5_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato4_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato3_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato2_1 = new System.Windows.Forms.PictureBox();
            this.pcbStato1_1 = new System.Windows.Forms.PictureBox();
            this.btnBord7_1 = new System.Windows.Forms.Button();
            this.btnBord6_1 = new System.Windows.Forms.Button();
            this.btnBord4_1 = new System.Windows.Forms.Button();
            this.btnBord3_1 = new System.Windows.Forms.Button();
            this.btnBord8_1 = new System.Windows.Forms.Button();
            this.btnBord5_1 = new System.Windows.Forms.Button();
            this.btnBord2_1 = new System.Windows.Forms.Button();
            this.btnBord1_1 = new System.Windows.Forms.Button();
            this.btnDownCase_1 = new System.Windows.Forms.Button();
            this.btnUpCase_1 = new System.Windows.Forms.Button();
            this.pcbCab1 = new System.Windows.Forms.PictureBox();
            this.pnlCabinet2 = new System.Windows.Forms.Panel();
            this.lblStato8_2 = new System.Windows.Forms.Label();
            this.lblStato7_2 = new System.Windows.Forms.Label();
            this.lblStato6_2 = new System.Windows.Forms.Label();
            this.lblStato5_2 = new System.Windows.Forms.Label();
            this.lblStato4_2 = new System.Windows.Forms.Label();
            this.lblStato3_2 = new System.Windows.Forms.Label();
            this.lblStato2_2 = new System.Windows.Forms.Label();
            this.lblStato1_2 = new System.Windows.Forms.Label();
            this.pcbStato8_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato7_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato6_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato5_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato4_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato3_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato2_2 = new System.Windows.Forms.PictureBox();
            this.pcbStato1_2 = new System.Windows.Forms.PictureBox();
            this.btnBord7_2 = new System.Windows.Forms.Button();
            this.btnBord6_2 = new System.Windows.Forms.Button();
            this.btnBord4_2 = new System.Windows.Forms.Button();
            this.btnBord3_2 = new System.Windows.Forms.Button();
            this.btnBord8_2 = new System.Windows.Forms.Button();
            this.btnBord5_2 = new System.Windows.Forms.Button();
            this.btnBord2_2 = new System.Windows.Forms.Button();
            this.btnBord1_2 = new System.Windows.Forms.Button();
            this.btnDownCase_2 = new System.Windows.Forms.Button();
            this.btnUpCase_2 = new System.Windows.Forms.Button();
            this.pcbCab2 = new System.Windows.Forms.PictureBox();
            this.pnlCabinet3 = new System.Windows.Forms.Panel();
            this.lblStato8_3 = new System.Windows.Forms.Label();
            this.lblStato7_3 = new System.Windows.Forms.Label();
            this.lblStato6_3 = new System.Windows.Forms.Label();
            this.lblStato5_3 = new System.Windows.Forms.Label();
            this.lblStato4_3 = new System.Windows.Forms.Label();
            this.lblStato3_3 = new System.Windows.Forms.Label();
            this.lblStato2_3 = new System.Windows.Forms.Label();
            this.lblStato1_3 = new System.Windows.Forms.Label();
            this.pcbStato8_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato7_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato6_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato5_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato4_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato3_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato2_3 = new System.Windows.Forms.PictureBox();
            this.pcbStato1_3 = new System.Windows.Forms.PictureBox();
            this.btnBord7_3 = new System.Windows.Forms.Button();
            this.btnBord6_3 = new System.Windows.Forms.Button();
            this.btnBord4_3 = new System.Windows.Forms.Button();
            this.btnBord3_3 = new System.Windows.Forms.Button();
            this.btnBord8_3 = new System.Windows.Forms.Button();
            this.btnBord5_3 = new System.Windows.Forms.Button();
            this.btnBord2_3 = new System.Windows.Forms.Button();
            this.btnBord1_3 = new System.Windows.Forms.Button();
            this.btnDownCase_3 = new System.Windows.Forms.Button();
            this.btnUpCase_3 = new System.Windows.Forms.Button();
            this.pcbCab3 = new System.Windows.Forms.PictureBox();
            this.imgBoard = new System.Windows.Forms.ImageList(this.components);
            this.imgCase = new System.Windows.Forms.ImageList(this.components);
            this.panelRepeater = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRepeater1 = new System.Windows.Forms.Button();
            this.contextMenuRepeater = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRepeaterApri = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRepeaterElimina = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRepeater2 = new System.Windows.Forms.Button();
            this.btnRepeater3 = new System.Windows.Forms.Button();
            this.btnRepeater4 = new System.Windows.Forms.Button();
            this.btnRepeater5 = new System.Windows.Forms.Button();
            this.btnRepeater6 = new System.Windows.Forms.Button();
            this.btnRepeater7 = new System.Windows.Forms.Button();
            this.btnRepeater8 = new System.Windows.Forms.Button();
            this.btnRepeater9 = new System.Windows.Forms.Button();
            this.btnRepeater10 = new System.Windows.Forms.Button();
            this.btnRepeater11 = new System.Windows.Forms.Button();
            this.btnRepeater12 = new System.Windows.Forms.Button();
            this.btnRepeater13 = new System.Windows.Forms.Button();
            this.btnRepeater14 = new System.Windows.Forms.Button();
            this.btnAddRepeater = new System.Windows.Forms.Button();
            this.addCabinet1 = new System.Windows.Forms.Button();
            this.addCabinet2 = new System.Windows.Forms.Button();
            this.addCabinet3 = new System.Windows.Forms.Button();
            this.btnPSU100_0 = new System.Windows.Forms.Button();
            this.btnPSU100_1 = new System.Windows.Forms.Button();
            this.btnPSU100_2 = new System.Windows.Forms.Button();
            this.btnPSU100_3 = new System.Windows.Forms.Button();
            this.pnlCabinet0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_0)).BeginInit();
            this.contextMenuExpressModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab0)).BeginInit();
            this.pnlCabinet1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab1)).BeginInit();
            this.pnlCabinet2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab2)).BeginInit();
            this.pnlCabinet3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab3)).BeginInit();
            this.panelRepeater.SuspendLayout();
            this.contextMenuRepeater.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCabinet0
            // 
            this.pnlCabinet0.Controls.Add(this.lblStato8_0);
            this.pnlCabinet0.Controls.Add(this.lblStato7_0);
            this.pnlCabinet0.Controls.Add(this.lblStato6_0);
            this.pnlCabinet0.Controls.Add(this.lblStato5_0);
            this.pnlCabinet0.Controls.Add(this.lblStato4_0);
            this.pnlCabinet0.Controls.Add(this.lblStato3_0);
            this.pnlCabinet0.Controls.Add(this.lblStato2_0);
            this.pnlCabinet0.Controls.Add(this.lblStato1_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato8_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato7_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato6_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato5_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato4_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato3_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato2_0);
            this.pnlCabinet0.Controls.Add(this.pcbStato1_0);
            this.pnlCabinet0.Controls.Add(this.btnBord7_0);
            this.pnlCabinet0.Controls.Add(this.btnBord6_0);
            this.pnlCabinet0.Controls.Add(this.btnBord4_0);
            this.pnlCabinet0.Controls.Add(this.btnBord3_0);
            this.pnlCabinet0.Controls.Add(this.btnBord8_0);
            this.pnlCabinet0.Controls.Add(this.btnBord5_0);
            this.pnlCabinet0.Controls.Add(this.btnBord2_0);
            this.pnlCabinet0.Controls.Add(this.btnBord1_0);
            this.pnlCabinet0.Controls.Add(this.btnDownCase_0);
            this.pnlCabinet0.Controls.Add(this.btnUpCase_0);
            this.pnlCabinet0.Controls.Add(this.pcbCab0);
            this.pnlCabinet0.Controls.Add(this.btnPSU100_0);
            this.pnlCabinet0.Location = new System.Drawing.Point(3, 3);
            this.pnlCabinet0.Name = "pnlCabinet0";
            this.pnlCabinet0.Size = new System.Drawing.Size(525, 340);
            this.pnlCabinet0.TabIndex = 0;
            // 
            // lblStato8_0
            // 
            this.lblStato8_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato8_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato8_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato8_0.Location = new System.Drawing.Point(390, 296);
            this.lblStato8_0.Name = "lblStato8_0";
            this.lblStato8_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato8_0.TabIndex = 56;
            this.lblStato8_0.Text = "label1";
            this.lblStato8_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato8_0.Visible = false;
            // 
            // lblStato7_0
            // 
            this.lblStato7_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato7_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato7_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato7_0.Location = new System.Drawing.Point(390, 256);
            this.lblStato7_0.Name = "lblStato7_0";
            this.lblStato7_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato7_0.TabIndex = 55;
            this.lblStato7_0.Text = "label1";
            this.lblStato7_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato7_0.Visible = false;
            // 
            // lblStato6_0
            // 
            this.lblStato6_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato6_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato6_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato6_0.Location = new System.Drawing.Point(390, 216);
            this.lblStato6_0.Name = "lblStato6_0";
            this.lblStato6_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato6_0.TabIndex = 54;
            this.lblStato6_0.Text = "label1";
            this.lblStato6_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato6_0.Visible = false;
            // 
            // lblStato5_0
            // 
            this.lblStato5_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato5_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato5_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato5_0.Location = new System.Drawing.Point(390, 176);
            this.lblStato5_0.Name = "lblStato5_0";
            this.lblStato5_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato5_0.TabIndex = 53;
            this.lblStato5_0.Text = "label1";
            this.lblStato5_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato5_0.Visible = false;
            // 
            // lblStato4_0
            // 
            this.lblStato4_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato4_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato4_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato4_0.Location = new System.Drawing.Point(390, 136);
            this.lblStato4_0.Name = "lblStato4_0";
            this.lblStato4_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato4_0.TabIndex = 52;
            this.lblStato4_0.Text = "label1";
            this.lblStato4_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato4_0.Visible = false;
            // 
            // lblStato3_0
            // 
            this.lblStato3_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato3_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato3_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato3_0.Location = new System.Drawing.Point(390, 96);
            this.lblStato3_0.Name = "lblStato3_0";
            this.lblStato3_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato3_0.TabIndex = 51;
            this.lblStato3_0.Text = "label1";
            this.lblStato3_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato3_0.Visible = false;
            // 
            // lblStato2_0
            // 
            this.lblStato2_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato2_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato2_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato2_0.Location = new System.Drawing.Point(390, 56);
            this.lblStato2_0.Name = "lblStato2_0";
            this.lblStato2_0.Size = new System.Drawing.Size(123, 40);
            this.lblStato2_0.TabIndex = 50;
            this.lblStato2_0.Text = "label1";
            this.lblStato2_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato2_0.Visible = false;
            // 
            // lblStato1_0
            // 
            this.lblStato1_0.BackColor = System.Drawing.Color.Transparent;
            this.lblStato1_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato1_0.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato1_0.Location = new System.Drawing.Point(390, 6);
            this.lblStato1_0.Name = "lblStato1_0";
            this.lblStato1_0.Size = new System.Drawing.Size(123, 50);
            this.lblStato1_0.TabIndex = 49;
            this.lblStato1_0.Text = "label1";
            this.lblStato1_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato1_0.Visible = false;
            // 
            // pcbStato8_0
            // 
            this.pcbStato8_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato8_0.Image")));
            this.pcbStato8_0.Location = new System.Drawing.Point(364, 315);
            this.pcbStato8_0.Name = "pcbStato8_0";
            this.pcbStato8_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato8_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato8_0.TabIndex = 48;
            this.pcbStato8_0.TabStop = false;
            this.pcbStato8_0.Visible = false;
            // 
            // pcbStato7_0
            // 
            this.pcbStato7_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato7_0.Image")));
            this.pcbStato7_0.Location = new System.Drawing.Point(364, 276);
            this.pcbStato7_0.Name = "pcbStato7_0";
            this.pcbStato7_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato7_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato7_0.TabIndex = 47;
            this.pcbStato7_0.TabStop = false;
            this.pcbStato7_0.Visible = false;
            // 
            // pcbStato6_0
            // 
            this.pcbStato6_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato6_0.Image")));
            this.pcbStato6_0.Location = new System.Drawing.Point(364, 236);
            this.pcbStato6_0.Name = "pcbStato6_0";
            this.pcbStato6_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato6_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato6_0.TabIndex = 46;
            this.pcbStato6_0.TabStop = false;
            this.pcbStato6_0.Visible = false;
            // 
            // pcbStato5_0
            // 
            this.pcbStato5_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato5_0.Image")));
            this.pcbStato5_0.Location = new System.Drawing.Point(364, 196);
            this.pcbStato5_0.Name = "pcbStato5_0";
            this.pcbStato5_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato5_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato5_0.TabIndex = 45;
            this.pcbStato5_0.TabStop = false;
            this.pcbStato5_0.Visible = false;
            // 
            // pcbStato4_0
            // 
            this.pcbStato4_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato4_0.Image")));
            this.pcbStato4_0.Location = new System.Drawing.Point(364, 156);
            this.pcbStato4_0.Name = "pcbStato4_0";
            this.pcbStato4_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato4_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato4_0.TabIndex = 44;
            this.pcbStato4_0.TabStop = false;
            this.pcbStato4_0.Visible = false;
            // 
            // pcbStato3_0
            // 
            this.pcbStato3_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato3_0.Image")));
            this.pcbStato3_0.Location = new System.Drawing.Point(364, 116);
            this.pcbStato3_0.Name = "pcbStato3_0";
            this.pcbStato3_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato3_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato3_0.TabIndex = 43;
            this.pcbStato3_0.TabStop = false;
            this.pcbStato3_0.Visible = false;
            // 
            // pcbStato2_0
            // 
            this.pcbStato2_0.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato2_0.Image")));
            this.pcbStato2_0.Location = new System.Drawing.Point(364, 76);
            this.pcbStato2_0.Name = "pcbStato2_0";
            this.pcbStato2_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato2_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato2_0.TabIndex = 42;
            this.pcbStato2_0.TabStop = false;
            this.pcbStato2_0.Visible = false;
            // 
            // pcbStato1_0
            // 
            this.pcbStato1_0.Location = new System.Drawing.Point(364, 36);
            this.pcbStato1_0.Name = "pcbStato1_0";
            this.pcbStato1_0.Size = new System.Drawing.Size(20, 20);
            this.pcbStato1_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato1_0.TabIndex = 41;
            this.pcbStato1_0.TabStop = false;
            this.pcbStato1_0.Visible = false;
            // 
            // btnBord7_0
            // 
            this.btnBord7_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord7_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord7_0.BackgroundImage")));
            this.btnBord7_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord7_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord7_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord7_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord7_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord7_0.ForeColor = System.Drawing.Color.White;
            this.btnBord7_0.Location = new System.Drawing.Point(261, 256);
            this.btnBord7_0.Name = "btnBord7_0";
            this.btnBord7_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord7_0.TabIndex = 39;
            this.btnBord7_0.Tag = "0";
            this.btnBord7_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord7_0.UseVisualStyleBackColor = false;
            this.btnBord7_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord7_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord7_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // contextMenuExpressModule
            // 
            this.contextMenuExpressModule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmModuleApri,
            this.tsmModuleCambia,
            this.tsmModuleElimina});
            this.contextMenuExpressModule.Name = "contextMenuExpressModule";
            this.contextMenuExpressModule.Size = new System.Drawing.Size(121, 70);
            // 
            // tsmModuleApri
            // 
            this.tsmModuleApri.Name = "tsmModuleApri";
            this.tsmModuleApri.Size = new System.Drawing.Size(120, 22);
            this.tsmModuleApri.Text = "_Apri";
            this.tsmModuleApri.Click += new System.EventHandler(this.apriToolStripMenuItem_Click);
            // 
            // tsmModuleCambia
            // 
            this.tsmModuleCambia.Name = "tsmModuleCambia";
            this.tsmModuleCambia.Size = new System.Drawing.Size(120, 22);
            this.tsmModuleCambia.Text = "_Cambia";
            this.tsmModuleCambia.Visible = false;
            this.tsmModuleCambia.Click += new System.EventHandler(this.cambiaToolStripMenuItem_Click);
            // 
            // tsmModuleElimina
            // 
            this.tsmModuleElimina.Name = "tsmModuleElimina";
            this.tsmModuleElimina.Size = new System.Drawing.Size(120, 22);
            this.tsmModuleElimina.Text = "_Elimina";
            this.tsmModuleElimina.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // btnBord6_0
            // 
            this.btnBord6_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord6_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord6_0.BackgroundImage")));
            this.btnBord6_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord6_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord6_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord6_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord6_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord6_0.ForeColor = System.Drawing.Color.White;
            this.btnBord6_0.Location = new System.Drawing.Point(261, 216);
            this.btnBord6_0.Name = "btnBord6_0";
            this.btnBord6_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord6_0.TabIndex = 38;
            this.btnBord6_0.Tag = "0";
            this.btnBord6_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord6_0.UseVisualStyleBackColor = false;
            this.btnBord6_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord6_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord6_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord4_0
            // 
            this.btnBord4_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord4_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord4_0.BackgroundImage")));
            this.btnBord4_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord4_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord4_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord4_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord4_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord4_0.ForeColor = System.Drawing.Color.White;
            this.btnBord4_0.Location = new System.Drawing.Point(261, 136);
            this.btnBord4_0.Name = "btnBord4_0";
            this.btnBord4_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord4_0.TabIndex = 37;
            this.btnBord4_0.Tag = "0";
            this.btnBord4_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord4_0.UseVisualStyleBackColor = false;
            this.btnBord4_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord4_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord4_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord3_0
            // 
            this.btnBord3_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord3_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord3_0.BackgroundImage")));
            this.btnBord3_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord3_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord3_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord3_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord3_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord3_0.ForeColor = System.Drawing.Color.White;
            this.btnBord3_0.Location = new System.Drawing.Point(261, 96);
            this.btnBord3_0.Name = "btnBord3_0";
            this.btnBord3_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord3_0.TabIndex = 36;
            this.btnBord3_0.Tag = "0";
            this.btnBord3_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord3_0.UseVisualStyleBackColor = false;
            this.btnBord3_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord3_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord3_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord8_0
            // 
            this.btnBord8_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord8_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord8_0.BackgroundImage")));
            this.btnBord8_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord8_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord8_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord8_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord8_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord8_0.ForeColor = System.Drawing.Color.White;
            this.btnBord8_0.Location = new System.Drawing.Point(261, 296);
            this.btnBord8_0.Name = "btnBord8_0";
            this.btnBord8_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord8_0.TabIndex = 35;
            this.btnBord8_0.Tag = "0";
            this.btnBord8_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord8_0.UseVisualStyleBackColor = false;
            this.btnBord8_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord8_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord8_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord5_0
            // 
            this.btnBord5_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord5_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord5_0.BackgroundImage")));
            this.btnBord5_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord5_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord5_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord5_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord5_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord5_0.ForeColor = System.Drawing.Color.White;
            this.btnBord5_0.Location = new System.Drawing.Point(261, 176);
            this.btnBord5_0.Name = "btnBord5_0";
            this.btnBord5_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord5_0.TabIndex = 34;
            this.btnBord5_0.Tag = "0";
            this.btnBord5_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord5_0.UseVisualStyleBackColor = false;
            this.btnBord5_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord5_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord5_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord2_0
            // 
            this.btnBord2_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord2_0.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_slot_vuota;
            this.btnBord2_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord2_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord2_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord2_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord2_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord2_0.ForeColor = System.Drawing.Color.White;
            this.btnBord2_0.Location = new System.Drawing.Point(261, 56);
            this.btnBord2_0.Name = "btnBord2_0";
            this.btnBord2_0.Size = new System.Drawing.Size(123, 40);
            this.btnBord2_0.TabIndex = 33;
            this.btnBord2_0.Tag = "0";
            this.btnBord2_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord2_0.UseVisualStyleBackColor = false;
            this.btnBord2_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord2_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord2_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord1_0
            // 
            this.btnBord1_0.AccessibleDescription = "AAAA";
            this.btnBord1_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord1_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord1_0.BackgroundImage")));
            this.btnBord1_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord1_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord1_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord1_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord1_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord1_0.ForeColor = System.Drawing.Color.White;
            this.btnBord1_0.Location = new System.Drawing.Point(261, 6);
            this.btnBord1_0.Name = "btnBord1_0";
            this.btnBord1_0.Size = new System.Drawing.Size(123, 50);
            this.btnBord1_0.TabIndex = 32;
            this.btnBord1_0.Tag = "0";
            this.btnBord1_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord1_0.UseVisualStyleBackColor = false;
            this.btnBord1_0.Click += new System.EventHandler(this.board_Click);
            this.btnBord1_0.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord1_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnDownCase_0
            // 
            this.btnDownCase_0.AccessibleName = "Cieca";
            this.btnDownCase_0.BackColor = System.Drawing.Color.Transparent;
            this.btnDownCase_0.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnDownCase_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownCase_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownCase_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownCase_0.ForeColor = System.Drawing.Color.White;
            this.btnDownCase_0.Location = new System.Drawing.Point(43, 185);
            this.btnDownCase_0.Name = "btnDownCase_0";
            this.btnDownCase_0.Size = new System.Drawing.Size(165, 103);
            this.btnDownCase_0.TabIndex = 31;
            this.btnDownCase_0.Tag = "0";
            this.btnDownCase_0.UseVisualStyleBackColor = false;
            this.btnDownCase_0.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnDownCase_0.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnDownCase_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // btnUpCase_0
            // 
            this.btnUpCase_0.AccessibleName = "Cieca";
            this.btnUpCase_0.BackColor = System.Drawing.Color.Transparent;
            this.btnUpCase_0.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnUpCase_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpCase_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpCase_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpCase_0.ForeColor = System.Drawing.Color.White;
            this.btnUpCase_0.Location = new System.Drawing.Point(43, 45);
            this.btnUpCase_0.Name = "btnUpCase_0";
            this.btnUpCase_0.Size = new System.Drawing.Size(165, 103);
            this.btnUpCase_0.TabIndex = 30;
            this.btnUpCase_0.Tag = "1";
            this.btnUpCase_0.UseVisualStyleBackColor = false;
            this.btnUpCase_0.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnUpCase_0.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnUpCase_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // pcbCab0
            // 
            this.pcbCab0.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_vuota;
            this.pcbCab0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCab0.Location = new System.Drawing.Point(3, 6);
            this.pcbCab0.Name = "pcbCab0";
            this.pcbCab0.Size = new System.Drawing.Size(253, 330);
            this.pcbCab0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCab0.TabIndex = 57;
            this.pcbCab0.TabStop = false;
            // 
            // pnlCabinet1
            // 
            this.pnlCabinet1.Controls.Add(this.lblStato8_1);
            this.pnlCabinet1.Controls.Add(this.lblStato7_1);
            this.pnlCabinet1.Controls.Add(this.lblStato6_1);
            this.pnlCabinet1.Controls.Add(this.lblStato5_1);
            this.pnlCabinet1.Controls.Add(this.lblStato4_1);
            this.pnlCabinet1.Controls.Add(this.lblStato3_1);
            this.pnlCabinet1.Controls.Add(this.lblStato2_1);
            this.pnlCabinet1.Controls.Add(this.lblStato1_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato8_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato7_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato6_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato5_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato4_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato3_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato2_1);
            this.pnlCabinet1.Controls.Add(this.pcbStato1_1);
            this.pnlCabinet1.Controls.Add(this.btnBord7_1);
            this.pnlCabinet1.Controls.Add(this.btnBord6_1);
            this.pnlCabinet1.Controls.Add(this.btnBord4_1);
            this.pnlCabinet1.Controls.Add(this.btnBord3_1);
            this.pnlCabinet1.Controls.Add(this.btnBord8_1);
            this.pnlCabinet1.Controls.Add(this.btnBord5_1);
            this.pnlCabinet1.Controls.Add(this.btnBord2_1);
            this.pnlCabinet1.Controls.Add(this.btnBord1_1);
            this.pnlCabinet1.Controls.Add(this.btnDownCase_1);
            this.pnlCabinet1.Controls.Add(this.btnUpCase_1);
            this.pnlCabinet1.Controls.Add(this.pcbCab1);
            this.pnlCabinet1.Controls.Add(this.btnPSU100_1);
            this.pnlCabinet1.Location = new System.Drawing.Point(3, 349);
            this.pnlCabinet1.Name = "pnlCabinet1";
            this.pnlCabinet1.Size = new System.Drawing.Size(525, 340);
            this.pnlCabinet1.TabIndex = 1;
            // 
            // lblStato8_1
            // 
            this.lblStato8_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato8_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato8_1.Location = new System.Drawing.Point(390, 296);
            this.lblStato8_1.Name = "lblStato8_1";
            this.lblStato8_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato8_1.TabIndex = 56;
            this.lblStato8_1.Text = "label1";
            this.lblStato8_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato8_1.Visible = false;
            // 
            // lblStato7_1
            // 
            this.lblStato7_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato7_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato7_1.Location = new System.Drawing.Point(390, 256);
            this.lblStato7_1.Name = "lblStato7_1";
            this.lblStato7_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato7_1.TabIndex = 55;
            this.lblStato7_1.Text = "label1";
            this.lblStato7_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato7_1.Visible = false;
            // 
            // lblStato6_1
            // 
            this.lblStato6_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato6_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato6_1.Location = new System.Drawing.Point(390, 216);
            this.lblStato6_1.Name = "lblStato6_1";
            this.lblStato6_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato6_1.TabIndex = 54;
            this.lblStato6_1.Text = "label1";
            this.lblStato6_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato6_1.Visible = false;
            // 
            // lblStato5_1
            // 
            this.lblStato5_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato5_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato5_1.Location = new System.Drawing.Point(390, 176);
            this.lblStato5_1.Name = "lblStato5_1";
            this.lblStato5_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato5_1.TabIndex = 53;
            this.lblStato5_1.Text = "label1";
            this.lblStato5_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato5_1.Visible = false;
            // 
            // lblStato4_1
            // 
            this.lblStato4_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato4_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato4_1.Location = new System.Drawing.Point(390, 136);
            this.lblStato4_1.Name = "lblStato4_1";
            this.lblStato4_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato4_1.TabIndex = 52;
            this.lblStato4_1.Text = "label1";
            this.lblStato4_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato4_1.Visible = false;
            // 
            // lblStato3_1
            // 
            this.lblStato3_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato3_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato3_1.Location = new System.Drawing.Point(390, 96);
            this.lblStato3_1.Name = "lblStato3_1";
            this.lblStato3_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato3_1.TabIndex = 51;
            this.lblStato3_1.Text = "label1";
            this.lblStato3_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato3_1.Visible = false;
            // 
            // lblStato2_1
            // 
            this.lblStato2_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato2_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato2_1.Location = new System.Drawing.Point(390, 56);
            this.lblStato2_1.Name = "lblStato2_1";
            this.lblStato2_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato2_1.TabIndex = 50;
            this.lblStato2_1.Text = "label1";
            this.lblStato2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato2_1.Visible = false;
            // 
            // lblStato1_1
            // 
            this.lblStato1_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato1_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato1_1.Location = new System.Drawing.Point(390, 11);
            this.lblStato1_1.Name = "lblStato1_1";
            this.lblStato1_1.Size = new System.Drawing.Size(123, 40);
            this.lblStato1_1.TabIndex = 49;
            this.lblStato1_1.Text = "label1";
            this.lblStato1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato1_1.Visible = false;
            // 
            // pcbStato8_1
            // 
            this.pcbStato8_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato8_1.Image")));
            this.pcbStato8_1.Location = new System.Drawing.Point(364, 315);
            this.pcbStato8_1.Name = "pcbStato8_1";
            this.pcbStato8_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato8_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato8_1.TabIndex = 48;
            this.pcbStato8_1.TabStop = false;
            this.pcbStato8_1.Visible = false;
            // 
            // pcbStato7_1
            // 
            this.pcbStato7_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato7_1.Image")));
            this.pcbStato7_1.Location = new System.Drawing.Point(364, 276);
            this.pcbStato7_1.Name = "pcbStato7_1";
            this.pcbStato7_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato7_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato7_1.TabIndex = 47;
            this.pcbStato7_1.TabStop = false;
            this.pcbStato7_1.Visible = false;
            // 
            // pcbStato6_1
            // 
            this.pcbStato6_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato6_1.Image")));
            this.pcbStato6_1.Location = new System.Drawing.Point(364, 236);
            this.pcbStato6_1.Name = "pcbStato6_1";
            this.pcbStato6_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato6_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato6_1.TabIndex = 46;
            this.pcbStato6_1.TabStop = false;
            this.pcbStato6_1.Visible = false;
            // 
            // pcbStato5_1
            // 
            this.pcbStato5_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato5_1.Image")));
            this.pcbStato5_1.Location = new System.Drawing.Point(364, 196);
            this.pcbStato5_1.Name = "pcbStato5_1";
            this.pcbStato5_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato5_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato5_1.TabIndex = 45;
            this.pcbStato5_1.TabStop = false;
            this.pcbStato5_1.Visible = false;
            // 
            // pcbStato4_1
            // 
            this.pcbStato4_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato4_1.Image")));
            this.pcbStato4_1.Location = new System.Drawing.Point(364, 156);
            this.pcbStato4_1.Name = "pcbStato4_1";
            this.pcbStato4_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato4_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato4_1.TabIndex = 44;
            this.pcbStato4_1.TabStop = false;
            this.pcbStato4_1.Visible = false;
            // 
            // pcbStato3_1
            // 
            this.pcbStato3_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato3_1.Image")));
            this.pcbStato3_1.Location = new System.Drawing.Point(364, 116);
            this.pcbStato3_1.Name = "pcbStato3_1";
            this.pcbStato3_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato3_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato3_1.TabIndex = 43;
            this.pcbStato3_1.TabStop = false;
            this.pcbStato3_1.Visible = false;
            // 
            // pcbStato2_1
            // 
            this.pcbStato2_1.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato2_1.Image")));
            this.pcbStato2_1.Location = new System.Drawing.Point(364, 76);
            this.pcbStato2_1.Name = "pcbStato2_1";
            this.pcbStato2_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato2_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato2_1.TabIndex = 42;
            this.pcbStato2_1.TabStop = false;
            this.pcbStato2_1.Visible = false;
            // 
            // pcbStato1_1
            // 
            this.pcbStato1_1.Location = new System.Drawing.Point(364, 36);
            this.pcbStato1_1.Name = "pcbStato1_1";
            this.pcbStato1_1.Size = new System.Drawing.Size(20, 20);
            this.pcbStato1_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato1_1.TabIndex = 41;
            this.pcbStato1_1.TabStop = false;
            this.pcbStato1_1.Visible = false;
            // 
            // btnBord7_1
            // 
            this.btnBord7_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord7_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord7_1.BackgroundImage")));
            this.btnBord7_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord7_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord7_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord7_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord7_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord7_1.ForeColor = System.Drawing.Color.White;
            this.btnBord7_1.Location = new System.Drawing.Point(261, 256);
            this.btnBord7_1.Name = "btnBord7_1";
            this.btnBord7_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord7_1.TabIndex = 39;
            this.btnBord7_1.Tag = "0";
            this.btnBord7_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord7_1.UseVisualStyleBackColor = false;
            this.btnBord7_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord7_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord7_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord6_1
            // 
            this.btnBord6_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord6_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord6_1.BackgroundImage")));
            this.btnBord6_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord6_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord6_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord6_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord6_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord6_1.ForeColor = System.Drawing.Color.White;
            this.btnBord6_1.Location = new System.Drawing.Point(261, 216);
            this.btnBord6_1.Name = "btnBord6_1";
            this.btnBord6_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord6_1.TabIndex = 38;
            this.btnBord6_1.Tag = "0";
            this.btnBord6_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord6_1.UseVisualStyleBackColor = false;
            this.btnBord6_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord6_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord6_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord4_1
            // 
            this.btnBord4_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord4_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord4_1.BackgroundImage")));
            this.btnBord4_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord4_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord4_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord4_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord4_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord4_1.ForeColor = System.Drawing.Color.White;
            this.btnBord4_1.Location = new System.Drawing.Point(261, 136);
            this.btnBord4_1.Name = "btnBord4_1";
            this.btnBord4_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord4_1.TabIndex = 37;
            this.btnBord4_1.Tag = "0";
            this.btnBord4_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord4_1.UseVisualStyleBackColor = false;
            this.btnBord4_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord4_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord4_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord3_1
            // 
            this.btnBord3_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord3_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord3_1.BackgroundImage")));
            this.btnBord3_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord3_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord3_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord3_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord3_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord3_1.ForeColor = System.Drawing.Color.White;
            this.btnBord3_1.Location = new System.Drawing.Point(261, 96);
            this.btnBord3_1.Name = "btnBord3_1";
            this.btnBord3_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord3_1.TabIndex = 36;
            this.btnBord3_1.Tag = "0";
            this.btnBord3_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord3_1.UseVisualStyleBackColor = false;
            this.btnBord3_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord3_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord3_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord8_1
            // 
            this.btnBord8_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord8_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord8_1.BackgroundImage")));
            this.btnBord8_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord8_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord8_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord8_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord8_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord8_1.ForeColor = System.Drawing.Color.White;
            this.btnBord8_1.Location = new System.Drawing.Point(261, 296);
            this.btnBord8_1.Name = "btnBord8_1";
            this.btnBord8_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord8_1.TabIndex = 35;
            this.btnBord8_1.Tag = "0";
            this.btnBord8_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord8_1.UseVisualStyleBackColor = false;
            this.btnBord8_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord8_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord8_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord5_1
            // 
            this.btnBord5_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord5_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord5_1.BackgroundImage")));
            this.btnBord5_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord5_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord5_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord5_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord5_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord5_1.ForeColor = System.Drawing.Color.White;
            this.btnBord5_1.Location = new System.Drawing.Point(261, 176);
            this.btnBord5_1.Name = "btnBord5_1";
            this.btnBord5_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord5_1.TabIndex = 34;
            this.btnBord5_1.Tag = "0";
            this.btnBord5_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord5_1.UseVisualStyleBackColor = false;
            this.btnBord5_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord5_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord5_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord2_1
            // 
            this.btnBord2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord2_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord2_1.BackgroundImage")));
            this.btnBord2_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord2_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord2_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord2_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord2_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord2_1.ForeColor = System.Drawing.Color.White;
            this.btnBord2_1.Location = new System.Drawing.Point(261, 56);
            this.btnBord2_1.Name = "btnBord2_1";
            this.btnBord2_1.Size = new System.Drawing.Size(123, 40);
            this.btnBord2_1.TabIndex = 33;
            this.btnBord2_1.Tag = "0";
            this.btnBord2_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord2_1.UseVisualStyleBackColor = false;
            this.btnBord2_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord2_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord2_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord1_1
            // 
            this.btnBord1_1.AccessibleDescription = "AAAA";
            this.btnBord1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord1_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord1_1.BackgroundImage")));
            this.btnBord1_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord1_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord1_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord1_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord1_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord1_1.ForeColor = System.Drawing.Color.White;
            this.btnBord1_1.Location = new System.Drawing.Point(261, 6);
            this.btnBord1_1.Name = "btnBord1_1";
            this.btnBord1_1.Size = new System.Drawing.Size(123, 50);
            this.btnBord1_1.TabIndex = 32;
            this.btnBord1_1.Tag = "0";
            this.btnBord1_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord1_1.UseVisualStyleBackColor = false;
            this.btnBord1_1.Click += new System.EventHandler(this.board_Click);
            this.btnBord1_1.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord1_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnDownCase_1
            // 
            this.btnDownCase_1.AccessibleName = "Cieca";
            this.btnDownCase_1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownCase_1.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnDownCase_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownCase_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownCase_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownCase_1.ForeColor = System.Drawing.Color.White;
            this.btnDownCase_1.Location = new System.Drawing.Point(43, 193);
            this.btnDownCase_1.Name = "btnDownCase_1";
            this.btnDownCase_1.Size = new System.Drawing.Size(165, 103);
            this.btnDownCase_1.TabIndex = 31;
            this.btnDownCase_1.Tag = "0";
            this.btnDownCase_1.UseVisualStyleBackColor = false;
            this.btnDownCase_1.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnDownCase_1.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnDownCase_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // btnUpCase_1
            // 
            this.btnUpCase_1.AccessibleName = "Cieca";
            this.btnUpCase_1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpCase_1.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnUpCase_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpCase_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpCase_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpCase_1.ForeColor = System.Drawing.Color.White;
            this.btnUpCase_1.Location = new System.Drawing.Point(43, 49);
            this.btnUpCase_1.Name = "btnUpCase_1";
            this.btnUpCase_1.Size = new System.Drawing.Size(165, 103);
            this.btnUpCase_1.TabIndex = 30;
            this.btnUpCase_1.Tag = "0";
            this.btnUpCase_1.UseVisualStyleBackColor = false;
            this.btnUpCase_1.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnUpCase_1.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnUpCase_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // pcbCab1
            // 
            this.pcbCab1.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_vuota;
            this.pcbCab1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCab1.Location = new System.Drawing.Point(3, 6);
            this.pcbCab1.Name = "pcbCab1";
            this.pcbCab1.Size = new System.Drawing.Size(253, 330);
            this.pcbCab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCab1.TabIndex = 58;
            this.pcbCab1.TabStop = false;
            // 
            // pnlCabinet2
            // 
            this.pnlCabinet2.Controls.Add(this.lblStato8_2);
            this.pnlCabinet2.Controls.Add(this.lblStato7_2);
            this.pnlCabinet2.Controls.Add(this.lblStato6_2);
            this.pnlCabinet2.Controls.Add(this.lblStato5_2);
            this.pnlCabinet2.Controls.Add(this.lblStato4_2);
            this.pnlCabinet2.Controls.Add(this.lblStato3_2);
            this.pnlCabinet2.Controls.Add(this.lblStato2_2);
            this.pnlCabinet2.Controls.Add(this.lblStato1_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato8_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato7_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato6_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato5_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato4_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato3_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato2_2);
            this.pnlCabinet2.Controls.Add(this.pcbStato1_2);
            this.pnlCabinet2.Controls.Add(this.btnBord7_2);
            this.pnlCabinet2.Controls.Add(this.btnBord6_2);
            this.pnlCabinet2.Controls.Add(this.btnBord4_2);
            this.pnlCabinet2.Controls.Add(this.btnBord3_2);
            this.pnlCabinet2.Controls.Add(this.btnBord8_2);
            this.pnlCabinet2.Controls.Add(this.btnBord5_2);
            this.pnlCabinet2.Controls.Add(this.btnBord2_2);
            this.pnlCabinet2.Controls.Add(this.btnBord1_2);
            this.pnlCabinet2.Controls.Add(this.btnDownCase_2);
            this.pnlCabinet2.Controls.Add(this.btnUpCase_2);
            this.pnlCabinet2.Controls.Add(this.pcbCab2);
            this.pnlCabinet2.Controls.Add(this.btnPSU100_2);
            this.pnlCabinet2.Location = new System.Drawing.Point(3, 695);
            this.pnlCabinet2.Name = "pnlCabinet2";
            this.pnlCabinet2.Size = new System.Drawing.Size(525, 340);
            this.pnlCabinet2.TabIndex = 2;
            // 
            // lblStato8_2
            // 
            this.lblStato8_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato8_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato8_2.Location = new System.Drawing.Point(390, 296);
            this.lblStato8_2.Name = "lblStato8_2";
            this.lblStato8_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato8_2.TabIndex = 56;
            this.lblStato8_2.Text = "label1";
            this.lblStato8_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato8_2.Visible = false;
            // 
            // lblStato7_2
            // 
            this.lblStato7_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato7_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato7_2.Location = new System.Drawing.Point(390, 256);
            this.lblStato7_2.Name = "lblStato7_2";
            this.lblStato7_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato7_2.TabIndex = 55;
            this.lblStato7_2.Text = "label1";
            this.lblStato7_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato7_2.Visible = false;
            // 
            // lblStato6_2
            // 
            this.lblStato6_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato6_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato6_2.Location = new System.Drawing.Point(390, 216);
            this.lblStato6_2.Name = "lblStato6_2";
            this.lblStato6_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato6_2.TabIndex = 54;
            this.lblStato6_2.Text = "label1";
            this.lblStato6_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato6_2.Visible = false;
            // 
            // lblStato5_2
            // 
            this.lblStato5_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato5_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato5_2.Location = new System.Drawing.Point(390, 176);
            this.lblStato5_2.Name = "lblStato5_2";
            this.lblStato5_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato5_2.TabIndex = 53;
            this.lblStato5_2.Text = "label1";
            this.lblStato5_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato5_2.Visible = false;
            // 
            // lblStato4_2
            // 
            this.lblStato4_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato4_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato4_2.Location = new System.Drawing.Point(390, 136);
            this.lblStato4_2.Name = "lblStato4_2";
            this.lblStato4_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato4_2.TabIndex = 52;
            this.lblStato4_2.Text = "label1";
            this.lblStato4_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato4_2.Visible = false;
            // 
            // lblStato3_2
            // 
            this.lblStato3_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato3_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato3_2.Location = new System.Drawing.Point(390, 96);
            this.lblStato3_2.Name = "lblStato3_2";
            this.lblStato3_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato3_2.TabIndex = 51;
            this.lblStato3_2.Text = "label1";
            this.lblStato3_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato3_2.Visible = false;
            // 
            // lblStato2_2
            // 
            this.lblStato2_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato2_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato2_2.Location = new System.Drawing.Point(390, 56);
            this.lblStato2_2.Name = "lblStato2_2";
            this.lblStato2_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato2_2.TabIndex = 50;
            this.lblStato2_2.Text = "label1";
            this.lblStato2_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato2_2.Visible = false;
            // 
            // lblStato1_2
            // 
            this.lblStato1_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato1_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato1_2.Location = new System.Drawing.Point(390, 11);
            this.lblStato1_2.Name = "lblStato1_2";
            this.lblStato1_2.Size = new System.Drawing.Size(123, 40);
            this.lblStato1_2.TabIndex = 49;
            this.lblStato1_2.Text = "label1";
            this.lblStato1_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato1_2.Visible = false;
            // 
            // pcbStato8_2
            // 
            this.pcbStato8_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato8_2.Image")));
            this.pcbStato8_2.Location = new System.Drawing.Point(364, 315);
            this.pcbStato8_2.Name = "pcbStato8_2";
            this.pcbStato8_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato8_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato8_2.TabIndex = 48;
            this.pcbStato8_2.TabStop = false;
            this.pcbStato8_2.Visible = false;
            // 
            // pcbStato7_2
            // 
            this.pcbStato7_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato7_2.Image")));
            this.pcbStato7_2.Location = new System.Drawing.Point(364, 276);
            this.pcbStato7_2.Name = "pcbStato7_2";
            this.pcbStato7_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato7_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato7_2.TabIndex = 47;
            this.pcbStato7_2.TabStop = false;
            this.pcbStato7_2.Visible = false;
            // 
            // pcbStato6_2
            // 
            this.pcbStato6_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato6_2.Image")));
            this.pcbStato6_2.Location = new System.Drawing.Point(364, 236);
            this.pcbStato6_2.Name = "pcbStato6_2";
            this.pcbStato6_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato6_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato6_2.TabIndex = 46;
            this.pcbStato6_2.TabStop = false;
            this.pcbStato6_2.Visible = false;
            // 
            // pcbStato5_2
            // 
            this.pcbStato5_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato5_2.Image")));
            this.pcbStato5_2.Location = new System.Drawing.Point(364, 196);
            this.pcbStato5_2.Name = "pcbStato5_2";
            this.pcbStato5_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato5_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato5_2.TabIndex = 45;
            this.pcbStato5_2.TabStop = false;
            this.pcbStato5_2.Visible = false;
            // 
            // pcbStato4_2
            // 
            this.pcbStato4_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato4_2.Image")));
            this.pcbStato4_2.Location = new System.Drawing.Point(364, 156);
            this.pcbStato4_2.Name = "pcbStato4_2";
            this.pcbStato4_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato4_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato4_2.TabIndex = 44;
            this.pcbStato4_2.TabStop = false;
            this.pcbStato4_2.Visible = false;
            // 
            // pcbStato3_2
            // 
            this.pcbStato3_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato3_2.Image")));
            this.pcbStato3_2.Location = new System.Drawing.Point(364, 116);
            this.pcbStato3_2.Name = "pcbStato3_2";
            this.pcbStato3_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato3_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato3_2.TabIndex = 43;
            this.pcbStato3_2.TabStop = false;
            this.pcbStato3_2.Visible = false;
            // 
            // pcbStato2_2
            // 
            this.pcbStato2_2.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato2_2.Image")));
            this.pcbStato2_2.Location = new System.Drawing.Point(364, 76);
            this.pcbStato2_2.Name = "pcbStato2_2";
            this.pcbStato2_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato2_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato2_2.TabIndex = 42;
            this.pcbStato2_2.TabStop = false;
            this.pcbStato2_2.Visible = false;
            // 
            // pcbStato1_2
            // 
            this.pcbStato1_2.Location = new System.Drawing.Point(364, 36);
            this.pcbStato1_2.Name = "pcbStato1_2";
            this.pcbStato1_2.Size = new System.Drawing.Size(20, 20);
            this.pcbStato1_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato1_2.TabIndex = 41;
            this.pcbStato1_2.TabStop = false;
            this.pcbStato1_2.Visible = false;
            // 
            // btnBord7_2
            // 
            this.btnBord7_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord7_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord7_2.BackgroundImage")));
            this.btnBord7_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord7_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord7_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord7_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord7_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord7_2.ForeColor = System.Drawing.Color.White;
            this.btnBord7_2.Location = new System.Drawing.Point(261, 256);
            this.btnBord7_2.Name = "btnBord7_2";
            this.btnBord7_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord7_2.TabIndex = 39;
            this.btnBord7_2.Tag = "0";
            this.btnBord7_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord7_2.UseVisualStyleBackColor = false;
            this.btnBord7_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord7_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord7_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord6_2
            // 
            this.btnBord6_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord6_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord6_2.BackgroundImage")));
            this.btnBord6_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord6_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord6_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord6_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord6_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord6_2.ForeColor = System.Drawing.Color.White;
            this.btnBord6_2.Location = new System.Drawing.Point(261, 216);
            this.btnBord6_2.Name = "btnBord6_2";
            this.btnBord6_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord6_2.TabIndex = 38;
            this.btnBord6_2.Tag = "0";
            this.btnBord6_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord6_2.UseVisualStyleBackColor = false;
            this.btnBord6_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord6_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord6_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord4_2
            // 
            this.btnBord4_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord4_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord4_2.BackgroundImage")));
            this.btnBord4_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord4_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord4_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord4_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord4_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord4_2.ForeColor = System.Drawing.Color.White;
            this.btnBord4_2.Location = new System.Drawing.Point(261, 136);
            this.btnBord4_2.Name = "btnBord4_2";
            this.btnBord4_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord4_2.TabIndex = 37;
            this.btnBord4_2.Tag = "0";
            this.btnBord4_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord4_2.UseVisualStyleBackColor = false;
            this.btnBord4_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord4_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord4_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord3_2
            // 
            this.btnBord3_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord3_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord3_2.BackgroundImage")));
            this.btnBord3_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord3_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord3_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord3_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord3_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord3_2.ForeColor = System.Drawing.Color.White;
            this.btnBord3_2.Location = new System.Drawing.Point(261, 96);
            this.btnBord3_2.Name = "btnBord3_2";
            this.btnBord3_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord3_2.TabIndex = 36;
            this.btnBord3_2.Tag = "0";
            this.btnBord3_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord3_2.UseVisualStyleBackColor = false;
            this.btnBord3_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord3_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord3_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord8_2
            // 
            this.btnBord8_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord8_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord8_2.BackgroundImage")));
            this.btnBord8_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord8_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord8_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord8_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord8_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord8_2.ForeColor = System.Drawing.Color.White;
            this.btnBord8_2.Location = new System.Drawing.Point(261, 296);
            this.btnBord8_2.Name = "btnBord8_2";
            this.btnBord8_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord8_2.TabIndex = 35;
            this.btnBord8_2.Tag = "0";
            this.btnBord8_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord8_2.UseVisualStyleBackColor = false;
            this.btnBord8_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord8_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord8_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord5_2
            // 
            this.btnBord5_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord5_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord5_2.BackgroundImage")));
            this.btnBord5_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord5_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord5_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord5_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord5_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord5_2.ForeColor = System.Drawing.Color.White;
            this.btnBord5_2.Location = new System.Drawing.Point(261, 176);
            this.btnBord5_2.Name = "btnBord5_2";
            this.btnBord5_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord5_2.TabIndex = 34;
            this.btnBord5_2.Tag = "0";
            this.btnBord5_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord5_2.UseVisualStyleBackColor = false;
            this.btnBord5_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord5_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord5_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord2_2
            // 
            this.btnBord2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord2_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord2_2.BackgroundImage")));
            this.btnBord2_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord2_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord2_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord2_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord2_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord2_2.ForeColor = System.Drawing.Color.White;
            this.btnBord2_2.Location = new System.Drawing.Point(261, 56);
            this.btnBord2_2.Name = "btnBord2_2";
            this.btnBord2_2.Size = new System.Drawing.Size(123, 40);
            this.btnBord2_2.TabIndex = 33;
            this.btnBord2_2.Tag = "0";
            this.btnBord2_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord2_2.UseVisualStyleBackColor = false;
            this.btnBord2_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord2_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord2_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord1_2
            // 
            this.btnBord1_2.AccessibleDescription = "AAAA";
            this.btnBord1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord1_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord1_2.BackgroundImage")));
            this.btnBord1_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord1_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord1_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord1_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord1_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord1_2.ForeColor = System.Drawing.Color.White;
            this.btnBord1_2.Location = new System.Drawing.Point(261, 6);
            this.btnBord1_2.Name = "btnBord1_2";
            this.btnBord1_2.Size = new System.Drawing.Size(123, 50);
            this.btnBord1_2.TabIndex = 32;
            this.btnBord1_2.Tag = "0";
            this.btnBord1_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord1_2.UseVisualStyleBackColor = false;
            this.btnBord1_2.Click += new System.EventHandler(this.board_Click);
            this.btnBord1_2.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord1_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnDownCase_2
            // 
            this.btnDownCase_2.AccessibleName = "Cieca";
            this.btnDownCase_2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownCase_2.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnDownCase_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownCase_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownCase_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownCase_2.ForeColor = System.Drawing.Color.White;
            this.btnDownCase_2.Location = new System.Drawing.Point(43, 193);
            this.btnDownCase_2.Name = "btnDownCase_2";
            this.btnDownCase_2.Size = new System.Drawing.Size(165, 103);
            this.btnDownCase_2.TabIndex = 31;
            this.btnDownCase_2.Tag = "0";
            this.btnDownCase_2.UseVisualStyleBackColor = false;
            this.btnDownCase_2.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnDownCase_2.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnDownCase_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // btnUpCase_2
            // 
            this.btnUpCase_2.AccessibleName = "Cieca";
            this.btnUpCase_2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpCase_2.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnUpCase_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpCase_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpCase_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpCase_2.ForeColor = System.Drawing.Color.White;
            this.btnUpCase_2.Location = new System.Drawing.Point(43, 49);
            this.btnUpCase_2.Name = "btnUpCase_2";
            this.btnUpCase_2.Size = new System.Drawing.Size(165, 103);
            this.btnUpCase_2.TabIndex = 30;
            this.btnUpCase_2.Tag = "0";
            this.btnUpCase_2.UseVisualStyleBackColor = false;
            this.btnUpCase_2.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnUpCase_2.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnUpCase_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // pcbCab2
            // 
            this.pcbCab2.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_vuota;
            this.pcbCab2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCab2.Location = new System.Drawing.Point(3, 6);
            this.pcbCab2.Name = "pcbCab2";
            this.pcbCab2.Size = new System.Drawing.Size(253, 330);
            this.pcbCab2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCab2.TabIndex = 58;
            this.pcbCab2.TabStop = false;
            // 
            // pnlCabinet3
            // 
            this.pnlCabinet3.Controls.Add(this.lblStato8_3);
            this.pnlCabinet3.Controls.Add(this.lblStato7_3);
            this.pnlCabinet3.Controls.Add(this.lblStato6_3);
            this.pnlCabinet3.Controls.Add(this.lblStato5_3);
            this.pnlCabinet3.Controls.Add(this.lblStato4_3);
            this.pnlCabinet3.Controls.Add(this.lblStato3_3);
            this.pnlCabinet3.Controls.Add(this.lblStato2_3);
            this.pnlCabinet3.Controls.Add(this.lblStato1_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato8_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato7_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato6_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato5_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato4_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato3_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato2_3);
            this.pnlCabinet3.Controls.Add(this.pcbStato1_3);
            this.pnlCabinet3.Controls.Add(this.btnBord7_3);
            this.pnlCabinet3.Controls.Add(this.btnBord6_3);
            this.pnlCabinet3.Controls.Add(this.btnBord4_3);
            this.pnlCabinet3.Controls.Add(this.btnBord3_3);
            this.pnlCabinet3.Controls.Add(this.btnBord8_3);
            this.pnlCabinet3.Controls.Add(this.btnBord5_3);
            this.pnlCabinet3.Controls.Add(this.btnBord2_3);
            this.pnlCabinet3.Controls.Add(this.btnBord1_3);
            this.pnlCabinet3.Controls.Add(this.btnDownCase_3);
            this.pnlCabinet3.Controls.Add(this.btnUpCase_3);
            this.pnlCabinet3.Controls.Add(this.pcbCab3);
            this.pnlCabinet3.Controls.Add(this.btnPSU100_3);
            this.pnlCabinet3.Location = new System.Drawing.Point(3, 1041);
            this.pnlCabinet3.Name = "pnlCabinet3";
            this.pnlCabinet3.Size = new System.Drawing.Size(525, 340);
            this.pnlCabinet3.TabIndex = 3;
            // 
            // lblStato8_3
            // 
            this.lblStato8_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato8_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato8_3.Location = new System.Drawing.Point(390, 296);
            this.lblStato8_3.Name = "lblStato8_3";
            this.lblStato8_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato8_3.TabIndex = 56;
            this.lblStato8_3.Text = "label1";
            this.lblStato8_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato8_3.Visible = false;
            // 
            // lblStato7_3
            // 
            this.lblStato7_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato7_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato7_3.Location = new System.Drawing.Point(390, 256);
            this.lblStato7_3.Name = "lblStato7_3";
            this.lblStato7_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato7_3.TabIndex = 55;
            this.lblStato7_3.Text = "label1";
            this.lblStato7_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato7_3.Visible = false;
            // 
            // lblStato6_3
            // 
            this.lblStato6_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato6_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato6_3.Location = new System.Drawing.Point(390, 216);
            this.lblStato6_3.Name = "lblStato6_3";
            this.lblStato6_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato6_3.TabIndex = 54;
            this.lblStato6_3.Text = "label1";
            this.lblStato6_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato6_3.Visible = false;
            // 
            // lblStato5_3
            // 
            this.lblStato5_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato5_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato5_3.Location = new System.Drawing.Point(390, 176);
            this.lblStato5_3.Name = "lblStato5_3";
            this.lblStato5_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato5_3.TabIndex = 53;
            this.lblStato5_3.Text = "label1";
            this.lblStato5_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato5_3.Visible = false;
            // 
            // lblStato4_3
            // 
            this.lblStato4_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato4_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato4_3.Location = new System.Drawing.Point(390, 136);
            this.lblStato4_3.Name = "lblStato4_3";
            this.lblStato4_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato4_3.TabIndex = 52;
            this.lblStato4_3.Text = "label1";
            this.lblStato4_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato4_3.Visible = false;
            // 
            // lblStato3_3
            // 
            this.lblStato3_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato3_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato3_3.Location = new System.Drawing.Point(390, 96);
            this.lblStato3_3.Name = "lblStato3_3";
            this.lblStato3_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato3_3.TabIndex = 51;
            this.lblStato3_3.Text = "label1";
            this.lblStato3_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato3_3.Visible = false;
            // 
            // lblStato2_3
            // 
            this.lblStato2_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato2_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato2_3.Location = new System.Drawing.Point(390, 56);
            this.lblStato2_3.Name = "lblStato2_3";
            this.lblStato2_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato2_3.TabIndex = 50;
            this.lblStato2_3.Text = "label1";
            this.lblStato2_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato2_3.Visible = false;
            // 
            // lblStato1_3
            // 
            this.lblStato1_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato1_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblStato1_3.Location = new System.Drawing.Point(390, 11);
            this.lblStato1_3.Name = "lblStato1_3";
            this.lblStato1_3.Size = new System.Drawing.Size(123, 40);
            this.lblStato1_3.TabIndex = 49;
            this.lblStato1_3.Text = "label1";
            this.lblStato1_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStato1_3.Visible = false;
            // 
            // pcbStato8_3
            // 
            this.pcbStato8_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato8_3.Image")));
            this.pcbStato8_3.Location = new System.Drawing.Point(364, 315);
            this.pcbStato8_3.Name = "pcbStato8_3";
            this.pcbStato8_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato8_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato8_3.TabIndex = 48;
            this.pcbStato8_3.TabStop = false;
            this.pcbStato8_3.Visible = false;
            // 
            // pcbStato7_3
            // 
            this.pcbStato7_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato7_3.Image")));
            this.pcbStato7_3.Location = new System.Drawing.Point(364, 276);
            this.pcbStato7_3.Name = "pcbStato7_3";
            this.pcbStato7_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato7_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato7_3.TabIndex = 47;
            this.pcbStato7_3.TabStop = false;
            this.pcbStato7_3.Visible = false;
            // 
            // pcbStato6_3
            // 
            this.pcbStato6_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato6_3.Image")));
            this.pcbStato6_3.Location = new System.Drawing.Point(364, 236);
            this.pcbStato6_3.Name = "pcbStato6_3";
            this.pcbStato6_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato6_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato6_3.TabIndex = 46;
            this.pcbStato6_3.TabStop = false;
            this.pcbStato6_3.Visible = false;
            // 
            // pcbStato5_3
            // 
            this.pcbStato5_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato5_3.Image")));
            this.pcbStato5_3.Location = new System.Drawing.Point(364, 196);
            this.pcbStato5_3.Name = "pcbStato5_3";
            this.pcbStato5_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato5_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato5_3.TabIndex = 45;
            this.pcbStato5_3.TabStop = false;
            this.pcbStato5_3.Visible = false;
            // 
            // pcbStato4_3
            // 
            this.pcbStato4_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato4_3.Image")));
            this.pcbStato4_3.Location = new System.Drawing.Point(364, 156);
            this.pcbStato4_3.Name = "pcbStato4_3";
            this.pcbStato4_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato4_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato4_3.TabIndex = 44;
            this.pcbStato4_3.TabStop = false;
            this.pcbStato4_3.Visible = false;
            // 
            // pcbStato3_3
            // 
            this.pcbStato3_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato3_3.Image")));
            this.pcbStato3_3.Location = new System.Drawing.Point(364, 116);
            this.pcbStato3_3.Name = "pcbStato3_3";
            this.pcbStato3_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato3_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato3_3.TabIndex = 43;
            this.pcbStato3_3.TabStop = false;
            this.pcbStato3_3.Visible = false;
            // 
            // pcbStato2_3
            // 
            this.pcbStato2_3.Image = ((System.Drawing.Image)(resources.GetObject("pcbStato2_3.Image")));
            this.pcbStato2_3.Location = new System.Drawing.Point(364, 76);
            this.pcbStato2_3.Name = "pcbStato2_3";
            this.pcbStato2_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato2_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato2_3.TabIndex = 42;
            this.pcbStato2_3.TabStop = false;
            this.pcbStato2_3.Visible = false;
            // 
            // pcbStato1_3
            // 
            this.pcbStato1_3.Location = new System.Drawing.Point(364, 36);
            this.pcbStato1_3.Name = "pcbStato1_3";
            this.pcbStato1_3.Size = new System.Drawing.Size(20, 20);
            this.pcbStato1_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbStato1_3.TabIndex = 41;
            this.pcbStato1_3.TabStop = false;
            this.pcbStato1_3.Visible = false;
            // 
            // btnBord7_3
            // 
            this.btnBord7_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord7_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord7_3.BackgroundImage")));
            this.btnBord7_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord7_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord7_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord7_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord7_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord7_3.ForeColor = System.Drawing.Color.White;
            this.btnBord7_3.Location = new System.Drawing.Point(261, 256);
            this.btnBord7_3.Name = "btnBord7_3";
            this.btnBord7_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord7_3.TabIndex = 39;
            this.btnBord7_3.Tag = "0";
            this.btnBord7_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord7_3.UseVisualStyleBackColor = false;
            this.btnBord7_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord7_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord7_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord6_3
            // 
            this.btnBord6_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord6_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord6_3.BackgroundImage")));
            this.btnBord6_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord6_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord6_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord6_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord6_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord6_3.ForeColor = System.Drawing.Color.White;
            this.btnBord6_3.Location = new System.Drawing.Point(261, 216);
            this.btnBord6_3.Name = "btnBord6_3";
            this.btnBord6_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord6_3.TabIndex = 38;
            this.btnBord6_3.Tag = "0";
            this.btnBord6_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord6_3.UseVisualStyleBackColor = false;
            this.btnBord6_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord6_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord6_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord4_3
            // 
            this.btnBord4_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord4_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord4_3.BackgroundImage")));
            this.btnBord4_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord4_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord4_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord4_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord4_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord4_3.ForeColor = System.Drawing.Color.White;
            this.btnBord4_3.Location = new System.Drawing.Point(261, 136);
            this.btnBord4_3.Name = "btnBord4_3";
            this.btnBord4_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord4_3.TabIndex = 37;
            this.btnBord4_3.Tag = "0";
            this.btnBord4_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord4_3.UseVisualStyleBackColor = false;
            this.btnBord4_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord4_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord4_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord3_3
            // 
            this.btnBord3_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord3_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord3_3.BackgroundImage")));
            this.btnBord3_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord3_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord3_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord3_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord3_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord3_3.ForeColor = System.Drawing.Color.White;
            this.btnBord3_3.Location = new System.Drawing.Point(261, 96);
            this.btnBord3_3.Name = "btnBord3_3";
            this.btnBord3_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord3_3.TabIndex = 36;
            this.btnBord3_3.Tag = "0";
            this.btnBord3_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord3_3.UseVisualStyleBackColor = false;
            this.btnBord3_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord3_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord3_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord8_3
            // 
            this.btnBord8_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord8_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord8_3.BackgroundImage")));
            this.btnBord8_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord8_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord8_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord8_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord8_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord8_3.ForeColor = System.Drawing.Color.White;
            this.btnBord8_3.Location = new System.Drawing.Point(261, 296);
            this.btnBord8_3.Name = "btnBord8_3";
            this.btnBord8_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord8_3.TabIndex = 35;
            this.btnBord8_3.Tag = "0";
            this.btnBord8_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord8_3.UseVisualStyleBackColor = false;
            this.btnBord8_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord8_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord8_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord5_3
            // 
            this.btnBord5_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord5_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord5_3.BackgroundImage")));
            this.btnBord5_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord5_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord5_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord5_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord5_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord5_3.ForeColor = System.Drawing.Color.White;
            this.btnBord5_3.Location = new System.Drawing.Point(261, 176);
            this.btnBord5_3.Name = "btnBord5_3";
            this.btnBord5_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord5_3.TabIndex = 34;
            this.btnBord5_3.Tag = "0";
            this.btnBord5_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord5_3.UseVisualStyleBackColor = false;
            this.btnBord5_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord5_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord5_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord2_3
            // 
            this.btnBord2_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord2_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord2_3.BackgroundImage")));
            this.btnBord2_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord2_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord2_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord2_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord2_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord2_3.ForeColor = System.Drawing.Color.White;
            this.btnBord2_3.Location = new System.Drawing.Point(261, 56);
            this.btnBord2_3.Name = "btnBord2_3";
            this.btnBord2_3.Size = new System.Drawing.Size(123, 40);
            this.btnBord2_3.TabIndex = 33;
            this.btnBord2_3.Tag = "0";
            this.btnBord2_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord2_3.UseVisualStyleBackColor = false;
            this.btnBord2_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord2_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord2_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnBord1_3
            // 
            this.btnBord1_3.AccessibleDescription = "AAAA";
            this.btnBord1_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnBord1_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBord1_3.BackgroundImage")));
            this.btnBord1_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBord1_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnBord1_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBord1_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBord1_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBord1_3.ForeColor = System.Drawing.Color.White;
            this.btnBord1_3.Location = new System.Drawing.Point(261, 6);
            this.btnBord1_3.Name = "btnBord1_3";
            this.btnBord1_3.Size = new System.Drawing.Size(123, 50);
            this.btnBord1_3.TabIndex = 32;
            this.btnBord1_3.Tag = "0";
            this.btnBord1_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBord1_3.UseVisualStyleBackColor = false;
            this.btnBord1_3.Click += new System.EventHandler(this.board_Click);
            this.btnBord1_3.MouseLeave += new System.EventHandler(this.board_MouseLeave);
            this.btnBord1_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.board_MouseEnter);
            // 
            // btnDownCase_3
            // 
            this.btnDownCase_3.AccessibleName = "Cieca";
            this.btnDownCase_3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownCase_3.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnDownCase_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownCase_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownCase_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownCase_3.ForeColor = System.Drawing.Color.White;
            this.btnDownCase_3.Location = new System.Drawing.Point(43, 193);
            this.btnDownCase_3.Name = "btnDownCase_3";
            this.btnDownCase_3.Size = new System.Drawing.Size(165, 103);
            this.btnDownCase_3.TabIndex = 31;
            this.btnDownCase_3.Tag = "0";
            this.btnDownCase_3.UseVisualStyleBackColor = false;
            this.btnDownCase_3.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnDownCase_3.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnDownCase_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // btnUpCase_3
            // 
            this.btnUpCase_3.AccessibleName = "Cieca";
            this.btnUpCase_3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpCase_3.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_cieca;
            this.btnUpCase_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpCase_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpCase_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpCase_3.ForeColor = System.Drawing.Color.White;
            this.btnUpCase_3.Location = new System.Drawing.Point(43, 49);
            this.btnUpCase_3.Name = "btnUpCase_3";
            this.btnUpCase_3.Size = new System.Drawing.Size(165, 103);
            this.btnUpCase_3.TabIndex = 30;
            this.btnUpCase_3.Tag = "0";
            this.btnUpCase_3.UseVisualStyleBackColor = false;
            this.btnUpCase_3.Click += new System.EventHandler(this.btnUpCase_Click);
            this.btnUpCase_3.MouseLeave += new System.EventHandler(this.downCase_MouseLeave);
            this.btnUpCase_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.downCase_MouseHover);
            // 
            // pcbCab3
            // 
            this.pcbCab3.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_vuota;
            this.pcbCab3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCab3.Location = new System.Drawing.Point(3, 6);
            this.pcbCab3.Name = "pcbCab3";
            this.pcbCab3.Size = new System.Drawing.Size(253, 330);
            this.pcbCab3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCab3.TabIndex = 58;
            this.pcbCab3.TabStop = false;
            // 
            // imgBoard
            // 
            this.imgBoard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBoard.ImageStream")));
            this.imgBoard.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBoard.Images.SetKeyName(0, "modulo_alimentatore.gif");
            this.imgBoard.Images.SetKeyName(1, "modulo_2loop.gif");
            this.imgBoard.Images.SetKeyName(2, "modulo_4io.gif");
            this.imgBoard.Images.SetKeyName(3, "modulo_hornet.gif");
            this.imgBoard.Images.SetKeyName(4, "modulo_4rele.gif");
            this.imgBoard.Images.SetKeyName(5, "modulo_16io.gif");
            this.imgBoard.Images.SetKeyName(6, "modulo dialer.gif");
            this.imgBoard.Images.SetKeyName(7, "modulo_ext.gif");
            this.imgBoard.Images.SetKeyName(8, "modulo_lan.gif");
            this.imgBoard.Images.SetKeyName(9, "modulo_FPAMPSU1000.png");
            this.imgBoard.Images.SetKeyName(10, "modulo_IFAMEVAC.png");
            this.imgBoard.Images.SetKeyName(11, "modulo_IFAMEVAC.png");
            this.imgBoard.Images.SetKeyName(12, "modulo_IFAMAMP.png");
            this.imgBoard.Images.SetKeyName(13, "modulo_IFAMFFT.png");
            this.imgBoard.Images.SetKeyName(14, "modulo_IFAMIDANET.png");
            // 
            // imgCase
            // 
            this.imgCase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCase.ImageStream")));
            this.imgCase.TransparentColor = System.Drawing.Color.Transparent;
            this.imgCase.Images.SetKeyName(0, "cabinet_cieca.gif");
            this.imgCase.Images.SetKeyName(1, "cabinet_cpu.gif");
            this.imgCase.Images.SetKeyName(2, "cabinet_led.png");
            this.imgCase.Images.SetKeyName(3, "cabinet_printer.gif");
            this.imgCase.Images.SetKeyName(4, "cabinet_ext.gif");
            this.imgCase.Images.SetKeyName(5, "cabinet_backup_alert.gif");
            this.imgCase.Images.SetKeyName(6, "cabinet_backup.gif");
            this.imgCase.Images.SetKeyName(7, "cabinet_cieca.gif");
            // 
            // panelRepeater
            // 
            this.panelRepeater.AutoScroll = true;
            this.panelRepeater.Controls.Add(this.btnRepeater1);
            this.panelRepeater.Controls.Add(this.btnRepeater2);
            this.panelRepeater.Controls.Add(this.btnRepeater3);
            this.panelRepeater.Controls.Add(this.btnRepeater4);
            this.panelRepeater.Controls.Add(this.btnRepeater5);
            this.panelRepeater.Controls.Add(this.btnRepeater6);
            this.panelRepeater.Controls.Add(this.btnRepeater7);
            this.panelRepeater.Controls.Add(this.btnRepeater8);
            this.panelRepeater.Controls.Add(this.btnRepeater9);
            this.panelRepeater.Controls.Add(this.btnRepeater10);
            this.panelRepeater.Controls.Add(this.btnRepeater11);
            this.panelRepeater.Controls.Add(this.btnRepeater12);
            this.panelRepeater.Controls.Add(this.btnRepeater13);
            this.panelRepeater.Controls.Add(this.btnRepeater14);
            this.panelRepeater.Controls.Add(this.btnAddRepeater);
            this.panelRepeater.Location = new System.Drawing.Point(543, 3);
            this.panelRepeater.Name = "panelRepeater";
            this.panelRepeater.Size = new System.Drawing.Size(434, 948);
            this.panelRepeater.TabIndex = 4;
            // 
            // btnRepeater1
            // 
            this.btnRepeater1.AccessibleName = "1";
            this.btnRepeater1.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater1.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater1.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater1.FlatAppearance.BorderSize = 0;
            this.btnRepeater1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater1.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater1.ImageIndex = 0;
            this.btnRepeater1.Location = new System.Drawing.Point(3, 3);
            this.btnRepeater1.Name = "btnRepeater1";
            this.btnRepeater1.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater1.TabIndex = 41;
            this.btnRepeater1.Tag = "0";
            this.btnRepeater1.UseVisualStyleBackColor = false;
            this.btnRepeater1.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // contextMenuRepeater
            // 
            this.contextMenuRepeater.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRepeaterApri,
            this.tsmRepeaterElimina});
            this.contextMenuRepeater.Name = "contextMenuExpressModule";
            this.contextMenuRepeater.Size = new System.Drawing.Size(119, 48);
            // 
            // tsmRepeaterApri
            // 
            this.tsmRepeaterApri.Name = "tsmRepeaterApri";
            this.tsmRepeaterApri.Size = new System.Drawing.Size(118, 22);
            this.tsmRepeaterApri.Text = "_Apri";
            this.tsmRepeaterApri.Click += new System.EventHandler(this.btnOpenRepeaterMenu_Click);
            // 
            // tsmRepeaterElimina
            // 
            this.tsmRepeaterElimina.Name = "tsmRepeaterElimina";
            this.tsmRepeaterElimina.Size = new System.Drawing.Size(118, 22);
            this.tsmRepeaterElimina.Text = "_Elimina";
            this.tsmRepeaterElimina.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // btnRepeater2
            // 
            this.btnRepeater2.AccessibleName = "2";
            this.btnRepeater2.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater2.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater2.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater2.FlatAppearance.BorderSize = 0;
            this.btnRepeater2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater2.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater2.ImageIndex = 0;
            this.btnRepeater2.Location = new System.Drawing.Point(205, 3);
            this.btnRepeater2.Name = "btnRepeater2";
            this.btnRepeater2.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater2.TabIndex = 42;
            this.btnRepeater2.Tag = "0";
            this.btnRepeater2.UseVisualStyleBackColor = false;
            this.btnRepeater2.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater3
            // 
            this.btnRepeater3.AccessibleName = "3";
            this.btnRepeater3.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater3.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater3.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater3.FlatAppearance.BorderSize = 0;
            this.btnRepeater3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater3.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater3.ImageIndex = 0;
            this.btnRepeater3.Location = new System.Drawing.Point(3, 121);
            this.btnRepeater3.Name = "btnRepeater3";
            this.btnRepeater3.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater3.TabIndex = 43;
            this.btnRepeater3.Tag = "0";
            this.btnRepeater3.UseVisualStyleBackColor = false;
            this.btnRepeater3.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater4
            // 
            this.btnRepeater4.AccessibleName = "4";
            this.btnRepeater4.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater4.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater4.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater4.FlatAppearance.BorderSize = 0;
            this.btnRepeater4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater4.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater4.ImageIndex = 0;
            this.btnRepeater4.Location = new System.Drawing.Point(205, 121);
            this.btnRepeater4.Name = "btnRepeater4";
            this.btnRepeater4.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater4.TabIndex = 44;
            this.btnRepeater4.Tag = "0";
            this.btnRepeater4.UseVisualStyleBackColor = false;
            this.btnRepeater4.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater5
            // 
            this.btnRepeater5.AccessibleName = "5";
            this.btnRepeater5.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater5.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater5.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater5.FlatAppearance.BorderSize = 0;
            this.btnRepeater5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater5.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater5.ImageIndex = 0;
            this.btnRepeater5.Location = new System.Drawing.Point(3, 239);
            this.btnRepeater5.Name = "btnRepeater5";
            this.btnRepeater5.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater5.TabIndex = 45;
            this.btnRepeater5.Tag = "0";
            this.btnRepeater5.UseVisualStyleBackColor = false;
            this.btnRepeater5.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater6
            // 
            this.btnRepeater6.AccessibleName = "6";
            this.btnRepeater6.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater6.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater6.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater6.FlatAppearance.BorderSize = 0;
            this.btnRepeater6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater6.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater6.ImageIndex = 0;
            this.btnRepeater6.Location = new System.Drawing.Point(205, 239);
            this.btnRepeater6.Name = "btnRepeater6";
            this.btnRepeater6.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater6.TabIndex = 46;
            this.btnRepeater6.Tag = "0";
            this.btnRepeater6.UseVisualStyleBackColor = false;
            this.btnRepeater6.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater7
            // 
            this.btnRepeater7.AccessibleName = "7";
            this.btnRepeater7.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater7.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater7.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater7.FlatAppearance.BorderSize = 0;
            this.btnRepeater7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater7.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater7.ImageIndex = 0;
            this.btnRepeater7.Location = new System.Drawing.Point(3, 357);
            this.btnRepeater7.Name = "btnRepeater7";
            this.btnRepeater7.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater7.TabIndex = 47;
            this.btnRepeater7.Tag = "0";
            this.btnRepeater7.UseVisualStyleBackColor = false;
            this.btnRepeater7.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater8
            // 
            this.btnRepeater8.AccessibleName = "8";
            this.btnRepeater8.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater8.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater8.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater8.FlatAppearance.BorderSize = 0;
            this.btnRepeater8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater8.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater8.ImageIndex = 0;
            this.btnRepeater8.Location = new System.Drawing.Point(205, 357);
            this.btnRepeater8.Name = "btnRepeater8";
            this.btnRepeater8.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater8.TabIndex = 48;
            this.btnRepeater8.Tag = "0";
            this.btnRepeater8.UseVisualStyleBackColor = false;
            this.btnRepeater8.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater9
            // 
            this.btnRepeater9.AccessibleName = "9";
            this.btnRepeater9.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater9.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater9.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater9.FlatAppearance.BorderSize = 0;
            this.btnRepeater9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater9.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater9.ImageIndex = 0;
            this.btnRepeater9.Location = new System.Drawing.Point(3, 475);
            this.btnRepeater9.Name = "btnRepeater9";
            this.btnRepeater9.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater9.TabIndex = 49;
            this.btnRepeater9.Tag = "0";
            this.btnRepeater9.UseVisualStyleBackColor = false;
            this.btnRepeater9.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater10
            // 
            this.btnRepeater10.AccessibleName = "10";
            this.btnRepeater10.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater10.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater10.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater10.FlatAppearance.BorderSize = 0;
            this.btnRepeater10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater10.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater10.ImageIndex = 0;
            this.btnRepeater10.Location = new System.Drawing.Point(205, 475);
            this.btnRepeater10.Name = "btnRepeater10";
            this.btnRepeater10.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater10.TabIndex = 50;
            this.btnRepeater10.Tag = "0";
            this.btnRepeater10.UseVisualStyleBackColor = false;
            this.btnRepeater10.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater11
            // 
            this.btnRepeater11.AccessibleName = "11";
            this.btnRepeater11.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater11.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater11.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater11.FlatAppearance.BorderSize = 0;
            this.btnRepeater11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater11.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater11.ImageIndex = 0;
            this.btnRepeater11.Location = new System.Drawing.Point(3, 593);
            this.btnRepeater11.Name = "btnRepeater11";
            this.btnRepeater11.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater11.TabIndex = 51;
            this.btnRepeater11.Tag = "0";
            this.btnRepeater11.UseVisualStyleBackColor = false;
            this.btnRepeater11.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater12
            // 
            this.btnRepeater12.AccessibleName = "12";
            this.btnRepeater12.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater12.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater12.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater12.FlatAppearance.BorderSize = 0;
            this.btnRepeater12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater12.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater12.ImageIndex = 0;
            this.btnRepeater12.Location = new System.Drawing.Point(205, 593);
            this.btnRepeater12.Name = "btnRepeater12";
            this.btnRepeater12.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater12.TabIndex = 52;
            this.btnRepeater12.Tag = "0";
            this.btnRepeater12.UseVisualStyleBackColor = false;
            this.btnRepeater12.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater13
            // 
            this.btnRepeater13.AccessibleName = "13";
            this.btnRepeater13.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater13.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater13.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater13.FlatAppearance.BorderSize = 0;
            this.btnRepeater13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater13.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater13.ImageIndex = 0;
            this.btnRepeater13.Location = new System.Drawing.Point(3, 711);
            this.btnRepeater13.Name = "btnRepeater13";
            this.btnRepeater13.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater13.TabIndex = 53;
            this.btnRepeater13.Tag = "0";
            this.btnRepeater13.UseVisualStyleBackColor = false;
            this.btnRepeater13.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnRepeater14
            // 
            this.btnRepeater14.AccessibleName = "14";
            this.btnRepeater14.BackColor = System.Drawing.Color.Transparent;
            this.btnRepeater14.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater;
            this.btnRepeater14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepeater14.ContextMenuStrip = this.contextMenuRepeater;
            this.btnRepeater14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepeater14.FlatAppearance.BorderSize = 0;
            this.btnRepeater14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeater14.ForeColor = System.Drawing.Color.DimGray;
            this.btnRepeater14.ImageIndex = 0;
            this.btnRepeater14.Location = new System.Drawing.Point(205, 711);
            this.btnRepeater14.Name = "btnRepeater14";
            this.btnRepeater14.Size = new System.Drawing.Size(196, 112);
            this.btnRepeater14.TabIndex = 54;
            this.btnRepeater14.Tag = "0";
            this.btnRepeater14.UseVisualStyleBackColor = false;
            this.btnRepeater14.Click += new System.EventHandler(this.btnOpenRepeater_Click);
            // 
            // btnAddRepeater
            // 
            this.btnAddRepeater.BackColor = System.Drawing.Color.Transparent;
            this.btnAddRepeater.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_repeater_empty;
            this.btnAddRepeater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddRepeater.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddRepeater.FlatAppearance.BorderSize = 0;
            this.btnAddRepeater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRepeater.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddRepeater.ImageIndex = 0;
            this.btnAddRepeater.Location = new System.Drawing.Point(3, 829);
            this.btnAddRepeater.Name = "btnAddRepeater";
            this.btnAddRepeater.Size = new System.Drawing.Size(196, 112);
            this.btnAddRepeater.TabIndex = 55;
            this.btnAddRepeater.Tag = "0";
            this.btnAddRepeater.UseVisualStyleBackColor = true;
            this.btnAddRepeater.Click += new System.EventHandler(this.btnAddRepeater_Click);
            this.btnAddRepeater.MouseLeave += new System.EventHandler(this.btnAddRepeater_MouseLeave);
            this.btnAddRepeater.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAddRepeater_MouseMove);
            // 
            // addCabinet1
            // 
            this.addCabinet1.AccessibleName = "7";
            this.addCabinet1.BackColor = System.Drawing.Color.Transparent;
            this.addCabinet1.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_empty;
            this.addCabinet1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addCabinet1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addCabinet1.FlatAppearance.BorderSize = 0;
            this.addCabinet1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addCabinet1.ForeColor = System.Drawing.Color.DimGray;
            this.addCabinet1.ImageIndex = 0;
            this.addCabinet1.Location = new System.Drawing.Point(8, 357);
            this.addCabinet1.Name = "addCabinet1";
            this.addCabinet1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.addCabinet1.Size = new System.Drawing.Size(249, 326);
            this.addCabinet1.TabIndex = 55;
            this.addCabinet1.Tag = "0";
            this.addCabinet1.UseVisualStyleBackColor = false;
            this.addCabinet1.Click += new System.EventHandler(this.addCabinet_Click);
            this.addCabinet1.MouseLeave += new System.EventHandler(this.addCabinet_MouseLeave);
            this.addCabinet1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.addCabinet_MouseMove);
            // 
            // addCabinet2
            // 
            this.addCabinet2.AccessibleName = "7";
            this.addCabinet2.BackColor = System.Drawing.Color.Transparent;
            this.addCabinet2.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_empty;
            this.addCabinet2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addCabinet2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addCabinet2.FlatAppearance.BorderSize = 0;
            this.addCabinet2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addCabinet2.ForeColor = System.Drawing.Color.DimGray;
            this.addCabinet2.ImageIndex = 0;
            this.addCabinet2.Location = new System.Drawing.Point(8, 703);
            this.addCabinet2.Name = "addCabinet2";
            this.addCabinet2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.addCabinet2.Size = new System.Drawing.Size(249, 326);
            this.addCabinet2.TabIndex = 56;
            this.addCabinet2.Tag = "0";
            this.addCabinet2.UseVisualStyleBackColor = false;
            this.addCabinet2.Visible = false;
            this.addCabinet2.Click += new System.EventHandler(this.addCabinet_Click);
            this.addCabinet2.MouseLeave += new System.EventHandler(this.addCabinet_MouseLeave);
            this.addCabinet2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.addCabinet_MouseMove);
            // 
            // addCabinet3
            // 
            this.addCabinet3.AccessibleName = "7";
            this.addCabinet3.BackColor = System.Drawing.Color.Transparent;
            this.addCabinet3.BackgroundImage = global::PanelAnchise.Properties.Resources.cabinet_empty;
            this.addCabinet3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addCabinet3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addCabinet3.FlatAppearance.BorderSize = 0;
            this.addCabinet3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addCabinet3.ForeColor = System.Drawing.Color.DimGray;
            this.addCabinet3.ImageIndex = 0;
            this.addCabinet3.Location = new System.Drawing.Point(8, 1049);
            this.addCabinet3.Name = "addCabinet3";
            this.addCabinet3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.addCabinet3.Size = new System.Drawing.Size(249, 326);
            this.addCabinet3.TabIndex = 57;
            this.addCabinet3.Tag = "0";
            this.addCabinet3.UseVisualStyleBackColor = false;
            this.addCabinet3.Visible = false;
            this.addCabinet3.Click += new System.EventHandler(this.addCabinet_Click);
            this.addCabinet3.MouseLeave += new System.EventHandler(this.addCabinet_MouseLeave);
            this.addCabinet3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.addCabinet_MouseMove);
            // 
            // btnPSU100_0
            // 
            this.btnPSU100_0.AccessibleDescription = "AAAA";
            this.btnPSU100_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnPSU100_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPSU100_0.BackgroundImage")));
            this.btnPSU100_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPSU100_0.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnPSU100_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPSU100_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPSU100_0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSU100_0.ForeColor = System.Drawing.Color.White;
            this.btnPSU100_0.Location = new System.Drawing.Point(386, 4);
            this.btnPSU100_0.Name = "btnPSU100_0";
            this.btnPSU100_0.Size = new System.Drawing.Size(136, 55);
            this.btnPSU100_0.TabIndex = 59;
            this.btnPSU100_0.Tag = "0";
            this.btnPSU100_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPSU100_0.UseVisualStyleBackColor = false;
            this.btnPSU100_0.Visible = false;
            this.btnPSU100_0.Click += new System.EventHandler(this.board_Click);
            // 
            // btnPSU100_1
            // 
            this.btnPSU100_1.AccessibleDescription = "AAAA";
            this.btnPSU100_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnPSU100_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPSU100_1.BackgroundImage")));
            this.btnPSU100_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPSU100_1.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnPSU100_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPSU100_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPSU100_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSU100_1.ForeColor = System.Drawing.Color.White;
            this.btnPSU100_1.Location = new System.Drawing.Point(386, 4);
            this.btnPSU100_1.Name = "btnPSU100_1";
            this.btnPSU100_1.Size = new System.Drawing.Size(136, 55);
            this.btnPSU100_1.TabIndex = 60;
            this.btnPSU100_1.Tag = "0";
            this.btnPSU100_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPSU100_1.UseVisualStyleBackColor = false;
            this.btnPSU100_1.Visible = false;
            this.btnPSU100_1.Click += new System.EventHandler(this.board_Click);
            // 
            // btnPSU100_2
            // 
            this.btnPSU100_2.AccessibleDescription = "AAAA";
            this.btnPSU100_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnPSU100_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPSU100_2.BackgroundImage")));
            this.btnPSU100_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPSU100_2.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnPSU100_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPSU100_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPSU100_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSU100_2.ForeColor = System.Drawing.Color.White;
            this.btnPSU100_2.Location = new System.Drawing.Point(386, 3);
            this.btnPSU100_2.Name = "btnPSU100_2";
            this.btnPSU100_2.Size = new System.Drawing.Size(136, 55);
            this.btnPSU100_2.TabIndex = 61;
            this.btnPSU100_2.Tag = "0";
            this.btnPSU100_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPSU100_2.UseVisualStyleBackColor = false;
            this.btnPSU100_2.Visible = false;
            this.btnPSU100_2.Click += new System.EventHandler(this.board_Click);
            // 
            // btnPSU100_3
            // 
            this.btnPSU100_3.AccessibleDescription = "AAAA";
            this.btnPSU100_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.btnPSU100_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPSU100_3.BackgroundImage")));
            this.btnPSU100_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPSU100_3.ContextMenuStrip = this.contextMenuExpressModule;
            this.btnPSU100_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPSU100_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPSU100_3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSU100_3.ForeColor = System.Drawing.Color.White;
            this.btnPSU100_3.Location = new System.Drawing.Point(387, 3);
            this.btnPSU100_3.Name = "btnPSU100_3";
            this.btnPSU100_3.Size = new System.Drawing.Size(136, 55);
            this.btnPSU100_3.TabIndex = 62;
            this.btnPSU100_3.Tag = "0";
            this.btnPSU100_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPSU100_3.UseVisualStyleBackColor = false;
            this.btnPSU100_3.Visible = false;
            this.btnPSU100_3.Click += new System.EventHandler(this.board_Click);
            // 
            // ucPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.addCabinet1);
            this.Controls.Add(this.panelRepeater);
            this.Controls.Add(this.pnlCabinet0);
            this.Controls.Add(this.addCabinet2);
            this.Controls.Add(this.addCabinet3);
            this.Controls.Add(this.pnlCabinet1);
            this.Controls.Add(this.pnlCabinet2);
            this.Controls.Add(this.pnlCabinet3);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucPanel";
            this.Size = new System.Drawing.Size(1141, 1400);
            this.Tag = "0";
            this.Load += new System.EventHandler(this.ucPanel_Load);
            this.pnlCabinet0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_0)).EndInit();
            this.contextMenuExpressModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab0)).EndInit();
            this.pnlCabinet1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab1)).EndInit();
            this.pnlCabinet2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab2)).EndInit();
            this.pnlCabinet3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato8_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato7_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato6_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato5_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato4_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato3_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato2_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStato1_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCab3)).EndInit();
            this.panelRepeater.ResumeLayout(false);
            this.contextMenuRepeater.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
