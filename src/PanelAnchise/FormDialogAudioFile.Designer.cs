using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormDialogAudioFile
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblLabel;
        private TextBox txtLabel;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblPriority;
        private NumericUpDown nudPriority;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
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
            this.lblLabel = new Label();
            this.txtLabel = new TextBox();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.lblPriority = new Label();
            this.nudPriority = new NumericUpDown();
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(448, 30);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new Point(16, 54);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new Size(120, 24);
            this.lblLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new Point(140, 54);
            this.txtLabel.MaxLength = 20;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(324, 24);
            this.txtLabel.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.Location = new Point(16, 88);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(120, 24);
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(140, 88);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(200, 24);
            this.cmbType.TabIndex = 1;
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new Point(16, 122);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new Size(120, 24);
            this.lblPriority.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudPriority
            // 
            this.nudPriority.Location = new Point(140, 122);
            this.nudPriority.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudPriority.Name = "nudPriority";
            this.nudPriority.Size = new Size(80, 24);
            this.nudPriority.TabIndex = 2;
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(16, 156);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(120, 24);
            this.lblFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(140, 156);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(280, 24);
            this.txtFile.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(426, 154);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(38, 28);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(238, 198);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 34);
            this.btnOk.TabIndex = 5;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(354, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 34);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDialogAudioFile
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 246);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.nudPriority);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialogAudioFile";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPress += new KeyPressEventHandler(this.FormDialogAudioFile_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
