namespace PanelAnchise
{
    partial class ucMapsCam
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
            this.btnMappe = new System.Windows.Forms.Button();
            this.btnCamere = new System.Windows.Forms.Button();
            this.mtbMappe = new MetroFramework.Controls.MetroTabControl();
            this.tabMap = new MetroFramework.Controls.MetroTabPage();
            this.pnlS = new System.Windows.Forms.Panel();
            this.dgMap = new System.Windows.Forms.DataGridView();
            this.dgCam = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCam)).BeginInit();
            this.SuspendLayout();
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnMappe);
            this.flpTitle.Controls.Add(this.btnCamere);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Size = new System.Drawing.Size(900, 40);
            this.btnMappe.Name = "btnMappe";
            this.btnMappe.Size = new System.Drawing.Size(140, 32);
            this.btnMappe.Text = "_Maps";
            this.btnMappe.Click += new System.EventHandler(this.btnMappe_Click);
            this.btnCamere.Name = "btnCamere";
            this.btnCamere.Size = new System.Drawing.Size(140, 32);
            this.btnCamere.Text = "_Cameras";
            this.btnCamere.Click += new System.EventHandler(this.btnCamere_Click);
            // 
            // mtbMappe
            // 
            this.mtbMappe.Controls.Add(this.tabMap);
            this.mtbMappe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtbMappe.Name = "mtbMappe";
            this.mtbMappe.Visible = false;
            this.tabMap.Controls.Add(this.pnlS);
            this.tabMap.Name = "tabMap";
            this.tabMap.Text = "Map";
            this.pnlS.Controls.Add(this.dgMap);
            this.pnlS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlS.Name = "pnlS";
            this.pnlS.Visible = false;
            this.dgMap.AllowUserToAddRows = false;
            this.dgMap.AllowUserToDeleteRows = false;
            this.dgMap.Columns.Add("Row", "N°");
            this.dgMap.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "Enrolled", HeaderText = "_Enrolled" });
            foreach (string c in new string[] { "FileName", "xPos", "yPos", "Color", "Modulo", "Loop", "Punto" })
                this.dgMap.Columns.Add(c, c);
            this.dgMap.Columns[0].ReadOnly = true;
            this.dgMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMap.Name = "dgMap";
            this.dgMap.RowHeadersVisible = false;
            // 
            // dgCam
            // 
            this.dgCam.AllowUserToAddRows = false;
            this.dgCam.AllowUserToDeleteRows = false;
            foreach (string c in new string[] { "N°", "IP", "Port", "Camera", "Preset", "Zone", "Cluster", "Panel", "Block", "Point" })
                this.dgCam.Columns.Add(c, c);
            this.dgCam.Columns[0].ReadOnly = true;
            this.dgCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCam.Name = "dgCam";
            this.dgCam.RowHeadersVisible = false;
            // 
            // ucMapsCam
            // 
            this.Controls.Add(this.dgCam);
            this.Controls.Add(this.mtbMappe);
            this.Controls.Add(this.flpTitle);
            this.Name = "ucMapsCam";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucMapsCam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCam)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnMappe;
        private System.Windows.Forms.Button btnCamere;
        public MetroFramework.Controls.MetroTabControl mtbMappe;
        private MetroFramework.Controls.MetroTabPage tabMap;
        public System.Windows.Forms.Panel pnlS;
        private System.Windows.Forms.DataGridView dgMap;
        private System.Windows.Forms.DataGridView dgCam;
    }
}
