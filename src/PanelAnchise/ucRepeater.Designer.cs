namespace PanelAnchise
{
    partial class ucRepeater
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
            this.cmbRepeater = new System.Windows.Forms.ComboBox();
            this.btnFront = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.pnlFront = new System.Windows.Forms.Panel();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new System.Windows.Forms.CheckBox();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.dgDisplay = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbRepeater, this.btnFront, this.btnDisplay });
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Size = new System.Drawing.Size(900, 40);
            this.cmbRepeater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepeater.Name = "cmbRepeater";
            this.cmbRepeater.Size = new System.Drawing.Size(80, 24);
            this.cmbRepeater.SelectionChangeCommitted += new System.EventHandler(this.cmbRepeater_SelectionChangeCommitted);
            this.btnFront.Name = "btnFront";
            this.btnFront.Size = new System.Drawing.Size(140, 32);
            this.btnFront.Text = "_Front";
            this.btnFront.Click += new System.EventHandler(this.btnFront_Click);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(140, 32);
            this.btnDisplay.Text = "_Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // pnlFront
            // 
            this.pnlFront.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblLabel, this.txtLabel, this.lblEnrolled, this.ckbEnrolled });
            this.pnlFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFront.Name = "pnlFront";
            this.lblLabel.Location = new System.Drawing.Point(6, 16);
            this.lblLabel.Size = new System.Drawing.Size(200, 24);
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtLabel.Location = new System.Drawing.Point(216, 16);
            this.txtLabel.MaxLength = 20;
            this.txtLabel.Size = new System.Drawing.Size(220, 24);
            this.lblEnrolled.Location = new System.Drawing.Point(6, 52);
            this.lblEnrolled.Size = new System.Drawing.Size(200, 24);
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbEnrolled.Location = new System.Drawing.Point(216, 56);
            this.ckbEnrolled.Size = new System.Drawing.Size(18, 18);
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Controls.Add(this.dgDisplay);
            this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Visible = false;
            this.dgDisplay.AllowUserToAddRows = false;
            this.dgDisplay.AllowUserToDeleteRows = false;
            this.dgDisplay.Columns.Add("N", "N°");
            this.dgDisplay.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "isPresente", HeaderText = "_isPresente" });
            this.dgDisplay.Columns.Add("Label", "_Label");
            this.dgDisplay.Columns.Add("xPos", "X");
            this.dgDisplay.Columns.Add("yPos", "Y");
            this.dgDisplay.Columns[0].ReadOnly = true;
            this.dgDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDisplay.Name = "dgDisplay";
            this.dgDisplay.RowHeadersVisible = false;
            // 
            // ucRepeater
            // 
            this.Controls.Add(this.pnlFront);
            this.Controls.Add(this.pnlDisplay);
            this.Controls.Add(this.flpTitle);
            this.Name = "ucRepeater";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucRepeater_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDisplay)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        protected System.Windows.Forms.ComboBox cmbRepeater;
        private System.Windows.Forms.Button btnFront;
        private System.Windows.Forms.Button btnDisplay;
        public System.Windows.Forms.Panel pnlFront;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblEnrolled;
        private System.Windows.Forms.CheckBox ckbEnrolled;
        public System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.DataGridView dgDisplay;
    }
}
