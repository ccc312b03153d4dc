using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormStampe
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Label lblTitle;
        private Label lblPar;
        private Button btnPrint;
        private Button btnClose;
        private DataGridView dgStampa;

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
            this.pnlTop = new Panel();
            this.lblTitle = new Label();
            this.lblPar = new Label();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.dgStampa = new DataGridView();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStampa)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblPar);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(900, 80);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(12, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(640, 30);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPar
            // 
            this.lblPar.Location = new Point(12, 40);
            this.lblPar.Name = "lblPar";
            this.lblPar.Size = new Size(640, 36);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.Location = new Point(662, 22);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(110, 34);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(778, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgStampa
            // 
            this.dgStampa.AllowUserToAddRows = false;
            this.dgStampa.AllowUserToDeleteRows = false;
            this.dgStampa.Dock = DockStyle.Fill;
            this.dgStampa.Name = "dgStampa";
            this.dgStampa.ReadOnly = true;
            this.dgStampa.RowHeadersVisible = false;
            this.dgStampa.TabIndex = 2;
            // 
            // FormStampe
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.dgStampa);
            this.Controls.Add(this.pnlTop);
            this.KeyPreview = true;
            this.Name = "FormStampe";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormStampe_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormStampe_KeyPress);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStampa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
