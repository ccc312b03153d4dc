namespace PanelAnchise
{
    partial class ucPsuCompact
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPsuCompact));
            this.ckbSkipBattery = new MetroFramework.Controls.MetroCheckBox();
            this.lblSkipBattery = new System.Windows.Forms.Label();
            this.nudMainsFaultDelay = new System.Windows.Forms.NumericUpDown();
            this.lblMainsFaultDelay = new System.Windows.Forms.Label();
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ckbFastBatteryTest = new MetroFramework.Controls.MetroCheckBox();
            this.lblFastBatteryTest = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudMainsFaultDelay)).BeginInit();
            this.LoginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbSkipBattery
            // 
            this.ckbSkipBattery.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSkipBattery.Location = new System.Drawing.Point(266, 58);
            this.ckbSkipBattery.Name = "ckbSkipBattery";
            this.ckbSkipBattery.Size = new System.Drawing.Size(15, 14);
            this.ckbSkipBattery.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSkipBattery.TabIndex = 58;
            this.ckbSkipBattery.UseSelectable = true;
            // 
            // lblSkipBattery
            // 
            this.lblSkipBattery.Font = new System.Drawing.Font("Arial", 11F);
            this.lblSkipBattery.ForeColor = System.Drawing.Color.DimGray;
            this.lblSkipBattery.Location = new System.Drawing.Point(6, 51);
            this.lblSkipBattery.Name = "lblSkipBattery";
            this.lblSkipBattery.Size = new System.Drawing.Size(254, 27);
            this.lblSkipBattery.TabIndex = 57;
            this.lblSkipBattery.Text = "_SkipBattery";
            this.lblSkipBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudMainsFaultDelay
            // 
            this.nudMainsFaultDelay.BackColor = System.Drawing.Color.White;
            this.nudMainsFaultDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMainsFaultDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMainsFaultDelay.ForeColor = System.Drawing.Color.DimGray;
            this.nudMainsFaultDelay.Location = new System.Drawing.Point(266, 17);
            this.nudMainsFaultDelay.Maximum = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.nudMainsFaultDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMainsFaultDelay.Name = "nudMainsFaultDelay";
            this.nudMainsFaultDelay.Size = new System.Drawing.Size(86, 25);
            this.nudMainsFaultDelay.TabIndex = 55;
            this.nudMainsFaultDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblMainsFaultDelay
            // 
            this.lblMainsFaultDelay.Font = new System.Drawing.Font("Arial", 11F);
            this.lblMainsFaultDelay.ForeColor = System.Drawing.Color.DimGray;
            this.lblMainsFaultDelay.Location = new System.Drawing.Point(3, 3);
            this.lblMainsFaultDelay.Name = "lblMainsFaultDelay";
            this.lblMainsFaultDelay.Size = new System.Drawing.Size(257, 49);
            this.lblMainsFaultDelay.TabIndex = 54;
            this.lblMainsFaultDelay.Text = "_MainsFaultDelay";
            this.lblMainsFaultDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo alimentatore-01.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Nac_.png");
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = System.Drawing.Color.White;
            this.LoginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginPanel.Controls.Add(this.ckbFastBatteryTest);
            this.LoginPanel.Controls.Add(this.lblFastBatteryTest);
            this.LoginPanel.Controls.Add(this.ckbSkipBattery);
            this.LoginPanel.Controls.Add(this.btnCancel);
            this.LoginPanel.Controls.Add(this.lblSkipBattery);
            this.LoginPanel.Controls.Add(this.btnOk);
            this.LoginPanel.Controls.Add(this.lblMainsFaultDelay);
            this.LoginPanel.Controls.Add(this.nudMainsFaultDelay);
            this.LoginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoginPanel.Location = new System.Drawing.Point(0, 0);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(364, 165);
            this.LoginPanel.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(312, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(266, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 12;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ckbFastBatteryTest
            // 
            this.ckbFastBatteryTest.ForeColor = System.Drawing.Color.DimGray;
            this.ckbFastBatteryTest.Location = new System.Drawing.Point(266, 85);
            this.ckbFastBatteryTest.Name = "ckbFastBatteryTest";
            this.ckbFastBatteryTest.Size = new System.Drawing.Size(15, 14);
            this.ckbFastBatteryTest.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbFastBatteryTest.TabIndex = 60;
            this.ckbFastBatteryTest.UseSelectable = true;
            // 
            // lblFastBatteryTest
            // 
            this.lblFastBatteryTest.Font = new System.Drawing.Font("Arial", 11F);
            this.lblFastBatteryTest.ForeColor = System.Drawing.Color.DimGray;
            this.lblFastBatteryTest.Location = new System.Drawing.Point(6, 78);
            this.lblFastBatteryTest.Name = "lblFastBatteryTest";
            this.lblFastBatteryTest.Size = new System.Drawing.Size(254, 27);
            this.lblFastBatteryTest.TabIndex = 59;
            this.lblFastBatteryTest.Text = "_FastBatteryTest";
            this.lblFastBatteryTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucPsuCompact
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.LoginPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucPsuCompact";
            this.Size = new System.Drawing.Size(364, 165);
            this.Load += new System.EventHandler(this.ucPsuCompact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMainsFaultDelay)).EndInit();
            this.LoginPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imgSchede;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NumericUpDown nudMainsFaultDelay;
        private System.Windows.Forms.Label lblMainsFaultDelay;
        private MetroFramework.Controls.MetroCheckBox ckbSkipBattery;
        private System.Windows.Forms.Label lblSkipBattery;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private MetroFramework.Controls.MetroCheckBox ckbFastBatteryTest;
        private System.Windows.Forms.Label lblFastBatteryTest;
    }
}
