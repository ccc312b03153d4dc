/*
 * A Windows Forms user control that shows and edits the mixer of one amplifier module: three
 * channels (emergency, voice, music), each with high, mid and low equalizer knobs and a volume
 * slider, plus 16 source indicators, play and stop buttons and a settings button. StructToForm
 * loads the controls from the shared RAM structure while inStructToForm is set. User changes go
 * through the ValueChanged handlers, which call FormToStruct and then ScriviVolumi. ScriviVolumi
 * builds a fresh communication channel from the node's channel settings and sends either the mixer
 * values or a local audio start or stop, retrying up to 8 times. FormToStructBck and IFChange form
 * a separate snapshot-and-compare pair over the same 12 values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Http;

namespace PanelAnchise
{
    /// <summary>
    /// One instance edits one module, selected by _A[0] (the LanCluster entry), _A[1] (the Nodo
    /// entry) and _Amp (the IFAMAMPModulePrg entry). Every method reads and writes through that
    /// path.
    /// </summary>
    public class ucMixerAmp : UserControl
    {
        public FormMain _Main;
        /// <summary>
        /// Index into IFAMAMPModulePrg. ScriviVolumi also sends it as a byte, so a value above 255
        /// makes Convert.ToByte throw there, and the send returns false.
        /// </summary>
        public int _Amp = 0;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Two-element path where [0] selects the cluster and [1] the node, both within
        /// _Ram_Globale. The array reference is stored as given, so the caller and this control see
        /// the same elements.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Set to true by each run of the knob or slider handler, including runs while
        /// inStructToForm is set. In this class, only the constructor sets it back to false.
        /// </summary>
        public bool ChangeVolumi = false;
        /// <summary>
        /// Replaced by a new AnchiseComm on every ScriviVolumi call, so it holds the connection of
        /// the most recent send.
        /// </summary>
        public AnchiseComm _Comm;
        /// <summary>
        /// Settings object handed to each new AnchiseComm. ScriviVolumi then fills in the address,
        /// port and type fields from RAM on _Comm._myCanale before opening.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Inside this class, the name EventHandler means the nested delegate declared at the
        /// bottom, not System.EventHandler. The designer code spells out the System type for the
        /// control events.
        /// </summary>
        public event EventHandler ApriStipa = delegate { };
        /// <summary>
        /// Starts at -1 and is set to 1 by the Stipa button. Nothing in this class sets it back.
        /// </summary>
        public int ApriStipaFlag = -1;
        /// <summary>
        /// Guard read by both ValueChanged handlers. While it is true, control changes update the
        /// labels but are neither written to RAM nor sent.
        /// </summary>
        public bool inStructToForm = false;

        /// <summary>
        /// Container that owns the non-control components. ImgStati is created with it, so Dispose
        /// releases the image list too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Gary.Perkin.UserControls.vuMeterLED vumEmer;
        private Gary.Perkin.UserControls.vuMeterLED vumVoice;
        private Gary.Perkin.UserControls.vuMeterLED vumMusic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblZona;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPlay;
        public Label lblLabel;
        public Label label7;
        public Label label8;
        public Label label9;
        private Panel pnlLocalSource;
        private PictureBox pcbEC8;
        private PictureBox pcbEC7;
        private PictureBox pcbEC6;
        private PictureBox pcbEC5;
        private PictureBox pcbEC4;
        private PictureBox pcbEC3;
        private PictureBox pcbEC2;
        private PictureBox pcbEC1;
        private Panel panel4;
        private PictureBox pcbIC8;
        private PictureBox pcbIC7;
        private PictureBox pcbIC6;
        private PictureBox pcbIC5;
        private PictureBox pcbIC4;
        private PictureBox pcbIC3;
        private PictureBox pcbIC2;
        private PictureBox pcbIC1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private KnobControl.KnobControl nudEmerHigh;
        private KnobControl.KnobControl nudVoiceHigh;
        private KnobControl.KnobControl nudMusicHigh;
        private KnobControl.KnobControl nudMusicMid;
        private KnobControl.KnobControl nudVoiceMid;
        private KnobControl.KnobControl nudEmerMid;
        private KnobControl.KnobControl nudMusicLow;
        private KnobControl.KnobControl nudVoiceLow;
        private KnobControl.KnobControl nudEmerLow;
        private Label lblEmerHigh;
        private Label lblVoiceHigh;
        private Label lblMusicHigh;
        private Label lblMusicMid;
        private Label lblVoiceMid;
        private Label lblEmerMid;
        private Label lblMusicLow;
        private Label lblVoiceLow;
        private Label lblEmerLow;
        private Label lblMusicVol;
        private Label lblVoiceVol;
        private Label lblEmerVol;
        private ColorSlider.ColorSlider trcEmerVol;
        private ColorSlider.ColorSlider trcVoiceVol;
        private ColorSlider.ColorSlider trcMusicVol;
        private System.Windows.Forms.Button btnStipa;
        /// <summary>
        /// Status images for the source indicators, with keys set at indexes 0 through 5 in
        /// InitializeComponent.
        /// </summary>
        private ImageList ImgStati;
        private System.Windows.Forms.Button btnSetting;



        /// <summary>
        /// Main and Ram_Globale arrive by ref but are only stored in fields. InitializeComponent
        /// runs first, so the controls exist before any other method touches them.
        /// </summary>
        public ucMixerAmp(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, int Amp)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // This replaces the instance created by the field initializer, so the control shares
            // FormMain's global data.
            _DatiGlobali = _Main._DatiGlobali;
            _Amp = Amp;
            // Cleared so that a newly built control starts with no pending volume change. The knob
            // and slider handlers set it on every change.
            ChangeVolumi = false;
        }
        /// <summary>
        /// Writes all 12 control values into the module's RAM slots and leaves the Bck fields
        /// alone, so IFChange still compares against the last snapshot. It is called by both
        /// handlers just before each send.
        /// </summary>
        public void FormToStruct()
        {
            // Equalizer and Volume slots are 0 = emergency, 1 = music, 2 = voice. StructToForm
            // reads them back with the same mapping. Convert.ToByte throws OverflowException
            // outside 0..255; the knobs and sliders are limited to 0..100. The slider values are
            // decimal and are rounded to the nearest integer, with ties going to the even number.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].High = Convert.ToByte(nudEmerHigh.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].Mid = Convert.ToByte(nudEmerMid.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].Low = Convert.ToByte(nudEmerLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[0] = Convert.ToByte(trcEmerVol.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].High = Convert.ToByte(nudMusicHigh.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].Mid = Convert.ToByte(nudMusicMid.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].Low = Convert.ToByte(nudMusicLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[1] = Convert.ToByte(trcMusicVol.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].High = Convert.ToByte(nudVoiceHigh.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].Mid = Convert.ToByte(nudVoiceMid.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].Low = Convert.ToByte(nudVoiceLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[2] = Convert.ToByte(trcVoiceVol.Value);
        }
        /// <summary>
        /// Takes a snapshot of the current equalizer and volume values, so that IFChange can tell
        /// whether anything changed since.
        /// </summary>
        public void FormToStructBck()
        {
            // One pass per channel slot 0, 1 and 2, copying High, Mid, Low and Volume into their
            // Bck counterparts.
            for (int i = 0; i < 3; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckHigh = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].High;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckMid = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].Mid;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckLow = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].Low;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.BckVolume[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[i];
            }
        }
        /// <summary>
        /// Returns true as soon as any of the 12 values differs from its snapshot. The result is
        /// only meaningful after FormToStructBck has run at least once.
        /// </summary>
        public bool IFChange()
        {
            // Starts false, so identical values in all 12 pairs give false.
            bool isChange = false;
            // Within a slot, the checks run in the order High, Mid, Low, Volume. A break only
            // leaves the for loop, and the method then returns the flag.
            for (int i = 0; i < 3; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckHigh != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].High)
                {
                    isChange = true;
                    break;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckMid != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].Mid)
                {
                    isChange = true;
                    break;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].BckLow != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[i].Low)
                {
                    isChange = true;
                    break;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.BckVolume[i] != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[i])
                {
                    isChange = true;
                    break;
                }
            }
            return isChange;
        }
        /// <summary>
        /// Zeroes every control with the guard set, so nothing is written to RAM or sent. The value
        /// labels still update.
        /// </summary>
        public void ResetAmpTrack()
        {
            // Set before the first assignment, because each Value assignment can raise
            // ValueChanged.
            inStructToForm = true;
            /* EMER */
            nudEmerHigh.Value = 0;
            nudEmerMid.Value = 0;
            nudEmerLow.Value = 0;
            trcEmerVol.Value = 0;
            /* VOICE */
            nudVoiceHigh.Value = 0;
            nudVoiceMid.Value = 0;
            nudVoiceLow.Value = 0;
            trcVoiceVol.Value = 0;
            /* MUSIC */
            nudMusicHigh.Value = 0;
            nudMusicMid.Value = 0;
            nudMusicLow.Value = 0;
            trcMusicVol.Value = 0;
            // Cleared only after all 12 controls are zeroed, so none of these changes reach
            // FormToStruct.
            inStructToForm = false;
        }
        /// <summary>
        /// Loads the module label, zone label, 12 equalizer and volume values and the play/stop
        /// enabling from RAM into the controls. It is also called after the settings dialog closes.
        /// </summary>
        public void StructToForm()
        {
            inStructToForm = true;
            // The module label is copied as it is, with no length or null handling.
            lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].Label;
            // Zones above 1000 leave lblZona showing its previous text. A zone of 1000 or less is
            // used directly as an index into AudioZone.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Zone <= 1000) lblZona.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Zone].Label; 
            /* EMER */
            nudEmerHigh.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].High;
            nudEmerMid.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].Mid;
            nudEmerLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[0].Low;
            trcEmerVol.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[0];
            /* VOICE */
            nudVoiceHigh.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].High;
            nudVoiceMid.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].Mid;
            nudVoiceLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[2].Low;
            trcVoiceVol.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[2];
            /* MUSIC */
            nudMusicHigh.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].High;
            nudMusicMid.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].Mid;
            nudMusicLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Equalizer[1].Low;
            trcMusicVol.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AmpBoardParams.Volume[1];

            // Play and Stop are enabled only when isActiveLocalAudio is 1. Any other value
            // disables both.
            if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].isActiveLocalAudio == 1)
            {
                btnPlay.Enabled = true;
                btnStop.Enabled = true;
            }
            else
            {
                btnPlay.Enabled = false;
                btnStop.Enabled = false;
            }
       
            // Cleared only after every control is set, so the guard covers the label, the zone and
            // all 12 values.
            inStructToForm = false;
        }

        private void nudEmerHigh_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Apre la finestra dei settaggi dell'amp
        /// </summary>
        public void ApriSettingAmp()
        {
            // The whole open, reload and send sequence sits inside one try, so a failure at any
            // step skips the remaining steps.
            try
            {
                string Descrizione = "";
                Descrizione += "_emrgency";
                // The dialog edits the same RAM structure by reference. After it closes, the form
                // is reloaded and the volumes are sent. Any exception raised by the dialog, the
                // reload or the send is swallowed.
                FormMixerAmp Form3 = new FormMixerAmp(ref _Main, ref _Ram_Globale, _A, _Amp, Descrizione, 0);
                Form3.ShowDialog();
                /* Alla chiusura della finestra di setting riaggiorno il Form */
                StructToForm();
                // ScriviVolumi(0) sends the mixer values that the dialog may have changed. Its
                // result is not checked.
                ScriviVolumi(0);
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Shared ValueChanged handler for all nine knobs. It relies on each knob's Tag being "0",
        /// "1" or "2" and on its Name containing High, Mid or Low, which InitializeComponent sets.
        /// A null Tag would throw at ToString.
        /// </summary>
        private void nudEmerHigh_ValueChanged_1(object Sender)
        {
            // The cast assumes only KnobControl senders, which holds for the nine knobs wired to
            // this handler.
            KnobControl.KnobControl knob = (KnobControl.KnobControl)Sender;
            String labelEq = "lbl";
            // The Tag numbers the channels 0 Emer, 1 Voice, 2 Music. This is only used to build
            // the label name. Equalizer indexes in RAM follow a different order: 0 Emer, 1 Music,
            // 2 Voice.
            switch (knob.Tag.ToString())
            {
                case "0":
                    labelEq += "Emer";
                    // High is tested before Mid and Low, so a name containing more than one of
                    // these takes the first match. A name containing none adds no band part.
                    if (knob.Name.Contains("High"))
                    {
                        labelEq += "High";
                    }
                    else if (knob.Name.Contains("Mid"))
                    {
                        labelEq += "Mid";
                    }
                    else if (knob.Name.Contains("Low"))
                    {
                        labelEq += "Low";
                    }
                    break;
                case "1":
                    labelEq += "Voice";
                    if (knob.Name.Contains("High"))
                    {
                        labelEq += "High";
                    }
                    else if (knob.Name.Contains("Mid"))
                    {
                        labelEq += "Mid";
                    }
                    else if (knob.Name.Contains("Low"))
                    {
                        labelEq += "Low";
                    }
                    break;
                case "2":
                    labelEq += "Music";
                    if (knob.Name.Contains("High"))
                    {
                        labelEq += "High";
                    }
                    else if (knob.Name.Contains("Mid"))
                    {
                        labelEq += "Mid";
                    }
                    else if (knob.Name.Contains("Low"))
                    {
                        labelEq += "Low";
                    }
                    break;
                // An unknown Tag leaves the name as "lbl". Find matches no label, so only the
                // store and send steps run.
                default:
                    break;
            }
            // The name is built as "lbl" + channel + band, for example "lblVoiceMid". If the name
            // matches no label, the label update is skipped, but the value is still stored and
            // sent.
            if (this.Controls.Find(labelEq, true).Length != 0)
            {
                // Find searches nested containers as well. The first match is used, and Find runs
                // a second time here.
                Label _wLbl = (Label)this.Controls.Find(labelEq, true)[0];
                _wLbl.Text = knob.Value.ToString();
            }
            ChangeVolumi = true;
            // StructToForm and ResetAmpTrack set this flag while they load the controls, because
            // each assignment raises ValueChanged. Without the guard, loading a form would write
            // every value back to RAM and send it to the panel once per control.
            if (!inStructToForm)
            {
                // The RAM copy is updated before sending, because ScriviVolumiMIXER receives
                // _Ram_Globale and sends from it, not from the controls.
                FormToStruct();
                // Every knob step triggers a full write and send round. The result is discarded,
                // so a failed send leaves RAM updated but gives no feedback to the user.
                ScriviVolumi(0);
            }
        }
        /// <summary>
        /// Shared ValueChanged handler for the three sliders. It builds names such as "lblMusicVol"
        /// from Tag "2", where Tag uses the same 0 Emer, 1 Voice, 2 Music order as the knobs.
        /// </summary>
        private void trcEmerVol_ValueChanged(object sender, EventArgs e)
        {
            ColorSlider.ColorSlider wTrc = (ColorSlider.ColorSlider)sender;
            String labelEq = "lbl";
            switch (wTrc.Tag.ToString())
            {
                case "0":
                    labelEq += "Emer";
                    break;
                case "1":
                    labelEq += "Voice";
                    break;
                case "2":
                    labelEq += "Music";
                    break;
                // An unknown Tag gives "lblVol", which matches no control, so the label is left
                // unchanged.
                default:
                    break;
            }
            labelEq += "Vol";
            if (this.Controls.Find(labelEq, true).Length != 0)
            {
                Label _wLbl = (Label)this.Controls.Find(labelEq, true)[0];
                // Value is decimal, so the label shows the slider's own decimal text, while
                // FormToStruct stores the rounded byte.
                _wLbl.Text = wTrc.Value.ToString();
            }
            ChangeVolumi = true;
            // Same guard as the knob handler, so volumes loaded from RAM are not sent straight
            // back to the panel.
            if (!inStructToForm)
            {
                FormToStruct();
                // Like the knob handler, this sends once per slider change and ignores the result.
                ScriviVolumi(0);
            }
        }


        /* Apri stipa */
        private void btnStipa_Click(object sender, EventArgs e)
        {
            // The flag is set before the event is raised so that handlers can read it.
            ApriStipaFlag = 1;
            // The event is initialized with an empty delegate, so raising it with no subscribers
            // does not throw.
            ApriStipa(this, EventArgs.Empty);
        }

        /// <summary>
        /// index must be 1..8 to match pcbIC1..pcbIC8, or Find returns nothing and [0] throws.
        /// value indexes ImgStati, which holds images 0..5.
        /// </summary>
        public void AggiornaInternalAudioSource(int index, int value)
        {
            // Find is called with searchAllChildren true, because pcbIC1 to pcbIC8 sit inside
            // panel4, not directly on the control. For example, index 3 and value 1 set pcbIC3 to
            // image 1.
            PictureBox _Pcb = ((PictureBox)this.Controls.Find("pcbIC" + index, true)[0]);
            _Pcb.Image = ImgStati.Images[value];
            // Refresh repaints the picture at once, instead of waiting for the next paint cycle.
            _Pcb.Refresh();
        }
        /// <summary>
        /// Same rules as the internal sources, applied to pcbEC1..pcbEC8.
        /// </summary>
        public void AggiornaExternalAudioSource(int index, int value)
        {
            // pcbEC1 to pcbEC8 sit inside pnlLocalSource. An index outside 1 to 8 yields an empty
            // array, and [0] throws IndexOutOfRangeException.
            PictureBox _Pcb = ((PictureBox)this.Controls.Find("pcbEC" + index, true)[0]);
            _Pcb.Image = ImgStati.Images[value];
            _Pcb.Refresh();
        }
        /// <summary>
        /// Image 0 of ImgStati is used as the idle state for all 16 source indicators.
        /// </summary>
        public void ResetAudioSource()
        {
            // Indexes run 1 to 8 inclusive, matching the control name suffixes. Each pass resets
            // one external and one internal indicator.
            for (int i = 1; i <= 8; i++)
            {
                /* External */
                PictureBox _Pcb = ((PictureBox)this.Controls.Find("pcbEC" + i, true)[0]);
                _Pcb.Image = ImgStati.Images[0];
                _Pcb.Refresh();

                /* Internal */
                PictureBox _Pcb2 = ((PictureBox)this.Controls.Find("pcbIC" + i, true)[0]);
                _Pcb2.Image = ImgStati.Images[0];
                _Pcb2.Refresh();
            }
        }
     

        /// <summary>
        /// Both flags are written before sending, because ScriviVolumi(1) chooses start or stop
        /// from them. The button images change only if the panel accepts the command.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            /* Attiva Local Audio */
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AttivaLocalAudio = 1;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].StopLocalAudio = 0;
            // ScriviVolumi(1) reads the two flags just written. On failure, the flags stay as set
            // here while the button images keep their previous state.
            if (ScriviVolumi(1))
            {
                btnPlay.BackgroundImage = Properties.Resources.gi_play;
                btnStop.BackgroundImage = Properties.Resources.gi_stop_empty;
            }
        }

        /// <summary>
        /// Mirror of Play: stop flag raised, start flag cleared. Images change only on success.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            /* Stop Local Audio */
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AttivaLocalAudio = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].StopLocalAudio = 1;
            // Same pattern as Play, with the start flag cleared so ScriviVolumi(1) takes the stop
            // branch.
            if (ScriviVolumi(1))
            {
                btnPlay.BackgroundImage = Properties.Resources.gi_play_empty;
                btnStop.BackgroundImage = Properties.Resources.gi_stop;
            }
        }

        /// <summary>
        /// AttivaLocalAudio selects the command. 0 writes the mixer volumes and equalizer. 1 starts
        /// or stops local audio, depending on the AttivaLocalAudio and StopLocalAudio flags already
        /// set in RAM. Any other value opens and closes the channel but sends nothing, so the
        /// result stays false. Any exception is caught and returns false.
        /// </summary>
        public bool ScriviVolumi(int AttivaLocalAudio)
        {
            // Stays false unless a command call returns true. An AttivaLocalAudio value other than
            // 0 or 1 never changes it.
            bool ris = false;
            try
            {
                byte HornetPanelIndex = 0;
                // A new AnchiseComm is built from _Canale on each call, so no connection state
                // carries over between sends.
                _Comm = new AnchiseComm(_Canale);
                /* GESTIONE RETE WIRELESS E GATEWAY HORNET */
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;

                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    HornetPanelIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else //GESTIONE NORMALE
                {
                    // Without a gateway, every setting comes from the node's own channel entry,
                    // and Panel is not assigned here.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;

                    HornetPanelIndex = 0;
                }
                // MaxTent is handed to the channel with the rest of _myCanale. The loop below adds
                // up to 8 open-and-send rounds on top of it.
                _Comm._myCanale.MaxTent = 3;
                // The channel is built only after _myCanale is complete, so it sees the final
                // type, address and MaxTent.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);

                // Token, client ID, panel ID and tunneling come from the global RAM and are the
                // same for every module.
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                // The loop stops at the first round where the command reports success. If every
                // round fails, including rounds where the open returned a negative value, the
                // result after 8 tries is false.
                for (int i = 0; i < 8; i++)
                {
                    // A negative result counts as a failed round. close is not called in that
                    // branch, and the loop moves on to the next round.
                    if (_Comm.openSenzaClose() < 0)
                    {
                        /* Non sono riuscito a commutare lo user su quel pannelo */
                    }
                    else
                    {
                        // TipoComm 4 also needs a direct cloud handle on the channel. A nonzero
                        // result from DirectOpen ends the call at once with false.
                        if (_Comm._myCanale.TipoComm == 4)
                        {
                            // A new MyCloud is created in each round that reaches this point. Its
                            // DirectOpen fills _Comm.channel.Handle through ref.
                            MyCloud AxMyCloud = new MyCloud();
                            if (AxMyCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0) return false;

                        }
                        if (AttivaLocalAudio == 0)
                        {
                            // The module, cluster and node indexes are passed as bytes, and
                            // Convert.ToByte throws above 255. That exception lands in the catch
                            // below, which returns false.
                            ris = _Comm.ScriviVolumiMIXER(ref _Ram_Globale, 154, Convert.ToByte(_Amp), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                        }
                        else if (AttivaLocalAudio == 1)
                        {
                            // Start is checked before stop. If both flags are 1, only the start
                            // command is sent.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].AttivaLocalAudio == 1)
                            {
                                // The second byte argument is 1 for the start branch and 0 for the
                                // stop branch below. Apart from that, the two calls are the same.
                                ris = _Comm.AttivaAudioZoneAmp(ref _Ram_Globale, Convert.ToByte(_Amp), 1, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Amp].StopLocalAudio == 1)
                            {
                                ris = _Comm.AttivaAudioZoneAmp(ref _Ram_Globale, Convert.ToByte(_Amp), 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                            }
                        }

                        // Runs after every successful open, whatever the command result, before
                        // the loop decides whether to retry.
                        _Comm.close();
                    }

                    // Only a true result stops the retries. For example, a false result in round 1
                    // and true in round 2 gives two opens and a return of true.
                    if (ris) break;
                }
                return ris;
            }
            catch (Exception)
            {
                // Any exception in the try body ends here, including exceptions from the byte
                // conversions and from channel construction.
                _Comm.close();
                return false;
            }
        }

        /// <summary>
        /// The settings dialog is modal, so this handler returns only after the dialog closes and
        /// the form has been reloaded.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            ApriSettingAmp();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        ///
        protected override void Dispose(bool disposing)
        {
            // components is non-null after InitializeComponent, so a disposing call releases
            // ImgStati through it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMixerAmp));
            this.vumEmer = new Gary.Perkin.UserControls.vuMeterLED();
            this.vumVoice = new Gary.Perkin.UserControls.vuMeterLED();
            this.vumMusic = new Gary.Perkin.UserControls.vuMeterLED();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblZona = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nudEmerHigh = new KnobControl.KnobControl();
            this.nudVoiceHigh = new KnobControl.KnobControl();
            this.nudMusicHigh = new KnobControl.KnobControl();
            this.nudMusicMid = new KnobControl.KnobControl();
            this.nudVoiceMid = new KnobControl.KnobControl();
            this.nudEmerMid = new KnobControl.KnobControl();
            this.nudMusicLow = new KnobControl.KnobControl();
            this.nudVoiceLow = new KnobControl.KnobControl();
            this.nudEmerLow = new KnobControl.KnobControl();
            this.lblEmerHigh = new System.Windows.Forms.Label();
            this.lblVoiceHigh = new System.Windows.Forms.Label();
            this.lblMusicHigh = new System.Windows.Forms.Label();
            this.lblMusicMid = new System.Windows.Forms.Label();
            this.lblVoiceMid = new System.Windows.Forms.Label();
            this.lblEmerMid = new System.Windows.Forms.Label();
            this.lblMusicLow = new System.Windows.Forms.Label();
            this.lblVoiceLow = new System.Windows.Forms.Label();
            this.lblEmerLow = new System.Windows.Forms.Label();
            this.lblMusicVol = new System.Windows.Forms.Label();
            this.lblVoiceVol = new System.Windows.Forms.Label();
            this.lblEmerVol = new System.Windows.Forms.Label();
            this.btnStipa = new System.Windows.Forms.Button();
            this.trcMusicVol = new ColorSlider.ColorSlider();
            this.trcVoiceVol = new ColorSlider.ColorSlider();
            this.trcEmerVol = new ColorSlider.ColorSlider();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pcbIC8 = new System.Windows.Forms.PictureBox();
            this.pcbIC7 = new System.Windows.Forms.PictureBox();
            this.pcbIC6 = new System.Windows.Forms.PictureBox();
            this.pcbIC5 = new System.Windows.Forms.PictureBox();
            this.pcbIC4 = new System.Windows.Forms.PictureBox();
            this.pcbIC3 = new System.Windows.Forms.PictureBox();
            this.pcbIC2 = new System.Windows.Forms.PictureBox();
            this.pcbIC1 = new System.Windows.Forms.PictureBox();
            this.pnlLocalSource = new System.Windows.Forms.Panel();
            this.pcbEC8 = new System.Windows.Forms.PictureBox();
            this.pcbEC7 = new System.Windows.Forms.PictureBox();
            this.pcbEC6 = new System.Windows.Forms.PictureBox();
            this.pcbEC5 = new System.Windows.Forms.PictureBox();
            this.pcbEC4 = new System.Windows.Forms.PictureBox();
            this.pcbEC3 = new System.Windows.Forms.PictureBox();
            this.pcbEC2 = new System.Windows.Forms.PictureBox();
            this.pcbEC1 = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.ImgStati = new System.Windows.Forms.ImageList(this.components);
            this.btnSetting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC1)).BeginInit();
            this.pnlLocalSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC1)).BeginInit();
            this.SuspendLayout();
            // 
            // vumEmer
            // 
            this.vumEmer.Location = new System.Drawing.Point(26, 449);
            this.vumEmer.Name = "vumEmer";
            this.vumEmer.Size = new System.Drawing.Size(10, 144);
            this.vumEmer.TabIndex = 209;
            this.vumEmer.Volume = 0;
            // 
            // vumVoice
            // 
            this.vumVoice.Location = new System.Drawing.Point(61, 449);
            this.vumVoice.Name = "vumVoice";
            this.vumVoice.Size = new System.Drawing.Size(10, 144);
            this.vumVoice.TabIndex = 214;
            this.vumVoice.Volume = 0;
            // 
            // vumMusic
            // 
            this.vumMusic.Location = new System.Drawing.Point(96, 449);
            this.vumMusic.Name = "vumMusic";
            this.vumMusic.Size = new System.Drawing.Size(10, 144);
            this.vumMusic.TabIndex = 219;
            this.vumMusic.Volume = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(3, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 223;
            this.label1.Text = "HIGH";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(4, 336);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 224;
            this.label2.Text = "MID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 385);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 225;
            this.label3.Text = "BASS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZona
            // 
            this.lblZona.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZona.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblZona.ForeColor = System.Drawing.Color.DimGray;
            this.lblZona.Location = new System.Drawing.Point(-2, -1);
            this.lblZona.Name = "lblZona";
            this.lblZona.Size = new System.Drawing.Size(121, 18);
            this.lblZona.TabIndex = 226;
            this.lblZona.Text = "ZONA";
            this.lblZona.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLabel
            // 
            this.lblLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(-1, 645);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(121, 18);
            this.lblLabel.TabIndex = 243;
            this.lblLabel.Text = "LABEL";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label7.ForeColor = System.Drawing.Color.Crimson;
            this.label7.Location = new System.Drawing.Point(-2, 627);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 18);
            this.label7.TabIndex = 244;
            this.label7.Text = "EMER";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label8.ForeColor = System.Drawing.Color.Gold;
            this.label8.Location = new System.Drawing.Point(36, 627);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 18);
            this.label8.TabIndex = 245;
            this.label8.Text = "VOICE";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label9.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label9.Location = new System.Drawing.Point(72, 627);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 18);
            this.label9.TabIndex = 246;
            this.label9.Text = "MUSIC";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudEmerHigh
            // 
            this.nudEmerHigh.EndAngle = 405F;
            this.nudEmerHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudEmerHigh.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudEmerHigh.KnobBackColor = System.Drawing.Color.White;
            this.nudEmerHigh.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudEmerHigh.LargeChange = 10;
            this.nudEmerHigh.Location = new System.Drawing.Point(7, 298);
            this.nudEmerHigh.Margin = new System.Windows.Forms.Padding(0);
            this.nudEmerHigh.Maximum = 100;
            this.nudEmerHigh.Minimum = 0;
            this.nudEmerHigh.Name = "nudEmerHigh";
            this.nudEmerHigh.PointerColor = System.Drawing.Color.Red;
            this.nudEmerHigh.ScaleColor = System.Drawing.Color.Red;
            this.nudEmerHigh.ScaleDivisions = 11;
            this.nudEmerHigh.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudEmerHigh.ScaleSubDivisions = 4;
            this.nudEmerHigh.ShowLargeScale = false;
            this.nudEmerHigh.ShowSmallScale = true;
            this.nudEmerHigh.Size = new System.Drawing.Size(29, 29);
            this.nudEmerHigh.SmallChange = 1;
            this.nudEmerHigh.StartAngle = 135F;
            this.nudEmerHigh.TabIndex = 255;
            this.nudEmerHigh.Tag = "0";
            this.nudEmerHigh.Value = 0;
            this.nudEmerHigh.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudEmerHigh.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudVoiceHigh
            // 
            this.nudVoiceHigh.EndAngle = 405F;
            this.nudVoiceHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudVoiceHigh.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudVoiceHigh.KnobBackColor = System.Drawing.Color.White;
            this.nudVoiceHigh.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudVoiceHigh.LargeChange = 10;
            this.nudVoiceHigh.Location = new System.Drawing.Point(41, 298);
            this.nudVoiceHigh.Margin = new System.Windows.Forms.Padding(0);
            this.nudVoiceHigh.Maximum = 100;
            this.nudVoiceHigh.Minimum = 0;
            this.nudVoiceHigh.Name = "nudVoiceHigh";
            this.nudVoiceHigh.PointerColor = System.Drawing.Color.Red;
            this.nudVoiceHigh.ScaleColor = System.Drawing.Color.Black;
            this.nudVoiceHigh.ScaleDivisions = 11;
            this.nudVoiceHigh.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudVoiceHigh.ScaleSubDivisions = 4;
            this.nudVoiceHigh.ShowLargeScale = false;
            this.nudVoiceHigh.ShowSmallScale = true;
            this.nudVoiceHigh.Size = new System.Drawing.Size(29, 29);
            this.nudVoiceHigh.SmallChange = 1;
            this.nudVoiceHigh.StartAngle = 135F;
            this.nudVoiceHigh.TabIndex = 256;
            this.nudVoiceHigh.Tag = "1";
            this.nudVoiceHigh.Value = 0;
            this.nudVoiceHigh.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudVoiceHigh.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudMusicHigh
            // 
            this.nudMusicHigh.EndAngle = 405F;
            this.nudMusicHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudMusicHigh.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudMusicHigh.KnobBackColor = System.Drawing.Color.White;
            this.nudMusicHigh.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudMusicHigh.LargeChange = 10;
            this.nudMusicHigh.Location = new System.Drawing.Point(75, 298);
            this.nudMusicHigh.Margin = new System.Windows.Forms.Padding(0);
            this.nudMusicHigh.Maximum = 100;
            this.nudMusicHigh.Minimum = 0;
            this.nudMusicHigh.Name = "nudMusicHigh";
            this.nudMusicHigh.PointerColor = System.Drawing.Color.Red;
            this.nudMusicHigh.ScaleColor = System.Drawing.Color.Black;
            this.nudMusicHigh.ScaleDivisions = 11;
            this.nudMusicHigh.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudMusicHigh.ScaleSubDivisions = 4;
            this.nudMusicHigh.ShowLargeScale = false;
            this.nudMusicHigh.ShowSmallScale = true;
            this.nudMusicHigh.Size = new System.Drawing.Size(29, 29);
            this.nudMusicHigh.SmallChange = 1;
            this.nudMusicHigh.StartAngle = 135F;
            this.nudMusicHigh.TabIndex = 257;
            this.nudMusicHigh.Tag = "2";
            this.nudMusicHigh.Value = 0;
            this.nudMusicHigh.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudMusicHigh.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudMusicMid
            // 
            this.nudMusicMid.EndAngle = 405F;
            this.nudMusicMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudMusicMid.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudMusicMid.KnobBackColor = System.Drawing.Color.White;
            this.nudMusicMid.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudMusicMid.LargeChange = 10;
            this.nudMusicMid.Location = new System.Drawing.Point(77, 349);
            this.nudMusicMid.Margin = new System.Windows.Forms.Padding(0);
            this.nudMusicMid.Maximum = 100;
            this.nudMusicMid.Minimum = 0;
            this.nudMusicMid.Name = "nudMusicMid";
            this.nudMusicMid.PointerColor = System.Drawing.Color.Red;
            this.nudMusicMid.ScaleColor = System.Drawing.Color.Black;
            this.nudMusicMid.ScaleDivisions = 11;
            this.nudMusicMid.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudMusicMid.ScaleSubDivisions = 4;
            this.nudMusicMid.ShowLargeScale = false;
            this.nudMusicMid.ShowSmallScale = true;
            this.nudMusicMid.Size = new System.Drawing.Size(29, 29);
            this.nudMusicMid.SmallChange = 1;
            this.nudMusicMid.StartAngle = 135F;
            this.nudMusicMid.TabIndex = 260;
            this.nudMusicMid.Tag = "2";
            this.nudMusicMid.Value = 0;
            this.nudMusicMid.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudMusicMid.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudVoiceMid
            // 
            this.nudVoiceMid.EndAngle = 405F;
            this.nudVoiceMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudVoiceMid.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudVoiceMid.KnobBackColor = System.Drawing.Color.White;
            this.nudVoiceMid.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudVoiceMid.LargeChange = 10;
            this.nudVoiceMid.Location = new System.Drawing.Point(43, 349);
            this.nudVoiceMid.Margin = new System.Windows.Forms.Padding(0);
            this.nudVoiceMid.Maximum = 100;
            this.nudVoiceMid.Minimum = 0;
            this.nudVoiceMid.Name = "nudVoiceMid";
            this.nudVoiceMid.PointerColor = System.Drawing.Color.Red;
            this.nudVoiceMid.ScaleColor = System.Drawing.Color.Black;
            this.nudVoiceMid.ScaleDivisions = 11;
            this.nudVoiceMid.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudVoiceMid.ScaleSubDivisions = 4;
            this.nudVoiceMid.ShowLargeScale = false;
            this.nudVoiceMid.ShowSmallScale = true;
            this.nudVoiceMid.Size = new System.Drawing.Size(29, 29);
            this.nudVoiceMid.SmallChange = 1;
            this.nudVoiceMid.StartAngle = 135F;
            this.nudVoiceMid.TabIndex = 259;
            this.nudVoiceMid.Tag = "1";
            this.nudVoiceMid.Value = 0;
            this.nudVoiceMid.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudVoiceMid.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudEmerMid
            // 
            this.nudEmerMid.EndAngle = 405F;
            this.nudEmerMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudEmerMid.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudEmerMid.KnobBackColor = System.Drawing.Color.White;
            this.nudEmerMid.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudEmerMid.LargeChange = 10;
            this.nudEmerMid.Location = new System.Drawing.Point(9, 349);
            this.nudEmerMid.Margin = new System.Windows.Forms.Padding(0);
            this.nudEmerMid.Maximum = 100;
            this.nudEmerMid.Minimum = 0;
            this.nudEmerMid.Name = "nudEmerMid";
            this.nudEmerMid.PointerColor = System.Drawing.Color.Red;
            this.nudEmerMid.ScaleColor = System.Drawing.Color.Black;
            this.nudEmerMid.ScaleDivisions = 11;
            this.nudEmerMid.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudEmerMid.ScaleSubDivisions = 4;
            this.nudEmerMid.ShowLargeScale = false;
            this.nudEmerMid.ShowSmallScale = true;
            this.nudEmerMid.Size = new System.Drawing.Size(29, 29);
            this.nudEmerMid.SmallChange = 1;
            this.nudEmerMid.StartAngle = 135F;
            this.nudEmerMid.TabIndex = 258;
            this.nudEmerMid.Tag = "0";
            this.nudEmerMid.Value = 0;
            this.nudEmerMid.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudEmerMid.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudMusicLow
            // 
            this.nudMusicLow.EndAngle = 405F;
            this.nudMusicLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudMusicLow.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudMusicLow.KnobBackColor = System.Drawing.Color.White;
            this.nudMusicLow.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudMusicLow.LargeChange = 10;
            this.nudMusicLow.Location = new System.Drawing.Point(75, 398);
            this.nudMusicLow.Margin = new System.Windows.Forms.Padding(0);
            this.nudMusicLow.Maximum = 100;
            this.nudMusicLow.Minimum = 0;
            this.nudMusicLow.Name = "nudMusicLow";
            this.nudMusicLow.PointerColor = System.Drawing.Color.Red;
            this.nudMusicLow.ScaleColor = System.Drawing.Color.Black;
            this.nudMusicLow.ScaleDivisions = 11;
            this.nudMusicLow.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudMusicLow.ScaleSubDivisions = 4;
            this.nudMusicLow.ShowLargeScale = false;
            this.nudMusicLow.ShowSmallScale = true;
            this.nudMusicLow.Size = new System.Drawing.Size(29, 29);
            this.nudMusicLow.SmallChange = 1;
            this.nudMusicLow.StartAngle = 135F;
            this.nudMusicLow.TabIndex = 263;
            this.nudMusicLow.Tag = "2";
            this.nudMusicLow.Value = 0;
            this.nudMusicLow.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudMusicLow.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudVoiceLow
            // 
            this.nudVoiceLow.EndAngle = 405F;
            this.nudVoiceLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudVoiceLow.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudVoiceLow.KnobBackColor = System.Drawing.Color.White;
            this.nudVoiceLow.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudVoiceLow.LargeChange = 10;
            this.nudVoiceLow.Location = new System.Drawing.Point(41, 398);
            this.nudVoiceLow.Margin = new System.Windows.Forms.Padding(0);
            this.nudVoiceLow.Maximum = 100;
            this.nudVoiceLow.Minimum = 0;
            this.nudVoiceLow.Name = "nudVoiceLow";
            this.nudVoiceLow.PointerColor = System.Drawing.Color.Red;
            this.nudVoiceLow.ScaleColor = System.Drawing.Color.Black;
            this.nudVoiceLow.ScaleDivisions = 11;
            this.nudVoiceLow.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudVoiceLow.ScaleSubDivisions = 4;
            this.nudVoiceLow.ShowLargeScale = false;
            this.nudVoiceLow.ShowSmallScale = true;
            this.nudVoiceLow.Size = new System.Drawing.Size(29, 29);
            this.nudVoiceLow.SmallChange = 1;
            this.nudVoiceLow.StartAngle = 135F;
            this.nudVoiceLow.TabIndex = 262;
            this.nudVoiceLow.Tag = "1";
            this.nudVoiceLow.Value = 0;
            this.nudVoiceLow.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudVoiceLow.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // nudEmerLow
            // 
            this.nudEmerLow.EndAngle = 405F;
            this.nudEmerLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.nudEmerLow.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudEmerLow.KnobBackColor = System.Drawing.Color.White;
            this.nudEmerLow.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudEmerLow.LargeChange = 10;
            this.nudEmerLow.Location = new System.Drawing.Point(7, 398);
            this.nudEmerLow.Margin = new System.Windows.Forms.Padding(0);
            this.nudEmerLow.Maximum = 100;
            this.nudEmerLow.Minimum = 0;
            this.nudEmerLow.Name = "nudEmerLow";
            this.nudEmerLow.PointerColor = System.Drawing.Color.Red;
            this.nudEmerLow.ScaleColor = System.Drawing.Color.Black;
            this.nudEmerLow.ScaleDivisions = 11;
            this.nudEmerLow.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nudEmerLow.ScaleSubDivisions = 4;
            this.nudEmerLow.ShowLargeScale = false;
            this.nudEmerLow.ShowSmallScale = true;
            this.nudEmerLow.Size = new System.Drawing.Size(29, 29);
            this.nudEmerLow.SmallChange = 1;
            this.nudEmerLow.StartAngle = 135F;
            this.nudEmerLow.TabIndex = 261;
            this.nudEmerLow.Tag = "0";
            this.nudEmerLow.Value = 0;
            this.nudEmerLow.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudEmerHigh_ValueChanged_1);
            this.nudEmerLow.DoubleClick += new System.EventHandler(this.nudEmerHigh_DoubleClick);
            // 
            // lblEmerHigh
            // 
            this.lblEmerHigh.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEmerHigh.ForeColor = System.Drawing.Color.Black;
            this.lblEmerHigh.Location = new System.Drawing.Point(0, 324);
            this.lblEmerHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmerHigh.Name = "lblEmerHigh";
            this.lblEmerHigh.Size = new System.Drawing.Size(23, 15);
            this.lblEmerHigh.TabIndex = 264;
            this.lblEmerHigh.Tag = "0";
            this.lblEmerHigh.Text = "0";
            this.lblEmerHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoiceHigh
            // 
            this.lblVoiceHigh.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblVoiceHigh.ForeColor = System.Drawing.Color.Black;
            this.lblVoiceHigh.Location = new System.Drawing.Point(31, 324);
            this.lblVoiceHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoiceHigh.Name = "lblVoiceHigh";
            this.lblVoiceHigh.Size = new System.Drawing.Size(23, 15);
            this.lblVoiceHigh.TabIndex = 265;
            this.lblVoiceHigh.Tag = "1";
            this.lblVoiceHigh.Text = "0";
            this.lblVoiceHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMusicHigh
            // 
            this.lblMusicHigh.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblMusicHigh.ForeColor = System.Drawing.Color.Black;
            this.lblMusicHigh.Location = new System.Drawing.Point(68, 324);
            this.lblMusicHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblMusicHigh.Name = "lblMusicHigh";
            this.lblMusicHigh.Size = new System.Drawing.Size(23, 15);
            this.lblMusicHigh.TabIndex = 266;
            this.lblMusicHigh.Tag = "2";
            this.lblMusicHigh.Text = "0";
            this.lblMusicHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMusicMid
            // 
            this.lblMusicMid.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblMusicMid.ForeColor = System.Drawing.Color.Black;
            this.lblMusicMid.Location = new System.Drawing.Point(68, 374);
            this.lblMusicMid.Margin = new System.Windows.Forms.Padding(0);
            this.lblMusicMid.Name = "lblMusicMid";
            this.lblMusicMid.Size = new System.Drawing.Size(23, 15);
            this.lblMusicMid.TabIndex = 269;
            this.lblMusicMid.Tag = "2";
            this.lblMusicMid.Text = "0";
            this.lblMusicMid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoiceMid
            // 
            this.lblVoiceMid.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblVoiceMid.ForeColor = System.Drawing.Color.Black;
            this.lblVoiceMid.Location = new System.Drawing.Point(31, 374);
            this.lblVoiceMid.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoiceMid.Name = "lblVoiceMid";
            this.lblVoiceMid.Size = new System.Drawing.Size(23, 15);
            this.lblVoiceMid.TabIndex = 268;
            this.lblVoiceMid.Tag = "1";
            this.lblVoiceMid.Text = "0";
            this.lblVoiceMid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmerMid
            // 
            this.lblEmerMid.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEmerMid.ForeColor = System.Drawing.Color.Black;
            this.lblEmerMid.Location = new System.Drawing.Point(0, 374);
            this.lblEmerMid.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmerMid.Name = "lblEmerMid";
            this.lblEmerMid.Size = new System.Drawing.Size(23, 15);
            this.lblEmerMid.TabIndex = 267;
            this.lblEmerMid.Tag = "0";
            this.lblEmerMid.Text = "0";
            this.lblEmerMid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMusicLow
            // 
            this.lblMusicLow.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblMusicLow.ForeColor = System.Drawing.Color.Black;
            this.lblMusicLow.Location = new System.Drawing.Point(68, 424);
            this.lblMusicLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblMusicLow.Name = "lblMusicLow";
            this.lblMusicLow.Size = new System.Drawing.Size(23, 15);
            this.lblMusicLow.TabIndex = 272;
            this.lblMusicLow.Tag = "2";
            this.lblMusicLow.Text = "0";
            this.lblMusicLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoiceLow
            // 
            this.lblVoiceLow.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblVoiceLow.ForeColor = System.Drawing.Color.Black;
            this.lblVoiceLow.Location = new System.Drawing.Point(31, 424);
            this.lblVoiceLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoiceLow.Name = "lblVoiceLow";
            this.lblVoiceLow.Size = new System.Drawing.Size(23, 15);
            this.lblVoiceLow.TabIndex = 271;
            this.lblVoiceLow.Tag = "1";
            this.lblVoiceLow.Text = "0";
            this.lblVoiceLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmerLow
            // 
            this.lblEmerLow.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEmerLow.ForeColor = System.Drawing.Color.Black;
            this.lblEmerLow.Location = new System.Drawing.Point(0, 424);
            this.lblEmerLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmerLow.Name = "lblEmerLow";
            this.lblEmerLow.Size = new System.Drawing.Size(23, 15);
            this.lblEmerLow.TabIndex = 270;
            this.lblEmerLow.Tag = "0";
            this.lblEmerLow.Text = "0";
            this.lblEmerLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMusicVol
            // 
            this.lblMusicVol.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblMusicVol.ForeColor = System.Drawing.Color.Black;
            this.lblMusicVol.Location = new System.Drawing.Point(90, 604);
            this.lblMusicVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblMusicVol.Name = "lblMusicVol";
            this.lblMusicVol.Size = new System.Drawing.Size(23, 15);
            this.lblMusicVol.TabIndex = 275;
            this.lblMusicVol.Text = "0";
            this.lblMusicVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoiceVol
            // 
            this.lblVoiceVol.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblVoiceVol.ForeColor = System.Drawing.Color.Black;
            this.lblVoiceVol.Location = new System.Drawing.Point(53, 604);
            this.lblVoiceVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoiceVol.Name = "lblVoiceVol";
            this.lblVoiceVol.Size = new System.Drawing.Size(23, 15);
            this.lblVoiceVol.TabIndex = 274;
            this.lblVoiceVol.Text = "0";
            this.lblVoiceVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmerVol
            // 
            this.lblEmerVol.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEmerVol.ForeColor = System.Drawing.Color.Black;
            this.lblEmerVol.Location = new System.Drawing.Point(18, 604);
            this.lblEmerVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmerVol.Name = "lblEmerVol";
            this.lblEmerVol.Size = new System.Drawing.Size(23, 15);
            this.lblEmerVol.TabIndex = 273;
            this.lblEmerVol.Text = "0";
            this.lblEmerVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStipa
            // 
            this.btnStipa.BackColor = System.Drawing.Color.Silver;
            this.btnStipa.BackgroundImage = global::PanelAnchise.Properties.Resources.sound_meter;
            this.btnStipa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStipa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStipa.FlatAppearance.BorderSize = 0;
            this.btnStipa.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStipa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStipa.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStipa.ForeColor = System.Drawing.Color.DimGray;
            this.btnStipa.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnStipa.ImageIndex = 1;
            this.btnStipa.Location = new System.Drawing.Point(96, 18);
            this.btnStipa.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStipa.Name = "btnStipa";
            this.btnStipa.Size = new System.Drawing.Size(22, 22);
            this.btnStipa.TabIndex = 279;
            this.btnStipa.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnStipa.UseVisualStyleBackColor = false;
            this.btnStipa.Click += new System.EventHandler(this.btnStipa_Click);
            // 
            // trcMusicVol
            // 
            this.trcMusicVol.BackColor = System.Drawing.Color.Transparent;
            this.trcMusicVol.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trcMusicVol.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trcMusicVol.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcMusicVol.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcMusicVol.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trcMusicVol.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trcMusicVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.trcMusicVol.ForeColor = System.Drawing.Color.DimGray;
            this.trcMusicVol.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcMusicVol.Location = new System.Drawing.Point(72, 449);
            this.trcMusicVol.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcMusicVol.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcMusicVol.Name = "trcMusicVol";
            this.trcMusicVol.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcMusicVol.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcMusicVol.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcMusicVol.ShowDivisionsText = false;
            this.trcMusicVol.ShowSmallScale = false;
            this.trcMusicVol.Size = new System.Drawing.Size(22, 144);
            this.trcMusicVol.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcMusicVol.TabIndex = 278;
            this.trcMusicVol.Tag = "2";
            this.trcMusicVol.Text = "colorSlider1";
            this.trcMusicVol.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcMusicVol.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcMusicVol.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcMusicVol.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcMusicVol.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcMusicVol.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcMusicVol.TickAdd = 0F;
            this.trcMusicVol.TickColor = System.Drawing.Color.DimGray;
            this.trcMusicVol.TickDivide = 0F;
            this.trcMusicVol.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcMusicVol.ValueChanged += new System.EventHandler(this.trcEmerVol_ValueChanged);
            // 
            // trcVoiceVol
            // 
            this.trcVoiceVol.BackColor = System.Drawing.Color.Transparent;
            this.trcVoiceVol.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trcVoiceVol.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trcVoiceVol.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcVoiceVol.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcVoiceVol.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trcVoiceVol.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trcVoiceVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.trcVoiceVol.ForeColor = System.Drawing.Color.DimGray;
            this.trcVoiceVol.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcVoiceVol.Location = new System.Drawing.Point(39, 449);
            this.trcVoiceVol.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcVoiceVol.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcVoiceVol.Name = "trcVoiceVol";
            this.trcVoiceVol.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcVoiceVol.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcVoiceVol.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcVoiceVol.ShowDivisionsText = false;
            this.trcVoiceVol.ShowSmallScale = false;
            this.trcVoiceVol.Size = new System.Drawing.Size(22, 144);
            this.trcVoiceVol.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcVoiceVol.TabIndex = 277;
            this.trcVoiceVol.Tag = "1";
            this.trcVoiceVol.Text = "colorSlider1";
            this.trcVoiceVol.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcVoiceVol.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcVoiceVol.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcVoiceVol.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcVoiceVol.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcVoiceVol.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcVoiceVol.TickAdd = 0F;
            this.trcVoiceVol.TickColor = System.Drawing.Color.DimGray;
            this.trcVoiceVol.TickDivide = 0F;
            this.trcVoiceVol.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcVoiceVol.ValueChanged += new System.EventHandler(this.trcEmerVol_ValueChanged);
            // 
            // trcEmerVol
            // 
            this.trcEmerVol.BackColor = System.Drawing.Color.Transparent;
            this.trcEmerVol.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trcEmerVol.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trcEmerVol.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcEmerVol.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcEmerVol.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trcEmerVol.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trcEmerVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.trcEmerVol.ForeColor = System.Drawing.Color.DimGray;
            this.trcEmerVol.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcEmerVol.Location = new System.Drawing.Point(2, 449);
            this.trcEmerVol.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcEmerVol.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcEmerVol.Name = "trcEmerVol";
            this.trcEmerVol.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcEmerVol.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcEmerVol.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcEmerVol.ShowDivisionsText = false;
            this.trcEmerVol.ShowSmallScale = false;
            this.trcEmerVol.Size = new System.Drawing.Size(22, 144);
            this.trcEmerVol.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcEmerVol.TabIndex = 276;
            this.trcEmerVol.Tag = "0";
            this.trcEmerVol.Text = "colorSlider1";
            this.trcEmerVol.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcEmerVol.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcEmerVol.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcEmerVol.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trcEmerVol.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcEmerVol.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcEmerVol.TickAdd = 0F;
            this.trcEmerVol.TickColor = System.Drawing.Color.DimGray;
            this.trcEmerVol.TickDivide = 0F;
            this.trcEmerVol.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcEmerVol.ValueChanged += new System.EventHandler(this.trcEmerVol_ValueChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(81, 616);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(13, 13);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 254;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(47, 616);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(13, 13);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 253;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(11, 616);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 252;
            this.pictureBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.pcbIC8);
            this.panel4.Controls.Add(this.pcbIC7);
            this.panel4.Controls.Add(this.pcbIC6);
            this.panel4.Controls.Add(this.pcbIC5);
            this.panel4.Controls.Add(this.pcbIC4);
            this.panel4.Controls.Add(this.pcbIC3);
            this.panel4.Controls.Add(this.pcbIC2);
            this.panel4.Controls.Add(this.pcbIC1);
            this.panel4.Location = new System.Drawing.Point(0, 165);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(120, 118);
            this.panel4.TabIndex = 251;
            // 
            // pcbIC8
            // 
            this.pcbIC8.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC8.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC8.Image")));
            this.pcbIC8.Location = new System.Drawing.Point(46, 100);
            this.pcbIC8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC8.Name = "pcbIC8";
            this.pcbIC8.Size = new System.Drawing.Size(12, 12);
            this.pcbIC8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC8.TabIndex = 26;
            this.pcbIC8.TabStop = false;
            // 
            // pcbIC7
            // 
            this.pcbIC7.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC7.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC7.Image")));
            this.pcbIC7.Location = new System.Drawing.Point(46, 87);
            this.pcbIC7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC7.Name = "pcbIC7";
            this.pcbIC7.Size = new System.Drawing.Size(12, 12);
            this.pcbIC7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC7.TabIndex = 23;
            this.pcbIC7.TabStop = false;
            // 
            // pcbIC6
            // 
            this.pcbIC6.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC6.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC6.Image")));
            this.pcbIC6.Location = new System.Drawing.Point(46, 74);
            this.pcbIC6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC6.Name = "pcbIC6";
            this.pcbIC6.Size = new System.Drawing.Size(12, 12);
            this.pcbIC6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC6.TabIndex = 20;
            this.pcbIC6.TabStop = false;
            // 
            // pcbIC5
            // 
            this.pcbIC5.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC5.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC5.Image")));
            this.pcbIC5.Location = new System.Drawing.Point(46, 61);
            this.pcbIC5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC5.Name = "pcbIC5";
            this.pcbIC5.Size = new System.Drawing.Size(12, 12);
            this.pcbIC5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC5.TabIndex = 16;
            this.pcbIC5.TabStop = false;
            // 
            // pcbIC4
            // 
            this.pcbIC4.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC4.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC4.Image")));
            this.pcbIC4.Location = new System.Drawing.Point(46, 48);
            this.pcbIC4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC4.Name = "pcbIC4";
            this.pcbIC4.Size = new System.Drawing.Size(12, 12);
            this.pcbIC4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC4.TabIndex = 13;
            this.pcbIC4.TabStop = false;
            // 
            // pcbIC3
            // 
            this.pcbIC3.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC3.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC3.Image")));
            this.pcbIC3.Location = new System.Drawing.Point(46, 35);
            this.pcbIC3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC3.Name = "pcbIC3";
            this.pcbIC3.Size = new System.Drawing.Size(12, 12);
            this.pcbIC3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC3.TabIndex = 11;
            this.pcbIC3.TabStop = false;
            // 
            // pcbIC2
            // 
            this.pcbIC2.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC2.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC2.Image")));
            this.pcbIC2.Location = new System.Drawing.Point(46, 21);
            this.pcbIC2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC2.Name = "pcbIC2";
            this.pcbIC2.Size = new System.Drawing.Size(12, 12);
            this.pcbIC2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC2.TabIndex = 10;
            this.pcbIC2.TabStop = false;
            // 
            // pcbIC1
            // 
            this.pcbIC1.BackColor = System.Drawing.Color.Transparent;
            this.pcbIC1.Image = ((System.Drawing.Image)(resources.GetObject("pcbIC1.Image")));
            this.pcbIC1.Location = new System.Drawing.Point(46, 6);
            this.pcbIC1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIC1.Name = "pcbIC1";
            this.pcbIC1.Size = new System.Drawing.Size(12, 12);
            this.pcbIC1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIC1.TabIndex = 3;
            this.pcbIC1.TabStop = false;
            // 
            // pnlLocalSource
            // 
            this.pnlLocalSource.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.pnlLocalSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLocalSource.Controls.Add(this.pcbEC8);
            this.pnlLocalSource.Controls.Add(this.pcbEC7);
            this.pnlLocalSource.Controls.Add(this.pcbEC6);
            this.pnlLocalSource.Controls.Add(this.pcbEC5);
            this.pnlLocalSource.Controls.Add(this.pcbEC4);
            this.pnlLocalSource.Controls.Add(this.pcbEC3);
            this.pnlLocalSource.Controls.Add(this.pcbEC2);
            this.pnlLocalSource.Controls.Add(this.pcbEC1);
            this.pnlLocalSource.Location = new System.Drawing.Point(0, 41);
            this.pnlLocalSource.Name = "pnlLocalSource";
            this.pnlLocalSource.Size = new System.Drawing.Size(120, 118);
            this.pnlLocalSource.TabIndex = 247;
            // 
            // pcbEC8
            // 
            this.pcbEC8.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC8.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC8.Image")));
            this.pcbEC8.Location = new System.Drawing.Point(46, 100);
            this.pcbEC8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC8.Name = "pcbEC8";
            this.pcbEC8.Size = new System.Drawing.Size(12, 12);
            this.pcbEC8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC8.TabIndex = 26;
            this.pcbEC8.TabStop = false;
            // 
            // pcbEC7
            // 
            this.pcbEC7.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC7.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC7.Image")));
            this.pcbEC7.Location = new System.Drawing.Point(46, 87);
            this.pcbEC7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC7.Name = "pcbEC7";
            this.pcbEC7.Size = new System.Drawing.Size(12, 12);
            this.pcbEC7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC7.TabIndex = 23;
            this.pcbEC7.TabStop = false;
            // 
            // pcbEC6
            // 
            this.pcbEC6.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC6.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC6.Image")));
            this.pcbEC6.Location = new System.Drawing.Point(46, 74);
            this.pcbEC6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC6.Name = "pcbEC6";
            this.pcbEC6.Size = new System.Drawing.Size(12, 12);
            this.pcbEC6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC6.TabIndex = 20;
            this.pcbEC6.TabStop = false;
            // 
            // pcbEC5
            // 
            this.pcbEC5.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC5.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC5.Image")));
            this.pcbEC5.Location = new System.Drawing.Point(46, 61);
            this.pcbEC5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC5.Name = "pcbEC5";
            this.pcbEC5.Size = new System.Drawing.Size(12, 12);
            this.pcbEC5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC5.TabIndex = 16;
            this.pcbEC5.TabStop = false;
            // 
            // pcbEC4
            // 
            this.pcbEC4.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC4.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC4.Image")));
            this.pcbEC4.Location = new System.Drawing.Point(46, 48);
            this.pcbEC4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC4.Name = "pcbEC4";
            this.pcbEC4.Size = new System.Drawing.Size(12, 12);
            this.pcbEC4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC4.TabIndex = 13;
            this.pcbEC4.TabStop = false;
            // 
            // pcbEC3
            // 
            this.pcbEC3.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC3.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC3.Image")));
            this.pcbEC3.Location = new System.Drawing.Point(46, 35);
            this.pcbEC3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC3.Name = "pcbEC3";
            this.pcbEC3.Size = new System.Drawing.Size(12, 12);
            this.pcbEC3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC3.TabIndex = 11;
            this.pcbEC3.TabStop = false;
            // 
            // pcbEC2
            // 
            this.pcbEC2.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC2.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC2.Image")));
            this.pcbEC2.Location = new System.Drawing.Point(46, 21);
            this.pcbEC2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC2.Name = "pcbEC2";
            this.pcbEC2.Size = new System.Drawing.Size(12, 12);
            this.pcbEC2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC2.TabIndex = 10;
            this.pcbEC2.TabStop = false;
            // 
            // pcbEC1
            // 
            this.pcbEC1.BackColor = System.Drawing.Color.Transparent;
            this.pcbEC1.Image = ((System.Drawing.Image)(resources.GetObject("pcbEC1.Image")));
            this.pcbEC1.Location = new System.Drawing.Point(46, 6);
            this.pcbEC1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbEC1.Name = "pcbEC1";
            this.pcbEC1.Size = new System.Drawing.Size(12, 12);
            this.pcbEC1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEC1.TabIndex = 3;
            this.pcbEC1.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Silver;
            this.btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_stop_empty;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Enabled = false;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnStop.ImageIndex = 1;
            this.btnStop.Location = new System.Drawing.Point(22, 18);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(22, 22);
            this.btnStop.TabIndex = 227;
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Silver;
            this.btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_play_empty;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Enabled = false;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPlay.ForeColor = System.Drawing.Color.DimGray;
            this.btnPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlay.ImageIndex = 0;
            this.btnPlay.Location = new System.Drawing.Point(0, 18);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(22, 22);
            this.btnPlay.TabIndex = 228;
            this.btnPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // ImgStati
            // 
            this.ImgStati.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgStati.ImageStream")));
            this.ImgStati.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgStati.Images.SetKeyName(0, "Disabilitato.png");
            this.ImgStati.Images.SetKeyName(1, "Verde.png");
            this.ImgStati.Images.SetKeyName(2, "Vioala.png");
            this.ImgStati.Images.SetKeyName(3, "azzurro.png");
            this.ImgStati.Images.SetKeyName(4, "Giallo.png");
            this.ImgStati.Images.SetKeyName(5, "Red.png");
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Silver;
            this.btnSetting.BackgroundImage = global::PanelAnchise.Properties.Resources.Setting_white;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetting.ForeColor = System.Drawing.Color.DimGray;
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSetting.ImageIndex = 1;
            this.btnSetting.Location = new System.Drawing.Point(72, 18);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(22, 22);
            this.btnSetting.TabIndex = 280;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // ucMixerAmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.nudMusicHigh);
            this.Controls.Add(this.lblMusicHigh);
            this.Controls.Add(this.btnStipa);
            this.Controls.Add(this.trcMusicVol);
            this.Controls.Add(this.trcVoiceVol);
            this.Controls.Add(this.trcEmerVol);
            this.Controls.Add(this.nudMusicLow);
            this.Controls.Add(this.nudVoiceLow);
            this.Controls.Add(this.nudEmerLow);
            this.Controls.Add(this.lblMusicLow);
            this.Controls.Add(this.lblVoiceLow);
            this.Controls.Add(this.lblEmerLow);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudMusicMid);
            this.Controls.Add(this.nudVoiceMid);
            this.Controls.Add(this.nudEmerMid);
            this.Controls.Add(this.lblMusicMid);
            this.Controls.Add(this.lblVoiceMid);
            this.Controls.Add(this.lblEmerMid);
            this.Controls.Add(this.nudVoiceHigh);
            this.Controls.Add(this.lblVoiceHigh);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pnlLocalSource);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.lblZona);
            this.Controls.Add(this.vumMusic);
            this.Controls.Add(this.vumVoice);
            this.Controls.Add(this.vumEmer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudEmerHigh);
            this.Controls.Add(this.lblEmerHigh);
            this.Controls.Add(this.lblMusicVol);
            this.Controls.Add(this.lblVoiceVol);
            this.Controls.Add(this.lblEmerVol);
            this.Name = "ucMixerAmp";
            this.Size = new System.Drawing.Size(120, 668);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIC1)).EndInit();
            this.pnlLocalSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEC1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Same parameters as System.EventHandler, so subscribers to ApriStipa receive the control
        /// as sender and EventArgs.Empty.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs args);
    }
}
