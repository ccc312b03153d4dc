/*
 * Shows and edits the settings of one module's four risers, holding them in the shared RAM
 * structure reached through the cluster, node and module indices in _A. Each riser is a picture
 * box whose Tag holds its index. Clicking one first writes the form back into the previous riser's
 * slot, then loads the new riser's values. The form always holds exactly one riser, whose index is
 * oldRow. That riser is written back on the next switch or when the control's handle is destroyed.
 * Risers 0 and 2 edit their loop setting through a three-value combo, while risers 1 and 3 use an
 * on/off toggle.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucIFAMFFT : UserControl
    {
        /// <summary>
        /// Owner form; the constructor takes its global data from here.
        /// </summary>
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale: element 0 selects the LAN cluster, 1 the node and 3 the
        /// module; other elements are not read in this class.
        /// </summary>
        public int[] _A;

        #region Costructor

        /// <summary>
        /// The order of steps matters. _DatiGlobali must be taken from Main before ImpostaLingua
        /// and RiempiComboLoopWired look up strings. The combo must be bound before
        /// StructToSorgente sets its SelectedValue. The closing simulated click finds oldRow at -1,
        /// so it saves nothing, marks riser 0 red, sets oldRow to 0 and reloads riser 0.
        /// </summary>
        public ucIFAMFFT(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();

            RiempiComboLoopWired(ref cmbLoopWired);

            StructToForm();
            StructToSorgente(0);
            SwitchToPanel("_option");

            //Primo click
            pcbPTT_Click(pcbRiserPrg0, EventArgs.Empty);
        }

        private void StructToForm()
        {
            // The serial number's decimal text is passed to ConvertAny2Any with 10 and 16, and the
            // result is shown as the label text.
            txtSn.Text = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
        }

        #endregion



        #region Lingua

        void ImpostaLingua()
        {
            // Each label takes its text from string group 504, entries 100 to 104, in the same
            // order as the labels.
            lblSn.Text = StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 100, true); // "_Serial Number"
            lblEnrolled.Text = StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 101, true); // "_Enrolled"
            lblOpenThreshold.Text = StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 102, true); // "_Open Threshold (ohm)"
            lblOffHookThreshold.Text = StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 103, true); // "_Off Hook Threshold (mA)"
            lblLoopWired.Text = StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 104, true); // "_Loop Wired"
        }

        #endregion



        #region Grafica

        private void ImpostaGrafica()
        {
            //Colore generale di sfondo della pagina
            AnchiseGraphics.SetDefaultColor(pnlMain);

            //Pulsanti di nvigazione TAB
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);

            //Pulsanti di comando
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnTextToSpech);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRecFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFormatta);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);

            //gestione generale della schermata
            this.Refresh();
            // Refresh repaints at once; Invalidate then queues another repaint.
            this.Invalidate();
        }

        #endregion



        #region Variabili

        /// <summary>
        /// Replaced in the constructor by the owner form's instance; the field initializer only
        /// covers the time before that.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        #endregion



        #region Gestione Form

        /// <summary>
        /// When false, leaving the panel discards the riser currently in the form instead of
        /// writing it back.
        /// </summary>
        public bool AggiornaStruttura = true;

        public bool loadForm = false;


        //Attributi per le varie gestioni
        private bool updateOnChange = true;
        public bool changeLabel = false;
        public bool onLoad = true;

        //x gestione rubrica
        public int oldRowContacts = -1;

        //Riga selezionata
        public int oldRow = -1;


        //Gestisce l'uscita dal pannello
        protected override void OnHandleDestroyed(EventArgs e)
        {
            //Se la struttura analisi va aggiornata
            if (AggiornaStruttura)
            {
                // Runs as the control's window goes away, so edits to the last selected riser
                // reach the structure without another riser click.
                formToStruct();
            }

            base.OnHandleDestroyed(e);
        }


        //Salva la struttura
        public void formToStruct()
        {
            // With oldRow still -1 no riser is loaded yet, and nothing is written.
            if (oldRow >= 0)
            {
                SorgenteToStruct(oldRow);
            }
        }

        #endregion



        #region Comandi PTT

        private void pcbPTT_MouseHover(object sender, EventArgs e)
        {
            var pcb = (PictureBox)sender;
            // Tag holds "0" to "3" as text, matching the riser index.
            byte index = Convert.ToByte(pcb.Tag.ToString());

            // The selected riser keeps its red icon; only the others turn white on hover.
            if (oldRow != index) pcb.BackgroundImage = Properties.Resources.general_icon_selected_white;
        }

        private void pcbPTT_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var pcb = (PictureBox)sender;
                byte index = Convert.ToByte(pcb.Tag.ToString());

                // Restores blue only for unselected risers, so leaving the red one does not clear
                // the selection mark.
                if (oldRow != index) pcb.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            }
            catch (Exception)
            {
            }
        }

        private void SwitchToPanel(string type)
        {
            //Script che gestisce il passaggio tra pagine in base al tasto pigiato
            //a - ripristina i filtri dei tasti
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);

            btnLoadFrom.Visible = false;
            btnTextToSpech.Visible = false;
            btnRecFrom.Visible = false;
            btnActionAdd.Visible = false;
            btnActionDel.Visible = false;
            btnFormatta.Visible = false;
            btnClear.Visible = false;
            btnFormatSms.Visible = false;

            //b - in base alla pagina da aprire setta il colore del tasto e fa apparire bottoni aggiuntivi
            switch (type)
            {
                case "_address":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAddressTab);
                    break;

                case "_vocal":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnVocalTab);
                    btnLoadFrom.Visible = true;
                    btnTextToSpech.Visible = true;
                    btnRecFrom.Visible = true;
                    btnFormatta.Visible = true;
                    break;

                case "_action":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnActionTab);
                    btnActionAdd.Visible = true;
                    btnActionDel.Visible = true;
                    btnClear.Visible = true;
                    break;

                case "_option":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
                    // Only the option case brings a panel forward; the other cases change buttons
                    // only.
                    pnlOptionTab.BringToFront();
                    break;

                case "_msg":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnMsgTab);
                    btnFormatSms.Visible = true;
                    break;

                case "_sms":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSmsTab);
                    break;
            }
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            txtDescrizione.Focus();
        }

        #endregion



        #region Tab PTT

        private void ResetButtonBackColor()
        {
            // All four icons return to blue, so the click handler can then mark just one red.
            pcbRiserPrg0.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            pcbRiserPrg3.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            pcbRiserPrg1.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            pcbRiserPrg2.BackgroundImage = Properties.Resources.general_icon_selected_blu;
        }

        private void pcbPTT_Click(object sender, EventArgs e)
        {
            ResetButtonBackColor();

            try
            {
                var pcb = (PictureBox)sender;
                pcb.BackgroundImage = Properties.Resources.general_icon_selected_red;
                byte index = Convert.ToByte(pcb.Tag.ToString());

                //Salvo informazioni attuali
                if (oldRow >= 0)
                {
                    // Must run before oldRow changes. Otherwise the form values of the old riser
                    // would be written into the newly clicked riser's slot.
                    SorgenteToStruct(oldRow);
                }

                //Imposto sorgente
                oldRow = index;
                ImpostaFormSorgente(index);

                //Carico struttura
                StructToSorgente(index);
            }
            catch (Exception)
            {
            }
        }

        void ImpostaFormSorgente(byte index)
        {
        }

        void StructToSorgente(byte index)
        {
            // The threshold boxes accept 0 to 65535, which is the range of the UInt16 written back
            // by SorgenteToStruct.
            nudOpenThreshold.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].OpenThreshold);
            nudOffHookThreshold.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].OffHookThreshold);
            // The toggle is loaded for every riser, but for risers 0 and 2 it is hidden and the
            // combo holds the value.
            ckbLoopWired.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].LoopWired);
            ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].RiserPanelPrg[index].Flags.Enrolled);
            txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].RiserPanelPrg[index].Label;

            // 2 = NoUsed
            if (index == 0 || index == 2)
            {
                cmbLoopWired.Visible = true;
                ckbLoopWired.Visible = false;
                // Risers 0 and 2 always allow Enrolled; only risers 1 and 3 depend on a partner.
                ckbEnrolled.Enabled = true;
                // Valori 0, 1 e 2 da riservare. Il valore viene memorizzato, ma lo stack non agisce di conseguenza.
                cmbLoopWired.SelectedValue = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].LoopWired);
            }
            else
            {
                cmbLoopWired.Visible = false;
                ckbLoopWired.Visible = true;
                // RiserPrg[0|2].LoopWired = NoUsed disabilita anche RiserPrg[1|3].Enrolled
                if (index == 1)
                {
                    // Riser 1 is paired with riser 0, and riser 3 with riser 2. The partner value
                    // is read from the structure, which already holds it, since the click saved
                    // the previous riser first. Example: choose value 2 on riser 0, then click
                    // riser 1. Riser 0 is stored with LoopWired 2, so riser 1 shows Enrolled
                    // unchecked and disabled. When riser 1 is left, Enrolled is saved as 0.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[0].LoopWired == 2)
                    {
                        ckbEnrolled.Checked = false;
                        ckbEnrolled.Enabled = false;
                    }
                    else
                    {
                        ckbEnrolled.Enabled = true;
                    }
                }
                else if (index == 3)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[2].LoopWired == 2)
                    {
                        ckbEnrolled.Checked = false;
                        ckbEnrolled.Enabled = false;
                    }
                    else
                    {
                        ckbEnrolled.Enabled = true;
                    }
                }
            }
        }

        void SorgenteToStruct(int index)
        {
            // Convert.ToUInt16 rounds the decimal box value; the box range keeps it within UInt16.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].OpenThreshold = Convert.ToUInt16(nudOpenThreshold.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].OffHookThreshold = Convert.ToUInt16(nudOffHookThreshold.Value);
            // Toggle state is stored as 0 or 1. For risers 0 and 2 this is overwritten just below
            // by the combo value.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].LoopWired = Convert.ToByte(ckbLoopWired.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].RiserPanelPrg[index].Flags.Enrolled = Convert.ToByte(ckbEnrolled.Checked);
            // The text box limits typing to 20 characters.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].RiserPanelPrg[index].Label = txtDescrizione.Text;

            // Valori 0, 1 e 2 da riservare. Il valore viene memorizzato, ma lo stack non agisce di conseguenza.
            if (index == 0 || index == 2)
            {
                // SelectedValue is the combo's "Indice" string, "0" to "2", which is parsed to a
                // byte. With no selection, Convert.ToByte of null gives 0.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardParams.RiserPrg[index].LoopWired = Convert.ToByte(cmbLoopWired.SelectedValue);
            }
        }

        #endregion

        /// <summary>
        /// The selection is not stored here; it reaches the structure only through SorgenteToStruct
        /// on the next riser switch or when the handle is destroyed.
        /// </summary>
        private void cmbLoopWired_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        #region Alimentatore

        /// <summary>
        /// Builds a single-table DataSet with a string key column and a localized description
        /// column. The table is bound so that each row's text is shown and its key becomes
        /// SelectedValue. Rows are added in the order 0, 1, 2, with descriptions from string group
        /// 523, entries 109 to 111.
        /// </summary>
        public void RiempiComboLoopWired(ref ComboBox cb)
        {
            // Codice di caricare la dips con nome e codice
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn colId = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(colId);
            myDataSet.Tables[0].Columns.Add(colDescrizione);
            object[] rowValues = new object[2];

            rowValues = new object[2];
            rowValues[0] = "0";
            rowValues[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 109, true);
            myDataSet.Tables[0].Rows.Add(rowValues);
            rowValues = new object[2];
            rowValues[0] = "1";
            rowValues[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 110, true);
            myDataSet.Tables[0].Rows.Add(rowValues);
            rowValues = new object[2];
            rowValues[0] = "2";
            rowValues[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 111, true);
            myDataSet.Tables[0].Rows.Add(rowValues);

            // DisplayMember and ValueMember are set after DataSource; the column names must match
            // the ones created above.
            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }


        #endregion
    }
}
