using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogStringa
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TextBox txtVal1;
        public ComboBox cmbVal1;
        private Button btnAggiorna;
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
            this.txtVal1 = new TextBox();
            this.cmbVal1 = new ComboBox();
            this.btnAggiorna = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(408, 44);
            // 
            // txtVal1
            // 
            this.txtVal1.Location = new Point(16, 64);
            this.txtVal1.MaxLength = 100;
            this.txtVal1.Name = "txtVal1";
            this.txtVal1.Size = new Size(408, 24);
            this.txtVal1.TabIndex = 0;
            // 
            // cmbVal1
            // 
            this.cmbVal1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVal1.Location = new Point(16, 64);
            this.cmbVal1.Name = "cmbVal1";
            this.cmbVal1.Size = new Size(120, 24);
            this.cmbVal1.TabIndex = 1;
            // 
            // btnAggiorna
            // 
            this.btnAggiorna.Location = new Point(150, 62);
            this.btnAggiorna.Name = "btnAggiorna";
            this.btnAggiorna.Size = new Size(110, 30);
            this.btnAggiorna.TabIndex = 2;
            this.btnAggiorna.Click += new System.EventHandler(this.btnAggiorna_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(198, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 34);
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(314, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 34);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDialogStringa
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 160);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtVal1);
            this.Controls.Add(this.cmbVal1);
            this.Controls.Add(this.btnAggiorna);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialogStringa";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogStringa_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
