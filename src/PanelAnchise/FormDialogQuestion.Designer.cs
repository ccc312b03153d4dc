using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogQuestion
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Button btnYes;
        private Button btnNo;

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
            this.lblMessage = new Label();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(16, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(428, 96);
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnYes
            // 
            this.btnYes.Location = new Point(164, 116);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(136, 34);
            this.btnYes.TabIndex = 0;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new Point(308, 116);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(136, 34);
            this.btnNo.TabIndex = 1;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // FormDialogQuestion
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 164);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialogQuestion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogQuestion_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
