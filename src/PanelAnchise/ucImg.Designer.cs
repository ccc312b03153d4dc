namespace PanelAnchise
{
    partial class ucImg
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
                                 /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImg));
            this.listImage = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsElimina = new System.Windows.Forms.ToolStripMenuItem();
            this.myImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.btnEliminImage = new System.Windows.Forms.Button();
            this.btnClearImage = new System.Windows.Forms.Button();
            this.lblDclick = new System.Windows.Forms.Label();
            this.lblSelectZone = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // listImage
            // 
            this.listImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listImage.BackgroundImageTiled = true;
            this.listImage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listImage.ContextMenuStrip = this.contextMenuStrip1;
            this.listImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listImage.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.listImage.ForeColor = System.Drawing.Color.DimGray;
            this.listImage.LargeImageList = this.myImageList;
            this.listImage.Location = new System.Drawing.Point(0, 0);
            this.listImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listImage.Name = "listImage";
            this.listImage.Size = new System.Drawing.Size(769, 582);
            this.listImage.TabIndex = 22;
            this.listImage.TileSize = new System.Drawing.Size(300, 300);
            this.listImage.UseCompatibleStateImageBehavior = false;
            this.listImage.SelectedIndexChanged += new System.EventHandler(this.listImage_SelectedIndexChanged);
            this.listImage.DoubleClick += new System.EventHandler(this.btnImage_Click);
            this.listImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listImage_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProperty,
            this.tsElimina});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 48);
            // 
            // tsProperty
            // 
            this.tsProperty.Name = "tsProperty";
            this.tsProperty.Size = new System.Drawing.Size(139, 22);
            this.tsProperty.Text = "_Add_Image";
            this.tsProperty.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // tsElimina
            // 
            this.tsElimina.Name = "tsElimina";
            this.tsElimina.Size = new System.Drawing.Size(139, 22);
            this.tsElimina.Text = "_Elimina ";
            this.tsElimina.Click += new System.EventHandler(this.btnEliminSms_Click);
            // 
            // myImageList
            // 
            this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.myImageList.Images.SetKeyName(0, "display_image.gif");
            this.myImageList.Images.SetKeyName(1, "display_image_selected.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(769, 636);
            this.pnlMain.TabIndex = 182;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.listImage);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pnlFill.Location = new System.Drawing.Point(0, 54);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(769, 582);
            this.pnlFill.TabIndex = 9;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.flpTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(769, 54);
            this.pnlTop.TabIndex = 215;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnNewImage);
            this.flpTitle.Controls.Add(this.btnEliminImage);
            this.flpTitle.Controls.Add(this.btnClearImage);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(769, 54);
            this.flpTitle.TabIndex = 218;
            // 
            // btnNewImage
            // 
            this.btnNewImage.BackColor = System.Drawing.Color.Crimson;
            this.btnNewImage.BackgroundImage = global::PanelAnchise.Properties.Resources.button_add_image;
            this.btnNewImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNewImage.FlatAppearance.BorderSize = 0;
            this.btnNewImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewImage.ForeColor = System.Drawing.Color.White;
            this.btnNewImage.Location = new System.Drawing.Point(8, 8);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(40, 40);
            this.btnNewImage.TabIndex = 72;
            this.btnNewImage.UseVisualStyleBackColor = false;
            this.btnNewImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // btnEliminImage
            // 
            this.btnEliminImage.BackColor = System.Drawing.Color.Crimson;
            this.btnEliminImage.BackgroundImage = global::PanelAnchise.Properties.Resources.button_delete_image;
            this.btnEliminImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEliminImage.FlatAppearance.BorderSize = 0;
            this.btnEliminImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminImage.ForeColor = System.Drawing.Color.White;
            this.btnEliminImage.Location = new System.Drawing.Point(54, 8);
            this.btnEliminImage.Name = "btnEliminImage";
            this.btnEliminImage.Size = new System.Drawing.Size(40, 40);
            this.btnEliminImage.TabIndex = 71;
            this.btnEliminImage.UseVisualStyleBackColor = false;
            this.btnEliminImage.Click += new System.EventHandler(this.btnEliminSms_Click);
            // 
            // btnClearImage
            // 
            this.btnClearImage.BackColor = System.Drawing.Color.Crimson;
            this.btnClearImage.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear_WH1;
            this.btnClearImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearImage.FlatAppearance.BorderSize = 0;
            this.btnClearImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearImage.ForeColor = System.Drawing.Color.White;
            this.btnClearImage.Location = new System.Drawing.Point(100, 8);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(40, 40);
            this.btnClearImage.TabIndex = 70;
            this.btnClearImage.UseVisualStyleBackColor = false;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            // 
            // lblDclick
            // 
            this.lblDclick.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDclick.ForeColor = System.Drawing.Color.DimGray;
            this.lblDclick.Location = new System.Drawing.Point(96, 554);
            this.lblDclick.Name = "lblDclick";
            this.lblDclick.Size = new System.Drawing.Size(209, 114);
            this.lblDclick.TabIndex = 3;
            this.lblDclick.Text = "_or DoubleClick for assign";
            this.lblDclick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectZone
            // 
            this.lblSelectZone.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectZone.Location = new System.Drawing.Point(3, 74);
            this.lblSelectZone.Name = "lblSelectZone";
            this.lblSelectZone.Size = new System.Drawing.Size(160, 123);
            this.lblSelectZone.TabIndex = 1;
            this.lblSelectZone.Text = "_Select Same Zone";
            this.lblSelectZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox6.Location = new System.Drawing.Point(8, 554);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(82, 114);
            this.pictureBox6.TabIndex = 4;
            this.pictureBox6.TabStop = false;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(169, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_help_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(3, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(302, 263);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // ucImg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucImg";
            this.Size = new System.Drawing.Size(769, 636);
            this.Load += new System.EventHandler(this.ucImg_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.ListView listImage;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblDclick;
        private System.Windows.Forms.Label lblSelectZone;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ImageList myImageList;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnNewImage;
        private System.Windows.Forms.Button btnEliminImage;
        private System.Windows.Forms.Button btnClearImage;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsProperty;
        private System.Windows.Forms.ToolStripMenuItem tsElimina;
    }
}
