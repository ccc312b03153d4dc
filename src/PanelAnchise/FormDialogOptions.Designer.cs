using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogOptions
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Button btnOption1;
        private Button btnOption2;
        private Button btnOption3;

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
            this.btnOption1 = new Button();
            this.btnOption2 = new Button();
            this.btnOption3 = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(16, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(488, 110);
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOption1
            // 
            this.btnOption1.Location = new Point(16, 130);
            this.btnOption1.Name = "btnOption1";
            this.btnOption1.Size = new Size(488, 34);
            this.btnOption1.TabIndex = 0;
            this.btnOption1.Tag = DialogResult.Yes;
            this.btnOption1.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnOption2
            // 
            this.btnOption2.Location = new Point(16, 170);
            this.btnOption2.Name = "btnOption2";
            this.btnOption2.Size = new Size(488, 34);
            this.btnOption2.TabIndex = 1;
            this.btnOption2.Tag = DialogResult.No;
            this.btnOption2.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnOption3
            // 
            this.btnOption3.Location = new Point(16, 210);
            this.btnOption3.Name = "btnOption3";
            this.btnOption3.Size = new Size(488, 34);
            this.btnOption3.TabIndex = 2;
            this.btnOption3.Tag = DialogResult.Ignore;
            this.btnOption3.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // FormDialogOptions
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 258);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOption1);
            this.Controls.Add(this.btnOption2);
            this.Controls.Add(this.btnOption3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialogOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogOptions_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
