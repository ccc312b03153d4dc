/*
 * Lets the user drag a fixed-ratio rectangle over a zoomed picture and saves that part of the
 * image as a new PNG. The selection stays in control coordinates while dragging and is turned into
 * image pixels only when OK is pressed, using the zoom scale and the centring offsets of the
 * picture box. ExternalLoad must be called before the form is shown; otherwise there is no image
 * and OK just closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Crops an image chosen by ucImg / frLanMapProperty. The picture is shown scaled; dragging
    /// draws the crop rectangle, held to the width:height ratio given by the last two
    /// constructor arguments. OK writes the crop as PNG to the temp folder and sets filename;
    /// without a crop filename stays the loaded file.
    /// </summary>
    public class ImageCropForm : Form
    {
        public string filename = "";
        private string _modello;
        private int _ratioW, _ratioH;
        private Bitmap _image;
        private PictureBox pcbImage = new PictureBox();
        private Button btnOk = new Button();
        private Rectangle _sel = Rectangle.Empty;
        private Point _start;

        public ImageCropForm(Icon icon, string modello, int ratioW, int ratioH)
        {
            Icon = icon;
            _modello = modello;
            // Clamping both values to at least 1 keeps the height formula in the mouse handler
            // from dividing by zero.
            _ratioW = Math.Max(1, ratioW);
            _ratioH = Math.Max(1, ratioH);
            Text = modello;
            Size = new Size(900, 640);
            StartPosition = FormStartPosition.CenterParent;
            pcbImage.Dock = DockStyle.Fill;
            pcbImage.SizeMode = PictureBoxSizeMode.Zoom;
            // A new press clears the old selection, so a click without a drag leaves nothing to
            // crop.
            pcbImage.MouseDown += (s, e) => { _start = e.Location; _sel = Rectangle.Empty; };
            pcbImage.MouseMove += pcbImage_MouseMove;
            pcbImage.Paint += (s, e) => { if (_sel.Width > 0) using (Pen p = new Pen(Color.Red, 2)) e.Graphics.DrawRectangle(p, _sel); };
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Height = 36;
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            Controls.Add(pcbImage);
            Controls.Add(btnOk);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
        }

        public void ExternalLoad(string path)
        {
            filename = path;
            // The pixels are copied into a new Bitmap and the loaded image is disposed, so the
            // source file is not held open while the form is up.
            using (Image img = Image.FromFile(path)) _image = new Bitmap(img);
            pcbImage.Image = _image;
        }

        private void pcbImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            int w = Math.Abs(e.X - _start.X);
            // Height follows the horizontal drag only: with ratio 16:9, a drag of 320 pixels gives
            // 180. The vertical mouse position only decides whether the box grows up or down.
            int h = w * _ratioH / _ratioW;
            _sel = new Rectangle(Math.Min(_start.X, e.X), e.Y < _start.Y ? _start.Y - h : _start.Y, w, h);
            pcbImage.Invalidate();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_image != null && _sel.Width > 0 && _sel.Height > 0)
            {
                // The selection is in control coordinates; the image is drawn scaled and centred.
                float scale = Math.Min((float)pcbImage.Width / _image.Width, (float)pcbImage.Height / _image.Height);
                float offX = (pcbImage.Width - _image.Width * scale) / 2, offY = (pcbImage.Height - _image.Height * scale) / 2;
                // Example: a 900 by 600 box showing an 1800 by 900 image has scale 0.5 and offsets
                // 0 and 75, so a selection at 100,175 of 200 by 100 becomes pixels 200,200 of 400
                // by 200. Intersect trims any part lying in the empty bands.
                Rectangle src = Rectangle.Intersect(new Rectangle((int)((_sel.X - offX) / scale), (int)((_sel.Y - offY) / scale),
                    (int)(_sel.Width / scale), (int)(_sel.Height / scale)), new Rectangle(0, 0, _image.Width, _image.Height));
                if (src.Width > 0 && src.Height > 0)
                {
                    using (Bitmap crop = _image.Clone(src, _image.PixelFormat))
                    {
                        // Ticks make each name distinct, and the file is left in the temp folder
                        // for the caller to use.
                        filename = Path.Combine(Path.GetTempPath(), "crop_" + DateTime.Now.Ticks.ToString() + ".png");
                        crop.Save(filename, ImageFormat.Png);
                    }
                }
            }
            Close();
        }
    }
}
