namespace PanelAnchise
{
    partial class ucImpianto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImpianto));
            this.pnlImpianto = new System.Windows.Forms.Panel();
            this.lblStato1 = new System.Windows.Forms.Label();
            this.pnlMsg = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.imgNodi32 = new System.Windows.Forms.ImageList(this.components);
            this.imgNodi48 = new System.Windows.Forms.ImageList(this.components);
            this.imgNodi64 = new System.Windows.Forms.ImageList(this.components);
            this.imgCluster = new System.Windows.Forms.ImageList(this.components);
            this.lblCurrent = new System.Windows.Forms.Label();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDiscovery = new System.Windows.Forms.Button();
            this.btnStatusEdit = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnAllProgram = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pcbHornetNet = new System.Windows.Forms.PictureBox();
            this.lblHornetNet = new System.Windows.Forms.Label();
            this.pcbIdaNet = new System.Windows.Forms.PictureBox();
            this.lblIdaNet = new System.Windows.Forms.Label();
            this.contextMenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPanelApri = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPanelElimina = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPanelSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlClusterSettings = new System.Windows.Forms.Panel();
            this.pnlImpianto.SuspendLayout();
            this.pnlMsg.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHornetNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdaNet)).BeginInit();
            this.contextMenuPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlImpianto
            // 
            this.pnlImpianto.AutoScroll = true;
            this.pnlImpianto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlImpianto.Controls.Add(this.lblStato1);
            this.pnlImpianto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImpianto.Location = new System.Drawing.Point(0, 54);
            this.pnlImpianto.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlImpianto.Name = "pnlImpianto";
            this.pnlImpianto.Size = new System.Drawing.Size(800, 546);
            this.pnlImpianto.TabIndex = 6;
            this.pnlImpianto.Click += new System.EventHandler(this.pnlImpianto_Click);
            this.pnlImpianto.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlImpianto_Paint);
            // 
            // lblStato1
            // 
            this.lblStato1.BackColor = System.Drawing.Color.Transparent;
            this.lblStato1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStato1.ForeColor = System.Drawing.Color.White;
            this.lblStato1.Image = global::PanelAnchise.Properties.Resources.Cloud12;
            this.lblStato1.Location = new System.Drawing.Point(507, 238);
            this.lblStato1.Name = "lblStato1";
            this.lblStato1.Size = new System.Drawing.Size(200, 150);
            this.lblStato1.TabIndex = 22;
            this.lblStato1.Visible = false;
            // 
            // pnlMsg
            // 
            this.pnlMsg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg.Controls.Add(this.lblMsg);
            this.pnlMsg.Location = new System.Drawing.Point(175, 430);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new System.Drawing.Size(401, 155);
            this.pnlMsg.TabIndex = 24;
            this.pnlMsg.Visible = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsg.Location = new System.Drawing.Point(23, 33);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblMsg.Size = new System.Drawing.Size(352, 88);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.Text = "label1";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgNodi32
            // 
            this.imgNodi32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodi32.ImageStream")));
            this.imgNodi32.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodi32.Images.SetKeyName(0, "impianto_cloud.gif");
            this.imgNodi32.Images.SetKeyName(1, "impianto_centrale.gif");
            this.imgNodi32.Images.SetKeyName(2, "impianto_centrale_repeater.gif");
            this.imgNodi32.Images.SetKeyName(3, "impianto_centrale_gateway.gif");
            this.imgNodi32.Images.SetKeyName(4, "impianto_centrale_web.gif");
            this.imgNodi32.Images.SetKeyName(5, "impianto_alert.gif");
            this.imgNodi32.Images.SetKeyName(6, "impianto_ascanio.gif");
            this.imgNodi32.Images.SetKeyName(7, "impianto_ascanio_repeater.gif");
            this.imgNodi32.Images.SetKeyName(8, "impianto_ascanio_gateway.gif");
            this.imgNodi32.Images.SetKeyName(9, "impianto_centrale_not_read.gif");
            this.imgNodi32.Images.SetKeyName(10, "impianto_ascanio_not_read.gif");
            this.imgNodi32.Images.SetKeyName(11, "impianto_centrale_repeater_not_read.gif");
            this.imgNodi32.Images.SetKeyName(12, "impianto_ascanio_repeater_not_read.gif");
            this.imgNodi32.Images.SetKeyName(13, "UltraCabinet.png");
            this.imgNodi32.Images.SetKeyName(14, "cabinet_unknow.png");
            this.imgNodi32.Images.SetKeyName(15, "UltraCabinetNo_Read.png");
            // 
            // imgNodi48
            // 
            this.imgNodi48.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodi48.ImageStream")));
            this.imgNodi48.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodi48.Images.SetKeyName(0, "impianto_cloud.gif");
            this.imgNodi48.Images.SetKeyName(1, "impianto_centrale.gif");
            this.imgNodi48.Images.SetKeyName(2, "impianto_centrale_repeater.gif");
            this.imgNodi48.Images.SetKeyName(3, "impianto_centrale_gateway.gif");
            this.imgNodi48.Images.SetKeyName(4, "impianto_centrale_web.gif");
            this.imgNodi48.Images.SetKeyName(5, "impianto_alert.gif");
            this.imgNodi48.Images.SetKeyName(6, "impianto_ascanio.gif");
            this.imgNodi48.Images.SetKeyName(7, "impianto_ascanio_repeater.gif");
            this.imgNodi48.Images.SetKeyName(8, "impianto_ascanio_gateway.gif");
            this.imgNodi48.Images.SetKeyName(9, "impianto_centrale_not_read.gif");
            this.imgNodi48.Images.SetKeyName(10, "impianto_ascanio_not_read.gif");
            this.imgNodi48.Images.SetKeyName(11, "impianto_centrale_repeater_not_read.gif");
            this.imgNodi48.Images.SetKeyName(12, "impianto_ascanio_repeater_not_read.gif");
            this.imgNodi48.Images.SetKeyName(13, "UltraCabinet.png");
            this.imgNodi48.Images.SetKeyName(14, "cabinet_unknow.png");
            this.imgNodi48.Images.SetKeyName(15, "UltraCabinetNo_Read.png");
            // 
            // imgNodi64
            // 
            this.imgNodi64.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodi64.ImageStream")));
            this.imgNodi64.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodi64.Images.SetKeyName(0, "impianto_cloud.gif");
            this.imgNodi64.Images.SetKeyName(1, "impianto_centrale.gif");
            this.imgNodi64.Images.SetKeyName(2, "impianto_centrale_repeater.gif");
            this.imgNodi64.Images.SetKeyName(3, "impianto_centrale_gateway.gif");
            this.imgNodi64.Images.SetKeyName(4, "impianto_centrale_web.gif");
            this.imgNodi64.Images.SetKeyName(5, "impianto_alert.gif");
            this.imgNodi64.Images.SetKeyName(6, "impianto_ascanio.gif");
            this.imgNodi64.Images.SetKeyName(7, "impianto_ascanio_repeater.gif");
            this.imgNodi64.Images.SetKeyName(8, "impianto_ascanio_gateway.gif");
            this.imgNodi64.Images.SetKeyName(9, "impianto_centrale_not_read.gif");
            this.imgNodi64.Images.SetKeyName(10, "impianto_ascanio_not_read.gif");
            this.imgNodi64.Images.SetKeyName(11, "impianto_centrale_repeater_not_read.gif");
            this.imgNodi64.Images.SetKeyName(12, "impianto_ascanio_repeater_not_read.gif");
            this.imgNodi64.Images.SetKeyName(13, "UltraCabinet.png");
            this.imgNodi64.Images.SetKeyName(14, "cabinet_unknow.png");
            this.imgNodi64.Images.SetKeyName(15, "UltraCabinetNo_Read.png");
            // 
            // imgCluster
            // 
            this.imgCluster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCluster.ImageStream")));
            this.imgCluster.TransparentColor = System.Drawing.Color.Transparent;
            this.imgCluster.Images.SetKeyName(0, "Hornet.png");
            this.imgCluster.Images.SetKeyName(1, "Cluster2_pic.png");
            this.imgCluster.Images.SetKeyName(2, "Panel.png");
            this.imgCluster.Images.SetKeyName(3, "impianto_alert.png");
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrent.ForeColor = System.Drawing.Color.White;
            this.lblCurrent.Location = new System.Drawing.Point(3, 9);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(0, 21);
            this.lblCurrent.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.AutoScroll = true;
            this.flpTop.Controls.Add(this.btnAdd);
            this.flpTop.Controls.Add(this.btnDiscovery);
            this.flpTop.Controls.Add(this.btnStatusEdit);
            this.flpTop.Controls.Add(this.btnZoomIn);
            this.flpTop.Controls.Add(this.btnZoomOut);
            this.flpTop.Controls.Add(this.btnAllProgram);
            this.flpTop.Controls.Add(this.pictureBox3);
            this.flpTop.Controls.Add(this.pcbHornetNet);
            this.flpTop.Controls.Add(this.lblHornetNet);
            this.flpTop.Controls.Add(this.pcbIdaNet);
            this.flpTop.Controls.Add(this.lblIdaNet);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.flpTop.Size = new System.Drawing.Size(800, 54);
            this.flpTop.TabIndex = 28;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAdd.BackColor = System.Drawing.Color.Crimson;
            this.btnAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_add_cluster;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnAdd.Location = new System.Drawing.Point(3, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 40);
            this.btnAdd.TabIndex = 208;
            this.btnAdd.Tag = "_Aggiungi";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnCommand_Click);
            // 
            // btnDiscovery
            // 
            this.btnDiscovery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDiscovery.BackColor = System.Drawing.Color.Crimson;
            this.btnDiscovery.BackgroundImage = global::PanelAnchise.Properties.Resources.button_scan_hornet;
            this.btnDiscovery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDiscovery.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDiscovery.FlatAppearance.BorderSize = 0;
            this.btnDiscovery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscovery.ForeColor = System.Drawing.Color.DimGray;
            this.btnDiscovery.Location = new System.Drawing.Point(49, 8);
            this.btnDiscovery.Name = "btnDiscovery";
            this.btnDiscovery.Size = new System.Drawing.Size(40, 40);
            this.btnDiscovery.TabIndex = 211;
            this.btnDiscovery.Tag = "_Scan";
            this.btnDiscovery.UseVisualStyleBackColor = false;
            this.btnDiscovery.Click += new System.EventHandler(this.btnDiscovery_Click);
            // 
            // btnStatusEdit
            // 
            this.btnStatusEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStatusEdit.BackColor = System.Drawing.Color.Crimson;
            this.btnStatusEdit.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_settings;
            this.btnStatusEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStatusEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnStatusEdit.FlatAppearance.BorderSize = 0;
            this.btnStatusEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStatusEdit.ForeColor = System.Drawing.Color.DimGray;
            this.btnStatusEdit.Location = new System.Drawing.Point(95, 8);
            this.btnStatusEdit.Name = "btnStatusEdit";
            this.btnStatusEdit.Size = new System.Drawing.Size(40, 40);
            this.btnStatusEdit.TabIndex = 210;
            this.btnStatusEdit.Tag = "_ZoomOut";
            this.btnStatusEdit.UseVisualStyleBackColor = false;
            this.btnStatusEdit.Click += new System.EventHandler(this.btnStatusEdit_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnZoomIn.BackColor = System.Drawing.Color.Crimson;
            this.btnZoomIn.BackgroundImage = global::PanelAnchise.Properties.Resources.Impianto_ZoomIn;
            this.btnZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZoomIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnZoomIn.FlatAppearance.BorderSize = 0;
            this.btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomIn.ForeColor = System.Drawing.Color.DimGray;
            this.btnZoomIn.Location = new System.Drawing.Point(141, 8);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(40, 40);
            this.btnZoomIn.TabIndex = 28;
            this.btnZoomIn.Tag = "_ZoomIn";
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnCommand_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnZoomOut.BackColor = System.Drawing.Color.Crimson;
            this.btnZoomOut.BackgroundImage = global::PanelAnchise.Properties.Resources.Impianto_ZoomOut;
            this.btnZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZoomOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnZoomOut.FlatAppearance.BorderSize = 0;
            this.btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomOut.ForeColor = System.Drawing.Color.DimGray;
            this.btnZoomOut.Location = new System.Drawing.Point(187, 8);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(40, 40);
            this.btnZoomOut.TabIndex = 209;
            this.btnZoomOut.Tag = "_ZoomOut";
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnCommand_Click);
            // 
            // btnAllProgram
            // 
            this.btnAllProgram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAllProgram.BackColor = System.Drawing.Color.Crimson;
            this.btnAllProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAllProgram.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAllProgram.FlatAppearance.BorderSize = 0;
            this.btnAllProgram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllProgram.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllProgram.ForeColor = System.Drawing.Color.White;
            this.btnAllProgram.Location = new System.Drawing.Point(233, 8);
            this.btnAllProgram.Name = "btnAllProgram";
            this.btnAllProgram.Size = new System.Drawing.Size(200, 40);
            this.btnAllProgram.TabIndex = 222;
            this.btnAllProgram.Tag = "0";
            this.btnAllProgram.Text = "_ALL IN PROGRAM";
            this.btnAllProgram.UseVisualStyleBackColor = false;
            this.btnAllProgram.Visible = false;
            this.btnAllProgram.Click += new System.EventHandler(this.btnAllProgram_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(439, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(65, 40);
            this.pictureBox3.TabIndex = 219;
            this.pictureBox3.TabStop = false;
            // 
            // pcbHornetNet
            // 
            this.pcbHornetNet.BackColor = System.Drawing.Color.Yellow;
            this.pcbHornetNet.Location = new System.Drawing.Point(510, 8);
            this.pcbHornetNet.Name = "pcbHornetNet";
            this.pcbHornetNet.Size = new System.Drawing.Size(20, 20);
            this.pcbHornetNet.TabIndex = 218;
            this.pcbHornetNet.TabStop = false;
            this.pcbHornetNet.Visible = false;
            // 
            // lblHornetNet
            // 
            this.lblHornetNet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHornetNet.Location = new System.Drawing.Point(536, 5);
            this.lblHornetNet.Name = "lblHornetNet";
            this.lblHornetNet.Size = new System.Drawing.Size(182, 20);
            this.lblHornetNet.TabIndex = 217;
            this.lblHornetNet.Text = "_Hornet Net";
            this.lblHornetNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHornetNet.Visible = false;
            // 
            // pcbIdaNet
            // 
            this.pcbIdaNet.BackColor = System.Drawing.Color.Blue;
            this.pcbIdaNet.Location = new System.Drawing.Point(724, 8);
            this.pcbIdaNet.Name = "pcbIdaNet";
            this.pcbIdaNet.Size = new System.Drawing.Size(20, 20);
            this.pcbIdaNet.TabIndex = 221;
            this.pcbIdaNet.TabStop = false;
            this.pcbIdaNet.Visible = false;
            // 
            // lblIdaNet
            // 
            this.lblIdaNet.Location = new System.Drawing.Point(3, 51);
            this.lblIdaNet.Name = "lblIdaNet";
            this.lblIdaNet.Size = new System.Drawing.Size(182, 20);
            this.lblIdaNet.TabIndex = 220;
            this.lblIdaNet.Text = "_Idanet Net";
            this.lblIdaNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIdaNet.Visible = false;
            // 
            // contextMenuPanel
            // 
            this.contextMenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPanelApri,
            this.tsmPanelElimina,
            this.tsmPanelSetting});
            this.contextMenuPanel.Name = "contextMenuExpressPanel";
            this.contextMenuPanel.Size = new System.Drawing.Size(119, 70);
            // 
            // tsmPanelApri
            // 
            this.tsmPanelApri.Name = "tsmPanelApri";
            this.tsmPanelApri.Size = new System.Drawing.Size(118, 22);
            this.tsmPanelApri.Text = "_Apri";
            this.tsmPanelApri.Click += new System.EventHandler(this.tsmPanelApri_Click);
            // 
            // tsmPanelElimina
            // 
            this.tsmPanelElimina.Name = "tsmPanelElimina";
            this.tsmPanelElimina.Size = new System.Drawing.Size(118, 22);
            this.tsmPanelElimina.Text = "_Elimina";
            this.tsmPanelElimina.Click += new System.EventHandler(this.tsmPanelElimina_Click);
            // 
            // tsmPanelSetting
            // 
            this.tsmPanelSetting.Name = "tsmPanelSetting";
            this.tsmPanelSetting.Size = new System.Drawing.Size(118, 22);
            this.tsmPanelSetting.Text = "_Setting";
            this.tsmPanelSetting.Click += new System.EventHandler(this.tsmPanelSetting_Click);
            // 
            // pnlClusterSettings
            // 
            this.pnlClusterSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlClusterSettings.Location = new System.Drawing.Point(175, 109);
            this.pnlClusterSettings.Name = "pnlClusterSettings";
            this.pnlClusterSettings.Size = new System.Drawing.Size(401, 155);
            this.pnlClusterSettings.TabIndex = 23;
            this.pnlClusterSettings.Visible = false;
            this.pnlClusterSettings.VisibleChanged += new System.EventHandler(this.pnlClusterSettings_VisibleChanged);
            // 
            // ucImpianto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlClusterSettings);
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.pnlImpianto);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ucImpianto";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucImpianto_Load);
            this.pnlImpianto.ResumeLayout(false);
            this.pnlMsg.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHornetNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdaNet)).EndInit();
            this.contextMenuPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlImpianto;
        private System.Windows.Forms.ImageList imgNodi48;
        private System.Windows.Forms.ImageList imgNodi64;
        private System.Windows.Forms.Label lblStato1;
        private System.Windows.Forms.ImageList imgCluster;
        private System.Windows.Forms.ImageList imgNodi32;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.ContextMenuStrip contextMenuPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelApri;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelElimina;
        private System.Windows.Forms.Button btnStatusEdit;
        private System.Windows.Forms.Panel pnlClusterSettings;
        private System.Windows.Forms.Panel pnlMsg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnDiscovery;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSetting;
        private System.Windows.Forms.PictureBox pcbHornetNet;
        private System.Windows.Forms.Label lblHornetNet;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pcbIdaNet;
        private System.Windows.Forms.Label lblIdaNet;
        private System.Windows.Forms.Button btnAllProgram;
    }
}
