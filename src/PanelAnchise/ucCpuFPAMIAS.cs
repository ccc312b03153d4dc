/*
 * Shows one node's panel as an editable description plus a grid of buttons that open sub-sections.
 * The constructor keeps the main form, the global RAM structure and the index array _A, then sets
 * the captions and styles. On Load, each button's Tag is filled with a target control name and the
 * description is read from LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS. A click pushes the docked
 * view's Tag onto _Main.percorso and asks _Main to add the control named by that Tag. When the
 * handle is destroyed, the text is written back to the same structure while AggiornaStruttura is
 * true.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucCpuFPAMIAS : UserControl
    {
        /// <summary>
        /// Only btnSubSection_Click logs through this; the other click handlers do not catch
        /// exceptions.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into the global structure: _A[0] picks the LanCluster entry and _A[1] the
        /// Nodo, so it needs at least two elements. It is also passed unchanged to every
        /// AggiungiControl call, so the child controls work on the same node.
        /// </summary>
        public int[] _A;
        public int _slot = 0;
        /// <summary>
        /// While true (the default), OnHandleDestroyed copies txtDescrizione back into the
        /// structure; set it to false to drop the edits.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The constructor overwrites this instance with _Main._DatiGlobali, so the caption lookups
        /// use the main form's string table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        // **********************************************************
        //                           NEW
        // **********************************************************
        public ucCpuFPAMIAS(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // A failure here, such as a null Main when _DatiGlobali is read, shows a message box
            // and leaves the control partly initialised.
            try
            {
                InitializeComponent();
                this._Main = Main;
                this._Ram_Globale = Ram_Globale;
                // This must be assigned before ImpostaLingua, which reads StringheGlobali from it.
                this._DatiGlobali = this._Main._DatiGlobali;
                this._A = A;
                // -----------------------
                ImpostaLingua();   // Inizializzo la lingua
                ImpostaGrafica();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialaize " + ex.Message);
            }
        }

        // **********************************************************
        //                            LOAD
        // **********************************************************
        private void ucCase_Load(object sender, EventArgs e)
        {
            try
            {
                // Tags are set before any click can arrive, because btnSubSection_Click reads the
                // clicked button's Tag; a null Tag would throw and only be logged.
                InitTag();
                StructToForm();
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Load " + ex.Message);
            }
        }

        // **********************************************************
        //                         IMPOSTA LINGUA
        // **********************************************************
        private void ImpostaLingua()
        {
            // Each caption is looked up in the shared string table by a pair of numeric keys.
            // btnZoneAudio, btnMixer and btnAudioSector use a different first key from the other
            // controls.
            lblDescrizione.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 100, true);
            btnZoneAudio.Text = StringheFunct.CercaStringa(507, this._DatiGlobali.StringheGlobali, 100, true);
            btnGruppi.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 102, true);
            btnTimers.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 103, true);
            btnEquation.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 104, true);
            btnCodici.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 105, true);
            btnAction.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 107, true);
            btnMappe.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 108, true);
            btnTrigger.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 109, true);
            btnDataOra.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 113, true);
            btnLogger.Text = StringheFunct.CercaStringa(128, this._DatiGlobali.StringheGlobali, 111, true);
            btnMixer.Text = StringheFunct.CercaStringa(507, this._DatiGlobali.StringheGlobali, 102, true);
            btnAudioSector.Text = StringheFunct.CercaStringa(507, this._DatiGlobali.StringheGlobali, 101, true);
        }


        /// <summary>
        /// Applies the shared colour scheme to the control and its panel, the CPU button style to
        /// the grid buttons and the primary style to the edit button, then repaints.
        /// </summary>
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnZoneAudio);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnAction);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnCodici);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnDataOra);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnEquation);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnMixer);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnLogger);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnMappe);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnAudioSector);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnTimers);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnTrigger);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnZoneAudio);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnGruppi);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            this.Refresh();
            this.Invalidate();
        }

        // **********************************************************
        //                          FORM > STRUCT
        // **********************************************************
        public void formTostruct()
        {
            // Throws if _A does not address an existing cluster and node.
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].PanelFPAMIAS.Label = this.txtDescrizione.Text;
        }

        // **********************************************************
        //                          STRUCT > FORM
        // **********************************************************
        private void StructToForm()
        {
            // Runs on Load rather than in the constructor, so the text matches the structure as it
            // stands when the control is first shown.
            this.txtDescrizione.Text = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].PanelFPAMIAS.Label;
        }

        /// <summary>
        /// Saves the description when the control's window goes away, before the base class
        /// finishes tearing it down.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (this.AggiornaStruttura)
                formTostruct();
            base.OnHandleDestroyed(e);
        } // OnHandleDestroyed

        /// <summary>
        /// Sends a form close through the same save path as handle destruction.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        private void pcbCase_Click(object sender, EventArgs e)
        {
            // Records the docked view's Tag before another control is requested.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            // The cabinet picture opens ucRepeaterIAS and passes this control's own name as the
            // second argument, where the grid buttons pass ucLogicProgram.
            _Main.AggiungiControl("ucRepeaterIAS", "ucCpuFPAMIAS", _A, false);
        }

        /// <summary>
        /// Maps each grid button to the control it opens. btnAction's Tag is not read, because
        /// btnAction has its own click handler.
        /// </summary>
        private void InitTag()
        {
            btnGruppi.Tag = "ucGruppiIAS";
            btnTimers.Tag = "ucTimerIAS";
            btnEquation.Tag = "ucEquationIAS";
            btnCodici.Tag = "ucCodeIAS";
            btnZoneAudio.Tag = "ucZoneAudio";
            btnAudioSector.Tag = "ucIASAudioSector";
            btnAction.Tag = "ucActionIAS";
            btnMappe.Tag = "ucMapsCam";
            btnTrigger.Tag = "ucTrigger";
            btnDataOra.Tag = "ucDataOra";
            btnLogger.Tag = "ucLoggerIAS";
            btnMixer.Tag = "ucMixer";
        }

        /// <summary>
        /// Shared handler for every grid button except btnAction; sender is the clicked button, and
        /// any failure is logged rather than shown.
        /// </summary>
        private void btnSubSection_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            try
            {
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _Main.AggiungiControl(btn.Tag.ToString(), "ucLogicProgram", _A, false);
            }
            catch (Exception esto)
            {
                logger.Error(esto.Message);
            }
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            // Unlike the shared handler, this sets pubCommnLine.indice and tipo to 255 before
            // opening ucActionIAS, and it has no exception handling.
            _Main.pubCommnLine.indice = 255;
            _Main.pubCommnLine.tipo = 255;
            _Main.AggiungiControl("ucActionIAS", "ucLogicProgram", _A, false);
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            // Only moves focus; the edited text reaches the structure when the handle is
            // destroyed.
            this.txtDescrizione.Focus();
        }

        private void txtDescrizione_TextChanged(object sender, EventArgs e)
        {
        }

        private void ucCpu_Resize(object sender, EventArgs e)
        {
            // When the panel is shorter than its designed height of 635, four bottom-row buttons
            // move into two extra columns beside rows two and three. For example, at height 600
            // btnCodici moves to (549, 304) and btnMixer to (676, 418).
            if (pnlMain.Size.Height < 635)
            {
                this.btnCodici.Location = new System.Drawing.Point(549, 304);
                this.btnLogger.Location = new System.Drawing.Point(676, 304);
                this.btnDataOra.Location = new System.Drawing.Point(549, 418);
                this.btnMixer.Location = new System.Drawing.Point(676, 418);
            }
        }
    }
}
