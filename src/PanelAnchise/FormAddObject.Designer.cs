namespace PanelAnchise
{
    partial class FormAddObject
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

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("_PSU MODULE", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("_LOOP MODULE", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("_NAC MODULE", 2);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddObject));
            this.panelDialog = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lswObject = new System.Windows.Forms.ListView();
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblMyCluster = new System.Windows.Forms.Label();
            this.cmbMyCluster = new System.Windows.Forms.ComboBox();
            this.cmbFather = new System.Windows.Forms.ComboBox();
            this.lblFather = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imgCabinet = new System.Windows.Forms.ImageList(this.components);
            this.imgLST_Apollo_H = new System.Windows.Forms.ImageList(this.components);
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.imgUltra = new System.Windows.Forms.ImageList(this.components);
            this.panelDialog.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDialog
            // 
            this.panelDialog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDialog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDialog.Controls.Add(this.pnlContent);
            this.panelDialog.Controls.Add(this.pnlBottom);
            this.panelDialog.Controls.Add(this.pnlTitle);
            this.panelDialog.Location = new System.Drawing.Point(10, 10);
            this.panelDialog.Name = "panelDialog";
            this.panelDialog.Size = new System.Drawing.Size(646, 635);
            this.panelDialog.TabIndex = 8;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Controls.Add(this.lswObject);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 66);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(5);
            this.pnlContent.Size = new System.Drawing.Size(644, 513);
            this.pnlContent.TabIndex = 8;
            // 
            // lswObject
            // 
            this.lswObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lswObject.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lswObject.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lswObject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lswObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lswObject.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lswObject.ForeColor = System.Drawing.Color.DimGray;
            this.lswObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lswObject.HideSelection = false;
            this.lswObject.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lswObject.LargeImageList = this.imgSchede;
            this.lswObject.Location = new System.Drawing.Point(5, 5);
            this.lswObject.MultiSelect = false;
            this.lswObject.Name = "lswObject";
            this.lswObject.Size = new System.Drawing.Size(634, 503);
            this.lswObject.TabIndex = 4;
            this.lswObject.UseCompatibleStateImageBehavior = false;
            this.lswObject.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.lswObject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lswObject_MouseDoubleClick);
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo alimentatore-01.gif");
            this.imgSchede.Images.SetKeyName(1, "modulo 2loop-01.gif");
            this.imgSchede.Images.SetKeyName(2, "modulo 4io-01.gif");
            this.imgSchede.Images.SetKeyName(3, "modulo hornet-01.gif");
            this.imgSchede.Images.SetKeyName(4, "modulo 4rele-01.gif");
            this.imgSchede.Images.SetKeyName(5, "Display.gif");
            this.imgSchede.Images.SetKeyName(6, "modulo 16io-01.gif");
            this.imgSchede.Images.SetKeyName(7, "modulo dialer-01.gif");
            this.imgSchede.Images.SetKeyName(8, "modulo ext-01.gif");
            this.imgSchede.Images.SetKeyName(9, "modulo lan-01.gif");
            this.imgSchede.Images.SetKeyName(10, "CabinetCpuBckOk.gif");
            this.imgSchede.Images.SetKeyName(11, "CabinetLed.gif");
            this.imgSchede.Images.SetKeyName(12, "CabinetLed_Printer.gif");
            this.imgSchede.Images.SetKeyName(13, "CabinetCpu.gif");
            this.imgSchede.Images.SetKeyName(14, "CabinetEstinzione.gif");
            this.imgSchede.Images.SetKeyName(15, "FFPMnull.gif");
            this.imgSchede.Images.SetKeyName(16, "Cabinet.gif");
            this.imgSchede.Images.SetKeyName(17, "modulo_FPAMPSU1000.png");
            this.imgSchede.Images.SetKeyName(18, "modulo_IFAMAMP.png");
            this.imgSchede.Images.SetKeyName(19, "modulo_IFAMEVAC.png");
            this.imgSchede.Images.SetKeyName(20, "modulo_IFAMFFT.png");
            this.imgSchede.Images.SetKeyName(21, "modulo_IFAMIDANET.png");
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 579);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(644, 54);
            this.pnlBottom.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.DimGray;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(163, 6);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(147, 35);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "_ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(318, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(147, 35);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblMyCluster);
            this.pnlTitle.Controls.Add(this.cmbMyCluster);
            this.pnlTitle.Controls.Add(this.cmbFather);
            this.pnlTitle.Controls.Add(this.lblFather);
            this.pnlTitle.Controls.Add(this.panel1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(644, 66);
            this.pnlTitle.TabIndex = 26;
            // 
            // lblMyCluster
            // 
            this.lblMyCluster.AutoSize = true;
            this.lblMyCluster.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMyCluster.ForeColor = System.Drawing.Color.Maroon;
            this.lblMyCluster.Location = new System.Drawing.Point(62, 40);
            this.lblMyCluster.Name = "lblMyCluster";
            this.lblMyCluster.Size = new System.Drawing.Size(71, 17);
            this.lblMyCluster.TabIndex = 21;
            this.lblMyCluster.Text = "_MyCluster";
            this.lblMyCluster.Visible = false;
            // 
            // cmbMyCluster
            // 
            this.cmbMyCluster.BackColor = System.Drawing.Color.White;
            this.cmbMyCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyCluster.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMyCluster.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMyCluster.FormattingEnabled = true;
            this.cmbMyCluster.Location = new System.Drawing.Point(139, 37);
            this.cmbMyCluster.Name = "cmbMyCluster";
            this.cmbMyCluster.Size = new System.Drawing.Size(173, 25);
            this.cmbMyCluster.TabIndex = 22;
            this.cmbMyCluster.Visible = false;
            this.cmbMyCluster.SelectionChangeCommitted += new System.EventHandler(this.cmbMyCluster_SelectionChangeCommitted);
            // 
            // cmbFather
            // 
            this.cmbFather.BackColor = System.Drawing.Color.White;
            this.cmbFather.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFather.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFather.ForeColor = System.Drawing.Color.DimGray;
            this.cmbFather.FormattingEnabled = true;
            this.cmbFather.Location = new System.Drawing.Point(391, 37);
            this.cmbFather.Name = "cmbFather";
            this.cmbFather.Size = new System.Drawing.Size(173, 25);
            this.cmbFather.TabIndex = 24;
            this.cmbFather.Visible = false;
            this.cmbFather.SelectionChangeCommitted += new System.EventHandler(this.cmbFather_SelectionChangeCommitted);
            // 
            // lblFather
            // 
            this.lblFather.AutoSize = true;
            this.lblFather.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFather.ForeColor = System.Drawing.Color.Maroon;
            this.lblFather.Location = new System.Drawing.Point(318, 40);
            this.lblFather.Name = "lblFather";
            this.lblFather.Size = new System.Drawing.Size(67, 17);
            this.lblFather.TabIndex = 23;
            this.lblFather.Text = "_MyFather";
            this.lblFather.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 35);
            this.panel1.TabIndex = 26;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(614, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 9;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(644, 35);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "_Aggiungi Modulo";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgCabinet
            // 
            this.imgCabinet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCabinet.ImageStream")));
            this.imgCabinet.TransparentColor = System.Drawing.Color.Magenta;
            this.imgCabinet.Images.SetKeyName(0, "impianto_centrale.gif");
            this.imgCabinet.Images.SetKeyName(1, "impianto_centrale_repeater.gif");
            this.imgCabinet.Images.SetKeyName(2, "impianto_ascanio.gif");
            this.imgCabinet.Images.SetKeyName(3, "impianto_ascanio_repeater.gif");
            this.imgCabinet.Images.SetKeyName(4, "impianto_ascanio_repeater_gateway.gif");
            this.imgCabinet.Images.SetKeyName(5, "Cluster.gif");
            this.imgCabinet.Images.SetKeyName(6, "UltraCabinet.png");
            this.imgCabinet.Images.SetKeyName(7, "ClusterIAS.gif");
            // 
            // imgLST_Apollo_H
            // 
            this.imgLST_Apollo_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Apollo_H.ImageStream")));
            this.imgLST_Apollo_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Apollo_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Apollo_H.Images.SetKeyName(1, "4_device_modulo_IN.gif");
            this.imgLST_Apollo_H.Images.SetKeyName(2, "5_device_modulo_OUT.gif");
            this.imgLST_Apollo_H.Images.SetKeyName(3, "7_device_modulo_INOUT.gif");
            this.imgLST_Apollo_H.Images.SetKeyName(4, "25_device_sirena.gif");
            this.imgLST_Apollo_H.Images.SetKeyName(5, "3_device_callpoint.gif");
            // 
            // imgLST_Inim_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "FA100.png");
            this.imgLST_Inim_H.Images.SetKeyName(16, "traslatore_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(17, "bess.png");
            // 
            // imgUltra
            // 
            this.imgUltra.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgUltra.ImageStream")));
            this.imgUltra.TransparentColor = System.Drawing.Color.Magenta;
            this.imgUltra.Images.SetKeyName(0, "impianto_centrale.gif");
            this.imgUltra.Images.SetKeyName(1, "UltraCabinet.png");
            this.imgUltra.Images.SetKeyName(2, "UltraCabinet_CPU.png");
            this.imgUltra.Images.SetKeyName(3, "UltraCabinet_NO_CPU_IAS.png");
            // 
            // FormAddObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(668, 657);
            this.Controls.Add(this.panelDialog);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormAddObject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormAddObject";
            this.Load += new System.EventHandler(this.FormAddObject_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormAddObject_KeyPress);
            this.panelDialog.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelDialog;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.ImageList imgCabinet;
        private System.Windows.Forms.ImageList imgSchede;
        private System.Windows.Forms.ListView lswObject;
        public System.Windows.Forms.ComboBox cmbMyCluster;
        private System.Windows.Forms.Label lblMyCluster;
        public System.Windows.Forms.ComboBox cmbFather;
        private System.Windows.Forms.Label lblFather;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imgLST_Apollo_H;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.ImageList imgUltra;
    }
}
