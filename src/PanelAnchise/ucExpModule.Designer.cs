namespace PanelAnchise {
    partial class ucExpModule {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucExpModule));
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.lblExp1 = new System.Windows.Forms.Label();
            this.lblExp2 = new System.Windows.Forms.Label();
            this.lblExp3 = new System.Windows.Forms.Label();
            this.lblExp4 = new System.Windows.Forms.Label();
            this.pcbExp3 = new System.Windows.Forms.PictureBox();
            this.pcbExp4 = new System.Windows.Forms.PictureBox();
            this.pnlCompact = new System.Windows.Forms.Panel();
            this.pcbExp2 = new System.Windows.Forms.PictureBox();
            this.pcbExp1 = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo alimentatore-01.png");
            this.imgSchede.Images.SetKeyName(1, "modulo 2loop-01.png");
            this.imgSchede.Images.SetKeyName(2, "modulo 4io-01.png");
            this.imgSchede.Images.SetKeyName(3, "modulo hornet-01.png");
            this.imgSchede.Images.SetKeyName(4, "modulo 4rele-01.png");
            this.imgSchede.Images.SetKeyName(5, "Display.png");
            this.imgSchede.Images.SetKeyName(6, "modulo 16io-01.png");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.lblExp4);
            this.pnlMain.Controls.Add(this.lblExp3);
            this.pnlMain.Controls.Add(this.lblExp2);
            this.pnlMain.Controls.Add(this.lblExp1);
            this.pnlMain.Controls.Add(this.pcbExp3);
            this.pnlMain.Controls.Add(this.pcbExp4);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Controls.Add(this.pcbExp2);
            this.pnlMain.Controls.Add(this.pcbExp1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(850, 600);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlCompact);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(850, 198);
            this.pnlTop.TabIndex = 187;
            // 
            // lblExp1
            // 
            this.lblExp1.AutoSize = true;
            this.lblExp1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExp1.ForeColor = System.Drawing.Color.Crimson;
            this.lblExp1.Location = new System.Drawing.Point(44, 201);
            this.lblExp1.Name = "lblExp1";
            this.lblExp1.Size = new System.Drawing.Size(46, 16);
            this.lblExp1.TabIndex = 207;
            this.lblExp1.Text = "_Exp1";
            // 
            // lblExp2
            // 
            this.lblExp2.AutoSize = true;
            this.lblExp2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExp2.ForeColor = System.Drawing.Color.Crimson;
            this.lblExp2.Location = new System.Drawing.Point(419, 201);
            this.lblExp2.Name = "lblExp2";
            this.lblExp2.Size = new System.Drawing.Size(46, 16);
            this.lblExp2.TabIndex = 208;
            this.lblExp2.Text = "_Exp2";
            // 
            // lblExp3
            // 
            this.lblExp3.AutoSize = true;
            this.lblExp3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExp3.ForeColor = System.Drawing.Color.Crimson;
            this.lblExp3.Location = new System.Drawing.Point(44, 407);
            this.lblExp3.Name = "lblExp3";
            this.lblExp3.Size = new System.Drawing.Size(46, 16);
            this.lblExp3.TabIndex = 209;
            this.lblExp3.Text = "_Exp3";
            // 
            // lblExp4
            // 
            this.lblExp4.AutoSize = true;
            this.lblExp4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExp4.ForeColor = System.Drawing.Color.Crimson;
            this.lblExp4.Location = new System.Drawing.Point(419, 407);
            this.lblExp4.Name = "lblExp4";
            this.lblExp4.Size = new System.Drawing.Size(46, 16);
            this.lblExp4.TabIndex = 210;
            this.lblExp4.Text = "_Exp4";
            // 
            // pcbExp3
            // 
            this.pcbExp3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExp3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExp3.Image = ((System.Drawing.Image)(resources.GetObject("pcbExp3.Image")));
            this.pcbExp3.InitialImage = global::PanelAnchise.Properties.Resources.Previdia_C_COM_PCB_DX;
            this.pcbExp3.Location = new System.Drawing.Point(37, 426);
            this.pcbExp3.Name = "pcbExp3";
            this.pcbExp3.Size = new System.Drawing.Size(373, 171);
            this.pcbExp3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExp3.TabIndex = 205;
            this.pcbExp3.TabStop = false;
            this.pcbExp3.Tag = "2";
            this.pcbExp3.Click += new System.EventHandler(this.pcbExp1_Click);
            // 
            // pcbExp4
            // 
            this.pcbExp4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExp4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExp4.Image = ((System.Drawing.Image)(resources.GetObject("pcbExp4.Image")));
            this.pcbExp4.InitialImage = global::PanelAnchise.Properties.Resources.Previdia_C_COM_PCB_DX;
            this.pcbExp4.Location = new System.Drawing.Point(422, 426);
            this.pcbExp4.Name = "pcbExp4";
            this.pcbExp4.Size = new System.Drawing.Size(373, 171);
            this.pcbExp4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExp4.TabIndex = 206;
            this.pcbExp4.TabStop = false;
            this.pcbExp4.Tag = "3";
            this.pcbExp4.Click += new System.EventHandler(this.pcbExp1_Click);
            // 
            // pnlCompact
            // 
            this.pnlCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.MicroNoLogoExt;
            this.pnlCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCompact.Location = new System.Drawing.Point(199, 3);
            this.pnlCompact.Name = "pnlCompact";
            this.pnlCompact.Size = new System.Drawing.Size(359, 190);
            this.pnlCompact.TabIndex = 8;
            // 
            // pcbExp2
            // 
            this.pcbExp2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExp2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExp2.Image = ((System.Drawing.Image)(resources.GetObject("pcbExp2.Image")));
            this.pcbExp2.InitialImage = global::PanelAnchise.Properties.Resources.Previdia_C_COM_PCB_DX;
            this.pcbExp2.Location = new System.Drawing.Point(422, 220);
            this.pcbExp2.Name = "pcbExp2";
            this.pcbExp2.Size = new System.Drawing.Size(373, 171);
            this.pcbExp2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExp2.TabIndex = 205;
            this.pcbExp2.TabStop = false;
            this.pcbExp2.Tag = "1";
            this.pcbExp2.Click += new System.EventHandler(this.pcbExp1_Click);
            // 
            // pcbExp1
            // 
            this.pcbExp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExp1.Image = ((System.Drawing.Image)(resources.GetObject("pcbExp1.Image")));
            this.pcbExp1.InitialImage = global::PanelAnchise.Properties.Resources.Previdia_C_COM_PCB_DX;
            this.pcbExp1.Location = new System.Drawing.Point(37, 220);
            this.pcbExp1.Name = "pcbExp1";
            this.pcbExp1.Size = new System.Drawing.Size(373, 171);
            this.pcbExp1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExp1.TabIndex = 206;
            this.pcbExp1.TabStop = false;
            this.pcbExp1.Tag = "0";
            this.pcbExp1.Click += new System.EventHandler(this.pcbExp1_Click);
            // 
            // ucExpModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucExpModule";
            this.Size = new System.Drawing.Size(850, 600);
            this.Load += new System.EventHandler(this.ucExpModule_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExp1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imgSchede;
        private System.Windows.Forms.Panel pnlCompact;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.PictureBox pcbExp4;
        private System.Windows.Forms.PictureBox pcbExp2;
        private System.Windows.Forms.PictureBox pcbExp3;
        private System.Windows.Forms.PictureBox pcbExp1;
        private System.Windows.Forms.Label lblExp4;
        private System.Windows.Forms.Label lblExp3;
        private System.Windows.Forms.Label lblExp2;
        private System.Windows.Forms.Label lblExp1;
    }
}
