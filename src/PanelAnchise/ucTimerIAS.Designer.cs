namespace PanelAnchise
{
    partial class ucTimerIAS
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
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTimer = new System.Windows.Forms.Button();
            this.btnPreriodiche = new System.Windows.Forms.Button();
            this.dgTimer = new System.Windows.Forms.DataGridView();
            this.pnlPeriodicsNoSelected = new System.Windows.Forms.Panel();
            this.dgPeriodics = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPeriodics)).BeginInit();
            this.SuspendLayout();
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnTimer);
            this.flpTitle.Controls.Add(this.btnPreriodiche);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Size = new System.Drawing.Size(900, 40);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(140, 32);
            this.btnTimer.Text = "_Timer";
            this.btnTimer.Click += new System.EventHandler(this.btnTimer_Click);
            this.btnPreriodiche.Name = "btnPreriodiche";
            this.btnPreriodiche.Size = new System.Drawing.Size(140, 32);
            this.btnPreriodiche.Text = "_Periodics";
            this.btnPreriodiche.Click += new System.EventHandler(this.btnPreriodiche_Click);
            // 
            // dgTimer
            // 
            this.dgTimer.AllowUserToAddRows = false;
            this.dgTimer.AllowUserToDeleteRows = false;
            this.dgTimer.Columns.Add("N", "N°");
            this.dgTimer.Columns.Add("Label", "_Label");
            this.dgTimer.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "Enabled" });
            foreach (string c in new string[] { "Start1", "Stop1", "Start2", "Stop2" })
                this.dgTimer.Columns.Add(c, c);
            foreach (string c in new string[] { "Dom", "Lun", "Mar", "Mer", "Gio", "Ven", "Sab" })
                this.dgTimer.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = c, HeaderText = c, Width = 40 });
            this.dgTimer.Columns.Add("StartActionId", "StartActionId");
            this.dgTimer.Columns.Add("StopActionId", "StopActionId");
            this.dgTimer.Columns[0].ReadOnly = true;
            this.dgTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTimer.Name = "dgTimer";
            this.dgTimer.RowHeadersVisible = false;
            // 
            // pnlPeriodicsNoSelected
            // 
            this.pnlPeriodicsNoSelected.Controls.Add(this.dgPeriodics);
            this.pnlPeriodicsNoSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPeriodicsNoSelected.Name = "pnlPeriodicsNoSelected";
            this.pnlPeriodicsNoSelected.Visible = false;
            this.dgPeriodics.AllowUserToAddRows = false;
            this.dgPeriodics.AllowUserToDeleteRows = false;
            this.dgPeriodics.Columns.Add("N", "N°");
            this.dgPeriodics.Columns.Add("Period", "_Period");
            this.dgPeriodics.Columns.Add("ActionIdx", "_Action");
            this.dgPeriodics.Columns[0].ReadOnly = true;
            this.dgPeriodics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPeriodics.Name = "dgPeriodics";
            this.dgPeriodics.RowHeadersVisible = false;
            // 
            // ucTimerIAS
            // 
            this.Controls.Add(this.dgTimer);
            this.Controls.Add(this.pnlPeriodicsNoSelected);
            this.Controls.Add(this.flpTitle);
            this.Name = "ucTimerIAS";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucTimerIAS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPeriodics)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnTimer;
        private System.Windows.Forms.Button btnPreriodiche;
        private System.Windows.Forms.DataGridView dgTimer;
        public System.Windows.Forms.Panel pnlPeriodicsNoSelected;
        private System.Windows.Forms.DataGridView dgPeriodics;
    }
}
