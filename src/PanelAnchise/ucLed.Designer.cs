namespace PanelAnchise
{
    partial class ucLed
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ckbHasPrinter = new System.Windows.Forms.CheckBox();
            this.lblHasPrinter = new System.Windows.Forms.Label();
            this.dgLed = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgLed)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ckbHasPrinter);
            this.pnlTop.Controls.Add(this.lblHasPrinter);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 36);
            this.lblHasPrinter.Font = new System.Drawing.Font("Arial", 11F);
            this.lblHasPrinter.ForeColor = System.Drawing.Color.DimGray;
            this.lblHasPrinter.Location = new System.Drawing.Point(6, 6);
            this.lblHasPrinter.Name = "lblHasPrinter";
            this.lblHasPrinter.Size = new System.Drawing.Size(220, 24);
            this.lblHasPrinter.Text = "_HasPrinter";
            this.lblHasPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbHasPrinter.Location = new System.Drawing.Point(236, 10);
            this.ckbHasPrinter.Name = "ckbHasPrinter";
            this.ckbHasPrinter.Size = new System.Drawing.Size(18, 18);
            // 
            // dgLed
            // 
            this.dgLed.AllowUserToAddRows = false;
            this.dgLed.AllowUserToDeleteRows = false;
            this.dgLed.ColumnCount = 10;
            this.dgLed.Columns[0].HeaderText = "N°";
            this.dgLed.Columns[0].ReadOnly = true;
            this.dgLed.Columns[1].HeaderText = "BMS Panel";
            this.dgLed.Columns[2].HeaderText = "BMS Register";
            this.dgLed.Columns[3].HeaderText = "Stand-by";
            this.dgLed.Columns[4].HeaderText = "Red";
            this.dgLed.Columns[5].HeaderText = "Green";
            this.dgLed.Columns[6].HeaderText = "Yellow";
            this.dgLed.Columns[7].HeaderText = "Blink red";
            this.dgLed.Columns[8].HeaderText = "Blink green";
            this.dgLed.Columns[9].HeaderText = "Blink yellow";
            this.dgLed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLed.Name = "dgLed";
            this.dgLed.RowHeadersVisible = false;
            // 
            // ucLed
            // 
            this.Controls.Add(this.dgLed);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucLed";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucLed_Load);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLed)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.CheckBox ckbHasPrinter;
        protected System.Windows.Forms.Label lblHasPrinter;
        private System.Windows.Forms.DataGridView dgLed;
    }
}
