/*
 * Shows one picture that fills the control and zooms to fit, starting with the empty-cabinet
 * image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Picture of one cabinet of a panel; the info pages keep four of them (Cabinet[4]).
    /// </summary>
    public class ucCabinet : UserControl
    {
        private PictureBox pbCabinet;

        public ucCabinet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout stays suspended while the picture box is set up, so it is laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbCabinet = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCabinet)).BeginInit();
            this.SuspendLayout();
            // 
            // pbCabinet
            // 
            this.pbCabinet.Dock = DockStyle.Fill;
            this.pbCabinet.Image = Properties.Resources.cabinet_empty;
            this.pbCabinet.Name = "pbCabinet";
            this.pbCabinet.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // ucCabinet
            // 
            this.Controls.Add(this.pbCabinet);
            this.Name = "ucCabinet";
            this.Size = new Size(120, 160);
            ((System.ComponentModel.ISupportInitialize)(this.pbCabinet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
