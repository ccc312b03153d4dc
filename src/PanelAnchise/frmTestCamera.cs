/*
 * A tool window that hosts one ONVIF camera control filling its client area. The constructor
 * copies the connection, credential, profile, stream and preset arguments onto that control and
 * only then starts it with the device, media and PTZ service URLs. Pressing Escape closes the
 * window.
 */
using System;

namespace PanelAnchise
{
    public class frmTestCamera : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public frmTestCamera(string IPAddress, int Porta, bool isHTTPS, string UserName, string Password, int IDProfilo, String Descrizione, string TokenProfilo,
             string StreamURI, string sPTZ,
             string NomeProfilo, string[] ListaPreset, string device_service_url, string media_service_url, string ptz_service_url)
        {
            InimOnvifCTRL_2010.Camera_Ctrl_1 NewCC1 = new InimOnvifCTRL_2010.Camera_Ctrl_1();

            InitializeComponent();
            // Set after InitializeComponent, so the caller's description replaces the designer's
            // default caption.
            this.Text = Descrizione;

            NewCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(NewCC1);
            NewCC1.IPAddress = IPAddress;
            NewCC1.Porta = Porta;
            NewCC1.IsHttps = isHTTPS;
            NewCC1.UserName = UserName;
            NewCC1.Password = Password;
            NewCC1.Caching = 400;
            NewCC1.ProfileToken = TokenProfilo;
            NewCC1.ProfileName = NomeProfilo;
            // Only the exact string "1" enables PTZ handling; any other value, including null,
            // disables it.
            NewCC1.GestiscePTZ = (sPTZ == "1" ? true : false);
            NewCC1.StreamingURI = StreamURI;
            NewCC1.ListaPreset = ListaPreset;



            // Called last, once every property above has been assigned, so the control starts with
            // the full configuration.
            NewCC1.MyRefreshLight(device_service_url, media_service_url, ptz_service_url);
        }
        private void frmTestCamera_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // For an enum, GetHashCode returns its underlying value, here 27, the same code as the
            // ESC character; KeyPreview lets the form see the key before the hosted control does.
            if (e.KeyChar == System.Windows.Forms.Keys.Escape.GetHashCode())
                this.Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTestCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestCamera";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTestCamera";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTestCamera_KeyPress);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
