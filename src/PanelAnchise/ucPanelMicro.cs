/*
 * Shows one panel's overview screen. Clicking a module picture or a programming button either
 * opens a matching view through _Main.AggiungiControl or, for the Hornet and PSU pictures, docks a
 * compact editor in one of two side panels. The node shown is located by _A[0] (cluster) and _A[1]
 * (node) inside the shared _Ram_Globale image. Navigation handlers first push the current
 * panelMainDock tag onto _Main.percorso, then set the selector entries of _A, publish the array as
 * _Main.A and request the next view. On load, module pictures are shown or hidden from bits in
 * that RAM image, and a timer flashes them one after another. BuffToStruct and LeggiStringa turn
 * raw panel bytes into dialer settings and text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.Web;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucPanelMicro : UserControl
    {
        public bool AggiornaStruttura = true;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array for the current selection: _A[0] picks the cluster and _A[1] the node, while
        /// the handlers below overwrite _A[3], _A[4] and _A[5] before navigating. It starts as the
        /// constructor's own copy, but once assigned to _Main.A it is the same array object the
        /// main form holds.
        /// </summary>
        public int[] _A;
        private System.Windows.Forms.Panel pnlPanel;
        private System.Windows.Forms.PictureBox pcbHornet;
        private System.Windows.Forms.PictureBox pcbLx;
        private System.Windows.Forms.PictureBox pcbNac;
        private System.Windows.Forms.PictureBox pcbTx;
        private System.Windows.Forms.PictureBox pcbExt;
        private System.Windows.Forms.PictureBox pcbDialer;
        private System.Windows.Forms.PictureBox pcbSd;
        private System.Windows.Forms.PictureBox pcbPsu;
        private System.Windows.Forms.PictureBox pcbRelay;
        private System.Windows.Forms.PictureBox pcbCpu;
        private System.Windows.Forms.Timer timerShow;
        private System.Windows.Forms.PictureBox pcbLed;
        private System.Windows.Forms.Button btnMappe;
        private System.Windows.Forms.Button btnMatrixEv;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.Button btnCodici;
        private System.Windows.Forms.Button btnFiltriEventi;
        private System.Windows.Forms.Button btnEquation;
        private System.Windows.Forms.Button btnDataOra;
        private System.Windows.Forms.Button btnLogger;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.Button btnTimers;
        private System.Windows.Forms.Button btnGruppi;
        private System.Windows.Forms.Button btnZone;
        public globaldatatype _DatiGlobali = new globaldatatype();
        private System.Windows.Forms.PictureBox pcbImage;
        public System.Windows.Forms.Panel pnlFastSettings;
        private System.Windows.Forms.Panel pnlFastSettingsPSU;
        private System.Windows.Forms.PictureBox pcbCloud;
        private System.Windows.Forms.PictureBox pcbCCom;
        private System.Windows.Forms.PictureBox pcbMap;
        /// <summary>
        /// Step counter for timerShow_Tick, from 0 to 14. Even values highlight the next picture,
        /// odd values clear it, and 14 stops the timer. Nothing shown here sets it back to 0, so
        /// re-enabling the timer after a full run only stops it again on the first tick.
        /// </summary>
        public int blink = 0;
        private System.Windows.Forms.Button btnIngressi;
        private System.Windows.Forms.PictureBox pcbExp;
        private System.Windows.Forms.Button btnUscite;
        public bool[] IsFull = new bool[4];
        AnchiseComm Comm = new AnchiseComm();

        /// <summary>
        /// Copies A element by element, so the handlers' writes to _A do not change the caller's
        /// array. A needs at least six entries, since handlers write _A[5]. _DatiGlobali is
        /// replaced by the main form's instance, which the language lookup then reads. Captions and
        /// styles are applied here, before the Load event reads the panel model.
        /// </summary>
        public ucPanelMicro(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _DatiGlobali = _Main._DatiGlobali;
            _Ram_Globale = Ram_Globale;
            _A = new int[A.Length];
            for (int i = 0; i < A.Length; i++) _A[i] = A[i];

            pcbTx.Visible = true;

            ImpostaLingua();
            ImpostaGrafica();
            if (_Main.ModalitaIAS)
            {
            }
        }

        /// <summary>
        /// Applies the common control colours and the CPU button style to each programming button.
        /// It is public, so it can be called again to restyle the control. Refresh repaints at once
        /// and Invalidate queues a later repaint.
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
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnIngressi);
            AnchiseGraphics.SetDefaultCPUButtonStyle(btnUscite);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Shared hover handler: it casts sender, so it works for any PictureBox it is wired to,
        /// not only pcbDialer. A sender of another type would throw on the cast.
        /// pcbDialer_MouseLeave restores the transparent background.
        /// </summary>
        private void pcbDialer_MouseHover(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = AnchiseGraphics.praesidia_color_primary;
        }

        private void pcbDialer_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Builds a new ucHornetCompact on each click and docks it to fill pnlFastSettings. It
        /// clears whatever was there first, so only one editor sits in the panel. Unlike the
        /// navigation handlers, it leaves percorso and _A untouched and keeps this screen in place.
        /// </summary>
        private void pcbHornet_Click(object sender, EventArgs e)
        {
            Control control = new ucHornetCompact(ref _Main, ref _Ram_Globale, _A, _DatiGlobali);
            control.Dock = DockStyle.Fill;
            pnlFastSettings.Controls.Clear();
            pnlFastSettings.Controls.Add(control);
            pnlFastSettings.Visible = true;
        }

        /// <summary>
        /// Opens ucTerminaliPrg with _A[5] = 8. pcbLoop1_Click and pcbLoop2_Click open the same
        /// view with 0 and 4, so _A[5] is the only value that tells the three apart. The tag is
        /// pushed onto percorso before switching, while it still names this screen.
        /// </summary>
        private void pcbNac4_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;
            _A[5] = 8;
            _Main.A = _A;
            _Main.AggiungiControl("ucTerminaliPrg", "ucPanelMicro", _A);
        }

        /// <summary>
        /// Same navigation pattern as the loop pictures, with all three selectors zeroed, aimed at
        /// ucExpModule. Its picture is only shown when Load finds an expansion slot with a nonzero
        /// Type.
        /// </summary>
        private void pcbExp_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucExpModule", "ucPanelMicro", _A);
        }

        private void pcbLoop1_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucTerminaliPrg", "ucPanelMicro", _A);
        }

        private void pcbLoop2_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;
            _A[5] = 4;
            _Main.A = _A;
            _Main.AggiungiControl("ucTerminaliPrg", "ucPanelMicro", _A);
        }

        /// <summary>
        /// Docks a fresh ucPsuCompact in pnlFastSettingsPSU rather than navigating, so nothing is
        /// pushed onto percorso. _A[3] is zeroed and _A is published to _Main.A before the editor
        /// is built with it.
        /// </summary>
        private void pcbPsu_Click(object sender, EventArgs e)
        {
            _A[3] = 0;
            _Main.A = _A;
            Control control = new ucPsuCompact(ref _Main, ref _Ram_Globale, _A);
            control.Dock = DockStyle.Fill;
            pnlFastSettingsPSU.Controls.Clear();
            pnlFastSettingsPSU.Controls.Add(control);
            pnlFastSettingsPSU.Visible = true;
        }

        /// <summary>
        /// Resets _A[3] and _A[5] but keeps _A[4] as it is. It passes "ucPanel" rather than
        /// "ucPanelMicro" as the second argument to AggiungiControl.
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
        /// Here _A[3] is reset and published before the tag is pushed. The order does not matter,
        /// because the push reads only panelMainDock.Tag.
        /// </summary>
        private void pcbCpu_Click(object sender, EventArgs e)
        {
            _A[3] = 0;
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

            _Main.AggiungiControl("ucRepeaterDisplay", "ucPanelMicro", _A);
        }

        /// <summary>
        /// Same pattern for the dialer view. Only _A[3] is reset, so _A[4] and _A[5] keep whatever
        /// an earlier handler left in them.
        /// </summary>
        private void pcbDialer_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucDialerCompact", "ucPanelMicro", _A);
        }

        /// <summary>
        /// Same as the dialer handler, for ucLedCompact. Its picture is only visible when Load
        /// finds bit 0 set in Panel.Model.
        /// </summary>
        private void pcbLed_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucLedCompact", "ucPanelMicro", _A);
        }

        /// <summary>
        /// Each tick advances one step. blink 0 highlights pcbCpu and 1 clears it; pairs of steps
        /// then do the same for pcbHornet (2,3), pcbLx with pcbTx together (4,5), pcbNac (6,7),
        /// pcbPsu (8,9), pcbRelay (10,11) and pcbLed (12,13). At 14 the timer is turned off, so the
        /// whole sequence takes 15 ticks. Pictures hidden by Load still get their colour set, but
        /// nothing appears.
        /// </summary>
        private void timerShow_Tick(object sender, EventArgs e)
        {
            if (blink == 0)
            {
                pcbCpu.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 1;
            }
            else
                if (blink == 1)
            {
                pcbCpu.BackColor = Color.Transparent;
                blink = 2;
            }
            else
                if (blink == 2)
            {
                pcbHornet.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 3;
            }
            else
                if (blink == 3)
            {
                pcbHornet.BackColor = Color.Transparent;
                blink = 4;
            }
            else
                if (blink == 4)
            {
                pcbLx.BackColor = AnchiseGraphics.praesidia_color_primary;
                pcbTx.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 5;
            }
            else
                if (blink == 5)
            {
                pcbLx.BackColor = Color.Transparent;
                pcbTx.BackColor = Color.Transparent;
                blink = 6;
            }
            else
                if (blink == 6)
            {
                pcbNac.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 7;
            }
            else
                if (blink == 7)
            {
                pcbNac.BackColor = Color.Transparent;
                blink = 8;
            }
            else
                if (blink == 8)
            {
                pcbPsu.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 9;
            }
            else
                if (blink == 9)
            {
                pcbPsu.BackColor = Color.Transparent;
                blink = 10;
            }
            else
                if (blink == 10)
            {
                pcbRelay.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 11;
            }
            else
                if (blink == 11)
            {
                pcbRelay.BackColor = Color.Transparent;
                blink = 12;
            }
            else
            if (blink == 12)
            {
                pcbLed.BackColor = AnchiseGraphics.praesidia_color_primary;
                blink = 13;
            }
            else
                if (blink == 13)
            {
                pcbLed.BackColor = Color.Transparent;
                blink = 14;
            }
            else
            if (blink == 14)
            {
                timerShow.Enabled = false;
                timerShow.Stop();
            }        
        }

        /// <summary>
        /// Sets the button captions from the global string list by two numeric keys: 128 for most
        /// buttons, 522 for btnIngressi and btnUscite, plus an entry number. btnDataOra uses entry
        /// 113, while btnLogger and btnFiltriEventi use 111 and 112. The two 522 lookups reuse
        /// entry numbers 111 and 112 under the other key.
        /// </summary>
        private void ImpostaLingua()
        {
            btnZone.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101);
            btnGruppi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 102);
            btnTimers.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 103);
            btnEquation.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104);
            btnCodici.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 105);
            btnMatrixEv.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 106);
            btnAction.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 107);
            btnMappe.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 108);
            btnTrigger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 109);
            btnDataOra.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 113);
            btnLogger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 111);
            btnFiltriEventi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 112);
            btnIngressi.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 111);
            btnUscite.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 112);
        }

        /// <summary>
        /// Reads the node at LanCluster[_A[0]].Nodo[_A[1]], so both indices must be in range by the
        /// time the control loads.
        /// </summary>
        private void ucPanelMicro_Load(object sender, EventArgs e)
        {
            // Bit 0 of Panel.Model decides pcbLed. When the same bit is clear, the panel
            // background is also replaced below by pcbImage's image.
            pcbLed.Visible = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 0);

            pcbExt.Visible = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);

            // pcbCCom is only ever hidden here, never shown, so when presence bit 0 is set it
            // keeps its design-time visibility.
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0)) pcbCCom.Visible = false;

            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 0)) pnlPanel.BackgroundImage = pcbImage.BackgroundImage;

            // pcbExp appears if any of the first four ExpansionPrgs slots has a nonzero Type. The
            // loop stops at the first such slot; for example, types {0,0,3,0} stop at i = 2.
            bool b = false;
            for (int i = 0; i < 4; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[i].Type != 0)
                {
                    b = true;
                    break;
                }
            }
            pcbExp.Visible = b;

            // Starts the highlight sequence only after visibility is settled; each tick is handled
            // by timerShow_Tick.
            timerShow.Enabled = true;
        }

        /// <summary>
        /// btnZone, btnIngressi and btnUscite all open ucMicroZone and differ only in _A[3], set to
        /// 0, 1 and 2 respectively. _A[4] and _A[5] are zeroed each time.
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 0;           
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucMicroZone", "ucPanelMicro", _A);
        }

        private void btnIngressi_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 1;
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucMicroZone", "ucPanelMicro", _A);
        }

        private void btnUscite_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = 0;
            _A[3] = 2;
            _A[5] = 0;
            _Main.A = _A;
            _Main.AggiungiControl("ucMicroZone", "ucPanelMicro", _A);
        }

        /// <summary>
        /// The logic-program buttons push the tag and pass _A as it stands, without resetting its
        /// selectors or assigning _Main.A. They name "ucLogicProgram" as the second argument.
        /// </summary>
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
        /// Sets pubCommnLine.indice and tipo to 255 before opening ucAction. The action view
        /// therefore starts with both fields at that value rather than any left over from earlier
        /// use.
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
        /// Opens ucDataOra with the same pattern as the other logic-program buttons.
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
        /// Opens ucEstinzioneMicro after resetting _A[3]. Its picture is only visible when Load
        /// finds bit 1 set in Panel.Model.
        /// </summary>
        private void pcbExt_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[3] = 0;
            _Main.A = _A;

            _Main.AggiungiControl("ucEstinzioneMicro", "ucPanelMicro", _A);
        }


        /// <summary>
        /// Asks one question with two answer captions taken from the string list under key 254. No
        /// calls ExportPrgSD. Yes calls InitFirmaRom, then ImportPrgSD, then asks _Main to show
        /// ucPanelMicro again with the same _A. Any other dialog result, such as closing the
        /// window, does nothing.
        /// </summary>
        private void pcbSd_Click(object sender, EventArgs e)
        {
            string msg = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 105) + "?";
            string cap1 = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 102);
            string cap2 = StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 103);
            FormDialogQuestion frm = new FormDialogQuestion(msg, cap1, cap2);
            // ShowDialog blocks until the form closes; the answer is then read from
            // frm.DialogResult.
            frm.ShowDialog();
            DialogResult res = frm.DialogResult;
            if (res == DialogResult.No)
            {
                ExportPrgSD();
            }
            else
                if (res == DialogResult.Yes)
            {
                InitFirmaRom();
                ImportPrgSD();
                _Main.AggiungiControl("ucPanelMicro", "ucPanelMicro", _A);
            }
        }

        /// <summary>
        /// Decodes a flat byte image into DialPrg. Each section starts at a fixed offset, and
        /// multi-byte numbers are little-endian, low byte first. The reads reach byte 4026, so
        /// FromPanel needs at least 4027 bytes. Any exception, including an index out of range or a
        /// null array inside DialPrg, is caught and dropped; fields read so far stay set and the
        /// rest keep their earlier values.
        /// </summary>
        public void BuffToStruct(byte[] FromPanel, ref T_RemoteDialCompactPrg DialPrg)
        {
            try
            {
                int offset = 0;
                // The first four bytes are skipped. Thirty-two records of 72 bytes then end at 4 +
                // 32 * 72 = 2308, where the action section begins.
                offset += 4;

                //Lettura NumTel
                for (int i = 0; i < 32; i++)
                {
                    // Record layout relative to offset: 0-1 SupervisionTime, 2-7 CodCliente, 8
                    // Tipo, 9-28 Numero, 29 ActionOnRecognized, 30 option bits, 32-35 IP, 36-37
                    // Port, 38-69 Key, 70 Encryption, 71 SIAFlags. Byte 31 is not read.
                    DialPrg.NumTel[i].SupervisionTime = Convert.ToUInt16((FromPanel[offset]) + (FromPanel[offset + 1] << 8));
                    for (int h = 0; h < 6; h++)
                    {
                        DialPrg.NumTel[i].CodCliente[h] = FromPanel[2 + offset + h];
                    }
                    DialPrg.NumTel[i].Tipo = FromPanel[8 + offset];
                    for (int k = 0; k < 20; k++)
                    {
                        DialPrg.NumTel[i].Numero[k] = FromPanel[9 + offset + k];
                    }
                    DialPrg.NumTel[i].ActionOnRecognized = FromPanel[29 + offset];
                    DialPrg.NumTel[i].Opzioni.backupSMS = 0;
                    DialPrg.NumTel[i].Opzioni.channel = 0;
                    // Both option fields are zeroed just before, so an unset bit gives 0 rather
                    // than an old value. Bit 0 sets channel and bit 1 sets backupSMS.
                    if (AnchiseFunction.IsBitSet(FromPanel[30 + offset], Function.DtBits.b0)) DialPrg.NumTel[i].Opzioni.channel = 1;
                    if (AnchiseFunction.IsBitSet(FromPanel[30 + offset], Function.DtBits.b1)) DialPrg.NumTel[i].Opzioni.backupSMS = 1;
                    // IP is built from byte 35 down to byte 32 by repeated multiplication by 256,
                    // so byte 32 ends up lowest. Bytes 1,2,3,4 give ((4*256+3)*256+2)*256+1 =
                    // 67305985, which is 0x04030201.
                    DialPrg.NumTel[i].IP = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[32 + offset + 3] * 256) + FromPanel[32 + offset + 2]) * 256) + FromPanel[32 + offset + 1]) * 256) + FromPanel[32 + offset + 0]);
                    DialPrg.NumTel[i].Port = Convert.ToUInt16((FromPanel[36 + offset]) + (FromPanel[36 + offset + 1] << 8));
                    for (int k = 0; k < 32; k++)
                    {
                        DialPrg.NumTel[i].Key[k] = FromPanel[38 + offset + k];
                    }
                    DialPrg.NumTel[i].Encryption = FromPanel[70 + offset];
                    DialPrg.NumTel[i].SIAFlags = FromPanel[71 + offset];
                    offset += 72;
                }

                //Lettura Action
                offset = 2308;
                // Thirty-two action entries of 28 bytes each end at 2308 + 32 * 28 = 3204; bytes
                // 25 to 27 of each entry are not read. The uint casts keep the shifts of the upper
                // bytes unsigned, so a top byte of 128 or more cannot turn the sum negative.
                for (int k = 0; k < 32; k++)
                {
                    DialPrg.Action[k].MaskNumeri = Convert.ToUInt32(FromPanel[offset] + ((uint)FromPanel[offset + 1] << 8) + ((uint)FromPanel[offset + 2] << 16) + ((uint)FromPanel[offset + 3] << 24));
                    DialPrg.Action[k].BodyAction.FromZone = Convert.ToUInt16((FromPanel[offset + 4]) + (FromPanel[offset + 5] << 8));
                    DialPrg.Action[k].BodyAction.ToZone = Convert.ToUInt16((FromPanel[offset + 6]) + (FromPanel[offset + 7] << 8));
                    DialPrg.Action[k].BodyAction.FromEvent = FromPanel[offset + 8];
                    DialPrg.Action[k].BodyAction.ToEvent = FromPanel[offset + 9];
                    DialPrg.Action[k].BodyAction.FromPoint = FromPanel[offset + 10];
                    DialPrg.Action[k].BodyAction.ToPoint = FromPanel[offset + 11];
                    DialPrg.Action[k].BodyAction.Block = FromPanel[offset + 12];
                    DialPrg.Action[k].BodyAction.Cluster = FromPanel[offset + 13];
                    DialPrg.Action[k].BodyAction.Panel = FromPanel[offset + 14];
                    DialPrg.Action[k].BodyAction.CodiceEvento[0] = FromPanel[offset + 15];
                    DialPrg.Action[k].BodyAction.CodiceEvento[1] = FromPanel[offset + 16];
                    DialPrg.Action[k].BodyAction.CodiceEvento[2] = FromPanel[offset + 17];
                    DialPrg.Action[k].BodyAction.CodiceEvento[3] = FromPanel[offset + 18];
                    DialPrg.Action[k].MessaggiVocali[0] = FromPanel[offset + 19];
                    DialPrg.Action[k].MessaggiVocali[1] = FromPanel[offset + 20];
                    DialPrg.Action[k].MessaggiVocali[2] = FromPanel[offset + 21];
                    DialPrg.Action[k].MessaggiVocali[3] = FromPanel[offset + 22];
                    DialPrg.Action[k].IdxSms = FromPanel[offset + 23];
                    DialPrg.Action[k].BodyAction.Flags = FromPanel[offset + 24];
                    offset += 28;
                }

                //Lettura SmsCmd
                offset = 3204;
                // Ten SMS commands, each 20 text bytes plus one action byte, end at 3204 + 10 * 21
                // = 3414.
                for (int k = 0; k < 10; k++)
                {
                    for (int c = 0; c < 20; c++)
                    {
                        DialPrg.SmsCmdx[k].Text[c] = FromPanel[offset + c];
                    }
                    DialPrg.SmsCmdx[k].Action = FromPanel[offset + 20];
                    offset += 21;
                }

                //lettura hornet
                offset = 3414;

                //Lettura programmazioni GSM
                offset = 3515;
                // The 101 bytes from 3414 to 3514 are skipped. The GSM settings are six single
                // bytes at 3515 to 3520.
                DialPrg.Gsm.VolumeIn = FromPanel[offset + 0];
                DialPrg.Gsm.VolumeOut = FromPanel[offset + 1];
                DialPrg.Gsm.VolumeBalance = FromPanel[offset + 2];
                DialPrg.Gsm.NumSmsRedirect = FromPanel[offset + 3];
                DialPrg.Gsm.CreditThreshold = FromPanel[offset + 4];
                DialPrg.Gsm.CreditCheckPeriod = FromPanel[offset + 5];

                //Lettura programmazioni GPRS
                offset = 3521;
                // GPRS fields are read back to back from 3521: four 30-byte fields, then 6, 100,
                // 16, 220 and 32 bytes. That places SIA_ModeAES at 3521 + 494 = 4015.
                for (int k = 0; k < 30; k++)
                {
                    DialPrg.GPRS.APN_Name[k] = FromPanel[offset + k];
                }
                offset += 30;
                for (int k = 0; k < 30; k++)
                {
                    DialPrg.GPRS.User_APN[k] = FromPanel[offset + k];
                }
                offset += 30;
                for (int k = 0; k < 30; k++)
                {
                    DialPrg.GPRS.Pass_APN[k] = FromPanel[offset + k];
                }
                offset += 30;
                for (int k = 0; k < 30; k++)
                {
                    DialPrg.GPRS.Greeting[k] = FromPanel[offset + k];
                }
                offset += 30;
                for (int k = 0; k < 6; k++)
                {
                    DialPrg.GPRS.Port[k] = FromPanel[offset + k];
                }
                offset += 6;
                for (int k = 0; k < 100; k++)
                {
                    DialPrg.GPRS.DomainName[k] = FromPanel[offset + k];
                }
                offset += 100;
                for (int k = 0; k < 16; k++)
                {
                    DialPrg.GPRS.UserName[k] = FromPanel[offset + k];
                }
                offset += 16;
                for (int k = 0; k < 220; k++)
                {
                    DialPrg.GPRS.URLs_Cloud[k] = FromPanel[offset + k];
                }
                offset += 220;
                for (int k = 0; k < 32; k++)
                {
                    DialPrg.GPRS.SIA_Key[k] = FromPanel[offset + k];
                }
                offset += 32;
                DialPrg.GPRS.SIA_ModeAES = FromPanel[offset];

                //Lettura programmazioni PARAMETRI
                offset = 4016;
                // The parameter block at 4016 holds a 16-bit delay, five single bytes, then flag
                // bytes at 4023 and 4024.
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16((FromPanel[offset]) + (FromPanel[offset + 1] << 8));
                DialPrg.Options.CallAttempts = FromPanel[offset + 2];
                DialPrg.Options.RepeatMessage = FromPanel[offset + 3];
                DialPrg.Options.VolumeVoce = FromPanel[offset + 4];
                DialPrg.Options.VolumeDTMF = FromPanel[offset + 5];
                DialPrg.Options.VolumeToniIngPSTN = FromPanel[offset + 6];
                DialPrg.Options.Flags = 0;
                // Flags is zeroed just before, then gets all eight bits of byte 4023 as bits 0-7
                // and only the low three bits of byte 4024 as bits 8-10. For example, 0x05 and
                // 0x0B give 0x0305.
                if ((FromPanel[offset + 7] & 0x01) != 0) DialPrg.Options.Flags |= 0x0001;
                if ((FromPanel[offset + 7] & 0x02) != 0) DialPrg.Options.Flags |= 0x0002;
                if ((FromPanel[offset + 7] & 0x04) != 0) DialPrg.Options.Flags |= 0x0004;
                if ((FromPanel[offset + 7] & 0x08) != 0) DialPrg.Options.Flags |= 0x0008;
                if ((FromPanel[offset + 7] & 0x10) != 0) DialPrg.Options.Flags |= 0x0010;
                if ((FromPanel[offset + 7] & 0x20) != 0) DialPrg.Options.Flags |= 0x0020;
                if ((FromPanel[offset + 7] & 0x40) != 0) DialPrg.Options.Flags |= 0x0040;
                if ((FromPanel[offset + 7] & 0x80) != 0) DialPrg.Options.Flags |= 0x0080;
                if ((FromPanel[offset + 7 + 1] & 0x01) != 0) DialPrg.Options.Flags |= 0x0100;
                if ((FromPanel[offset + 7 + 1] & 0x02) != 0) DialPrg.Options.Flags |= 0x0200;
                if ((FromPanel[offset + 7 + 1] & 0x04) != 0) DialPrg.Options.Flags |= 0x0400;

                //Lettura CommChannels
                offset = 4026;
                DialPrg.CommChannels.IP = 0;
                DialPrg.CommChannels.GPRS = 0;
                DialPrg.CommChannels.GSM = 0;
                DialPrg.CommChannels.PSTN = 0;
                // Byte 4026 holds one bit per channel: bit 0 IP, bit 1 GPRS, bit 2 GSM, bit 3
                // PSTN. Each channel is zeroed first, and byte 4025 is not read.
                if (AnchiseFunction.IsBitSet(FromPanel[offset], Function.DtBits.b0)) DialPrg.CommChannels.IP = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset], Function.DtBits.b1)) DialPrg.CommChannels.GPRS = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset], Function.DtBits.b2)) DialPrg.CommChannels.GSM = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[offset], Function.DtBits.b3)) DialPrg.CommChannels.PSTN = 1;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Decodes Len bytes at offset as UTF-8 and cuts the text at the first NUL, so a
        /// zero-padded field such as 'A','B',0,0 gives "AB". If decoding throws, it returns false
        /// and leaves p unchanged, for example when offset plus Len runs past the buffer or buffer
        /// is null.
        /// </summary>
        public bool LeggiStringa(ref string p, byte[] buffer, int offset, int Len)
        {
            try
            {
                // The encoding is cloned because the instance returned by GetEncoding is
                // read-only, and setting a fallback on it would throw.
                Encoding encoding = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = new EncoderReplacementFallback("");

                string tmp = encoding.GetString(buffer, offset, Len);
                if (tmp.Contains("\0")) tmp = tmp.Substring(0, tmp.IndexOf('\0'));
                p = tmp;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fixed-length variant that always reads 20 bytes and reports nothing back. On any
        /// exception p simply keeps its previous value.
        /// </summary>
        private void LeggiStringa(ref string p, byte[] buffer, int offset)
        {
            try
            {
                Encoding encoding = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = new EncoderReplacementFallback("");

                string tmp = encoding.GetString(buffer, offset, 20);
                if (tmp.Contains("\0")) tmp = tmp.Substring(0, tmp.IndexOf('\0'));
                p = tmp;
            }
            catch
            {
            }
        }
    }
}
