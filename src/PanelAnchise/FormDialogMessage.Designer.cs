using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogMessage
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pcbIcon;
        private Label lblMessage;
        private Button btnOk;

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
            this.pcbIcon = new PictureBox();
            this.lblMessage = new Label();
            this.btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pcbIcon
            // 
            this.pcbIcon.Location = new Point(16, 20);
            this.pcbIcon.Name = "pcbIcon";
            this.pcbIcon.Size = new Size(48, 48);
            this.pcbIcon.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(76, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(348, 96);
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(314, 116);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 34);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormDialogMessage
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 164);
            this.Controls.Add(this.pcbIcon);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialogMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogMessage_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
