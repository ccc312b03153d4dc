/*
 * Edits the settings of one pager on one line of one panel node, working directly on the shared
 * RAM structure passed in. The constructor reads the pager type, shows the matching key buttons
 * and number tags, fills the combos, and loads the general settings with StructToForm. Pressing a
 * key button loads that key into the setting panel with StructToFormKey. Ok writes the key back
 * with FormToStructKey, and pnlSetting.Tag carries the key number between the two. The general
 * settings are written back by FormToStruct only when the control's handle is destroyed and
 * AggiornaStruttura is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucPagers : UserControl
    {
        /// <summary>
        /// Main form; the constructor takes the global string data from it.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Configuration structure that every load and save in this control reads and writes in
        /// place, indexed as LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Address of the pager: _A[0] is the cluster index, _A[1] the node index, _A[3] the line
        /// selector and _A[9] the pager index on that line.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// When true, OnHandleDestroyed copies the general fields back into the structure; setting
        /// it false drops those edits.
        /// </summary>
        public bool AggiornaStruttura = true;

        public globaldatatype _DatiGlobali = new globaldatatype();
        public int OnOff = 0;
        /// <summary>
        /// Line selector: 0 means line A and 2 means line B. Any other value matches no branch, so
        /// nothing is loaded or saved.
        /// </summary>
        public int LineAB = 0;
        /// <summary>
        /// Zero-based pager index on the line; the caption shows it plus one.
        /// </summary>
        public int indexPager = 0;
        /// <summary>
        /// Select-all state. btnSelectAllZone_Click toggles it, and CheckSelected resets it to
        /// whether any zone row is checked.
        /// </summary>
        bool isZoneSelected = false;

        /// <summary>
        /// Pager type read from PagersConfig for this line and pager; it chooses the visible
        /// buttons, their key numbers and which fields are shown.
        /// </summary>
        public int typePager = 0;
        public ucPagers(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            _DatiGlobali = _Main._DatiGlobali;

            // Must run before ImpostaLingua and the switch below, because both change controls
            // that InitializeComponent creates.
            InitializeComponent();

            ImpostaLingua();

            LineAB = _A[3];
            indexPager = _A[9];
            typePager = 0;

            // LineAB and indexPager must be set before this point, and RiempiComboMaster further
            // down also reads LineAB.
            if (LineAB == 0)
            {
                typePager = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[indexPager]);
            }
            else if (LineAB == 2)
            {
                typePager = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[indexPager]);
            }

            // Each button's Tag holds the zero-based key number it opens. In the first panel,
            // btnPag1..btnPag6 (left column) carry 0..5 and btnPag7..btnPag12 (right column) carry
            // 6..11. The second panel's buttons get their numbers here, so the cases differ in how
            // many keys are reachable.
            switch (typePager)
            {
                case 1: //Pager a 6 Tasti normale
                    pnlPanel2.Visible = false;
                    pnlPanel1.BackgroundImage = PanelAnchise.Properties.Resources.Pagers_Normal_6;
                    break;
                case 2: //Pager a 6 tasti emergenza
                    pnlPanel2.Visible = false;
                    // Copies the second panel's background (Pagers_Normal in the designer) onto
                    // the first panel before the second panel is hidden.
                    pnlPanel1.BackgroundImage = pnlPanel2.BackgroundImage;
                    break;
                // Both panels are shown, and the second panel's buttons are renumbered from 12
                // upward so they continue after the first panel's 0..11.
                case 3:
                    pnlPanel2.Visible = true;
                    pnlPanel1.BackgroundImage = pnlPanel2.BackgroundImage;

                    btnPag_7.Tag = "12";
                    btnPag_8.Tag = "13";
                    btnPag_9.Tag = "14";
                    btnPag_10.Tag = "15";
                    btnPag_11.Tag = "16";
                    btnPag_12.Tag = "17";
                    btnPag13.Tag = "18";
                    btnPag14.Tag = "19";
                    btnPag16.Tag = "21";
                    btnPag17.Tag = "22";
                    btnPag18.Tag = "23";
                    break;
                // Hides the second panel and the right column of the first, which leaves only keys
                // 0..5.
                case 4:
                    pnlPanel2.Visible = false;
                    btnPag7.Visible = false;
                    btnPag8.Visible = false;
                    btnPag9.Visible = false;
                    btnPag10.Visible = false;
                    btnPag11.Visible = false;
                    btnPag12.Visible = false;
                    break;
                // Hides the right column of the first panel but leaves the second panel visible.
                // Its buttons are renumbered 6..17, so keys stay contiguous: 0..5 on the left,
                // then 6..17.
                case 5:
                    btnPag7.Visible = false;
                    btnPag8.Visible = false;
                    btnPag9.Visible = false;
                    btnPag10.Visible = false;
                    btnPag11.Visible = false;
                    btnPag12.Visible = false;

                    btnPag_7.Tag = "6";
                    btnPag_8.Tag = "7";
                    btnPag_9.Tag = "8";
                    btnPag_10.Tag = "9";
                    btnPag_11.Tag = "10";
                    btnPag_12.Tag = "11";
                    btnPag13.Tag = "12";
                    btnPag14.Tag = "13";
                    btnPag15.Tag = "14";
                    btnPag16.Tag = "15";
                    btnPag17.Tag = "16";
                    btnPag18.Tag = "17";
                    break;
                // Uses the hidden panel1's background on both panels and numbers the second panel
                // from 12. It hides the emergency priority, volume and speech filter fields and
                // shows the master combo, which the designer places where the standard priority
                // box sits.
                case 6:
                    pnlPanel2.Visible = true;
                    pnlPanel1.BackgroundImage = panel1.BackgroundImage;
                    pnlPanel2.BackgroundImage = panel1.BackgroundImage;

                    btnPag_7.Tag = "12";
                    btnPag_8.Tag = "13";
                    btnPag_9.Tag = "14";
                    btnPag_10.Tag = "15";
                    btnPag_11.Tag = "16";
                    btnPag_12.Tag = "17";
                    btnPag13.Tag = "18";
                    btnPag14.Tag = "19";
                    btnPag16.Tag = "21";
                    btnPag17.Tag = "22";
                    btnPag18.Tag = "23";

                    lblEmergencyPriority.Visible = false;
                    nudEmergencyPriority.Visible = false;

                    lblVolume.Visible = false;
                    cmbVolume.Visible = false;
                    ckbUseSpeechFilter.Visible = false;

                    RiempiComboMaster(ref cmbMaster);
                    lblMaster.Visible = true;
                    cmbMaster.Visible = true;
                    break;
                // Same layout as case 6. The only difference is that the master controls are shown
                // before the combo is filled.
                case 7:
                    pnlPanel2.Visible = true;
                    pnlPanel1.BackgroundImage = panel1.BackgroundImage;
                    pnlPanel2.BackgroundImage = panel1.BackgroundImage;

                    btnPag_7.Tag = "12";
                    btnPag_8.Tag = "13";
                    btnPag_9.Tag = "14";
                    btnPag_10.Tag = "15";
                    btnPag_11.Tag = "16";
                    btnPag_12.Tag = "17";
                    btnPag13.Tag = "18";
                    btnPag14.Tag = "19";
                    btnPag16.Tag = "21";
                    btnPag17.Tag = "22";
                    btnPag18.Tag = "23";

                    lblEmergencyPriority.Visible = false;
                    nudEmergencyPriority.Visible = false;

                    lblVolume.Visible = false;
                    cmbVolume.Visible = false;
                    ckbUseSpeechFilter.Visible = false;

                    lblMaster.Visible = true;
                    cmbMaster.Visible = true;
                    RiempiComboMaster(ref cmbMaster);
                    break;
            }

            // The combos must have their data sources before StructToForm and StructToFormKey set
            // SelectedValue on them.
            RiempiComboVolume(ref cmbVolume);
            RiempiComboType(ref cmbType);
            // Message names come from the same node as the pager (_A[1]).
            RiempiComboMessage(ref cmbMsg, Convert.ToByte(_A[1]));

            StructToForm();

            // Caption: a looked-up word followed by the one-based pager number, e.g. indexPager 4
            // gives "... 5".
            lblPager.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (indexPager + 1).ToString();
        }

        /// <summary>
        /// Applies the shared default colours to pnlMain and the default table style to dgZone,
        /// then forces a repaint.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgZone, false, false);

            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Replaces the designer's underscore placeholder texts with strings looked up in the
        /// global string table by group and number.
        /// </summary>
        private void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 101, true);

            lblStandardPriority.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 110, true);
            lblEmergencyPriority.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 111, true);

            lblVolume.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 112, true);
            ckbUseSpeechFilter.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 116, true);

            lblSelectAllZone.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 103, true);

            lblMaster.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 133, true);
            lblType.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 118, true);
        }

        /// <summary>
        /// Binds three volume entries with values "0", "1" and "2" to the combo. The Indice column
        /// is the value StructToForm selects and FormToStruct converts back to a byte.
        /// </summary>
        public void RiempiComboVolume(ref ComboBox cb)
        {
            DataSet DtsSetup = new DataSet();

            DtsSetup.Tables.Add();
            DataColumn IndiceSetup = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneSetup = new DataColumn("Descrizione", Type.GetType("System.String"));

            DtsSetup.Tables[0].Columns.Add(IndiceSetup);
            DtsSetup.Tables[0].Columns.Add(DescrizioneSetup);

            // The first allocation is replaced straight away; each row gets its own two-element
            // array before it is added.
            object[] RowSetup = new object[2];
            RowSetup = new object[2];
            RowSetup[0] = "0";
            RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 113, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            RowSetup = new object[2];
            RowSetup[0] = "1";
            RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 114, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            RowSetup = new object[2];
            RowSetup[0] = "2";
            RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 115, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            cb.DataSource = DtsSetup.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Lists the choices for a master pager. The first entry has value 255, followed by every
        /// pager on the same line whose type is 1 to 5. The display is the label plus the one-based
        /// number, e.g. index 3 labelled "Hall" shows "Hall(4)" with value 3. Pagers of type 6 and
        /// 7 are never offered.
        /// </summary>
        public void RiempiComboMaster(ref ComboBox cb)
        {
            DataSet DtsSetup = new DataSet();

            DtsSetup.Tables.Add();
            DataColumn IndiceSetup = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneSetup = new DataColumn("Descrizione", Type.GetType("System.String"));

            DtsSetup.Tables[0].Columns.Add(IndiceSetup);
            DtsSetup.Tables[0].Columns.Add(DescrizioneSetup);

            object[] RowSetup = new object[2];
            RowSetup = new object[2];
            RowSetup[0] = "255";
            RowSetup[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 134, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            if (LineAB == 0)
            {
                // Scans all 64 pager slots of line A, including the pager being edited if its own
                // type is in range.
                for (int i = 0; i < 64; i++)
                {
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[i] <= 5 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[i] > 0)) // Standard, Emergenza, Extra
                    {
                        RowSetup = new object[2];
                        // An int put into the string-typed Indice column is stored as its text, so
                        // values match the "255" row in form.
                        RowSetup[0] = i;
                        RowSetup[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels.Label[i] + "(" + (i + 1).ToString() + ")";
                        DtsSetup.Tables[0].Rows.Add(RowSetup);
                    }
                }
            }
            else if (LineAB == 2)
            {
                // Same scan for line B.
                for (int i = 0; i < 64; i++)
                {
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[i] <= 5 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[i] > 0)) // Standard, Emergenza, Extra
                    {
                        RowSetup = new object[2];
                        RowSetup[0] = i;
                        RowSetup[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels.Label[i] + "(" + (i + 1).ToString() + ")";
                        DtsSetup.Tables[0].Rows.Add(RowSetup);
                    }
                }
            }

            cb.DataSource = DtsSetup.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Binds the two key types: value "0" for a zone key and "1" for a message key.
        /// StructToFormKey and FormToStructKey branch on these same strings.
        /// </summary>
        public void RiempiComboType(ref ComboBox cb)
        {
            DataSet DtsSetup = new DataSet();

            DtsSetup.Tables.Add();
            DataColumn IndiceSetup = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneSetup = new DataColumn("Descrizione", Type.GetType("System.String"));

            DtsSetup.Tables[0].Columns.Add(IndiceSetup);
            DtsSetup.Tables[0].Columns.Add(DescrizioneSetup);

            object[] RowSetup = new object[2];
            RowSetup = new object[2];
            RowSetup[0] = "0"; RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 120, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            RowSetup = new object[2];
            RowSetup[0] = "1"; RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 119, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);


            cb.DataSource = DtsSetup.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Shared Click handler for all 24 key buttons. The button's Tag gives the zero-based key
        /// number, so a button without a numeric Tag cannot be opened.
        /// </summary>
        private void btnPag1_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            byte currentKey = Convert.ToByte(bt.Tag.ToString());

            // Loads the stored key into the setting panel before it is shown, so the panel never
            // shows another key's data.
            StructToFormKey(currentKey);

            // Shows the key number counted from one, e.g. Tag "6" gives "... 7".
            lblKey.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 117, true) + " " + (currentKey + 1).ToString();

            pnlSetting.Visible = true;
            // Remembers which key is open; btnOk_Click reads it back to know where to save.
            pnlSetting.Tag = currentKey.ToString();
        }

        /// <summary>
        /// Shows the zone grid and select-all controls for type "0", or the message combo for type
        /// "1". With no selection or any other value, visibility is left unchanged.
        /// </summary>
        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbType.SelectedValue != null)
            {
                if (cmbType.SelectedValue.ToString() == "0")
                {
                    btnSelectAllZone.Visible = true;
                    dgZone.Visible = true;
                    lblSelectAllZone.Visible = true;
                    cmbMsg.Visible = false;
                    lblMsg.Visible = false;
                }
                else if (cmbType.SelectedValue.ToString() == "1")
                {
                    btnSelectAllZone.Visible = false;
                    dgZone.Visible = false;
                    lblSelectAllZone.Visible = false;
                    cmbMsg.Visible = true;
                    lblMsg.Visible = true;
                }
            }
        }

        /// <summary>
        /// Closes the panel without writing. Grid ticks are rebuilt from the structure the next
        /// time a key is opened, so the pending changes are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlSetting.Visible = false;
        }

        /// <summary>
        /// Saves only the key whose number was stored in pnlSetting.Tag by btnPag1_Click.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlSetting.Visible = false;
            FormToStructKey(Convert.ToByte(pnlSetting.Tag.ToString()));
        }

        /// <summary>
        /// Copies the pager's general settings from the structure into the controls, for line A or
        /// B according to LineAB.
        /// </summary>
        public void StructToForm()
        {
            if (LineAB == 0)
            {
                cmbVolume.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.Volume;
                // A non-zero byte means the speech filter box is checked.
                ckbUseSpeechFilter.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.UseSpeechFilter);
                // The stored byte is 0..255, which fits the NumericUpDown range set in the
                // designer (0 to 255).
                nudEmergencyPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.EmergencyPriority;
                nudStandardPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.StandardPriority;

                txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels.Label[indexPager];

                // For types above 5 the master combo is selected from the value in
                // StandardPriority; the same field also feeds nudStandardPriority above.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[indexPager]>5)
                    cmbMaster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.StandardPriority;
            }
            else if (LineAB == 2)
            {
                // Line B mirror of the line A branch.
                cmbVolume.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.Volume;
                ckbUseSpeechFilter.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.UseSpeechFilter);
                nudEmergencyPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.EmergencyPriority;
                nudStandardPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.StandardPriority;

                txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels.Label[indexPager];

                // Same master rule as line A, applied to line B's type and settings.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[indexPager] > 5)
                    cmbMaster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.StandardPriority;

            }
        }

        /// <summary>
        /// Reverse of StructToForm: writes the controls back into the structure for the selected
        /// line. It is called from OnHandleDestroyed.
        /// </summary>
        public void FormToStruct()
        {
            if (LineAB == 0)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.Volume = Convert.ToByte(cmbVolume.SelectedValue);
                // Convert.ToByte on a bool stores 1 for checked and 0 for unchecked.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.UseSpeechFilter = Convert.ToByte(ckbUseSpeechFilter.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.EmergencyPriority = Convert.ToByte(nudEmergencyPriority.Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.StandardPriority = Convert.ToByte(nudStandardPriority.Value);

                // The designer limits txtLabel to 19 characters.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels.Label[indexPager] = txtLabel.Text;        

                // Runs after the standard priority write, so for types above 5 the master combo's
                // value (255 or a pager index) is what remains in StandardPriority.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[indexPager] > 5)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Config.StandardPriority = Convert.ToByte(cmbMaster.SelectedValue);


            }
            else if (LineAB == 2)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.Volume = Convert.ToByte(cmbVolume.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.UseSpeechFilter = Convert.ToByte(ckbUseSpeechFilter.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.EmergencyPriority = Convert.ToByte(nudEmergencyPriority.Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.StandardPriority = Convert.ToByte(nudStandardPriority.Value);

                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels.Label[indexPager] = txtLabel.Text;

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[indexPager] > 5)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Config.StandardPriority = Convert.ToByte(cmbMaster.SelectedValue);
            }

        }

        /// <summary>
        /// Loads one key into the setting panel. It rebuilds the zone grid, sets the type, and then
        /// fills either the zone ticks or the message choice. Any exception inside stops the
        /// loading silently, leaving the panel partly filled.
        /// </summary>
        public void StructToFormKey(int indexKey)
        {
            try
            {
                // The key type cannot be changed for types 6 and 7.
                if (typePager == 6 || typePager == 7)
                    cmbType.Enabled = false;
                else
                    cmbType.Enabled = true;

                // Rebuilding the grid resets every tick to "false" before the stored mask is
                // applied, so ticks from a previously opened key do not carry over.
                RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);

                if (LineAB == 0)
                {
                    cmbType.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].Type;
                }
                else if (LineAB == 2)
                {
                    cmbType.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].Type;
                }

                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called directly to match control visibility to the loaded type.
                cmbType_SelectionChangeCommitted(cmbType, EventArgs.Empty);

                if (cmbType.SelectedValue.ToString() == "0") //Definita Zona
                {
                    lblMsg.Visible = false;
                    cmbMsg.Visible = false;

                    // Zone i is bit i mod 8 of ZoneMask byte i / 8. For example, zone 10 reads
                    // byte 1, bit 2.
                    for (int i = 0; i < dgZone.RowCount; i++)
                    {
                        byte dByte = 0;
                        dByte = Convert.ToByte(i / 8);

                        if (LineAB == 0)
                        {
                            dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte], Convert.ToByte(i - dByte * 8)).ToString();
                        }
                        else if (LineAB == 2)
                        {
                            dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte], Convert.ToByte(i - dByte * 8)).ToString();
                        }

                        // The cell Tag string ("True"/"False") is the tick state; the image in
                        // Value only displays it.
                        bool isCheked = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                        if (isCheked)
                            dgZone.Rows[i].Cells[1].Value = imgButton.Images[1]; //checked.png
                        else
                            dgZone.Rows[i].Cells[1].Value = imgButton.Images[0]; //check_empty.png
                    }
                }
                else if (cmbType.SelectedValue.ToString() == "1") //Messaggio
                {
                    lblMsg.Visible = true;
                    cmbMsg.Visible = true;

                    if (LineAB == 0)
                    {
                        // For a message key, the first ZoneMask byte holds the message value from
                        // RiempiComboMessage (255, 10.., 70.. or 80..).
                        cmbMsg.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].ZoneMask[0];
                    }
                    else if (LineAB == 2)
                    {
                        cmbMsg.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].ZoneMask[0];
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the open key back for the selected line. The key type is stored first, then
        /// either the zone bits or the message value.
        /// </summary>
        public void FormToStructKey(int indexKey)
        {
            if (LineAB == 0)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].Type = Convert.ToByte(cmbType.SelectedValue);

                if (cmbType.SelectedValue.ToString() == "0") //Definita Zona
                {
                    // Only bits for rows present in the grid (SystemZonesNum zones) are set or
                    // cleared. Other bits in the mask keep their previous values.
                    for (int i = 0; i < dgZone.RowCount; i++)
                    {
                        byte dByte = Convert.ToByte(i / 8);
                        // Uses the same byte/bit split as StructToFormKey: zone 10 becomes bit 2
                        // of byte 1.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte], Convert.ToByte(i - dByte * 8), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
                    }
                }
                else if (cmbType.SelectedValue.ToString() == "1") //Messaggio
                {
                    // A message key stores its message value in ZoneMask[0] and leaves the other
                    // mask bytes untouched.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerPrg[indexPager].Keys[indexKey].ZoneMask[0] = Convert.ToByte(cmbMsg.SelectedValue);
                }
            }
            else if (LineAB == 2)
            {
                // Line B mirror of the line A write.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].Type = Convert.ToByte(cmbType.SelectedValue);

                if (cmbType.SelectedValue.ToString() == "0") //Definita Zona
                {
                    for (int i = 0; i < dgZone.RowCount; i++)
                    {
                        byte dByte = Convert.ToByte(i / 8);
                        // Same per-zone bit write as line A, against line B's key mask.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].ZoneMask[dByte], Convert.ToByte(i - dByte * 8), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
                    }
                }
                else if (cmbType.SelectedValue.ToString() == "1") //Messaggio
                {
                    // Line B stores the message value in the same place as line A.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerPrg[indexPager].Keys[indexKey].ZoneMask[0] = Convert.ToByte(cmbMsg.SelectedValue);
                }
            }

        }

        /// <summary>
        /// Builds the message list for node Panel. The first entry has value 255, followed by flash
        /// messages (value i + 80), eight composed messages (i + 70) and 40 SD messages (i + 10).
        /// Each section has its own try block, so a failure stops only that section, keeping rows
        /// added before it, and the following sections still run.
        /// </summary>
        public void RiempiComboMessage(ref ComboBox cb, byte Panel)
        {
            DataSet DtsSetup = new DataSet();

            DtsSetup.Tables.Add();
            DataColumn IndiceSetup = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneSetup = new DataColumn("Descrizione", Type.GetType("System.String"));

            DtsSetup.Tables[0].Columns.Add(IndiceSetup);
            DtsSetup.Tables[0].Columns.Add(DescrizioneSetup);

            object[] RowSetup = new object[2];
            RowSetup = new object[2];
            RowSetup[0] = "255";
            RowSetup[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 121, true);
            DtsSetup.Tables[0].Rows.Add(RowSetup);

            #region Testi 81-140

            try
            {
                for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
                {
                    // A flash slot is listed only if it has a start address above 0 or a non-zero
                    // length, so empty slots are skipped.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].AudioFile[i].StartAddress > 0 ||
                        _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].AudioFile[i].Length != 0)
                    {
                        RowSetup = new object[2];
                        RowSetup[0] = i + 80; // +80 perchè metto in indice giusto i messaggi presi dalla memoria flash
                        RowSetup[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].AudioFile[i].Label;
                        DtsSetup.Tables[0].Rows.Add(RowSetup);
                    }
                }
            }
            catch
            {

            }

            #endregion

            #region Testi 71-78

            try
            {
                // All eight composed-message slots are listed, whatever their content.
                for (int i = 0; i < 8; i++)
                {
                    RowSetup = new object[2];
                    RowSetup[0] = i + 70;
                    RowSetup[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Label;
                    DtsSetup.Tables[0].Rows.Add(RowSetup);
                }
            }
            catch
            {

            }
            #endregion


            #region Testi 11-50
            try
            {
                // All 40 SD slots are listed, whatever their content.
                for (int i = 0; i < 40; i++)
                {
                    RowSetup = new object[2];
                    RowSetup[0] = i + 10; // +10 perchè metto in indice giusto i messaggi presi dalla SD
                    RowSetup[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].SdAudioFile[i].Label;
                    DtsSetup.Tables[0].Rows.Add(RowSetup);
                }
            }
            catch
            {

            }
            #endregion

            cb.DataSource = DtsSetup.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the zone grid: column 0 holds the zone label, and one image column holds the
        /// tick. It adds numZone rows, each with a tick Tag of "false"; when numZone is 0 the grid
        /// stays empty.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            dg.Columns.Clear();

            dg.Columns.Add("ZoneAudio", "ZoneAudio");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 205;

            // A single tick column, so the cell Tag read elsewhere is always Cells[1].
            int numOutput = 1;
            for (int i = 0; i < numOutput; i++)
            {
                DataGridViewImageColumn NewColumn = new DataGridViewImageColumn();
                NewColumn.HeaderText = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true) + " " + i.ToString();
                NewColumn.Width = 40;
                NewColumn.Image = imgButton.Images[0];
                NewColumn.Tag = "false";

                dg.Columns.Add(NewColumn);
                // This width replaces the 40 set on the column just before it is added.
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }

            // Headers are hidden, so the header text above is never shown.
            dg.ColumnHeadersVisible = false;

            for (int i = 0; i < numZone; i++)
            {
                dg.Rows.Add();

                // Row i shows the label of audio zone i of the same node.
                dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;

                for (int j = 0; j < numOutput; j++)
                {
                    dg.Rows[i].Cells[j + 1].Tag = "false";
                }
            }

            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].ReadOnly = true;

                dg.AllowUserToDeleteRows = false;
            }
        }

        /// <summary>
        /// Toggles every row to the new state and switches the button image: index 1 for checked, 0
        /// for empty. Because CheckSelected sets the flag to true whenever any row is ticked, a
        /// press after a single manual tick clears all rows.
        /// </summary>
        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            isZoneSelected = !isZoneSelected;
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);

            for (int i = 0; i < dgZone.RowCount; i++)
            {
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();

                bool isCheked = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (isCheked)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1]; //checked.png
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0]; //check_empty.png
            }
        }

        /// <summary>
        /// Sets isZoneSelected to true if at least one row's tick Tag parses as true; it stops at
        /// the first match. A Tag that cannot be parsed is skipped.
        /// </summary>
        private void CheckSelected()
        {
            isZoneSelected = false;

            foreach (DataGridViewRow row in dgZone.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(row.Cells[1].Tag))
                    {
                        isZoneSelected = true;
                        break;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Toggles only cells in the tick column; clicks on the zone label column or the header
        /// (RowIndex -1) change nothing.
        /// </summary>
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                bool isChecked = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[1].Tag.ToString());
                isChecked = !isChecked;
                if (isChecked)
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1]; //checked.png
                else
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0]; //check_empty.png

                // The Tag is updated after the image, and it is this Tag that FormToStructKey
                // saves.
                dg.Rows[e.RowIndex].Cells[1].Tag = isChecked.ToString();
            }

            // Runs on every click, even outside the tick column, so the select-all state follows
            // the rows.
            CheckSelected();
        }
        /// <summary>
        /// Saves the general settings as the control goes away, unless AggiornaStruttura is false.
        /// Key settings are not saved here; only Ok saves them.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura == true)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Routes a form close through the same save path as handle destruction.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }
    }
}
