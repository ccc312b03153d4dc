using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormProgres
    {
        private System.ComponentModel.IContainer components = null;
        public Label lblStato;
        public ProgressBar pbbReW;
        private Button btnStop;
        private Timer tmrChiudi;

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
            this.components = new System.ComponentModel.Container();
            this.lblStato = new Label();
            this.pbbReW = new ProgressBar();
            this.btnStop = new Button();
            this.tmrChiudi = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lblStato
            // 
            this.lblStato.Location = new Point(16, 12);
            this.lblStato.Name = "lblStato";
            this.lblStato.Size = new Size(408, 44);
            this.lblStato.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbbReW
            // 
            this.pbbReW.Location = new Point(16, 62);
            this.pbbReW.Name = "pbbReW";
            this.pbbReW.Size = new Size(408, 20);
            // 
            // btnStop
            // 
            this.btnStop.Location = new Point(314, 94);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(110, 34);
            this.btnStop.TabIndex = 0;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // tmrChiudi
            // 
            this.tmrChiudi.Interval = 700;
            this.tmrChiudi.Tick += new System.EventHandler(this.tmrChiudi_Tick);
            // 
            // FormProgres
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 142);
            this.ControlBox = false;
            this.Controls.Add(this.lblStato);
            this.Controls.Add(this.pbbReW);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgres";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FormProgres_Shown);
            this.ResumeLayout(false);
        }
    }
}
