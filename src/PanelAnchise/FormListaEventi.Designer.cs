using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormListaEventi
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblStart;
        private ComboBox cmbStart;
        private Label lblStop;
        private ComboBox cmbStop;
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
            this.lblStart = new Label();
            this.cmbStart = new ComboBox();
            this.lblStop = new Label();
            this.cmbStop = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(448, 30);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStart
            // 
            this.lblStart.Location = new Point(16, 52);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(448, 20);
            // 
            // cmbStart
            // 
            this.cmbStart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStart.Location = new Point(16, 74);
            this.cmbStart.Name = "cmbStart";
            this.cmbStart.Size = new Size(448, 24);
            this.cmbStart.TabIndex = 0;
            this.cmbStart.SelectionChangeCommitted += new System.EventHandler(this.cmbStart_SelectionChangeCommitted);
            // 
            // lblStop
            // 
            this.lblStop.Location = new Point(16, 106);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new Size(448, 20);
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStop.Location = new Point(16, 128);
            this.cmbStop.Name = "cmbStop";
            this.cmbStop.Size = new Size(448, 24);
            this.cmbStop.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(238, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 34);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(354, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormListaEventi
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 218);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.cmbStart);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.cmbStop);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListaEventi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormListaEventi_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormListaEventi_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
