/*
 * Edits one communication contact entry as a WinForms user control. The type chosen in cmbType
 * decides which panels of the designer layout are shown, and how the address, customer code and
 * key boxes filter or size their input. The constructor loads captions from the global string
 * table and builds the type list from the node that _A selects inside _Ram_Globale.
 * cmbType_DropDown rebuilds that list on every opening, filtered by _ucCall. The index of
 * cmbEncryption sets the key length, and ckbEsadecimale_CheckedChanged and updateKeyHex convert
 * the key between its text box and its hex box; most controls and fields are public so code
 * outside the class can read and set them.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucContact : UserControl
    {
        /// <summary>
        /// Assigned once by the constructor from its argument.
        /// </summary>
        public T_CommChannels _CommChannels;
        /// <summary>
        /// Global data read by the type-list builders, which look up LanCluster[_A[0]].Nodo[_A[1]]
        /// and test its DialerCompact.Enrolled and CCCom.CCOMLocalPrg.Presence to decide which type
        /// rows exist.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair: _A[0] picks the LanCluster entry and _A[1] the Nodo entry within it. It
        /// needs at least two elements before the constructor reaches RiempiComboTipo, or the
        /// indexing there throws.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced by the constructor argument before anything else runs; its StringheGlobali is
        /// the table every CercaStringa call in this class searches.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Selects which contact types this instance accepts: 0 allows types 0 to 3, 1 allows types
        /// 4 to 6, and 255, the first row, is allowed in both. Any other value leaves Enabled
        /// untouched in cmbType_SelectionChangeCommitted and makes RiempiComboTipoAggiornata offer
        /// only the 255 row.
        /// </summary>
        public byte _ucCall = 0;
        /// <summary>
        /// Type value written back into cmbType when cmbType_SelectionChangeCommitted refuses a
        /// selection; it starts at 255, the value of the first row of every type list.
        /// </summary>
        public byte oldValueType = 255;
        /// <summary>
        /// While this stays at 255, cmbType_SelectionChangeCommitted skips its _ucCall check and
        /// accepts any type value.
        /// </summary>
        public byte SelectedValue = 255;

        /// <summary>
        /// Order matters: _DatiGlobali must be set before ImpostaLingua reads strings, and
        /// _Ram_Globale and _A before RiempiComboTipo indexes them; ImpostaLingua also empties the
        /// designer items of cmbType before RiempiComboTipo binds a table to it.
        /// </summary>
        public ucContact(globaldatatype DatiGlobali, T_CommChannels CommChannels, Tag_RAM_Globale Ram_Globale, int[] A, byte ucCall)
        {
            _DatiGlobali = DatiGlobali;

            InitializeComponent();

            ImpostaLingua();
            ImpostaGrafica();

            _CommChannels = CommChannels;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _ucCall = ucCall;

            RiempiComboTipo(ref cmbType);
            RiempiComboSiaType(ref cmbSiaType);
        }

        /// <summary>
        /// Fill Sia IP Type Combo Box
        /// </summary>
        /// <param name="cmb"></param>
        public void RiempiComboSiaType(ref ComboBox cmb)
        {
            TimeZoneInfo info = TimeZoneInfo.Local;
            // The Indice column is typed as string, so the integers 0 to 3 stored below become "0"
            // to "3" and cmb.SelectedValue returns those strings.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc2);

            object[] riga = new object[2];

            riga = new object[2];
            riga[0] = 0;
            riga[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 156, true);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = 1;
            riga[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 157, true);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = 2;
            riga[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 158, true);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = 3;
            riga[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 159, true);
            ds.Tables[0].Rows.Add(riga);

            // From here the combo lists the rows of this table, showing the looked-up captions and
            // yielding Indice as its value.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        private void ImpostaGrafica()
        {
            // Applies the shared colour scheme to the whole pnlMain tree and the primary button
            // style to btnGroupByPreExt, then repaints.
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByPreExt);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Replaces the designer captions with strings looked up in _DatiGlobali.StringheGlobali.
        /// </summary>
        private void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 145, true);
            lblType.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 146, true);

            lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);
            lblCodCli.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 150, true);
            lblPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 151, true);
            lblEncryption.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 152, true);
            lblKey.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 153, true);

            // Empties cmbType so that only the data table bound later by RiempiComboTipo supplies
            // its rows.
            cmbType.Items.Clear();

            // cmbEncryption keeps a plain item list, not a bound table, and the position of its
            // four entries matters: SelectedIndex 0 means no key, and 1, 2 and 3 map to key
            // lengths 16, 24 and 32 in cmbEncryption_SelectedIndexChanged and
            // ckbEsadecimale_CheckedChanged.
            cmbEncryption.Items.Clear();
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 158, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 159, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 160, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 161, true));

            ckbEsadecimale.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 162, true);

            ckbSiaEventLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 127, true);
            ckbSiaPanelLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 129, true);
            ckbSiaZoneLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 131, true);
            ckbSiaPointlabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 128, true);
            ckbSiaPointSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 130, true);
            ckbSiaBlockSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 132, true);
            ckbSIA_ZoneSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 404, true);

            // These captions are looked up with 228 instead of 231;
            // cmbType_SelectionChangeCommitted sets lblSupervisionTime again on each type change.
            lblChannel.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 159, true);
            lblBackupSMS.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 164, true);
            lblSupervisionTime.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 179, true);

            ckbSupervision.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 172, true);

            lblSiaType.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 155, true);
            ckbSIA_SendMac.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 160, true);
        }

        /// <summary>
        /// Fill _Type Combo Box
        /// </summary>
        /// <param name="cmb"></param>
        public void RiempiComboEncryption(ref ComboBox cmb)
        {
            // Binds a single row, value 255, with the same caption lookup as the first row of the
            // type lists, so the combo offers just that choice.
            TimeZoneInfo info = TimeZoneInfo.Local;
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc2);


            object[] riga = new object[2];
            riga = new object[2];
            riga[0] = 255;
            riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(riga);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }
        /// <summary>
        /// Fill Canale Combo Box
        /// </summary>
        /// <param name="cmb"></param>
        public void RiempiComboCANALE(ref ComboBox cmb, int tipo)
        {
            TimeZoneInfo info = TimeZoneInfo.Local;
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc2);

            // tipo 0 and tipo 1 each give the values "0" and "1" and differ only in the first
            // caption; any other tipo binds an empty table and leaves the combo with no rows.
            if (tipo == 0)
            {//mail
                object[] riga = new object[2];

                riga = new object[2];
                riga[0] = 0;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 160, true);
                ds.Tables[0].Rows.Add(riga);

                riga = new object[2];
                riga[0] = 1;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 171, true);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (tipo == 1)
            {//phone
                object[] riga = new object[2];

                riga = new object[2];
                riga[0] = 0;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 163, true);
                ds.Tables[0].Rows.Add(riga);

                riga = new object[2];
                riga[0] = 1;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 171, true);
                ds.Tables[0].Rows.Add(riga);
            }

            // Callers set cmbChannel.SelectedValue to the string "0" right after this, which
            // matches the string-typed Indice column.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fill _Type Combo Box
        /// </summary>
        /// <param name="cmb"></param>
        public void RiempiComboTipo(ref ComboBox cmb)
        {
            TimeZoneInfo info = TimeZoneInfo.Local;
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc2);


            // Row 255 always comes first and row 0 always follows, whatever the node data.
            object[] riga = new object[2];
            riga = new object[2];
            riga[0] = 255;
            riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = 0;
            riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(riga);

            // Rows 1 to 3 appear only when the DialerCompact.Enrolled of the selected node is
            // nonzero.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Enrolled != 0)
            {
                riga = new object[2];
                riga[0] = 1;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true);
                ds.Tables[0].Rows.Add(riga);

                riga = new object[2];
                riga[0] = 2;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true);
                ds.Tables[0].Rows.Add(riga);

                riga = new object[2];
                riga[0] = 3;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
                ds.Tables[0].Rows.Add(riga);
            }
            //mail client - SIA IP (version 0 or 4)

            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0))
            {
                // Rows 4 and 5 depend on the IsBitSet test of Presence, and row 6 below depends on
                // Presence being exactly 3; the two tests are independent of each other.
                riga = new object[2];
                riga[0] = 4;
                riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127, true);
                ds.Tables[0].Rows.Add(riga);

                riga = new object[2];
                riga[0] = 5;
                riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true);
                ds.Tables[0].Rows.Add(riga);
            }
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
            {
                riga = new object[2];
                riga[0] = 6;
                riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134, true);
                ds.Tables[0].Rows.Add(riga);
            }

            // This list ignores _ucCall, so right after construction it can hold types this
            // instance refuses; cmbType_DropDown replaces it with the filtered list from
            // RiempiComboTipoAggiornata before the open list is shown.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }


        /// <summary>
        /// Switches the key between text and hex views and converts the contents from one form to
        /// the other. Any exception stops the conversion partway, and the text key is put back as
        /// it was, so the hex box may end up empty or partial. A failed hex to text conversion
        /// also shows the error.
        /// </summary>
        private void ckbEsadecimale_CheckedChanged(object sender, EventArgs e)
        {
            // Kept so the catch can put back the text key, which the hex-to-text branch clears
            // before decoding.
            String chiavePrecedente = txtKey.Text;
            try
            {
                // Control.Visible reads false whenever a parent is hidden, so the two branches
                // below only run while pnlEncryption is shown; otherwise neither one converts
                // anything.
                txtKeyHex.Visible = ckbEsadecimale.Checked;
                txtKey.Visible = !ckbEsadecimale.Checked;

                // Key length in characters from the encryption index: 1 gives 16, 2 gives 24, 3
                // gives 32, and 0 or no selection keep the default of 32. The Convert and ToString
                // round trip returns SelectedIndex unchanged.
                int KEYLENGHT = 32;
                if ((Convert.ToInt32((cmbEncryption.SelectedIndex).ToString())) == 1)
                    KEYLENGHT = 16;
                else if ((Convert.ToInt32((cmbEncryption.SelectedIndex).ToString())) == 2)
                    KEYLENGHT = 24;
                else if ((Convert.ToInt32((cmbEncryption.SelectedIndex).ToString())) == 3)
                    KEYLENGHT = 32;

                if (txtKeyHex.Visible)//diventa Hex
                {
                    txtKeyHex.Text = "";
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    //dedicate to source data. Must hold up to a max of 32 data chars
                    byte[] byteArray = new byte[32];
                    // GetBytes returns a new array with one byte per character, so
                    // byteArray.Length equals the key length and the 32-byte array above is
                    // dropped; ASCIIEncoding turns any character outside ASCII into '?'.
                    byteArray = asciiEncoding.GetBytes(txtKey.Text);

                    string[] arr = txtKey.Text.Split((string[])null, StringSplitOptions.RemoveEmptyEntries);

                    // Emits exactly KEYLENGHT groups: the real bytes first, each converted by
                    // ConvertAny2Any from base 10 to base 16, then "20" fillers. Example: key "AB"
                    // with index 1 gives two converted groups followed by fourteen "20 " groups,
                    // and a key longer than KEYLENGHT is cut at KEYLENGHT bytes.
                    for (int i = 0; i < KEYLENGHT; i++)
                    {
                        if (i < byteArray.Length)
                        {
                            txtKeyHex.Text += AnchiseFunction.ConvertAny2Any(byteArray[i].ToString(), 10, 16) + " ";
                        }
                        else
                        {
                            txtKeyHex.Text += "20 ";
                        }

                    }
                    // Puts the caret at the start of the hex box that has just become visible.
                    txtKeyHex.Focus();
                    txtKeyHex.Select(0, 0);
                }
                // Hex to text: txtKey is cleared first; the catch puts it back if decoding fails.
                if (txtKey.Visible)//diventa testo
                {
                    txtKey.Text = "";

                    // Pads the hex text with spaces up to KEYLENGHT characters when it is shorter
                    // than 32, so ByteA below has at least KEYLENGHT entries; text of 32 or more
                    // characters already covers any KEYLENGHT. Example: 10 characters with
                    // KEYLENGHT 16 get 6 spaces, which the Replace call below removes again.
                    if (txtKeyHex.Text.Length < 32)
                    {
                        for (int i = txtKeyHex.Text.Length; i < KEYLENGHT; i++)
                        {
                            txtKeyHex.Text += " ";
                        }
                    }

                    // Reads the first KEYLENGHT characters of the hex text as bytes; the padding
                    // above keeps the loop inside the array.
                    byte[] ByteA = System.Text.Encoding.ASCII.GetBytes(txtKeyHex.Text);
                    string Str = "";
                    for (int i = 0; i < KEYLENGHT; i++)
                    {
                        Str += Convert.ToString(ByteA[i], 16).ToUpper();
                        Str += " ";
                    }

                    string message = string.Empty;
                    // Strips the spaces and then decodes two hex digits per character. Example:
                    // "41 42 20" becomes "414220" and then the three characters A, B and space. An
                    // odd digit count makes Substring throw and a non-hex pair makes ToUInt32
                    // throw, and both land in the catch.
                    string hexString = txtKeyHex.Text.Replace(" ", "");
                    for (int i = 0; i < hexString.Length; i += 2)
                    {
                        string hexChar = string.Empty;
                        hexChar = hexString.Substring(i, 2);
                        uint decValue = Convert.ToUInt32(hexChar, 16);
                        char charValue = Convert.ToChar(decValue);
                        message += charValue.ToString();
                    }

                    // Filler groups "20" come back as spaces, so a key taken to hex and back ends
                    // with trailing spaces up to the group count: "AB" at index 1 returns as "AB"
                    // followed by fourteen spaces.
                    txtKey.Text = message;
                    txtKeyHex.Focus();
                }

                txtKeyHex.Focus();
            }
            catch (Exception ex)
            {
                // Restores the saved key. The message only appears when the text box is the
                // visible one, which is the hex-to-text direction.
                txtKey.Text = chiavePrecedente;
                if (txtKey.Visible) MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Used only when the text view is active. It writes into txtKeyHex the uppercase hex codes
        /// of the first 32 characters of txtKey (fewer if the key is shorter), each followed by a
        /// space. If the conversion throws, the exception is swallowed and txtKeyHex keeps its
        /// previous text.
        /// </summary>
        public void updateKeyHex()
        {
            String chiavePrecedente = txtKeyHex.Text;
            try
            {
                if (!ckbEsadecimale.Checked)
                {

                    txtKeyHex.Text = "";
                    byte[] ByteA = System.Text.Encoding.ASCII.GetBytes(txtKey.Text);
                    string Str = "";
                    // Unlike the toggle handler, this adds no "20" fillers, and Convert.ToString
                    // gives no leading zero, so a byte below 16 shows a single digit: byte 9
                    // becomes "9 ".
                    for (int i = 0; i < 32 && i < ByteA.Length; i++)
                    {
                        Str += Convert.ToString(ByteA[i], 16).ToUpper();
                        Str += " ";
                    }
                    txtKeyHex.Text = Str;
                }

            }
            catch (Exception ex)
            {
                txtKeyHex.Text = chiavePrecedente;
            }
        }



        private void ucContact_Load(object sender, EventArgs e)
        {
            // An index of -1 (no selection) or 0 leaves the focus where it is.
            if (Convert.ToInt32((cmbEncryption.SelectedIndex).ToString()) > 0)
                txtKeyHex.Focus();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user changes, so writing oldValueType back into
        /// cmbType below does not re-enter this handler. Every branch reads cmbType.SelectedValue
        /// as a string, so a row must be selected.
        /// </summary>
        public void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Each flag starts hidden except the label. The branch for the chosen type turns its
            // panels on, and the block at the end applies all flags at once, so the panels of the
            // previous type are hidden again.
            bool LabelVisibile = true;
            bool CanaleVisibile = false;
            bool NumeroTelefonoVisibile = false;
            bool IndirizzoVisibile = false;
            bool porta = false;
            bool BackupSMSVisibile = false;
            bool SupervisioneVisibile = false;
            bool AutenticazioneVisibile = false;
            bool CodCliVisibile = false;
            bool EsadecimaleVisibile = false;
            bool SiaIPSettingsVisibile = false;
            bool SiaPointVisibile = false;
            bool Ip2RxCompatible = false;
            bool ZoneSetVisibile = false;
            bool PointSetVisibile = false;
            bool EventLabelVisibile = false;
            bool ZoneLabelVisibile = false;
            bool PanelLabelVisibile = false;
            bool BlockSetVisibile = false;


            // The SIA type controls and the supervision caption are reset on every call because
            // types "3" and "2" change them.
            cmbSiaType.Visible = true;
            ckbSIA_SendMac.Visible = true;
            lblSiaType.Visible = true;
            lblSupervisionTime.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 179, true);

            // The refusal check only runs once the SelectedValue field differs from 255. It
            // returns before any visibility change, so the layout of the previous type stays in
            // place.
            if (SelectedValue != 255)
            {
                // With _ucCall 0 types "4" to "6" are refused, and with _ucCall 1 types "0" to "3"
                // are refused; "255" passes in both cases.
                if (this._ucCall == 0)
                {
                    if (cmbType.SelectedValue.ToString() == "4" || cmbType.SelectedValue.ToString() == "5" || cmbType.SelectedValue.ToString() == "6")
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        //riporto il valore sellezionato prima della selezione errata
                        cmbType.SelectedValue = oldValueType;

                        return;
                    }
                }
                else if (this._ucCall == 1)
                {
                    if (cmbType.SelectedValue.ToString() == "0" || cmbType.SelectedValue.ToString() == "1" || cmbType.SelectedValue.ToString() == "2" || cmbType.SelectedValue.ToString() == "3")
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 137, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        //riporto il valore sellezionato prima della selezione errata
                        cmbType.SelectedValue = oldValueType;

                        return;
                    }
                }
            }

            // Type "0" turns on every panel and SIA option and fills the channel list with tipo 0,
            // selecting "0". It leaves txtAddress.MaxLength at whatever the last type set.
            if (cmbType.SelectedValue.ToString() == "0")
            {
                NumeroTelefonoVisibile = true;
                EsadecimaleVisibile = true;
                IndirizzoVisibile = true;
                porta = true;
                AutenticazioneVisibile = true;
                CodCliVisibile = true;
                CanaleVisibile = true;
                SupervisioneVisibile = true;
                SiaIPSettingsVisibile = true;
                EventLabelVisibile = true;
                PanelLabelVisibile = true;
                ZoneLabelVisibile = true;
                SiaPointVisibile = true;
                PointSetVisibile = true;
                BlockSetVisibile = true;
                ZoneSetVisibile = true;
                Ip2RxCompatible = true;

                lblSIAIPSETTING.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 126, true);
                lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);

                RiempiComboCANALE(ref cmbChannel, 0);
                cmbChannel.SelectedValue = "0";
            }
            else if (cmbType.SelectedValue.ToString() == "1")
            {
                // Type "1" shows the channel list (tipo 1), customer code, address, supervision
                // and the authentication splitter, but no port, key or SIA options.
                CanaleVisibile = true;
                CodCliVisibile = true;
                IndirizzoVisibile = true;
                SupervisioneVisibile = true;
                NumeroTelefonoVisibile = true;
                AutenticazioneVisibile = true;

                RiempiComboCANALE(ref cmbChannel, 1);
                cmbChannel.SelectedValue = "0";
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);
            }
            else if (cmbType.SelectedValue.ToString() == "2")
            {
                // Type "2" is like "1" but shows backup SMS instead of the customer code and
                // authentication, limits the address to 20 characters and uses its own supervision
                // caption.
                CanaleVisibile = true;
                BackupSMSVisibile = true;
                IndirizzoVisibile = true;
                SupervisioneVisibile = true;
                NumeroTelefonoVisibile = true;

                RiempiComboCANALE(ref cmbChannel, 1);
                cmbChannel.SelectedValue = "0";
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

                txtAddress.MaxLength = 20;
                lblSupervisionTime.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 165, true);

            }
            else if (cmbType.SelectedValue.ToString() == "3")
            {
                // Type "3" shows the address plus the SIA panel, with only the panel, zone and
                // point label options and without the SIA type combo and send-MAC box.
                IndirizzoVisibile = true;
                PanelLabelVisibile = true;
                ZoneLabelVisibile = true;
                SiaPointVisibile = true;
                SiaIPSettingsVisibile = true;

                lblSIAIPSETTING.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 105, true);
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

                txtAddress.MaxLength = 20;

                cmbSiaType.Visible = false;
                ckbSIA_SendMac.Visible = false;
                lblSiaType.Visible = false;
            }
            //mail client - SIA IP (version 0 or 4)
            else if (cmbType.SelectedValue.ToString() == "4")
            {
                // Types "4" to "6" share a 100-character address limit. "5" hides the address
                // panel, and "6" uses another caption and is the only type whose address input
                // txtAddress_KeyPress leaves unfiltered.
                IndirizzoVisibile = true;

                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

                txtAddress.MaxLength = 100;
            }
            else if (cmbType.SelectedValue.ToString() == "5")
            {
                IndirizzoVisibile = false;

                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

                txtAddress.MaxLength = 100;
            }
            else if (cmbType.SelectedValue.ToString() == "6")
            {
                IndirizzoVisibile = true;

                lblAddress.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 135, true);

                txtAddress.MaxLength = 100;
            }

            // With _ucCall 0, a type of "4" to "6" that got past the check above disables the
            // whole control, cmbType included, and any other value enables it again. With _ucCall
            // 1 the same happens for anything outside "4", "5", "6" and "255": "2", for example,
            // disables it. Other _ucCall values leave Enabled as it is.
            if (_ucCall == 0 && (cmbType.SelectedValue.ToString() == "4" || cmbType.SelectedValue.ToString() == "5" || cmbType.SelectedValue.ToString() == "6"))
            {
                this.Enabled = false;
            }
            else
            {
                if (_ucCall == 0)
                    this.Enabled = true;
            }
            if (_ucCall == 1 && (cmbType.SelectedValue.ToString() != "4" && cmbType.SelectedValue.ToString() != "5" && cmbType.SelectedValue.ToString() != "6" && cmbType.SelectedValue.ToString() != "255"))
            {
                this.Enabled = false;
            }
            else
            {
                if (_ucCall == 1)
                    this.Enabled = true;
            }

            // Label
            splitterLabel.Visible = LabelVisibile;
            // Each splitter follows the flag of the panel group below it; pnlChannel has no
            // splitter of its own.
            pnlLabel.Visible = LabelVisibile;
            pnlChannel.Visible = CanaleVisibile;
            // Phone no
            splitterPhone.Visible = NumeroTelefonoVisibile;
            pnlAddress.Visible = IndirizzoVisibile;
            // Port
            pnlPort.Visible = porta;
            // BackupSMS
            pnlBackupSMS.Visible = BackupSMSVisibile;
            // Supervision
            pnlSupervision.Visible = SupervisioneVisibile;
            // Autentication
            splitterAutentication.Visible = AutenticazioneVisibile;
            pnlCodCli.Visible = CodCliVisibile;
            // The key panel is shown only for type "0". The SIA checkboxes sit inside
            // pnlSplitterSIA, so each one appears only while that panel is visible too.
            pnlEncryption.Visible = EsadecimaleVisibile;
            pnlSplitterSIA.Visible = SiaIPSettingsVisibile;
            ckbSiaPointlabel.Visible = SiaPointVisibile;
            ckbSIA_IP2RX_compatible.Visible = Ip2RxCompatible;
            ckbSIA_ZoneSet.Visible = ZoneSetVisibile;
            ckbSiaPointSet.Visible = PointSetVisibile;
            ckbSiaEventLabel.Visible = EventLabelVisibile;
            ckbSiaZoneLabel.Visible = ZoneLabelVisibile;
            ckbSiaPanelLabel.Visible = PanelLabelVisibile;
            ckbSiaBlockSet.Visible = BlockSetVisibile;
        }



        private void cmbEncryption_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Index 0 locks both key boxes and the hex toggle; 1 to 3 unlock them and set
        /// txtKey.MaxLength to 16, 24 or 32. MaxLength only limits typing, so existing text is cut
        /// here: a 20-character key keeps its first 16 at index 1. Index -1 unlocks without
        /// changing the limit, and txtKeyHex keeps its designer limit.
        /// </summary>
        private void cmbEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEncryption.SelectedIndex == 0)
            {
                txtKey.ReadOnly = true;
                txtKeyHex.ReadOnly = true;
                ckbEsadecimale.Enabled = false;

            }
            else
            {
                txtKey.ReadOnly = false;
                txtKeyHex.ReadOnly = false;
                ckbEsadecimale.Enabled = true;

                if (cmbEncryption.SelectedIndex == 1)
                {
                    txtKey.MaxLength = 16;
                    if (txtKey.Text.Length > 16)
                        txtKey.Text = txtKey.Text.Substring(0, 16);
                }
                else if (cmbEncryption.SelectedIndex == 2)
                {
                    txtKey.MaxLength = 24;
                    if (txtKey.Text.Length > 24)
                        txtKey.Text = txtKey.Text.Substring(0, 24);

                }
                else if (cmbEncryption.SelectedIndex == 3)
                {
                    txtKey.MaxLength = 32;
                    if (txtKey.Text.Length > 32)
                        txtKey.Text = txtKey.Text.Substring(0, 32);
                }
            }
        }

        /// <summary>
        /// Outside type "6", only digits, backspace (8), comma and dot reach the box, because
        /// setting Handled to true drops the key. char.IsDigit also accepts non-ASCII decimal
        /// digits.
        /// </summary>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbType.SelectedValue.ToString() != "6")
            {
                if (!(char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar == 8) e.Handled = false;//backspace
                    else if (e.KeyChar == ',') e.Handled = false;//per gli IP
                    else if (e.KeyChar == '.') e.Handled = false;//per gli IP
                    else e.Handled = true;
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Type "0" takes digits, backspace and uppercase A to Z, and type "1" takes digits,
        /// backspace and A to G; lowercase letters are dropped in both. Other types are not
        /// filtered, and the designer caps the box at six characters.
        /// </summary>
        private void txtCodCli_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbType.SelectedValue.ToString() == "0")
            {
                if (!(char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar == 8) e.Handled = false;//backspace
                    else if (e.KeyChar == 'A') e.Handled = false;
                    else if (e.KeyChar == 'B') e.Handled = false;
                    else if (e.KeyChar == 'C') e.Handled = false;
                    else if (e.KeyChar == 'D') e.Handled = false;
                    else if (e.KeyChar == 'E') e.Handled = false;
                    else if (e.KeyChar == 'F') e.Handled = false;
                    else if (e.KeyChar == 'G') e.Handled = false;
                    else if (e.KeyChar == 'H') e.Handled = false;
                    else if (e.KeyChar == 'I') e.Handled = false;
                    else if (e.KeyChar == 'J') e.Handled = false;
                    else if (e.KeyChar == 'K') e.Handled = false;
                    else if (e.KeyChar == 'L') e.Handled = false;
                    else if (e.KeyChar == 'M') e.Handled = false;
                    else if (e.KeyChar == 'N') e.Handled = false;
                    else if (e.KeyChar == 'O') e.Handled = false;
                    else if (e.KeyChar == 'P') e.Handled = false;
                    else if (e.KeyChar == 'Q') e.Handled = false;
                    else if (e.KeyChar == 'R') e.Handled = false;
                    else if (e.KeyChar == 'S') e.Handled = false;
                    else if (e.KeyChar == 'T') e.Handled = false;
                    else if (e.KeyChar == 'U') e.Handled = false;
                    else if (e.KeyChar == 'V') e.Handled = false;
                    else if (e.KeyChar == 'W') e.Handled = false;
                    else if (e.KeyChar == 'X') e.Handled = false;
                    else if (e.KeyChar == 'Y') e.Handled = false;
                    else if (e.KeyChar == 'Z') e.Handled = false;
                    else e.Handled = true;
                }
            }
            else if (cmbType.SelectedValue.ToString() == "1")
            {
                if (!(char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar == 'A') e.Handled = false;
                    else if (e.KeyChar == 'B') e.Handled = false;
                    else if (e.KeyChar == 'C') e.Handled = false;
                    else if (e.KeyChar == 'D') e.Handled = false;
                    else if (e.KeyChar == 'E') e.Handled = false;
                    else if (e.KeyChar == 'F') e.Handled = false;
                    else if (e.KeyChar == 'G') e.Handled = false;
                    else if (e.KeyChar == 8) e.Handled = false;//backspace
                    else e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Unchecking hides the time and sets it to 65535, which equals the Maximum set in the
        /// designer, so the NumericUpDown accepts it; checking again shows the box with 65535 still
        /// in it.
        /// </summary>
        public void ckbSupervision_CheckedChanged(object sender, EventArgs e)
        {
            lblSupervisionTime.Visible = ckbSupervision.Checked;
            txtSupervisionTime.Visible = ckbSupervision.Checked;
            if (!(ckbSupervision.Checked)) txtSupervisionTime.Value = new decimal(65535);
        }


        /// <summary>
        /// Acts only under type "2". The three label options sit in pnlSplitterSIA, which type "2"
        /// hides, so their Visible flag changes but they stay off screen until that panel is
        /// visible.
        /// </summary>
        public void ckbBackupSMS_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedValue.ToString() == "2")
            {
                if (ckbBackupSMS.Checked == true)
                {
                    ckbSiaPanelLabel.Visible = true;
                    ckbSiaZoneLabel.Visible = true;
                    ckbSiaPointlabel.Visible = true;
                }
                else
                {
                    ckbSiaPanelLabel.Visible = false;
                    ckbSiaZoneLabel.Visible = false;
                    ckbSiaPointlabel.Visible = false;
                }

            }
        }

        /// <summary>
        /// Only moves the focus to the label text box.
        /// </summary>
        private void btnGroupByPreExt_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// Rebuilds the list on each opening with RiempiComboTipoAggiornata, so it follows _ucCall
        /// and the current node data, then restores the previous value, which is a string from the
        /// Indice column.
        /// </summary>
        private void cmbType_DropDown(object sender, EventArgs e)
        {
            object sel = cmbType.SelectedValue;
            RiempiComboTipoAggiornata(ref cmbType);
            if (sel != null)
                cmbType.SelectedValue = sel;
        }

        /// <summary>
        /// Fill _Type Combo Box with the types allowed for the current call
        /// </summary>
        /// <param name="cmb"></param>
        public void RiempiComboTipoAggiornata(ref ComboBox cmb)
        {
            // Uses the same rows and conditions as RiempiComboTipo, split by _ucCall: 0 gets 255,
            // 0 and, if enrolled, 1 to 3; 1 gets 255 plus 4, 5 and 6 under the Presence tests; any
            // other _ucCall gets only 255. Example: _ucCall 1 with Presence 3 adds row 6 whatever
            // the bit test says.
            TimeZoneInfo info = TimeZoneInfo.Local;
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc2);


            object[] riga = new object[2];
            riga = new object[2];
            riga[0] = 255;
            riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(riga);

            if (_ucCall == 0)
            {
                riga = new object[2];
                riga[0] = 0;
                riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(riga);

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Enrolled != 0)
                {
                    riga = new object[2];
                    riga[0] = 1;
                    riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true);
                    ds.Tables[0].Rows.Add(riga);

                    riga = new object[2];
                    riga[0] = 2;
                    riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true);
                    ds.Tables[0].Rows.Add(riga);

                    riga = new object[2];
                    riga[0] = 3;
                    riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else if (_ucCall == 1)
            {
                //mail client - SIA IP (version 0 or 4)
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0))
                {
                    riga = new object[2];
                    riga[0] = 4;
                    riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127, true);
                    ds.Tables[0].Rows.Add(riga);

                    riga = new object[2];
                    riga[0] = 5;
                    riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true);
                    ds.Tables[0].Rows.Add(riga);
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                {
                    riga = new object[2];
                    riga[0] = 6;
                    riga[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134, true);
                    ds.Tables[0].Rows.Add(riga);
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }
    }
}
