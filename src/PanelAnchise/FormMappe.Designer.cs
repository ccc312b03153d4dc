namespace PanelAnchise
{
    partial class FormMappe
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgLST_Inim;
        private System.Windows.Forms.PictureBox pbLineT;
        private System.Windows.Forms.PictureBox pbLineFiglio;
        private System.Windows.Forms.PictureBox pbLineO;
        private System.Windows.Forms.PictureBox pbLinePadre;
        private System.Windows.Forms.PictureBox pbLineV;
        private System.Windows.Forms.ImageList imageListConnect;
        private System.Windows.Forms.Button btPadre;
        private System.Windows.Forms.ImageList imgLST_Apollo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMappe));
            this.imgLST_Inim = new System.Windows.Forms.ImageList(this.components);
            this.pbLineT = new System.Windows.Forms.PictureBox();
            this.pbLineFiglio = new System.Windows.Forms.PictureBox();
            this.pbLineO = new System.Windows.Forms.PictureBox();
            this.pbLinePadre = new System.Windows.Forms.PictureBox();
            this.pbLineV = new System.Windows.Forms.PictureBox();
            this.imageListConnect = new System.Windows.Forms.ImageList(this.components);
            this.btPadre = new System.Windows.Forms.Button();
            this.imgLST_Apollo = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineFiglio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLinePadre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgLST_Inim
            // 
            this.imgLST_Inim.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim.ImageStream")));
            this.imgLST_Inim.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Inim.Images.SetKeyName(14, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim.Images.SetKeyName(15, "FA100.png");
            this.imgLST_Inim.Images.SetKeyName(16, "traslatore_viaradio.png");
            // 
            // pbLineT
            // 
            this.pbLineT.Image = global::PanelAnchise.Properties.Resources.LineT2;
            this.pbLineT.Location = new System.Drawing.Point(147, 110);
            this.pbLineT.Name = "pbLineT";
            this.pbLineT.Size = new System.Drawing.Size(50, 50);
            this.pbLineT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineT.TabIndex = 34;
            this.pbLineT.TabStop = false;
            this.pbLineT.Visible = false;
            // 
            // pbLineFiglio
            // 
            this.pbLineFiglio.Image = global::PanelAnchise.Properties.Resources.AttaccoPadre1;
            this.pbLineFiglio.Location = new System.Drawing.Point(147, 166);
            this.pbLineFiglio.Name = "pbLineFiglio";
            this.pbLineFiglio.Size = new System.Drawing.Size(50, 50);
            this.pbLineFiglio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineFiglio.TabIndex = 33;
            this.pbLineFiglio.TabStop = false;
            this.pbLineFiglio.Visible = false;
            // 
            // pbLineO
            // 
            this.pbLineO.Image = global::PanelAnchise.Properties.Resources.LineO2;
            this.pbLineO.Location = new System.Drawing.Point(147, 44);
            this.pbLineO.Name = "pbLineO";
            this.pbLineO.Size = new System.Drawing.Size(50, 50);
            this.pbLineO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineO.TabIndex = 32;
            this.pbLineO.TabStop = false;
            this.pbLineO.Visible = false;
            // 
            // pbLinePadre
            // 
            this.pbLinePadre.BackColor = System.Drawing.Color.Transparent;
            this.pbLinePadre.Image = global::PanelAnchise.Properties.Resources.AttaccoPadreFigli2;
            this.pbLinePadre.Location = new System.Drawing.Point(87, 116);
            this.pbLinePadre.Name = "pbLinePadre";
            this.pbLinePadre.Size = new System.Drawing.Size(50, 100);
            this.pbLinePadre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLinePadre.TabIndex = 31;
            this.pbLinePadre.TabStop = false;
            this.pbLinePadre.Visible = false;
            // 
            // pbLineV
            // 
            this.pbLineV.Image = global::PanelAnchise.Properties.Resources.LineV3;
            this.pbLineV.Location = new System.Drawing.Point(87, 60);
            this.pbLineV.Name = "pbLineV";
            this.pbLineV.Size = new System.Drawing.Size(50, 50);
            this.pbLineV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineV.TabIndex = 30;
            this.pbLineV.TabStop = false;
            this.pbLineV.Visible = false;
            // 
            // imageListConnect
            // 
            this.imageListConnect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListConnect.ImageStream")));
            this.imageListConnect.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListConnect.Images.SetKeyName(0, "LineV.gif");
            this.imageListConnect.Images.SetKeyName(1, "AttaccoPadre.gif");
            this.imageListConnect.Images.SetKeyName(2, "LineT.gif");
            this.imageListConnect.Images.SetKeyName(3, "LineVNo.gif");
            this.imageListConnect.Images.SetKeyName(4, "AttaccoPadreNo.gif");
            this.imageListConnect.Images.SetKeyName(5, "LineTNo.gif");
            this.imageListConnect.Images.SetKeyName(6, "LineO.gif");
            // 
            // btPadre
            // 
            this.btPadre.BackColor = System.Drawing.Color.White;
            this.btPadre.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btPadre.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btPadre.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btPadre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPadre.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPadre.Location = new System.Drawing.Point(245, 259);
            this.btPadre.Name = "btPadre";
            this.btPadre.Size = new System.Drawing.Size(25, 25);
            this.btPadre.TabIndex = 35;
            this.btPadre.Text = "Device";
            this.btPadre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btPadre.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btPadre.UseVisualStyleBackColor = false;
            this.btPadre.Visible = false;
            // 
            // imgLST_Apollo
            // 
            this.imgLST_Apollo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Apollo.ImageStream")));
            this.imgLST_Apollo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Apollo.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Apollo.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Apollo.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Apollo.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Apollo.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Apollo.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Apollo.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Apollo.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Apollo.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Apollo.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Apollo.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Apollo.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Apollo.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Apollo.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Apollo.Images.SetKeyName(14, "13_device_44_IN_OUT.gif");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1049, 543);
            this.splitContainer1.SplitterDistance = 503;
            this.splitContainer1.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 543);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(542, 543);
            this.panel2.TabIndex = 0;
            // 
            // FormMappe
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1049, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btPadre);
            this.Controls.Add(this.pbLineT);
            this.Controls.Add(this.pbLineFiglio);
            this.Controls.Add(this.pbLineO);
            this.Controls.Add(this.pbLinePadre);
            this.Controls.Add(this.pbLineV);
            this.Name = "FormMappe";
            ((System.ComponentModel.ISupportInitialize)(this.pbLineT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineFiglio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLinePadre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineV)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
