/*
 * Shows the compact view of one control panel, picked by the cluster and node indices in _A, and
 * sends the user from its images and buttons to the detail views of its modules and logic
 * programs. Most click handlers follow one path: push the current dock tag onto _Main.percorso,
 * reset or set a few _A slots, publish _A as _Main.A, and ask _Main.AggiungiControl to load
 * another view. The hornet and PSU images instead embed a view in a local panel. On load, the
 * panel model bits choose which module images and which background appear, and timerShow then
 * flashes the modules once each, in turn. BuffToStruct and the LeggiStringa overloads decode a raw
 * byte buffer into a dialer program structure and into strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Speech.Synthesis;
using System.Media;
using Image = System.Drawing.Image;
using Color = System.Drawing.Color;
using System.Net.Http;
using System.Web;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows;
using System.ServiceModel.Description;
using System.Net.WebSockets;
using Newtonsoft.Json.Linq;
using NAudio.Wave;
using System.Windows.Forms.DataVisualization.Charting;





namespace PanelAnchise
{
    public partial class ucPanelCompact : UserControl
    {
        public bool AggiornaStruttura = true;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Holds four flags; nothing in this class reads or writes them.
        /// </summary>
        public bool[] IsFull = new bool[4];
        /// <summary>
        /// Private copy of the caller's index array. Slots 0 and 1 pick the cluster and the node in
        /// _Ram_Globale. Handlers overwrite slots 3, 4 and 5 before navigating. After _Main.A = _A,
        /// the main form holds this same array.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// The constructor replaces this instance with _Main._DatiGlobali, so the captions come
        /// from the main form's string tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Step counter for timerShow_Tick. It goes from 0 to 14, and nothing here sets it back to
        /// 0.
        /// </summary>
        public int blink = 0;
        private AnchiseComm Comm = new AnchiseComm();

        private Panel pnlPanel;
        private PictureBox pcbHornet;
        private PictureBox pcbLoop1;
        private PictureBox pcbNac;
        private PictureBox pcbLoop2;
        private PictureBox pcbExt;
        private PictureBox pcbDialer;
        private PictureBox pcbSd;
        private PictureBox pcbPsu;
        private PictureBox pcbRelay;
        private PictureBox pcbCpu;
        private System.Windows.Forms.Timer timerShow;
        private PictureBox pcbLed;
        private Button btnMappe;
        private Button btnMatrixEv;
        private Button btnAction;
        private Button btnCodici;
        private Button btnFiltriEventi;
        private Button btnEquation;
        private Button btnDataOra;
        private Button btnLogger;
        private Button btnTrigger;
        private Button btnTimers;
        private Button btnGruppi;
        private Button btnZone;
        private PictureBox pcbImage;
        public Panel pnlFastSettings;
        private Panel pnlFastSettingsPSU;
        private PictureBox pcbCloud;
        private PictureBox pcbCCom;
        private PictureBox pcbMap;
        private Button btnInimEvac;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Copies A element by element, so later writes to _A do not change the caller's array.
        /// _DatiGlobali must be assigned before ImpostaLingua, which reads its StringheGlobali.
        /// </summary>
        public ucPanelCompact(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _DatiGlobali = _Main._DatiGlobali;

            _Ram_Globale = Ram_Globale;
            _A = new int[A.Length];
            for (int i = 0; i < A.Length; i++) _A[i] = A[i];

            // This visibility is only the starting state; ucPanelCompact_Load sets it again from
            // model bit 2.
            pcbLoop2.Visible = true;
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// Applies the default colours to the whole control first and then the CPU button style to
        /// each menu button, so the button style wins where the two overlap. Refresh and Invalidate
        /// then redraw the control with the new look.
        /// </summary>
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);

            AnchiseGraphics.SetDefaultCPUButtonStyle(btnZone);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnAction);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnCodici);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnDataOra);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnEquation);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnFiltriEventi);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnLogger);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnMappe);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnMatrixEv);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnTimers);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnTrigger);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnZone);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnGruppi);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Casts sender instead of naming a control, so any PictureBox wired to this handler gets
        /// the highlight colour while the mouse is over it.
        /// </summary>
        private void pcbDialer_MouseHover(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = AnchiseGraphics.praesidia_color_primary;
        }

        /// <summary>
        /// Undoes the hover highlight by making the image background transparent again. This works
        /// for whichever PictureBox raised the event.
        /// </summary>
        private void pcbDialer_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Builds a new hornet view on every click and puts it in pnlFastSettings instead of the
        /// main dock. Clearing the panel first means only one such view is shown at a time. No
        /// entry is added to _Main.percorso here.
        /// </summary>
        private void pcbHornet_Click(object sender, EventArgs e)
        {
            ucHornetCompact hornet = new ucHornetCompact(ref _Main, ref _Ram_Globale, _A, _DatiGlobali);
            hornet.Dock = DockStyle.Fill;
            pnlFastSettings.Controls.Clear();
            pnlFastSettings.Controls.Add(hornet);
            pnlFastSettings.Visible = true;
        }

        /// <summary>
        /// Sets _A[3] to 0, shares the array with the main form, and loads the ucNac view.
        /// "ucPanel" is the second argument here, where most other module handlers pass
        /// "ucPanelCompact".
        /// </summary>
        private void pcbNac4_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucNac", "ucPanel", _A);
        }

        /// <summary>
        /// Loop 1 and loop 2 open the same ucModuleLoop view. The only difference between the two
        /// handlers is writing 0 or 1 into _A[4].
        /// </summary>
        private void pcbLoop1_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucModuleLoop", "ucPanelCompact", _A);
        }

        /// <summary>
        /// Same as the loop 1 handler, except that _A[4] is 1.
        /// </summary>
        private void pcbLoop2_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 1;
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucModuleLoop", "ucPanelCompact", _A);
        }

        /// <summary>
        /// Like the hornet view, the PSU view is embedded in its own panel, pnlFastSettingsPSU, and
        /// not in the main dock. _A[3] is reset and _Main.A updated before the view is built, so
        /// the view gets the same index array the main form holds.
        /// </summary>
        private void pcbPsu_Click(object sender, EventArgs e)
        {
            _A[3] = 0;
            _Main.A = _A;
            ucPsuCompact psu = new ucPsuCompact(ref _Main, ref _Ram_Globale, _A);
            psu.Dock = DockStyle.Fill;
            pnlFastSettingsPSU.Controls.Clear();
            pnlFastSettingsPSU.Controls.Add(psu);
            pnlFastSettingsPSU.Visible = true;
        }

        /// <summary>
        /// Opens the same ucNac view as the NAC image. It also resets _A[5] to 0.
        /// </summary>
        private void pbbRelay_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucNac", "ucPanel", _A);
        }

        /// <summary>
        /// Here _A and _Main.A are updated before the navigation path is pushed; the other handlers
        /// push first. Both steps come before AggiungiControl in either order.
        /// </summary>
        private void pcbCpu_Click(object sender, EventArgs e)
        {
            _A[3] = 0;
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucRepeaterDisplay", "ucPanelCompact", _A);
        }

        private void pcbDialer_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucDialerCompact", "ucPanelCompact", _A);
        }

        private void pcbLed_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucLedCompact", "ucPanelCompact", _A);
        }

        /// <summary>
        /// Each tick moves one step. An even step lights a module image, and the next odd step
        /// clears it. The order is CPU, hornet, both loops together, NAC, PSU, relay, LED. For
        /// example, tick 5 (blink 4) lights both loops and tick 6 clears them. On the fifteenth
        /// tick, blink is 14 and the timer is disabled and stopped. blink stays at 14, so any later
        /// tick goes straight to the stop branch.
        /// </summary>
        private void timerShow_Tick(object sender, EventArgs e)
        {
            if (blink == 0)
            {
                pcbCpu.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 1;
            }
            else if (blink == 1)
            {
                pcbCpu.BackColor = Color.Transparent;
                blink = 2;
            }
            else if (blink == 2)
            {
                pcbHornet.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 3;
            }
            else if (blink == 3)
            {
                pcbHornet.BackColor = Color.Transparent;
                blink = 4;
            }
            else if (blink == 4)
            {
                pcbLoop1.BackColor = AnchiseGraphics.praesidia_color_primary;
                pcbLoop2.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 5;
            }
            else if (blink == 5)
            {
                pcbLoop1.BackColor = Color.Transparent;
                pcbLoop2.BackColor = Color.Transparent;
                blink = 6;
            }
            else if (blink == 6)
            {
                pcbNac.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 7;
            }
            else if (blink == 7)
            {
                pcbNac.BackColor = Color.Transparent;
                blink = 8;
            }
            else if (blink == 8)
            {
                pcbPsu.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 9;
            }
            else if (blink == 9)
            {
                pcbPsu.BackColor = Color.Transparent;
                blink = 10;
            }
            else if (blink == 10)
            {
                pcbRelay.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 11;
            }
            else if (blink == 11)
            {
                pcbRelay.BackColor = Color.Transparent;
                blink = 12;
            }
            else if (blink == 12)
            {
                pcbLed.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 13;
            }
            else if (blink == 13)
            {
                pcbLed.BackColor = Color.Transparent;
                blink = 14;
            }
            else if (blink == 14)
            {
                timerShow.Enabled = false;
                timerShow.Stop();
            }
        }

        /// <summary>
        /// Sets each logic-program button caption by looking up an id in section 128 of the global
        /// string table, with the last argument passed as true. btnDataOra uses id 113 and
        /// btnFiltriEventi id 112, so the ids are not in button order.
        /// </summary>
        private void ImpostaLingua()
        {
            btnZone.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true);
            btnGruppi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 102, true);
            btnTimers.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 103, true);
            btnEquation.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104, true);
            btnCodici.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 105, true);
            btnMatrixEv.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 106, true);
            btnAction.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 107, true);
            btnMappe.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 108, true);
            btnTrigger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 109, true);
            btnDataOra.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 113, true);
            btnLogger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 111, true);
            btnFiltriEventi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 112, true);
        }

        /// <summary>
        /// Reads the panel model of the selected cluster and node. Bit 0 shows the LED image, bit 1
        /// shows the extinguishing image, and a set bit 2 hides loop 2. _A[0] and _A[1] must be
        /// valid indices into LanCluster and Nodo, or this throws during load.
        /// </summary>
        private void ucPanelCompact_Load(object sender, EventArgs e)
        {
            pcbLed.Visible = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 0);
            pcbExt.Visible = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);
            pcbLoop2.Visible = !AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2);

            // The CCom image is only ever hidden here, never shown. It keeps its designer
            // visibility when presence bit 0 is set.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0) == false) pcbCCom.Visible = false;

            // The two background checks run in order, so the second overrides the first. For
            // example, if bits 0 and 1 are both clear, the final background is AscanioNoLogo. If
            // both bits are set, the designer background stays.
            if(AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1) == false) pnlPanel.BackgroundImage = PanelAnchise.Properties.Resources.AscanioNoLogoExt;
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 0) == false) pnlPanel.BackgroundImage = PanelAnchise.Properties.Resources.AscanioNoLogo;

            // Starts the one-pass flashing sequence in timerShow_Tick after the module visibility
            // is settled.
            timerShow.Enabled = true;
        }

        /// <summary>
        /// Each logic-program button pushes the current dock tag onto _Main.percorso and opens its
        /// view under "ucLogicProgram". It passes _A as it is, without changing any slot.
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucZone", "ucLogicProgram", _A);
        }

        private void btnGruppi_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucGruppi", "ucLogicProgram", _A);
        }

        private void btnTimers_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucTimer", "ucLogicProgram", _A);
        }

        private void btnEquation_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucEquation", "ucLogicProgram", _A);
        }

        private void btnCodici_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucCode", "ucLogicProgram", _A);
        }

        private void btnMatrixEv_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucMatrixEv", "ucLogicProgram", _A);
        }

        /// <summary>
        /// Before ucAction opens, pubCommnLine.indice and pubCommnLine.tipo on the main form are
        /// both set to 255.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.pubCommnLine.indice = 255;
            _Main.pubCommnLine.tipo = 255;
            _Main.AggiungiControl("ucAction", "ucLogicProgram", _A);
        }

        private void btnMappe_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucMapsCam", "ucLogicProgram", _A);
        }

        private void btnTrigger_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucTrigger", "ucLogicProgram", _A);
        }

        /// <summary>
        /// Despite its name, this handler opens the ucDataOra view.
        /// </summary>
        private void btnFestivita_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucDataOra", "ucLogicProgram", _A);
        }

        private void btnLogger_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucLogger", "ucLogicProgram", _A);
        }

        private void btnFiltriEventi_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucFiltroEventi", "ucLogicProgram", _A);
        }

        /// <summary>
        /// Resets _A[3] and publishes _A before opening the extinguishing view, following the same
        /// pattern as the other module images.
        /// </summary>
        private void pcbExt_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucEstinzioneCompact", "ucPanelCompact", _A);
        }

      




        /// <summary>
        /// Asks one question, with a prompt and two button captions from string section 254. A No
        /// answer exports the program. A Yes answer runs InitFirmaRom, then ImportPrgSD, then
        /// reloads this same view through AggiungiControl so it is built again. Any other dialog
        /// result does nothing.
        /// </summary>
        private void pcbSd_Click(object sender, EventArgs e)
        {
            string label1 ="";
            string button1 = "";
            string button2 = "";

       


            // A question mark is added after the looked-up text to form the prompt.
            label1 = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 105, true) + "?";
            button1 = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 102, true);
            button2 = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 103, true);

            FormDialogQuestion MessageQuestionDialog = new FormDialogQuestion(label1, button1, button2);
            MessageQuestionDialog.ShowDialog();
            DialogResult risposta = MessageQuestionDialog.DialogResult;

            if (risposta == DialogResult.No)
            {
                ExportPrgSD();
            }
            else if (risposta == DialogResult.Yes)
            {
         
                InitFirmaRom();
                ImportPrgSD();
                // Reloads the view without pushing onto _Main.percorso, so the back path does not
                // gain an extra entry.
                _Main.AggiungiControl("ucPanelCompact", "ucPanelCompact", _A);
            }
        }

        /// <summary>
        /// Fills DialPrg from fixed byte offsets in FromPanel. Multi-byte numbers are
        /// little-endian, meaning the lowest byte comes first. Any exception, such as a buffer too
        /// short for an offset, is caught and discarded. In that case DialPrg keeps whatever fields
        /// were written before the failure, and the caller gets no signal.
        /// </summary>
        public void BuffToStruct(byte[] FromPanel, ref AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            try
            {



                int offset;

                offset = 0;
                // The first 4 bytes are skipped, so the 32 phone-number records start at offset 4.
                offset += 4;

                // Each record is 72 bytes, so the loop ends at 4 + 32 × 72 = 2308. That matches
                // the fixed offset set for the action table below. Byte 31 of each record is not
                // read.
                for (int i = 0; i < 32; i++)
                {
                    // Reads a 16-bit value from two bytes, low byte first. For example, bytes 0x2C
                    // and 0x01 give 0x012C, which is 300.
                    DialPrg.NumTel[i].SupervisionTime = Convert.ToUInt16(FromPanel[offset + 0] + (FromPanel[offset + 1] << 8));
                    for (int j = 0; j < 6; j++)
                    {
                        DialPrg.NumTel[i].CodCliente[j] = FromPanel[offset + 2 + j];

                    }
                    DialPrg.NumTel[i].Tipo = FromPanel[offset + 8];
                    for (int j = 0; j < 20; j++)
                    {
                        DialPrg.NumTel[i].Numero[j] = FromPanel[offset + 9 + j];
                    }
                    DialPrg.NumTel[i].ActionOnRecognized = FromPanel[offset + 29];
                    DialPrg.NumTel[i].Opzioni.backupSMS = 0;
                    DialPrg.NumTel[i].Opzioni.channel = 0;
                    // Each option is first set to 0, then to 1 only if its bit is set. Bit 0
                    // controls channel and bit 1 controls backupSMS, and the other bits of byte 30
                    // are ignored.
                    if (AnchiseFunction.IsBitSet(FromPanel[offset + 30], 0) == true) DialPrg.NumTel[i].Opzioni.channel = 1;
                    if (AnchiseFunction.IsBitSet(FromPanel[offset + 30], 1) == true) DialPrg.NumTel[i].Opzioni.backupSMS = 1;
                    // Builds the 32-bit IP from bytes 32 to 35, with byte 35 as the most
                    // significant. For example, bytes 1, 2, 3, 4 give 4×256³ + 3×256² + 2×256 + 1,
                    // which is 0x04030201.
                    DialPrg.NumTel[i].IP = Convert.ToUInt32((Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[offset + 32 + 3] * 256) + FromPanel[offset + 32 + 2]) * 256) + FromPanel[offset + 32 + 1]) * 256) + FromPanel[offset + 32 + 0]));
                    DialPrg.NumTel[i].Port = Convert.ToUInt16(FromPanel[offset + 36 + 0] + (FromPanel[offset + 36 + 1] << 8));
                    for (int j = 0; j < 32; j++)
                    {
                        DialPrg.NumTel[i].Key[j] = FromPanel[offset + 38 + j];
                    }
                    DialPrg.NumTel[i].Encryption = FromPanel[offset + 70];
                    DialPrg.NumTel[i].SIAFlags = FromPanel[offset + 71];
                    offset += 72;
                }



                // The action records start right after the phone-number records. There are 32 of
                // them, 28 bytes each, so the loop ends at 2308 + 896 = 3204.
                offset = 2308;
                for (int i = 0; i < 32; i++)
                {
                    // The top byte is cast to uint before shifting by 24. This keeps the sum from
                    // going negative, which would make Convert.ToUInt32 throw, when that byte is
                    // 0x80 or more.
                    DialPrg.Action[i].MaskNumeri = Convert.ToUInt32(FromPanel[offset + 0] + (FromPanel[offset + 1] << 8) + (FromPanel[offset + 2] << 16) + ((uint)FromPanel[offset + 3] << 24));
                    DialPrg.Action[i].BodyAction.FromZone = Convert.ToUInt16(FromPanel[offset + 4] + (FromPanel[offset + 5] << 8));
                    DialPrg.Action[i].BodyAction.ToZone = Convert.ToUInt16(FromPanel[offset + 6] + (FromPanel[offset + 7] << 8));
                    DialPrg.Action[i].BodyAction.FromEvent = FromPanel[offset + 8];
                    DialPrg.Action[i].BodyAction.ToEvent = FromPanel[offset + 9];
                    DialPrg.Action[i].BodyAction.FromPoint = FromPanel[offset + 10];
                    DialPrg.Action[i].BodyAction.ToPoint = FromPanel[offset + 11];
                    DialPrg.Action[i].BodyAction.Block = FromPanel[offset + 12];
                    DialPrg.Action[i].BodyAction.Cluster = FromPanel[offset + 13];
                    DialPrg.Action[i].BodyAction.Panel = FromPanel[offset + 14];
                    for (int j = 0; j < 4; j++)
                    {
                        DialPrg.Action[i].BodyAction.CodiceEvento[j] = FromPanel[offset + 15 + j];
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        DialPrg.Action[i].MessaggiVocali[j] = FromPanel[offset + 19 + j];
                    }
                    DialPrg.Action[i].IdxSms = FromPanel[offset + 23];
                    // Flags sit at byte 24. The offset then advances by 28, so bytes 25 to 27 of
                    // each action record are not read.
                    DialPrg.Action[i].BodyAction.Flags = FromPanel[offset + 24];
                    offset += 28;
                }


    

                // Reads 10 SMS command records of 21 bytes each: 20 text bytes followed by one
                // action byte. This covers offsets 3204 to 3413.
                offset = 3204;
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        DialPrg.SmsCmdx[i].Text[j] = FromPanel[offset + j];
                    }
                    DialPrg.SmsCmdx[i].Action = FromPanel[offset + 20];
                    offset += 21;
                }



                // The GSM block starts at the fixed offset 3515, not where the SMS records end.
                // Its six single-byte fields occupy 3515 to 3520.
                offset = 3515;
                DialPrg.Gsm.VolumeIn = FromPanel[offset + 0];
                DialPrg.Gsm.VolumeOut = FromPanel[offset + 1];
                DialPrg.Gsm.VolumeBalance = FromPanel[offset + 2];
                DialPrg.Gsm.NumSmsRedirect = FromPanel[offset + 3];
                DialPrg.Gsm.CreditThreshold = FromPanel[offset + 4];
                DialPrg.Gsm.CreditCheckPeriod = FromPanel[offset + 5];




                // The GPRS fields are laid out back to back from 3521, with offset advanced by
                // each field's length. The lengths add up to 494, so SIA_ModeAES is read at 4015,
                // just before the options block.
                offset = 3521;
                for (int i = 0; i < 30; i++)
                {
                    DialPrg.GPRS.APN_Name[i] = FromPanel[offset + i];
                }
                offset += 30;
                for (int i = 0; i < 30; i++)
                {
                    DialPrg.GPRS.User_APN[i] = FromPanel[offset + i];
                }
                offset += 30;
                for (int i = 0; i < 30; i++)
                {
                    DialPrg.GPRS.Pass_APN[i] = FromPanel[offset + i];
                }
                offset += 30;
                for (int i = 0; i < 30; i++)
                {
                    DialPrg.GPRS.Greeting[i] = FromPanel[offset + i];
                }
                offset += 30;
                for (int i = 0; i < 6; i++)
                {
                    DialPrg.GPRS.Port[i] = FromPanel[offset + i];
                }
                offset += 6;
                for (int i = 0; i < 100; i++)
                {
                    DialPrg.GPRS.DomainName[i] = FromPanel[offset + i];
                }
                offset += 100;
                for (int i = 0; i < 16; i++)
                {
                    DialPrg.GPRS.UserName[i] = FromPanel[offset + i];
                }
                offset += 16;
                for (int i = 0; i < 220; i++)
                {
                    DialPrg.GPRS.URLs_Cloud[i] = FromPanel[offset + i];
                }
                offset += 220;
                for (int i = 0; i < 32; i++)
                {
                    DialPrg.GPRS.SIA_Key[i] = FromPanel[offset + i];
                }
                offset += 32;
                DialPrg.GPRS.SIA_ModeAES = FromPanel[offset + 0];




                // Reads two one-byte-and-wider option fields from the fixed offset 4016, followed
                // by five single bytes.
                offset = 4016;
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(FromPanel[offset + 0] + (FromPanel[offset + 1] << 8));
                DialPrg.Options.CallAttempts = FromPanel[offset + 2];
                DialPrg.Options.RepeatMessage = FromPanel[offset + 3];
                DialPrg.Options.VolumeVoce = FromPanel[offset + 4];
                DialPrg.Options.VolumeDTMF = FromPanel[offset + 5];
                DialPrg.Options.VolumeToniIngPSTN = FromPanel[offset + 6];
                // Flags is cleared and then built bit by bit. All 8 bits of byte 7 map to flag
                // bits 0 to 7, and bits 0 to 2 of byte 8 map to flag bits 8 to 10. For example,
                // byte 7 = 0x05 and byte 8 = 0x06 give 0x605. Bits 3 to 7 of byte 8 are dropped.
                DialPrg.Options.Flags = 0;
                if ((FromPanel[offset + 7] & (1 << 0)) != 0) DialPrg.Options.Flags |= 1 << 0;
                if ((FromPanel[offset + 7] & (1 << 1)) != 0) DialPrg.Options.Flags |= 1 << 1;
                if ((FromPanel[offset + 7] & (1 << 2)) != 0) DialPrg.Options.Flags |= 1 << 2;
                if ((FromPanel[offset + 7] & (1 << 3)) != 0) DialPrg.Options.Flags |= 1 << 3;
                if ((FromPanel[offset + 7] & (1 << 4)) != 0) DialPrg.Options.Flags |= 1 << 4;
                if ((FromPanel[offset + 7] & (1 << 5)) != 0) DialPrg.Options.Flags |= 1 << 5;
                if ((FromPanel[offset + 7] & (1 << 6)) != 0) DialPrg.Options.Flags |= 1 << 6;
                if ((FromPanel[offset + 7] & (1 << 7)) != 0) DialPrg.Options.Flags |= 1 << 7;
                if ((FromPanel[offset + 7 + 1] & (1 << 0)) != 0) DialPrg.Options.Flags |= 1 << 8;
                if ((FromPanel[offset + 7 + 1] & (1 << 1)) != 0) DialPrg.Options.Flags |= 1 << 9;
                if ((FromPanel[offset + 7 + 1] & (1 << 2)) != 0) DialPrg.Options.Flags |= 1 << 10;




                // Each channel is reset to 0 and then set to 1 from one bit of the byte at 4026:
                // bit 0 for IP, 1 for GPRS, 2 for GSM and 3 for PSTN.
                offset = 4026;
                DialPrg.CommChannels.IP = 0;
                DialPrg.CommChannels.GPRS = 0;
                DialPrg.CommChannels.GSM = 0;
                DialPrg.CommChannels.PSTN = 0;
                if (AnchiseFunction.IsBitSet(FromPanel[offset + 0], 0) == true) DialPrg.CommChannels.IP = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset + 0], 1) == true) DialPrg.CommChannels.GPRS = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset + 0], 2) == true) DialPrg.CommChannels.GSM = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset + 0], 3) == true) DialPrg.CommChannels.PSTN = 1;




            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Decodes Len bytes from offset as UTF-8 and keeps only the text before the first NUL
        /// character, since fixed-width fields are padded. For example, "ABC\0\0" becomes "ABC". It
        /// returns false, leaving p unchanged, if decoding throws, for instance when offset plus
        /// Len runs past the buffer.
        /// </summary>
        public bool LeggiStringa(ref string p, byte[] buffer, int offset, int Len)
        {


            try
            {
                // Encodings returned by GetEncoding are read-only, so the instance is cloned
                // before a fallback can be set on it.
                Encoding latin1 = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                latin1.EncoderFallback = new EncoderReplacementFallback("");

                // Decodifica la stringa
                String Value = latin1.GetString(buffer, offset, Len);
                if (Value.Contains("\0")) Value = Value.Substring(0, Value.IndexOf('\0'));
                p = Value;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Works the same way as the public overload but always reads a fixed 20-byte field. It
        /// reports no result, and on an exception p keeps its previous value.
        /// </summary>
        private void LeggiStringa(ref string p, byte[] buffer, int offset)
        {
            try
            {
                Encoding latin1 = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                latin1.EncoderFallback = new EncoderReplacementFallback("");

                // Decodifica la stringa
                String Value = latin1.GetString(buffer, offset, 20);
                if (Value.Contains("\0")) Value = Value.Substring(0, Value.IndexOf('\0'));
                p = Value;
            }
            catch (Exception ex)
            {

            }
        }
    }

}
