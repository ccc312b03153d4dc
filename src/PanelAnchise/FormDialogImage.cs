using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal window that shows one picture (the wiring drawings of the evacuation view), scaled
    /// to fit. A click on the picture, the close button or Escape closes it.
    /// </summary>
    public partial class FormDialogImage : Form
    {
        public FormDialogImage(Image immagine)
        {
            InitializeComponent();
            pcbImage.Image = immagine;
            AnchiseGraphics.SetDefaultColor(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormDialogImage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) Close();
        }
    }
}
