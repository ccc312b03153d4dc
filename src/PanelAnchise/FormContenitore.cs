/*
 * Reads a serial number typed one character per box into eight text boxes and looks for the
 * enrolled device that carries it in the shared network structure `_Ram_Globale`. On a match, the
 * device's position and zone go into the caller's `_res` array and the confirm button replaces the
 * search button. Otherwise focus returns to the first box with a not-found message. Typing in a
 * box moves focus to the next one, Enter runs the search and Escape hides the form. Closing only
 * hides the form, so the instance and `_res` stay readable by the caller afterwards.
 */
using System;
using System.Windows.Forms;
using NLog;
using static PanelAnchise.AnchiseFunction;
using static PanelAnchise.AnchiseGeneral;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel;
using Ionic.Zip;
using onvif.services;

namespace PanelAnchise
{
    /// <summary>
    /// Form contenitore dei Panel
    /// </summary>
    public partial class FormContenitore : Form
    {
        #region Dichiarazioni

        /// <summary>
        /// Virtualizzazione classe struttura rete dispositivi
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public FormMain _Main;

        /// <summary>
        /// Same array object the caller passed in, so results written here are seen by the caller
        /// without a return value; it needs at least six elements.
        /// </summary>
        int[] _res;

        public string _Chiamante = ""; 
        #endregion
        #region Contructor
        /// <summary>
        /// Constructor del form
        /// </summary>
        public FormContenitore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor del form
        /// </summary>
        /// <param name="Main"></param>
        /// <param name="Ram_Globale"></param>
        /// <param name="A"></param>
        public FormContenitore(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A,ref int[] coordinate_res)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _res = coordinate_res;

            // Must come before `ImpostaLingua`, which reads `StringheGlobali` from `_DatiGlobali`.
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaLingua();
            ImpostaGrafica();
        }


        #endregion
        #region ImpostaGrafica

        /// <summary>
        /// Imposta le grafiche dell'interfaccia
        /// </summary>
        private void ImpostaGrafica()
        {
            // Colori di default
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(pnlConteniore);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSearch);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnFocus);

            this.Refresh();
            this.Invalidate();
        }
        #endregion
        #region ImpostaLingua

        /// <summary>
        /// Imposta le stringhe di interfaccia
        /// </summary>
        private void ImpostaLingua()
        {
            // Both strings come from table 122: entry 122 is the found message, entry 104 the
            // serial number caption.
            lblRes.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 122, true);
            lblSn.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);
        }
        #endregion


        #region SerarchSerial
        /// <summary>
        /// `phisical` goes through `ConvertAny2Any(…, 16, 10)` and then `Convert.ToUInt32`, so
        /// input that either call rejects throws here; `btnSerarch_Click` catches it. The loops
        /// scan 20 clusters × 49 nodes × 8 loop modules × 2 loops × 241 devices in that order, and
        /// the first enrolled device with an equal serial wins.
        /// </summary>
        private void SerarchSerial(string phisical)
        {

            uint SnDec = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(phisical, 16, 10));
            for (int c = 0; c < 20; c++)
            {
                for (int i = 0; i < 49; i++)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            for (int x = 0; x < 241; x++)
                            {
                                // Nodes without loop modules are skipped, so their devices are
                                // never compared.
                                if(_Ram_Globale.LanCluster[c].Nodo[i].LoopModulePrg != null)
                                {
                                    if (_Ram_Globale.LanCluster[c].Nodo[i].LoopModulePrg[y].LoopPrg[j].Device[x].CommonLinePrg.Flags.Enrolled != 0)
                                    {
                                        if (_Ram_Globale.LanCluster[c].Nodo[i].LoopModulePrg[y].LoopPrg[j].Device[x].SerialNumber == SnDec)
                                        {
                                            // Result layout: cluster, node, loop module, loop,
                                            // device index, then the device's zone.
                                            _res[0] = c;
                                            _res[1] = i;
                                            _res[2] = y;
                                            _res[3] = j;
                                            _res[4] = x;
                                            _res[5] = _Ram_Globale.LanCluster[c].Nodo[i].LoopModulePrg[y].LoopPrg[j].Device[x].CommonLinePrg.Zona;

                                            // `btnFocus` and `btnSearch` share the same location,
                                            // so bringing `btnFocus` forward swaps the visible
                                            // button; clicking it then hides the form with `_res`
                                            // filled.
                                            btnFocus.BringToFront();
                                            btnFocus.Focus();

                                            lblRes.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 122, true);
                                            lblRes.Visible = true;
                                            lblRes.Refresh();
                                            lblRes.Visible = true;

                                            return;
                                        }
                                    }
                                }

                                
                            }
                        }
                    }
                }
            }

            // Reached only when nothing matched, and `_res` is left unchanged. Focus goes back to
            // the first box for a new entry, and entry 123 is shown as the result text.
            lblAddress0.Focus();

            lblRes.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 123, true);
            lblRes.Visible = true;
            lblRes.Refresh();
        }

        #endregion





        private void FormContenitore_Load(object sender, EventArgs e)
        {

        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnSerarch_Click(object sender, EventArgs e)
        {
            // Boxes left empty add nothing, so the string can be shorter than eight characters.
            string phisical = lblAddress0.Text + lblAddress1.Text + lblAddress2.Text + lblAddress3.Text  + 
                              lblAddress4.Text + lblAddress5.Text + lblAddress6.Text + lblAddress7.Text;

            try
            {
                // An empty string skips the search. Any exception from the conversion or the scan
                // is swallowed, leaving the form unchanged.
                if (phisical != "")
                { SerarchSerial(phisical); }
            }
            catch (Exception)
            {
                
            }
        }

        private void lblAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox lblAddress = (TextBox)sender;
                // The designer sets `Tag` to the box position, "0" to "7".
                int idx = Convert.ToInt32(lblAddress.Tag);

                if (lblAddress.Text.Length == 0) return;
                // Keeps only the second character. For example, a box holding "0" that receives
                // "5" becomes "05" and then "5". The assignment fires this handler again with one
                // character, which moves focus to the same next box.
                if (lblAddress.Text.Length > 1) lblAddress.Text = lblAddress.Text.Substring(1, 1);

                switch (idx)
                {
                    case 0:
                        lblAddress1.Focus();
                        break;
                    case 1:
                        lblAddress2.Focus();
                        break;
                    case 2:
                        lblAddress3.Focus();
                        break;
                    case 3:
                        lblAddress4.Focus();
                        break;
                    case 4:
                        lblAddress5.Focus();
                        break;
                    case 5:
                        lblAddress6.Focus();
                        break;
                    case 6:
                        lblAddress7.Focus();
                        break;
                    case 7:
                        // After the last box, focus goes to the search button, so Enter or a click
                        // starts the lookup.
                        btnSearch.Focus();
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void lblAddress0_Click(object sender, EventArgs e)
        {
            TextBox lblAddress = (TextBox)sender;
            // Selecting all lets the next keystroke replace the digit instead of adding to it.
            lblAddress.SelectAll();

            lblRes.Visible = false;

            // Restores the search button over `btnFocus` after a previous match, so a new search
            // is possible.
            btnSearch.BringToFront();
        }

        private void FormContenitore_Shown(object sender, EventArgs e)
        {
            lblAddress0.Focus();
            lblAddress0.SelectAll();
        }

        private void FormContenitore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The designer sets `KeyPreview`, so the form sees these keys even while a text box
            // has focus.
            if (e.KeyChar == '\r') btnSerarch_Click(btnSearch, EventArgs.Empty);
            if (e.KeyChar == (char)Keys.Escape) btnEsci_Click(sender, e);
        }
    }
}
