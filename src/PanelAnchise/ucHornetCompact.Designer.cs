namespace PanelAnchise
{
    partial class ucHornetCompact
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
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblAddressVal = new System.Windows.Forms.Label();
            this.lblBitRate = new System.Windows.Forms.Label();
            this.lblBitRateVal = new System.Windows.Forms.Label();
            this.lblPresenceFilter = new System.Windows.Forms.Label();
            this.nudPresenceFilter = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Windows.Forms.Label[] labels = { this.lblAddress, this.lblBitRate, this.lblPresenceFilter };
            System.Windows.Forms.Control[] fields = { this.lblAddressVal, this.lblBitRateVal, this.nudPresenceFilter };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new System.Drawing.Font("Arial", 11F);
                labels[i].ForeColor = System.Drawing.Color.DimGray;
                labels[i].Location = new System.Drawing.Point(6, 16 + i * 36);
                labels[i].Size = new System.Drawing.Size(254, 27);
                labels[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                fields[i].Location = new System.Drawing.Point(266, 18 + i * 36);
                fields[i].Size = new System.Drawing.Size(90, 24);
                this.Controls.Add(labels[i]);
                this.Controls.Add(fields[i]);
            }
            this.lblAddress.Text = "_Address";
            this.lblBitRate.Text = "_BitRate";
            this.lblPresenceFilter.Text = "_PresenceFilter";
            this.nudPresenceFilter.Maximum = 255;
            this.btnOk.Location = new System.Drawing.Point(160, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 32);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(266, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            // 
            // ucHornetCompact
            // 
            this.Name = "ucHornetCompact";
            this.Size = new System.Drawing.Size(380, 180);
            this.Load += new System.EventHandler(this.ucHornetCompact_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblAddressVal;
        private System.Windows.Forms.Label lblBitRate;
        private System.Windows.Forms.Label lblBitRateVal;
        private System.Windows.Forms.Label lblPresenceFilter;
        private System.Windows.Forms.NumericUpDown nudPresenceFilter;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
