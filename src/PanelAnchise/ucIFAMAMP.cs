/*
 * Edits one amplifier module record inside the shared _Ram_Globale tree, addressed as
 * LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]]. The constructor localizes the labels,
 * fills the mode and zone combos, copies the record into the controls with StructToForm and opens
 * the "_standard" equalizer preset. formToStruct copies the controls back when the window handle
 * is destroyed, as long as AggiornaStruttura is true. Three preset slots (0 "_emrgency", 1
 * "_standard", 2 "_annunci") share one set of four sliders. pnlEqualizer.Tag names the slot the
 * sliders currently hold, and every preset switch saves the sliders into that slot before loading
 * another. Moving a slider also retunes three peaking filter sections and redraws their summed
 * response on chart1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MetroFramework;
using System.Drawing.Drawing2D;

using System.Xml.Linq;
using MetroFramework.Controls;
using System.Speech.Synthesis;

namespace PanelAnchise
{
    public partial class ucIFAMAMP : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale. Elements 0, 1 and 3 select the module. Element 9 is
        /// overwritten before navigating to the zone editor, and the same array is handed to _Main
        /// and FormMixerAmp.
        /// </summary>
        public int[] _A;

        private ucContact uc_contact;

        /// <summary>
        /// Upper end of the plotted frequency range. It equals half of the 31250 rate passed to
        /// each filter section.
        /// </summary>
        private double f_max = 15625;
        /// <summary>
        /// Spacing in Hz between plotted frequencies. Together with f_max it sets the number of
        /// chart points.
        /// </summary>
        double df = 10;
        double[] freqs = new double[1];
        private DateTime clickData;

        public SpeechSynthesizer speaker = new SpeechSynthesizer();

        /// <summary>
        /// When true, OnHandleDestroyed commits the edits to the shared record. Set it to false
        /// before the control is removed to discard them.
        /// </summary>
        public bool AggiornaStruttura = true;

        public globaldatatype _DatiGlobali = new globaldatatype();

        public bool loadForm = false;

        private bool updateOnChange = true;

        public bool changeLabel = false;

        public bool onLoad = true;

        public int oldRowContacts = -1;

        public int oldRow = -1;

        public string current = "";

        /// <summary>
        /// Three peaking sections. Index 0 is the low band (400 Hz, slider trc3), index 1 the mid
        /// band (2000 Hz, trc2) and index 2 the high band (8000 Hz, trc1). The array stays empty
        /// until StructToEqualizer fills it.
        /// </summary>
        private T_Biquad_Section[] section = new T_Biquad_Section[3];

        /// <summary>
        /// Main and Ram_Globale are passed by ref but stored in fields, so later edits go through
        /// the stored references. The whole setup runs inside a catch-all, so any exception stops
        /// the remaining steps without an error being shown.
        /// </summary>
        public ucIFAMAMP(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            try
            {
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                _DatiGlobali = _Main._DatiGlobali;
                // Labels must be localized before the combos are filled, because the combos read
                // their row texts from the same string table.
                ImpostaLingua();
                ImpostaGrafica();

                // The combos need their DataSource before StructToForm assigns SelectedValue, or
                // the selection has no rows to match.
                RiempiComboMode(ref cmbMode);
                RiempiComboAudioZone(ref cmbZona);

                // All four thermometers start on the coldest image. StructToForm then sets the
                // temperature values, and their ValueChanged handler picks the matching image.
                pcbTempOff1.BackgroundImage = imgThermo.Images[0];
                pcbTempOff2.BackgroundImage = imgThermo.Images[0];
                pcbTempOn1.BackgroundImage = imgThermo.Images[0];
                pcbTempOn2.BackgroundImage = imgThermo.Images[0];


                SwitchToPanel("_option");

                // A stored value outside a control's designer range makes NumericUpDown throw.
                // Here that exits the constructor's try block and skips the chart and equalizer
                // setup below.
                StructToForm();


                // 15625 / 10 = 1562.5 truncates to 1562 entries, holding 0, 10, 20 … 15610 Hz.
                freqs = new double[(int)(f_max / df)];
                for (int i = 0; i < freqs.Length; i++) freqs[i] = i * df;
                // SetGrafico must run before ShowEqualizer, because the slider handlers rewrite
                // chart points that SetGrafico creates.
                SetGrafico();
                // pnlEqualizer.Tag is still null at this point, so nothing is saved. This only
                // loads slot 1 into the sliders.
                ShowEqualizer("_standard");
                pnlEqualizer.Visible = true;

                btnAnnunci.DoubleClick += new EventHandler(this.Button1_DoubleClick);
                btnEmergency.DoubleClick += new EventHandler(this.Button1_DoubleClick);
                btnStandard.DoubleClick += new EventHandler(this.Button1_DoubleClick);
            }
            catch (System.Exception)
            {
            }
        }

        private void Button1_DoubleClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Copies the module record into the controls. The temperature controls for the second fan
        /// pair and the equalizer are not touched here.
        /// </summary>
        public void StructToForm()
        {
            // The stored serial number is turned into a decimal string and passed to
            // ConvertAny2Any with 10 and 16 before it is displayed.
            txtSn.Text = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);

            txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].Label;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Zone >= 0)
                cmbZona.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Zone;

            // The designer range is 0–20, so a larger stored level throws.
            nudMonitorLevel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Level20Khz;
            // The priority value is set before the toggle. Checking the toggle only enables the
            // control, so the loaded value survives. If the record holds 0 the toggle is left
            // untouched and the control stays disabled.
            nudPriorityLevel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.LocalAuxPriority;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.LocalAuxPriority > 0)
                ckbLocalSource.Checked = true;
            // The mode rows hold string keys "0"–"5", so the byte is turned into a string to
            // match. A mode above 5 finds no row.
            cmbMode.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Mode);
            cmbMode_SelectionChangeCommitted(cmbMode, System.EventArgs.Empty);
        

        // The impedance and filter limits allow 0–65535. The fan temperatures use the default
        // NumericUpDown range of 0–100.
        nudLineImpedenceHi.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold;
            nudLineImpedenceLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold;
            nudFilter.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineFaultFilter;
            nudTempOn1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Fan.ActivationTemperature;
            nudTempOff1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Fan.RestoreTemperature;
            // The designer limits this control to 10–240. An out-of-range stored value is
            // swallowed here, and the control keeps its previous value instead of aborting the
            // load.
            try
            {
                nudIgnoreOpenTimeout.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.IgnoreOpenTimeout;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds the three filter sections and then loads preset slot index into the sliders.
        /// The sections must exist first, because each slider assignment can fire
        /// trc1_ValueChanged, which writes into section[...].
        /// </summary>
        public void StructToEqualizer(int index)
        {
            section[0] = new T_Biquad_Section(31250, 0, T_Biquad_Type.PeakEQ,
                500,
                2000,
                1000,
                1);

            section[1] = new T_Biquad_Section(31250, 0, T_Biquad_Type.PeakEQ,
                500,
                2000,
                1000,
                1);

            section[2] = new T_Biquad_Section(31250, 0, T_Biquad_Type.PeakEQ,
                500,
                2000,
                1000,
                1);

            section[0].F_Center = 400;
            section[0].Q = 0.71;
            // Gain maps slider 0–100 onto −40 … +6. For example, 30 gives 30 × 0.46 − 40 = −26.2,
            // and 100 gives 6.
            section[0].Gain = Convert.ToInt32(trc3.Value) * 0.46 - 40;
            section[0].Invalidate_Section();

            section[1].F_Center = 2000;
            section[1].Q = 0.71;
            section[1].Gain = Convert.ToInt32(trc2.Value) * 0.46 - 40;
            section[1].Invalidate_Section();

            section[2].F_Center = 8000;
            section[2].Q = 0.71;
            section[2].Gain = Convert.ToInt32(trc1.Value) * 0.46 - 40;
            section[2].Invalidate_Section();

            // High goes to trc1, Mid to trc2, Low to trc3 and Volume[index] to trc4. This is the
            // exact inverse of FormToEqulizer.
            trc1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].High;
            trc2.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].Mid;
            trc3.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].Low;
            trc4.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Volume[index];
        }

        /// <summary>
        /// Each text is looked up in group 501 of the global string table by its numeric id. The
        /// mode and zone combos use ids 103–108 and 134 from the same group.
        /// </summary>
        private void ImpostaLingua()
        {
            btnRealTIME.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 100, true);

            lblSn.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 101, true);
            lblMode.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 102, true);

            lblLowImpedence.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 110, true);
            lblImpedenceLimit.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 111, true);
            lblFilter.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 112, true);
            lblLocalSource.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 113, true);
            lblPriority.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 114, true);
            lblMonitorLevel.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 115, true);
            lblFanTemperature.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 116, true);
            lblOn1.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 117, true);
            lblOff1.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 133, true);
            lblVolumi.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 118, true);
            btnStandard.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 119, true);
            btnAnnunci.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 120, true);
            btnEmergency.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 121, true);
            lblTone.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 122, true);
            lblVolume.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 123, true);
            lblLow.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 124, true);
            lblMid.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 125, true);
            lblHigh.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 126, true);
            lblIgnoreOpenTimeout.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 135, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealTIME);
     
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Builds a two-column table for the zone combo. The first row has key 65535 and a
        /// localized text, followed by one row per system zone with its index as key. Both columns
        /// are strings, so SelectedValue is always a string such as "65535" or "2".
        /// </summary>
        public void RiempiComboAudioZone(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);
            object[] Row;

            Row = new object[2];
            Row[0] = 65535;
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 134, true);
            ds.Tables[0].Rows.Add(Row);

            // Only the first SystemZonesNum entries of AudioZone are listed. With 3 zones the keys
            // are "65535", "0", "1" and "2".
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; i++)
            {
                Row = new object[2];
                Row[0] = i;
                Row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                ds.Tables[0].Rows.Add(Row);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Six fixed mode rows, keys "0" to "5", with texts 103–108. formToStruct converts the
        /// selected key back to a byte.
        /// </summary>
        public void RiempiComboMode(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);
            object[] Row;

            Row = new object[2];
            Row[0] = "0";
            Row[1] = StringheFunct.CercaStringa(501,_DatiGlobali.StringheGlobali,103,true);
            ds.Tables[0].Rows.Add(Row);
            Row = new object[2];
            Row[0] = "1";
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 104, true);
            ds.Tables[0].Rows.Add(Row);
            Row = new object[2];
            Row[0] = "2";
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 105, true);
            ds.Tables[0].Rows.Add(Row);
            Row = new object[2];
            Row[0] = "3";
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 106, true);
            ds.Tables[0].Rows.Add(Row);
            Row = new object[2];
            Row[0] = "4";
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 107, true);
            ds.Tables[0].Rows.Add(Row);
            Row = new object[2];
            Row[0] = "5";
            Row[1] = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 108, true);
            ds.Tables[0].Rows.Add(Row);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Destroying the handle is used as the commit point. Changes reach _Ram_Globale only here
        /// or through the equalizer buttons.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                formToStruct();
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Writes every edited field back into the module record, narrowing the decimal values with
        /// Convert.ToByte or Convert.ToUInt16. The designer ranges keep them in range: 0–20, 0–255
        /// and 10–240 for the byte fields, and 0–65535 for the ushort ones.
        /// </summary>
        public void formToStruct()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].Label = txtDescrizione.Text;
            if (cmbZona.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Zone = System.Convert.ToUInt16(cmbZona.SelectedValue.ToString());

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Level20Khz = System.Convert.ToByte(nudMonitorLevel.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.LocalAuxPriority = System.Convert.ToByte(nudPriorityLevel.Value);
            // SelectedValue is null when no mode row is selected, and ToString would then throw.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Mode = System.Convert.ToByte(cmbMode.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold = System.Convert.ToUInt16(nudLineImpedenceHi.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold = System.Convert.ToUInt16(nudLineImpedenceLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.ImpedanceControl.LineFaultFilter = System.Convert.ToUInt16(nudFilter.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Fan.ActivationTemperature = System.Convert.ToByte(nudTempOn1.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Fan.RestoreTemperature = System.Convert.ToByte(nudTempOff1.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.IgnoreOpenTimeout = System.Convert.ToByte(nudIgnoreOpenTimeout.Value);

            // Saves the sliders into the slot that is currently open. When the Tag is "" (after
            // OK, Cancel or a preset switch) no slot matches and nothing is written.
            if (pnlEqualizer.Tag != null)
            {
                switch (pnlEqualizer.Tag.ToString())
                {
                    case "_standard":
                        FormToEqulizer(1);
                        break;
                    case "_annunci":
                        FormToEqulizer(2);
                        break;
                    case "_emrgency":
                        FormToEqulizer(0);
                        break;
                }
            }
        }

        private void SwitchToPanel(string type)
        {           
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            txtDescrizione.Focus();
        }

        private void knobControl1_ValueChanged(object Sender)
        {
        }

        /// <summary>
        /// Opens the zone editor for the selected zone. A null selection opens zone 0. Key "65535"
        /// does nothing. Any other key is parsed to the zone index and stored in _A[9] before _Main
        /// loads "ucZoneAudio".
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {
            if (cmbZona.SelectedValue == null)
            {
                int value = 0;
                // Pushes the current dock tag onto _Main.percorso so the main form can return here
                // from the zone editor.
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[9] = value;
                _Main.A = _A;
                _Main.backElements = value;
                _Main.OnOff = 0;
                _Main.AggiungiControl("ucZoneAudio", "ucIFAMAP", _A, false);
            }
            else if (cmbZona.SelectedValue.ToString() != "65535")
            {
                int value = System.Convert.ToInt32(cmbZona.SelectedValue.ToString());
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[9] = value;
                _Main.A = _A;
                _Main.backElements = value;
                _Main.OnOff = 0;
                _Main.AggiungiControl("ucZoneAudio", "ucIFAMAP", _A, false);
            }
        }

        /// <summary>
        /// The priority is editable only while the local-source toggle is on. Turning the toggle
        /// off also zeroes the priority, so formToStruct then stores 0.
        /// </summary>
        private void ckbNoSupervisionMimic_CheckedChanged(object sender, EventArgs e)
        {
            nudPriorityLevel.Enabled = ckbLocalSource.Checked;
            if (!ckbLocalSource.Checked)
                nudPriorityLevel.Value = 0;
        }

        /// <summary>
        /// Shared by the four fan-temperature controls. It finds the paired picture box by name, so
        /// nudTempOn1 maps to pcbTempOn1 by removing "nud" and adding "pcb". Renaming either
        /// control breaks the lookup.
        /// </summary>
        private void nudVentolaOn1_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown snd = (NumericUpDown)sender;
            PictureBox dest = (PictureBox)(this.Controls.Find("pcb" + snd.Name.Remove(0, 3), true)[0]);

           
            // The four images split 0–100 into quarters: below 25, 25–49, 50–74, and 75 or more. A
            // value of 60 shows image index 2.
            if (snd.Value < 25)
                dest.BackgroundImage = imgThermo.Images[0];
            else if (snd.Value >= 25 && snd.Value < 50)
                dest.BackgroundImage = imgThermo.Images[1];
            else if (snd.Value >= 50 && snd.Value < 75)
                dest.BackgroundImage = imgThermo.Images[2];
            else if (snd.Value >= 75)
                dest.BackgroundImage = imgThermo.Images[3];
        }

        /// <summary>
        /// Handles the three preset buttons. It saves the sliders into the open slot, then sets Tag
        /// to "" so ShowEqualizer finds no slot to save again. It then clears and rebuilds the
        /// chart points and loads the slot named by the clicked button's Tag.
        /// </summary>
        private void BtnStandard_Click(object sender, EventArgs e)
        {
            if (pnlEqualizer.Tag != null)
            {
                current = pnlEqualizer.Tag.ToString();
                switch (pnlEqualizer.Tag.ToString())
                {
                    case "_standard":
                        FormToEqulizer(1);
                        break;
                    case "_annunci":
                        FormToEqulizer(2);
                        break;
                    case "_emrgency":
                        FormToEqulizer(0);
                        break;
                }
            }
            pnlEqualizer.Tag = "";

            Button sender1 = (Button)sender;
            SetGrafico();
            ShowEqualizer(sender1.Tag.ToString());
            pnlEqualizer.Visible = true;
        }
        /// <summary>
        /// Resets all three buttons to the default style, highlights the selected one, records type
        /// in pnlEqualizer.Tag and loads the matching slot. The Tag must be set before
        /// StructToEqualizer, so a later save targets the slot just loaded.
        /// </summary>
        private void ShowEqualizer(string type)
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStandard);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAnnunci);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEmergency);

            if (pnlEqualizer.Tag != null)
            {
                switch (pnlEqualizer.Tag.ToString())
                {
                    case "_standard":
                        FormToEqulizer(1);
                        break;
                    case "_annunci":
                        FormToEqulizer(2);
                        break;
                    case "_emrgency":
                        FormToEqulizer(0);
                        break;
                }
            }
            pnlEqualizer.Tag = type;

            switch (type)
            {
                case "_standard":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnStandard);
                    StructToEqualizer(1);
                    break;
                case "_annunci":
                    StructToEqualizer(2);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAnnunci);
                    break;
                case "_emrgency":
                    StructToEqualizer(0);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnEmergency);
                    break;
            }
        }


        /// <summary>
        /// Stores the four slider positions (0–100) as bytes into slot index. trc1 is High, trc2
        /// Mid, trc3 Low and trc4 the volume.
        /// </summary>
        private void FormToEqulizer(int index)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].High = Convert.ToByte(trc1.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].Mid = Convert.ToByte(trc2.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Equalizer[index].Low = Convert.ToByte(trc3.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].AmpBoardParams.Volume[index] = Convert.ToByte(trc4.Value);
        }

        /// <summary>
        /// Commits the open preset and closes the panel. The empty Tag afterwards stops
        /// formToStruct from writing the sliders again.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlEqualizer.Visible = false;
            if (pnlEqualizer.Tag != null)
            {
                switch (pnlEqualizer.Tag.ToString())
                {
                    case "_standard":
                        FormToEqulizer(1);
                        break;
                    case "_annunci":
                        FormToEqulizer(2);
                        break;
                    case "_emrgency":
                        FormToEqulizer(0);
                        break;
                }
            }
            pnlEqualizer.Tag = "";
        }

        /// <summary>
        /// Closes the panel without saving. Clearing the Tag stops formToStruct from later writing
        /// the current slider positions into a slot.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlEqualizer.Visible = false;
            pnlEqualizer.Tag = "";
        }

        /// <summary>
        /// Shared by all four sliders, which are told apart by Tag. It updates the value label and
        /// the meter, which shows value × 15 / 100 in integer math (30 gives 4, 100 gives 15). For
        /// the three tone sliders it also sets the matching section's gain before the chart is
        /// redrawn.
        /// </summary>
        private void trc1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                switch (((ColorSlider.ColorSlider)(sender)).Tag.ToString())
                {
                    case "1": lblToneHigVal.Text = ((ColorSlider.ColorSlider)(sender)).Value.ToString(); break;
                    case "2": lblToneMidVal.Text = ((ColorSlider.ColorSlider)(sender)).Value.ToString(); break;
                    case "3": lblToneLowVal.Text = ((ColorSlider.ColorSlider)(sender)).Value.ToString(); break;
                    case "4": lblVolumeVal.Text = ((ColorSlider.ColorSlider)(sender)).Value.ToString(); break;
                }
                switch (((ColorSlider.ColorSlider)(sender)).Tag.ToString())
                {
                    case "1": vuMeterLED1.Volume = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 15 / 100; section[2].Gain = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 0.46 - 40; section[2].Invalidate_Section(); break;
                    case "2": vuMeterLED2.Volume = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 15 / 100; section[1].Gain = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 0.46 - 40; section[1].Invalidate_Section(); break;
                    case "3": vuMeterLED3.Volume = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 15 / 100; section[0].Gain = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 0.46 - 40; section[0].Invalidate_Section(); break;
                    case "4": vuMeterLED4.Volume = Convert.ToInt32(((ColorSlider.ColorSlider)(sender)).Value) * 15 / 100; break;
                }
                Update_Equalizer();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Adds the three sections' Update_Magnitude curves point by point over freqs. It then
        /// writes the sums into the points SetGrafico created, starting at index 1, so SetGrafico
        /// must have filled the series beforehand.
        /// </summary>
        protected void Update_Equalizer()
        {
            try
            {
                double[] Out = new double[freqs.Length];
                foreach (T_Biquad_Section section in section)
                {
                    double[] val = section.Update_Magnitude(freqs, true);
                    for (int c = 0; c < freqs.Length; c++) Out[c] += val[c];
                }
                for (int i = 1; i < freqs.Length; i++)
                {
                    chart1.Series[0].Points[i].XValue = freqs[i];
                    chart1.Series[0].Points[i].YValues = new double[] { Out[i] };
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void cmbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbMode.SelectedValue != null)
            {
            }
        }

        /// <summary>
        /// Clears every series and adds one zero-valued point per frequency from freqs[1] up,
        /// skipping 0 Hz, which the logarithmic X axis (10–16000 in the designer) cannot show. The
        /// Y axis is set to −50 … +10, which covers the −40 … +6 gain range of a single section.
        /// </summary>
        public void SetGrafico()
        {
            try
            {
                foreach (System.Windows.Forms.DataVisualization.Charting.Series serie in chart1.Series)
                {
                    serie.Points.Clear();
                }

                chart1.ChartAreas[0].AxisY.Maximum = 10;
                chart1.ChartAreas[0].AxisY.Minimum = -50;
                chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
            
                chart1.ChartAreas[0].AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
        
                chart1.Series[0].LabelFormat = "{0.0}";

                for (int c = 1; c < freqs.Length; c++)
                {
                    chart1.Series[0].Points.AddXY(freqs[c], 0);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the diagnostics window modally for module _A[3]. This control stays blocked until
        /// that window closes.
        /// </summary>
        private void btnRealTIME_Click(object sender, EventArgs e)
        {
            FormMixerAmp f2 = new FormMixerAmp(ref _Main, ref _Ram_Globale,_A, _A[3], "",2);
            f2.ShowDialog();
        }
    }
}
