namespace PanelAnchise
{
    partial class ucZone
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
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecognize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTwoPrealarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCorrelationB = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.SuspendLayout();
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNum, this.colLabel, this.colPreAlarm, this.colRecognize, this.colTwoPrealarm, this.colCorrelationB});
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.Name = "dgZone";
            this.dgZone.RowHeadersVisible = false;
            this.colNum.HeaderText = "N°";
            this.colNum.ReadOnly = true;
            this.colNum.Width = 60;
            this.colLabel.HeaderText = "_Label";
            this.colLabel.MaxInputLength = 20;
            this.colLabel.Width = 220;
            this.colPreAlarm.HeaderText = "_PreAlarmTime";
            this.colRecognize.HeaderText = "_RecognizeTime";
            this.colTwoPrealarm.HeaderText = "_TwoPrealarmForceAlarm";
            this.colCorrelationB.HeaderText = "_CorrelationTypeB";
            // 
            // ucZone
            // 
            this.Controls.Add(this.dgZone);
            this.Name = "ucZone";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucZone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecognize;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTwoPrealarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCorrelationB;
    }
}
