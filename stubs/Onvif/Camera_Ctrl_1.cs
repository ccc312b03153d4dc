// Stand-in for the vendor ONVIF video control InimOnvifCTRL_2010.Camera_Ctrl_1 (a video renderer, not rebuilt):
// it keeps the camera settings it is given and draws a blank frame showing them.
using System.Drawing;
using System.Windows.Forms;

namespace InimOnvifCTRL_2010
{
    public class Camera_Ctrl_1 : UserControl
    {
        public string IPAddress { get; set; }
        public int Porta { get; set; }
        public bool IsHttps { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Caching { get; set; }
        public string ProfileToken { get; set; }
        public string ProfileName { get; set; }
        public bool GestiscePTZ { get; set; }
        public string StreamingURI { get; set; }
        public string[] ListaPreset { get; set; }

        private string deviceServiceUrl = "";
        private string mediaServiceUrl = "";
        private string ptzServiceUrl = "";

        public Camera_Ctrl_1()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Takes the camera's service addresses and redraws the frame.</summary>
        public void MyRefreshLight(string deviceServiceUrl, string mediaServiceUrl, string ptzServiceUrl)
        {
            this.deviceServiceUrl = deviceServiceUrl ?? "";
            this.mediaServiceUrl = mediaServiceUrl ?? "";
            this.ptzServiceUrl = ptzServiceUrl ?? "";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string state = (IsHttps ? "https://" : "http://") + IPAddress + ":" + Porta + "\n"
                + ProfileName + " [" + ProfileToken + "]\n"
                + StreamingURI + "\n"
                + "PTZ: " + (GestiscePTZ ? "on" : "off") + "  Presets: " + (ListaPreset == null ? 0 : ListaPreset.Length) + "\n"
                + deviceServiceUrl + "\n" + mediaServiceUrl + "\n" + ptzServiceUrl;
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(state, Font, brush, ClientRectangle);
        }
    }
}
