using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogSolution
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTitle;
        private Label lblTitle;
        private Button btnClose;
        private FlowLayoutPanel flpAzioni;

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
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.btnClose = new Button();
            this.flpAzioni = new FlowLayoutPanel();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(440, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(412, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flpAzioni
            // 
            this.flpAzioni.Dock = DockStyle.Fill;
            this.flpAzioni.Name = "flpAzioni";
            this.flpAzioni.Padding = new Padding(6);
            // 
            // FormDialogSolution
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 290);
            this.Controls.Add(this.flpAzioni);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormDialogSolution";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogSolution_KeyPress);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
