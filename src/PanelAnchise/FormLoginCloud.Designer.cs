using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormLoginCloud
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblUsername;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPwd;
        private Button btnOk;
        private Button btnCancel;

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
            this.lblTitle = new Label();
            this.lblUsername = new Label();
            this.txtUser = new TextBox();
            this.lblPassword = new Label();
            this.txtPwd = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(328, 30);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new Point(16, 52);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(328, 20);
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(16, 74);
            this.txtUser.MaxLength = 50;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(328, 24);
            this.txtUser.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(16, 106);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(328, 20);
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new Point(16, 128);
            this.txtPwd.MaxLength = 50;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(328, 24);
            this.txtPwd.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(118, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 34);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(234, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormLoginCloud
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 218);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginCloud";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormLoginCloud_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
