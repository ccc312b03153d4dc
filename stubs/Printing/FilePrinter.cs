// Stand-in for the printer: Mono prints only through CUPS and, with no printer installed, PrintDocument throws
// InvalidPrinterException. The document's pages are drawn on A4 bitmaps (1/100 inch, as a printer's Graphics) and
// written as one PDF file in the Print folder beside the program, like a print-to-PDF printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace System.Drawing.Printing
{
    public static class FilePrinter
    {
        /// <summary>True when the system has no printer, so the document goes to a file.</summary>
        public static bool NoPrinter { get { return PrinterSettings.InstalledPrinters.Count == 0; } }

        public static string Folder { get { return Path.Combine(Application.StartupPath, "Print"); } }

        /// <summary>Raises the document's BeginPrint, PrintPage (while HasMorePages) and EndPrint events and writes the pages to a PDF file; returns its path.</summary>
        public static string Print(PrintDocument doc, bool landscape)
        {
            Size page = landscape ? new Size(1169, 827) : new Size(827, 1169);
            Rectangle margini = new Rectangle(100, 100, page.Width - 200, page.Height - 200);
            Func<string, object, object> evento = (nome, args) =>
                typeof(PrintDocument).GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { args });
            List<byte[]> pagine = new List<byte[]>();
            evento("OnBeginPrint", new PrintEventArgs());
            bool altre = true;
            while (altre && pagine.Count < 500)
            {
                using (Bitmap bmp = new Bitmap(page.Width * 2, page.Height * 2))
                using (Graphics g = Graphics.FromImage(bmp))
                using (MemoryStream ms = new MemoryStream())
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(2, 2);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, margini, new Rectangle(Point.Empty, page), new PageSettings());
                    evento("OnPrintPage", e);
                    altre = e.HasMorePages && !e.Cancel;
                    bmp.Save(ms, ImageFormat.Jpeg);
                    pagine.Add(ms.ToArray());
                }
            }
            evento("OnEndPrint", new PrintEventArgs());
            Directory.CreateDirectory(Folder);
            string nomeFile = (string.IsNullOrEmpty(doc.DocumentName) ? "document" : doc.DocumentName);
            foreach (char c in Path.GetInvalidFileNameChars()) nomeFile = nomeFile.Replace(c, '_');
            string path = Path.Combine(Folder, nomeFile + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".pdf");
            ScriviPdf(path, pagine, page.Width * 2, page.Height * 2, page.Width * 0.72, page.Height * 0.72);
            return path;
        }

        /// <summary>A PDF with one JPEG image filling each page (objects: catalog, page tree, then page, content, image per page).</summary>
        private static void ScriviPdf(string path, List<byte[]> pagine, int px, int py, double pt_x, double pt_y)
        {
            using (FileStream f = new FileStream(path, FileMode.Create))
            {
                List<long> offset = new List<long>();
                Action<string> testo = s => { byte[] b = Encoding.ASCII.GetBytes(s); f.Write(b, 0, b.Length); };
                Action<int> oggetto = n => { offset.Add(f.Position); testo(n + " 0 obj\n"); };
                string w = pt_x.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
                string h = pt_y.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
                testo("%PDF-1.4\n");
                oggetto(1);
                testo("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
                oggetto(2);
                StringBuilder kids = new StringBuilder();
                for (int i = 0; i < pagine.Count; i++) kids.Append((3 + i * 3) + " 0 R ");
                testo("<< /Type /Pages /Kids [" + kids + "] /Count " + pagine.Count + " >>\nendobj\n");
                for (int i = 0; i < pagine.Count; i++)
                {
                    int n = 3 + i * 3;
                    string contenuto = "q " + w + " 0 0 " + h + " 0 0 cm /Im0 Do Q";
                    oggetto(n);
                    testo("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h + "] /Resources << /XObject << /Im0 " + (n + 2) + " 0 R >> >> /Contents " + (n + 1) + " 0 R >>\nendobj\n");
                    oggetto(n + 1);
                    testo("<< /Length " + contenuto.Length + " >>\nstream\n" + contenuto + "\nendstream\nendobj\n");
                    oggetto(n + 2);
                    testo("<< /Type /XObject /Subtype /Image /Width " + px + " /Height " + py + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + pagine[i].Length + " >>\nstream\n");
                    f.Write(pagine[i], 0, pagine[i].Length);
                    testo("\nendstream\nendobj\n");
                }
                long xref = f.Position;
                testo("xref\n0 " + (offset.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offset) testo(o.ToString("0000000000") + " 00000 n \n");
                testo("trailer\n<< /Size " + (offset.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }
}
