/*
 * Looks up an enrolled device by serial number in the global RAM image and shows whether it was
 * found. The user types a serial and the search scans every cluster, node, module, loop and
 * device. On the first match it writes that device's coordinates and zone into the array shared
 * with the caller, then enables the back button. The back button either returns to the calling
 * control with that array or disposes this one.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;


namespace PanelAnchise
{
    public partial class ucSearch : UserControl
    {
        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;
        public string _Chiamante = "";
        /// <summary>
        /// This array is shared by reference with whoever built the control. A match overwrites
        /// slots 0 to 4, 8 and 9 and leaves the others as they were.
        /// </summary>
        public int[] _A;
        public bool AggiornaStruttura = true;

        public ucSearch(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            this._Main = Main;
            // Replaces the instance made by the field initializer with the main form's global
            // data, which ImpostaLingua reads next.
            this._DatiGlobali = _Main._DatiGlobali;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            ImpostaLingua();
        }
        private void ImpostaLingua()
        {
            lblSn.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);
            btnSerarch.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121, true);
        }
        
        private void btnSerarch_Click(object sender, EventArgs e)
        {
            lblRes.Text = "";
            // Empty text skips the search, so the result label just stays cleared.
            if (txtSn.Text  != "" ) 
            {
                SerarchSerial(txtSn.Text);
            }
            

        }
        
        private void SerarchSerial(string phisical)
        {
            // Convert.ToUInt32 throws if the converted text is not a valid unsigned 32-bit number.
            uint Serial=Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(phisical, 16, 10));
            // The scan order decides which device wins if a serial appears twice: lowest cluster
            // first, then node, module, loop and device index. That is at most 20×49×8×2×241
            // slots.
            for (int c1 = 0; c1 < 20; c1++)
            {
                for (int c2_node = 0; c2_node < 49; c2_node++)
                {
                    for (int c4_mod = 0; c4_mod < 8; c4_mod++)
                    {
                        for ( int c3_loop = 0; c3_loop < 2; c3_loop++)
                        {
                            for (int c5_dev = 0; c5_dev < 241; c5_dev++)
                            {
                                // Se il nodo esiste
                                if (_Ram_Globale.LanCluster[c1].Nodo[c2_node].LoopModulePrg != null)
                                {
                                    // Devices that are not enrolled are skipped even if their
                                    // stored serial matches.
                                    if (_Ram_Globale.LanCluster[c1].Nodo[c2_node].LoopModulePrg[c4_mod].LoopPrg[c3_loop].Device[c5_dev].CommonLinePrg.Flags.Enrolled != 0)
                                    {
                                        if (_Ram_Globale.LanCluster[c1].Nodo[c2_node].LoopModulePrg[c4_mod].LoopPrg[c3_loop].Device[c5_dev].SerialNumber == Serial)
                                        {
                                            _A[0] = c1;
                                            _A[1] = c2_node;
                                            _A[2] = c4_mod;
                                            _A[3] = c4_mod;
                                            _A[4] = c3_loop;
                                            _A[8] = c5_dev;
                                            _A[9] = _Ram_Globale.LanCluster[c1].Nodo[c2_node].LoopModulePrg[c4_mod].LoopPrg[c3_loop].Device[c5_dev].CommonLinePrg.Zona;
                                            btnIndietro.Enabled = true;
                                            lblRes.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 122, true);
                                            lblRes.Refresh();
                                            return;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
              
            }
            // With no match, _A and the back button keep whatever state they had before.
            lblRes.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 123, true);
            lblRes.Refresh();
        }

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            // With a caller set, the last path entry is dropped before the caller is shown again
            // with _A. percorso must hold at least one entry, or RemoveAt throws. With no caller,
            // the control just disposes itself.
            if (_Chiamante != "")
            {
               // Tolgo l'ultima posizione
                _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl(_Chiamante,"", _A, false);
            }
            else
            {
                this.Dispose();
            }
        }
    }
}
