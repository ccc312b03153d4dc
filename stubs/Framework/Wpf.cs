// Stand-in for the WPF pieces (PresentationFramework / PresentationCore, absent in Mono) that the program calls:
// System.Windows.MessageBox (shown through the WinForms MessageBox), SystemParameters, Media.RotateTransform,
// Media.PixelFormat(s) and the BMP encoder of Media.Imaging. Point and Media.Matrix come from WindowsBase.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Windows
{
    // Same numeric values as the WinForms MessageBoxButtons / MessageBoxIcon / DialogResult enums.
    public enum MessageBoxButton { OK = 0, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxImage { Hand = 16, Question = 32 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText, caption,
                (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)icon);
        }
    }

    public static class SystemParameters
    {
        public static double PrimaryScreenWidth { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width; } }

        public static double PrimaryScreenHeight { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; } }
    }
}

namespace System.Windows.Media
{
    public sealed class RotateTransform
    {
        private readonly double angle, centerX, centerY;

        public RotateTransform(double angle, double centerX, double centerY)
        {
            this.angle = angle;
            this.centerX = centerX;
            this.centerY = centerY;
        }

        public Matrix Value
        {
            get
            {
                Matrix m = Matrix.Identity;
                m.RotateAt(angle, centerX, centerY);
                return m;
            }
        }
    }

    public struct PixelFormat
    {
        internal readonly string Name;
        internal readonly int BitsPerPixel;

        internal PixelFormat(string name, int bitsPerPixel)
        {
            Name = name;
            BitsPerPixel = bitsPerPixel;
        }

        public override string ToString() { return Name; }
    }

    public static class PixelFormats
    {
        public static PixelFormat Default { get { return new PixelFormat("Default", 0); } }
        public static PixelFormat Bgr24 { get { return new PixelFormat("Bgr24", 24); } }
        public static PixelFormat Rgb24 { get { return new PixelFormat("Rgb24", 24); } }
        public static PixelFormat Bgr32 { get { return new PixelFormat("Bgr32", 32); } }
        public static PixelFormat Gray8 { get { return new PixelFormat("Gray8", 8); } }
        public static PixelFormat Gray16 { get { return new PixelFormat("Gray16", 16); } }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource
    {
        internal int Width, Height, Stride;
        internal double DpiX, DpiY;
        internal PixelFormat Format;
        internal byte[] Pixels;

        // The palette is not used by the formats the program passes.
        public static BitmapSource Create(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat,
            object palette, IntPtr buffer, int bufferSize, int stride)
        {
            if (pixelFormat.BitsPerPixel == 0 || stride < (pixelWidth * pixelFormat.BitsPerPixel + 7) / 8 || bufferSize < stride * pixelHeight)
                throw new ArgumentException("Invalid pixel format, stride or buffer size.");
            BitmapSource s = new BitmapSource { Width = pixelWidth, Height = pixelHeight, DpiX = dpiX, DpiY = dpiY, Format = pixelFormat, Stride = stride };
            s.Pixels = new byte[stride * pixelHeight];
            Marshal.Copy(buffer, s.Pixels, 0, s.Pixels.Length);
            return s;
        }

        internal Color GetPixel(int x, int y)
        {
            int i = y * Stride + x * Format.BitsPerPixel / 8;
            switch (Format.Name)
            {
                case "Bgr24":
                case "Bgr32": return Color.FromArgb(Pixels[i + 2], Pixels[i + 1], Pixels[i]);
                case "Rgb24": return Color.FromArgb(Pixels[i], Pixels[i + 1], Pixels[i + 2]);
                case "Gray8": return Color.FromArgb(Pixels[i], Pixels[i], Pixels[i]);
                default: return Color.FromArgb(Pixels[i + 1], Pixels[i + 1], Pixels[i + 1]); // Gray16, little-endian: high byte
            }
        }
    }

    public sealed class BitmapFrame : BitmapSource
    {
        public static BitmapFrame Create(BitmapSource source)
        {
            return new BitmapFrame { Width = source.Width, Height = source.Height, Stride = source.Stride, DpiX = source.DpiX, DpiY = source.DpiY, Format = source.Format, Pixels = source.Pixels };
        }
    }

    public sealed class BmpBitmapEncoder
    {
        public IList<BitmapFrame> Frames { get; } = new List<BitmapFrame>();

        // A BMP holds one image: the first frame is written as 24-bit BMP.
        public void Save(Stream stream)
        {
            BitmapFrame f = Frames[0];
            using (Bitmap bmp = new Bitmap(f.Width, f.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < f.Height; y++)
                    for (int x = 0; x < f.Width; x++)
                        bmp.SetPixel(x, y, f.GetPixel(x, y));
                if (f.DpiX > 0 && f.DpiY > 0)
                    bmp.SetResolution((float)f.DpiX, (float)f.DpiY);
                bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }
    }
}
