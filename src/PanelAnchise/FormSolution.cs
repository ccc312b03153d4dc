/*
 * Hosts a borderless, centered window whose only content is one solution control, chosen by the
 * mode string given to the constructor. The constructor stores the main form, the global RAM
 * record, the int array and the global data. The Load handler passes these on to an ucSolutionSave
 * or ucSolutionLoad and adds it to mainPanel. The KeyPress handler branches on the same mode and
 * routes Escape to that control type's cancel or exit handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using Microsoft.VisualBasic;

namespace PanelAnchise
{
    public class FormSolution : Form
    {
        /// <summary>
        /// Public defaults of -1 and empty strings; this class never changes them.
        /// </summary>
        public int ID_SOLUZIONE = -1;
        public string NOME_SOLUZIONE = "";
        public string NOME_FILE = "";
        public string ImportFile = "";
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int typeLoad = 0;
        public uint Seconds = 0;
        public int TIPOTEST = 0;
        /// <summary>
        /// Set once at construction and read by both the Load and KeyPress handlers.
        /// </summary>
        private string _mode;
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public FormMain _Main;
        public int DaCloud = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the designer layout and stores its arguments; the child control is not
        /// created until the form loads.
        /// </summary>
        public FormSolution(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali, string mode = "_load")
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = DatiGlobali;
            _mode = mode;
        }

        private void ImpostaLingua()
        {
            
        }
        private void ImpostaGrafica()
        {
            this.Refresh();
            this.Invalidate();
        }
        private void FormSolution_Load(object sender, EventArgs e)
        {
            ImpostaLingua();
            ImpostaGrafica();
            UserControl c = null;
            // "_load", "_openDiag", "_openWT", "_openDocA" and "_openDocB" give an ucSolutionLoad
            // with 0, 1, 2, 3 and 4 in that order; "_save" and "_saveNew" give an ucSolutionSave.
            switch (_mode)
            {
                case "_load": c = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 0); break;
                case "_save": c = new ucSolutionSave(ref _Main, ref _Ram_Globale, _A, this); break;
                case "_saveNew":
                    c = new ucSolutionSave(ref _Main, ref _Ram_Globale, _A, this);
                    // Only "_saveNew" sets onNewSolution; if that throws, a warning is logged and
                    // the control is still added.
                    try
                    {
                        ((ucSolutionSave)c).onNewSolution = true;
                    }
                    catch (Exception err)
                    {
                        logger.Warn("is not possible save on new solution old is overwrite" + err.Message);
                    }
                    break;
                case "_openDiag": c = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 1); break;
                case "_openWT": c = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 2); break;
                case "_openDocA": c = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 3); break;
                case "_openDocB": c = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 4); break;
            }
            // A mode not listed above leaves c null, so the panel stays empty.
            if (c != null) mainPanel.Controls.Add(c);
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused child control sees the key. Every
        /// press in a listed mode builds a control, but only Escape calls its handler.
        /// </summary>
        private void FormSolution_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (_mode)
            {
                case "_save":
                case "_saveNew":
                    ucSolutionSave ucSave = new ucSolutionSave(ref _Main, ref _Ram_Globale, _A, this);
                    if (e.KeyChar == (int)Keys.Escape)
                        ucSave.btnCancel_Click(sender, e);
                    break;
                case "_load":
                case "_openDiag":
                case "_openWT":
                case "_openDocA":
                case "_openDocB":
                    ucSolutionLoad ucLoad = new ucSolutionLoad(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, this, 4);
                    if (e.KeyChar == (int)Keys.Escape)
                        ucLoad.btnEsci_Click(sender, e);
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal and only if it was
            // created; the base class is called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Location = new System.Drawing.Point(10, 10);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(663, 541);
            this.mainPanel.TabIndex = 0;
            // 
            // FormSolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(685, 563);
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormSolution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSolution";
            this.Load += new System.EventHandler(this.FormSolution_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormSolution_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Scrolling, bordered panel that receives the single control added in the Load handler.
        /// </summary>
        private Panel mainPanel;
    }
}
