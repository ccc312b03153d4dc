namespace PanelAnchise
{
    partial class ucPsu1000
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
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new System.Windows.Forms.CheckBox();
            this.lblMainsFaultDelay = new System.Windows.Forms.Label();
            this.nudMainsFaultDelay = new System.Windows.Forms.NumericUpDown();
            this.lblFanOn = new System.Windows.Forms.Label();
            this.nudFanOn = new System.Windows.Forms.NumericUpDown();
            this.lblFanOff = new System.Windows.Forms.Label();
            this.nudFanOff = new System.Windows.Forms.NumericUpDown();
            this.lblInvestigate = new System.Windows.Forms.Label();
            this.ckbInvestigate = new System.Windows.Forms.CheckBox();
            this.lblInvestigateTime = new System.Windows.Forms.Label();
            this.nudInvestigateTime = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            System.Windows.Forms.Label[] labels = { this.lblEnrolled, this.lblMainsFaultDelay, this.lblFanOn, this.lblFanOff, this.lblInvestigate, this.lblInvestigateTime };
            System.Windows.Forms.Control[] fields = { this.ckbEnrolled, this.nudMainsFaultDelay, this.nudFanOn, this.nudFanOff, this.ckbInvestigate, this.nudInvestigateTime };
            string[] texts = { "_Enrolled", "_MainsFaultDelay", "_FanActivationTemperature", "_FanRestoreTemperature", "_InvestigateMode", "_SystemInvestigateTime" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new System.Drawing.Font("Arial", 11F);
                labels[i].ForeColor = System.Drawing.Color.DimGray;
                labels[i].Location = new System.Drawing.Point(6, 16 + i * 36);
                labels[i].Size = new System.Drawing.Size(300, 27);
                labels[i].Text = texts[i];
                labels[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                fields[i].Location = new System.Drawing.Point(316, 18 + i * 36);
                fields[i].Size = new System.Drawing.Size(fields[i] is System.Windows.Forms.CheckBox ? 18 : 90, 24);
                this.Controls.Add(labels[i]);
                this.Controls.Add(fields[i]);
            }
            this.ckbEnrolled.Enabled = false;
            this.nudMainsFaultDelay.Maximum = 1000;
            this.nudFanOn.Maximum = 255;
            this.nudFanOff.Maximum = 255;
            this.nudInvestigateTime.Maximum = 65535;
            // 
            // ucPsu1000
            // 
            this.Name = "ucPsu1000";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucPsu1000_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblEnrolled;
        private System.Windows.Forms.CheckBox ckbEnrolled;
        private System.Windows.Forms.Label lblMainsFaultDelay;
        private System.Windows.Forms.NumericUpDown nudMainsFaultDelay;
        private System.Windows.Forms.Label lblFanOn;
        private System.Windows.Forms.NumericUpDown nudFanOn;
        private System.Windows.Forms.Label lblFanOff;
        private System.Windows.Forms.NumericUpDown nudFanOff;
        private System.Windows.Forms.Label lblInvestigate;
        private System.Windows.Forms.CheckBox ckbInvestigate;
        private System.Windows.Forms.Label lblInvestigateTime;
        private System.Windows.Forms.NumericUpDown nudInvestigateTime;
    }
}
