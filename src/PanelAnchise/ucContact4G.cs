/*
 * A WinForms panel for editing one communication destination. It covers the destination type,
 * label, address, port, channel, supervision time, a short code, an encryption key and SIA
 * reporting options. The constructor loads localized captions, reads the Enrolled flag for the
 * node selected by _A, and data-binds the type and SIA-type lists. After that, committing a value
 * in cmbType decides which panels are visible and refills the channel list. The encryption level
 * sets the key length that the key field and the text/hex toggle work with. Each list-filling
 * method reads _DatiGlobali.StringheGlobali, so that field must be set before any of them run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public class ucContact4G : UserControl
    {
        /// <summary>
        /// Stored by the constructor for use by other code; nothing in this class reads it after
        /// assignment.
        /// </summary>
        public T_CommChannels _CommChannels;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale: _A[0] selects the LanCluster entry and _A[1] the Nodo
        /// inside it. The array must hold at least two valid indices, or the constructor throws.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Both fields start at 0xFF and are public, so outside code can read or set them.
        /// </summary>
        public byte oldValueType = 0xFF;

        public byte SelectedValue = 0xFF;

        /// <summary>
        /// The order of steps matters. _DatiGlobali is assigned first because ImpostaLingua looks
        /// up every caption in its string table. IsDialer4G is computed before RiempiComboTipo
        /// because that method decides from it whether the list holds value 0x0B.
        /// </summary>
        public ucContact4G(globaldatatype DatiGlobali, T_CommChannels CommChannels, Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _DatiGlobali = DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            ImpostaGrafica();
            _CommChannels = CommChannels;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // The node counts as 4G-capable only when Enrolled is above 1. For example, 2 gives
            // true, while 0 or 1 gives false and overwrites the field's initial true.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1)
                IsDialer4G = true;
            else
                IsDialer4G = false;
            // Both lists are bound to DataTables here, replacing the placeholder items the
            // designer put in them.
            RiempiComboTipo(ref cmbType);
            RiempiComboSiaType(ref cmbSiaType);
        }

        /// <summary>
        /// Applies the shared default colour to pnlMain and the primary button style to the single
        /// button, then forces an immediate repaint.
        /// </summary>
        void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnGroupByPreExt);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Sets every caption from the localized string table through CercaStringa, using a group
        /// number and a string id. The same id can mean different text in different groups: 159 is
        /// an encryption entry in group 231 but the channel caption in group 228.
        /// </summary>
        void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 145, true);
            lblType.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 146, true);
            lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);
            lblCodCli.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 150, true);
            lblPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 151, true);
            lblEncryption.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 152, true);
            lblKey.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 153, true);

            // Removes the designer's placeholder entries; the constructor then data-binds this
            // list with RiempiComboTipo.
            cmbType.Items.Clear();

            // The four entries must stay in this order, because cmbEncryption_SelectedIndexChanged
            // and ckbEsadecimale_CheckedChanged read the level from SelectedIndex. Index 0 means
            // no key, and indices 1 to 3 mean key lengths of 16, 24 and 32 characters.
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
            // These captions come from groups 228 and 524 rather than 231.
            lblSupervisionTime.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 179, true);
            
            ckbSupervision.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 172, true);

            lblChannel.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 159, true);

            lblSiaType.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 155, true);
            ckbSIA_SendMac.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 160, true);
        }

        /// <summary>
        /// Binds the given combo to a one-row table. Its value is 0xFF and its caption is string
        /// 111 of group 228.
        /// </summary>
        public void RiempiComboEncryption(ref ComboBox cmb)
        {
            System.Data.DataSet My1 = new System.Data.DataSet();
            My1.Tables.Add();
            System.Data.DataColumn MyColumn1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn MyColumn2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            My1.Tables[0].Columns.Add(MyColumn1);
            My1.Tables[0].Columns.Add(MyColumn2);

            // The "Indice" column is typed as string, so the integer 0xFF is stored as "255", and
            // SelectedValue returns that string.
            object[] valori = new object[2];
            valori = new object[2];
            valori[0] = 0xFF;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            My1.Tables[0].Rows.Add(valori);
            cmb.DataSource = My1.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }
      
        /// <summary>
        /// Binds the SIA-type list to five rows with values 0 to 4. The caption ids do not follow
        /// the value order: value 1 uses string 162, while values 2 to 4 use 157 to 159.
        /// </summary>
        public void RiempiComboSiaType(ref ComboBox cmb)
        {
            TimeZoneInfo zone = TimeZoneInfo.Local;

            System.Data.DataSet My1 = new System.Data.DataSet();
            My1.Tables.Add();
            System.Data.DataColumn MyColumn1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn MyColumn2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            My1.Tables[0].Columns.Add(MyColumn1);
            My1.Tables[0].Columns.Add(MyColumn2);

            object[] valori = new object[2];
            valori = new object[2];
            valori[0] = 0x00;
            valori[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 156, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x01;
            valori[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 162, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x02;
            valori[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 157, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x03;
            valori[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 158, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x04;
            valori[1] = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 159, true);
            My1.Tables[0].Rows.Add(valori);

            cmb.DataSource = My1.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Rebuilds the channel list for a destination type. cmbType_SelectionChangeCommitted
        /// passes the committed type value here as an integer, for example 11 for the 4G entry.
        /// </summary>
        public void RiempiComboCANALE(ref ComboBox cmb,int  tipo)
        {
            TimeZoneInfo zone = TimeZoneInfo.Local;

            System.Data.DataSet My1 = new System.Data.DataSet();
            My1.Tables.Add();
            System.Data.DataColumn MyColumn1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn MyColumn2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            My1.Tables[0].Columns.Add(MyColumn1);
            My1.Tables[0].Columns.Add(MyColumn2);
            // All three branches (11, 7 and any other value) currently add the same two rows:
            // value 0 with string 163 and value 1 with string 110.
            if (tipo == 11)/*4G*/
            {
                object[] valori = new object[2];
                valori = new object[2];
                valori[0] = 0x00;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 163, true);
                My1.Tables[0].Rows.Add(valori);
                valori = new object[2];
                valori[0] = 0x01;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 110, true);
                My1.Tables[0].Rows.Add(valori);


            }
            else if (tipo == 7)/*wifi*/
            {
                object[] valori = new object[2];
                valori = new object[2];
                valori[0] = 0x00;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 163, true);
                My1.Tables[0].Rows.Add(valori);
                valori = new object[2];
                valori[0] = 0x01;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 110, true);
                My1.Tables[0].Rows.Add(valori);

               
            }
            else
            {//pstn

                // This branch covers every type that is not 11 or 7, including 0 and 12.
                object[] valori = new object[2];
                valori = new object[2];
                valori[0] = 0x00;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 163, true);
                My1.Tables[0].Rows.Add(valori);
                valori = new object[2];
                valori[0] = 0x01;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 110, true);
                My1.Tables[0].Rows.Add(valori);

            }
            // Assigning a new DataSource replaces the previous channel list and its selection.
            cmb.DataSource = My1.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the destination-type list. Values run from 0x00 to 0x0C, and the column type
        /// turns them into the strings "0" to "12". cmbType_SelectionChangeCommitted,
        /// txtAddress_KeyPress and txtCodCli_KeyPress compare against these strings; for example,
        /// 0x0B becomes "11" and 0x0C becomes "12".
        /// </summary>
        public void RiempiComboTipo(ref ComboBox cmb)
        {
            TimeZoneInfo zone = TimeZoneInfo.Local;

            System.Data.DataSet My1 = new System.Data.DataSet();
            My1.Tables.Add();
            System.Data.DataColumn MyColumn1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn MyColumn2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            My1.Tables[0].Columns.Add(MyColumn1);
            My1.Tables[0].Columns.Add(MyColumn2);

            object[] valori = new object[2];

            valori = new object[2];
            valori[0] = 0x00;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            My1.Tables[0].Rows.Add(valori);


            valori = new object[2];
            valori[0] = 0x01;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true);
            My1.Tables[0].Rows.Add(valori);

         

            valori = new object[2];
            valori[0] = 0x02;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 113, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x03;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 114, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x04;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 115, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x05;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 116, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x06;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 117, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x07;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x08;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 119, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x09;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 120, true);
            My1.Tables[0].Rows.Add(valori);

            valori = new object[2];
            valori[0] = 0x0A;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 121, true);
            My1.Tables[0].Rows.Add(valori);

            // Value 0x0B ("11") is offered only when the node is 4G-capable. Without it, the list
            // holds 12 rows, skipping from 0x0A to 0x0C.
            if (IsDialer4G)
            {
                valori = new object[2];
                valori[0] = 0x0B;
                valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true);
                My1.Tables[0].Rows.Add(valori);
            }
            valori = new object[2];
            valori[0] = 0x0C;
            valori[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            My1.Tables[0].Rows.Add(valori);


            // cmbType_DropDown calls this method again every time the list opens, so a change to
            // IsDialer4G shows up on the next drop-down.
            cmb.DataSource = My1.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Switches the key between plain text (txtKey) and space-separated hex (txtKeyHex),
        /// converting the current value into the newly shown box. On any exception, txtKey goes
        /// back to its value from before the switch.
        /// </summary>
        private void ckbEsadecimale_CheckedChanged(object sender, EventArgs e)
        {
            String chiavePrecedente = txtKey.Text;
            try
            {
                txtKeyHex.Visible = ckbEsadecimale.Checked;
                txtKey.Visible = !ckbEsadecimale.Checked;
                // i is the key length in characters for the selected encryption level: index 1
                // gives 16, index 2 gives 24, and index 3 gives 32. Index 0, or no selection (-1),
                // falls back to 32.
                int i = 32;

                if (Convert.ToInt32(cmbEncryption.SelectedIndex) == 1)
                    i = 16;
                else if (Convert.ToInt32(cmbEncryption.SelectedIndex) == 2)
                    i = 24;
                else if (Convert.ToInt32(cmbEncryption.SelectedIndex) == 3)
                    i = 32;

                // Converting text to hex: each ASCII byte of txtKey becomes its base-16 form via
                // ConvertAny2Any, followed by a space. The result is padded with "20" (hex for an
                // ASCII space) up to i entries. For example, a 3-character key at index 1 gives
                // three converted bytes and then thirteen "20 " entries.
                if (txtKeyHex.Visible)
                {
                    txtKeyHex.Text = "";
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    byte[] byteArray = new byte[32];
                    byteArray = asciiEncoding.GetBytes(txtKey.Text);

                    String[] TestString;

                    TestString = txtKey.Text.Split(new Char[] { }, StringSplitOptions.RemoveEmptyEntries);

                    // The loop always emits exactly i entries. Bytes beyond i are dropped, and
                    // missing positions are padded.
                    for (int j = 0; j < i; j++)
                    {
                        if (j < byteArray.Length)
                            txtKeyHex.Text += AnchiseFunction.ConvertAny2Any(byteArray[j].ToString(), 10, 16) + " ";
                        else
                            txtKeyHex.Text += "20 ";
                    }
                    txtKeyHex.Focus();
                    txtKeyHex.Select(0, 0);
                }

                // Converting hex back to text: the spaces are stripped, and each pair of hex
                // digits is parsed into one character. For example, "41 42 20" becomes "414220",
                // which gives "AB ".
                if (txtKey.Visible)
                {
                    txtKey.Text = "";
                    // After this padding, the hex text has at least i characters, which the loop
                    // below needs because it reads Dati_byte[0] to Dati_byte[i-1]. For example,
                    // with i = 16 a 10-character text is padded to 16 characters. A 30-character
                    // text at i = 24 is left as it is.
                    if (txtKeyHex.Text.Length < 32)
                    {
                        for (int j = txtKeyHex.Text.Length; j < i; j++)
                        {
                            txtKeyHex.Text += " ";
                        }
                    }

                    byte[] Dati_byte = System.Text.Encoding.ASCII.GetBytes(txtKeyHex.Text);
                    string Hex_String = "";
                    for (int j = 0; j < i; j++)
                    {
                        Hex_String += Convert.ToString(Dati_byte[j], 16).ToUpper();
                        Hex_String += " ";
                    }
                    string ascii = string.Empty;
                    // The padding spaces added above are removed again here, so they never reach
                    // the parsed key.
                    string temp = txtKeyHex.Text.Replace(" ", "");

                    // A digit count that is odd after stripping makes Substring throw on the last
                    // pair. A non-hex pair makes Convert.ToUInt32 throw. Both cases end in the
                    // catch block.
                    for (int j = 0; j < temp.Length; j += 2)
                    {

                        string st = string.Empty;
                        st = temp.Substring(j, 2);
                        uint a = Convert.ToUInt32(st, 16);
                        char c = Convert.ToChar(a);
                        ascii += c.ToString();
                    }
                    txtKey.Text = ascii;
                    txtKeyHex.Focus();
                }
                txtKeyHex.Focus();
            }
            catch (Exception ex)
            {
                // The error box appears only when switching back to text mode (txtKey visible). A
                // failure while switching to hex mode only restores the previous text, with no
                // message.
                txtKey.Text = chiavePrecedente;
                if (txtKey.Visible) MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds txtKeyHex from txtKey, but only while text mode is active. It writes at most 32
        /// bytes, each as uppercase base-16 followed by a space. For example, "AB" gives "41 42 ".
        /// Any exception is swallowed, leaving txtKeyHex as far as it got.
        /// </summary>
        public void updateKeyHex()
        {
            try
            {
                if (!ckbEsadecimale.Checked)//conversione da ASCII a esadecimale
                {
                    txtKeyHex.Text = "";
                    byte[] Dati_byte = System.Text.Encoding.ASCII.GetBytes(txtKey.Text);
                    string Hex_String = "";
                    // Convert.ToString(b, 16) does not zero-pad, so a byte below 0x10 produces a
                    // single digit; 0x09 gives "9".
                    for (int j = 0; j < 32 && j < Dati_byte.Length; j++)
                    {
                        Hex_String += Convert.ToString(Dati_byte[j], 16).ToUpper();
                        Hex_String += " ";
                    }
                    txtKeyHex.Text = Hex_String;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Focuses the hex box when an encryption level above none is selected. SelectedIndex -1
        /// (no selection) and 0 both skip this.
        /// </summary>
        private void ucContact4G_Load(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbEncryption.SelectedIndex.ToString()) > 0)
                txtKeyHex.Focus();
        }

        #region stati_interfaccia
        /// <summary>
        /// Sets the whole layout for the committed destination type. Every visibility flag starts
        /// at its default: the label panel and its splitter are on, everything else is off. Each
        /// type branch then turns groups on, and the flags are applied together at the end. The
        /// same reset also runs on a later commit, so no earlier visibility carries over.
        /// </summary>
        public void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool _blSplitter = true;
            bool _blYpnlLabel = true;
            bool _blChannel = false;
            bool _blMobileChannel = false;
            bool _blEncryption = false;
            bool _blCheckBox = false;
            bool _blYpnlAddress = false;
            bool _blYpnlPort = false;
            bool _blSupervisionTime = false;
            bool _blAuthentication = false;
            bool _blCodCli = false;
            bool blSIA_ZoneSet = false;
            bool blSia_PointSet = false;
            bool blSiaBlockSet = false;
            bool blSiaPointLabel = false;
            bool blSiaEventLabel = false;
            bool blSiaZoneLabel = false;
            bool blSiaPanelLabel = false;



            // Caption and SIA-only controls are reset on every commit. Only the "11" branch shows
            // cmbSiaType, lblSiaType, ckbLanBackup and ckbSIA_SendMac again.
            lblSupervisionTime.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 179, true);
            lblSiaType.Visible = false;
            cmbSiaType.Visible = false;

            ckbLanBackup.Visible = false;
            ckbSIA_SendMac.Visible = false;
            txtKey.Visible = true;


            // Type "11" shows every group, including the port, encryption and all seven SIA
            // checkboxes.
            if (cmbType.SelectedValue.ToString() == "11")
            {/*4G LTE*/
                _blCheckBox = true;
                _blSupervisionTime = true;
                _blYpnlAddress = true;
                _blYpnlPort = true;
                _blAuthentication = true;
                _blCodCli = true;

                _blChannel = true;
                _blMobileChannel = true;
                _blEncryption = true;
                blSIA_ZoneSet = true;
                blSiaBlockSet = true;
                blSiaEventLabel = true;
                blSiaPanelLabel = true;
                blSiaZoneLabel = true;
                blSiaPointLabel = true;
                blSia_PointSet = true;
                lblSIAIPSETTING.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 126, true);
                lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);
                

                lblSiaType.Visible = true;
                cmbSiaType.Visible = true;

                ckbLanBackup.Visible = true;
                ckbSIA_SendMac.Visible = true;

            }
            else if (cmbType.SelectedValue.ToString() == "1")
            {/*mail*/
                _blYpnlAddress = true;
                _blChannel = true;
                _blMobileChannel = true;
                _blSupervisionTime = true;
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

                // MaxLength is lowered to 20 only for types "1" and "12". The other types set no
                // value here, so the field keeps the last value assigned: 100 from the designer
                // until one of these two types has been committed.
                txtAddress.MaxLength = 20;
            }
            else if (cmbType.SelectedValue.ToString() == "12")
            {/*SIATCP*/
                _blYpnlAddress = true;
                _blCheckBox = true;
                
                blSiaPanelLabel = true;
                blSiaZoneLabel = true;
                blSiaPointLabel = true;
                // Type "12" shows the address and the SIA panel with only the panel, zone and
                // point label checkboxes. It has no channel, supervision, code or encryption
                // group.
                lblSIAIPSETTING.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 105, true);
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);
                txtAddress.MaxLength = 20;
                cmbSiaType.Visible = false;
                lblSiaType.Visible = false;
            }
            else if (cmbType.SelectedValue.ToString() != "0")
            {
                _blChannel = true;
                _blMobileChannel = true;
                
                _blYpnlAddress = true;
                _blSupervisionTime = true;
                _blCodCli = true;
                _blAuthentication = true;
                lblAddress.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);

            }
            if (cmbType.SelectedValue.ToString() == "7")
            {/*wifi */
                _blSupervisionTime = true;
                
            }


            // The flags are applied here in one pass. Because pnlMain is a FlowLayoutPanel, hidden
            // panels take no space and the visible ones close up.
            splitterLabel.Visible = _blSplitter;
            pnlLabel.Visible = _blYpnlLabel;
            pnlChannel.Visible = _blChannel;
            splitterPhone.Visible = _blMobileChannel;
            pnlAddress.Visible = _blYpnlAddress;
            pnlPort.Visible = _blYpnlPort;
            pnlSupervision.Visible = _blSupervisionTime;
            splitterAutentication.Visible = _blAuthentication;
            pnlCodCli.Visible = _blCodCli;
            pnlEncryption.Visible = _blEncryption;
            pnlSplitterSIA.Visible = _blCheckBox;
            ckbSiaPointlabel.Visible = blSiaPointLabel;
            ckbSIA_ZoneSet.Visible = blSIA_ZoneSet;
            ckbSiaPointSet.Visible = blSia_PointSet;
            ckbSiaEventLabel.Visible = blSiaEventLabel;
            ckbSiaZoneLabel.Visible = blSiaZoneLabel;
            ckbSiaPanelLabel.Visible = blSiaPanelLabel;
            ckbSiaBlockSet.Visible = blSiaBlockSet;

            // The channel list is refilled on every commit. For type "0" it gets the same two rows
            // as any other type.
            RiempiComboCANALE(ref cmbChannel, Convert.ToInt32(cmbType.SelectedValue.ToString()));
        }

        private void cmbEncryption_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Index 0 (none) makes both key boxes read-only and disables the hex toggle. Indices 1 to
        /// 3 make the key editable, limit txtKey to 16, 24 or 32 characters, and cut an existing
        /// longer key. For example, a 20-character key becomes its first 16 when index 1 is chosen.
        /// </summary>
        private void cmbEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEncryption.SelectedIndex == 0) /*0=nessuno, 1=128 bit, 2=162 bit, 3=256 bit di crittografia*/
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

                // Only txtKey gets a new MaxLength. txtKeyHex keeps 96 from the designer, which is
                // 32 entries of "XX " at 3 characters each.
                if (cmbEncryption.SelectedIndex == 1) /*0=nessuno, 1=128 bit, 2=162 bit, 3=256 bit di crittografia*/
                {
                    txtKey.MaxLength = 16;
                    if (txtKey.Text.Length > 16)
                        txtKey.Text = txtKey.Text.Substring(0, 16);
                }
                else if (cmbEncryption.SelectedIndex == 2) /*0=nessuno, 1=128 bit, 2=162 bit, 3=256 bit di crittografia*/
                {
                    txtKey.MaxLength = 24;
                    if (txtKey.Text.Length > 24)
                        txtKey.Text = txtKey.Text.Substring(0, 24);
                }
                else if (cmbEncryption.SelectedIndex == 3) /*0=nessuno, 1=128 bit, 2=162 bit, 3=256 bit di crittografia*/
                {
                    txtKey.MaxLength = 32;
                    if (txtKey.Text.Length > 32)
                        txtKey.Text = txtKey.Text.Substring(0, 32);
                }
            }
        }
        /// <summary>
        /// For every type except "11", the address accepts only digits, backspace (0x08), comma and
        /// period. Setting Handled to true drops the keystroke. Type "11" accepts any character.
        /// </summary>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbType.SelectedValue.ToString() != "11")
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar == 0x08)
                        e.Handled = false;
                    else if (e.KeyChar == ',')
                        e.Handled = false;
                    else if (e.KeyChar == '.')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else
            {
            }
        }
        /// <summary>
        /// Filters the code field by type. Type "11" allows digits, backspace and uppercase A to Z.
        /// Type "7" allows digits, uppercase A to G and backspace. Any other type is not filtered.
        /// Lowercase letters are rejected for both filtered types, and the designer limits the
        /// field to 6 characters.
        /// </summary>
        private void txtCodCli_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbType.SelectedValue.ToString() == "11" /*4G*/)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar == 0x08)
                        e.Handled = false;
                    else if (e.KeyChar == 'A')
                        e.Handled = false;
                    else if (e.KeyChar == 'B')
                        e.Handled = false;
                    else if (e.KeyChar == 'C')
                        e.Handled = false;
                    else if (e.KeyChar == 'D')
                        e.Handled = false;
                    else if (e.KeyChar == 'E')
                        e.Handled = false;
                    else if (e.KeyChar == 'F')
                        e.Handled = false;
                    else if (e.KeyChar == 'G')
                        e.Handled = false;
                    else if (e.KeyChar == 'H')
                        e.Handled = false;
                    else if (e.KeyChar == 'I')
                        e.Handled = false;
                    else if (e.KeyChar == 'J')
                        e.Handled = false;
                    else if (e.KeyChar == 'K')
                        e.Handled = false;
                    else if (e.KeyChar == 'L')
                        e.Handled = false;
                    else if (e.KeyChar == 'M')
                        e.Handled = false;
                    else if (e.KeyChar == 'N')
                        e.Handled = false;
                    else if (e.KeyChar == 'O')
                        e.Handled = false;
                    else if (e.KeyChar == 'P')
                        e.Handled = false;
                    else if (e.KeyChar == 'Q')
                        e.Handled = false;
                    else if (e.KeyChar == 'R')
                        e.Handled = false;
                    else if (e.KeyChar == 'S')
                        e.Handled = false;
                    else if (e.KeyChar == 'T')
                        e.Handled = false;
                    else if (e.KeyChar == 'U')
                        e.Handled = false;
                    else if (e.KeyChar == 'V')
                        e.Handled = false;
                    else if (e.KeyChar == 'W')
                        e.Handled = false;
                    else if (e.KeyChar == 'X')
                        e.Handled = false;
                    else if (e.KeyChar == 'Y')
                        e.Handled = false;
                    else if (e.KeyChar == 'Z')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else if (cmbType.SelectedValue.ToString() == "7" /*wifi*/)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar == 'A')
                        e.Handled = false;
                    else if (e.KeyChar == 'B')
                        e.Handled = false;
                    else if (e.KeyChar == 'C')
                        e.Handled = false;
                    else if (e.KeyChar == 'D')
                        e.Handled = false;
                    else if (e.KeyChar == 'E')
                        e.Handled = false;
                    else if (e.KeyChar == 'F')
                        e.Handled = false;
                    else if (e.KeyChar == 'G')
                        e.Handled = false;
                    else if (e.KeyChar == 0x08)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Shows the supervision time only while supervision is checked. When it is unchecked, the
        /// value is set to 0xFFFF (65535), which equals txtSupervisionTime.Maximum, so the
        /// assignment stays inside the control's range.
        /// </summary>
        public void ckbSupervision_CheckedChanged(object sender, EventArgs e)
        {
            lblSupervisionTime.Visible = ckbSupervision.Checked;
            txtSupervisionTime.Visible = ckbSupervision.Checked;
            if (!ckbSupervision.Checked) txtSupervisionTime.Value = 0xFFFF;

        }
        #endregion 

        /// <summary>
        /// The only action is moving the focus to the label text box.
        /// </summary>
        private void btnGroupByPreExt_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// Rebuilds the type list each time it opens, so that the 0x0B entry follows the current
        /// IsDialer4G value. The selection is saved first because assigning a new DataSource resets
        /// it.
        /// </summary>
        private void cmbType_DropDown(object sender, EventArgs e)
        {
            object sel = cmbType.SelectedValue;
            RiempiComboTipo(ref cmbType);
            // The saved value is restored only when there was a selection before the rebuild.
            if (sel != null)
                cmbType.SelectedValue = sel;
        }


        /// <summary>
        /// The initializer runs before the constructor body, which then overwrites this value from
        /// the Enrolled flag before the type list is first filled.
        /// </summary>
        public bool IsDialer4G = true;

        /// <summary>
        /// Holds the designer-created components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container only on an explicit dispose, and always passes the call
        /// on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. The placeholder items
        /// given here to cmbType, cmbEncryption, cmbSiaType and cmbChannel are replaced at runtime
        /// by ImpostaLingua or by data binding. The order of the pnlMain.Controls.Add calls sets
        /// the top-to-bottom order of the groups in the flow layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucContact4G));
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCodCli = new System.Windows.Forms.Label();
            this.txtCodCli = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblEncryption = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.cmbEncryption = new System.Windows.Forms.ComboBox();
            this.txtPort = new System.Windows.Forms.NumericUpDown();
            this.ckbSupervision = new MetroFramework.Controls.MetroCheckBox();
            this.txtSupervisionTime = new System.Windows.Forms.NumericUpDown();
            this.lblSupervisionTime = new System.Windows.Forms.Label();
            this.ckbSIA_ZoneSet = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaEventLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPanelLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaBlockSet = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaZoneLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPointlabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPointSet = new MetroFramework.Controls.MetroCheckBox();
            this.txtKeyHex = new System.Windows.Forms.TextBox();
            this.ckbEsadecimale = new MetroFramework.Controls.MetroCheckBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.btnGroupByPreExt = new System.Windows.Forms.Button();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlEncryption = new System.Windows.Forms.Panel();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.pnlSupervision = new System.Windows.Forms.Panel();
            this.pnlCodCli = new System.Windows.Forms.Panel();
            this.pnlSplitterSIA = new System.Windows.Forms.Panel();
            this.ckbLanBackup = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSIA_SendMac = new MetroFramework.Controls.MetroCheckBox();
            this.cmbSiaType = new System.Windows.Forms.ComboBox();
            this.lblSiaType = new System.Windows.Forms.Label();
            this.lblSIAIPSETTING = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.splitterLabel = new System.Windows.Forms.PictureBox();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.splitterPhone = new System.Windows.Forms.PictureBox();
            this.splitterAutentication = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisionTime)).BeginInit();
            this.pnlLabel.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlEncryption.SuspendLayout();
            this.pnlPort.SuspendLayout();
            this.pnlSupervision.SuspendLayout();
            this.pnlCodCli.SuspendLayout();
            this.pnlSplitterSIA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterLabel)).BeginInit();
            this.pnlChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterAutentication)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Niente",
            "Mail",
            "SIA IP"});
            this.cmbType.Location = new System.Drawing.Point(136, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(179, 25);
            this.cmbType.TabIndex = 1;
            this.cmbType.DropDown += new System.EventHandler(this.cmbType_DropDown);
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.txtAddress.ForeColor = System.Drawing.Color.DimGray;
            this.txtAddress.Location = new System.Drawing.Point(136, 4);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(179, 70);
            this.txtAddress.TabIndex = 2;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(24, 1);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(108, 30);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "IP Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCodCli
            // 
            this.lblCodCli.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodCli.Location = new System.Drawing.Point(19, 1);
            this.lblCodCli.Name = "lblCodCli";
            this.lblCodCli.Size = new System.Drawing.Size(113, 30);
            this.lblCodCli.TabIndex = 6;
            this.lblCodCli.Text = "Codice cliente";
            this.lblCodCli.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodCli
            // 
            this.txtCodCli.Font = new System.Drawing.Font("Arial", 9F);
            this.txtCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.txtCodCli.Location = new System.Drawing.Point(136, 5);
            this.txtCodCli.MaxLength = 6;
            this.txtCodCli.Name = "txtCodCli";
            this.txtCodCli.Size = new System.Drawing.Size(62, 21);
            this.txtCodCli.TabIndex = 3;
            this.txtCodCli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodCli_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(24, 1);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(108, 30);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(24, 37);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(108, 30);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEncryption
            // 
            this.lblEncryption.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.lblEncryption.Location = new System.Drawing.Point(24, 1);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new System.Drawing.Size(108, 30);
            this.lblEncryption.TabIndex = 17;
            this.lblEncryption.Text = "Encryption";
            this.lblEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKey
            // 
            this.lblKey.Font = new System.Drawing.Font("Arial", 9F);
            this.lblKey.ForeColor = System.Drawing.Color.DimGray;
            this.lblKey.Location = new System.Drawing.Point(24, 39);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(108, 17);
            this.lblKey.TabIndex = 16;
            this.lblKey.Text = "key";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey
            // 
            this.txtKey.ForeColor = System.Drawing.Color.DimGray;
            this.txtKey.Location = new System.Drawing.Point(16, 62);
            this.txtKey.Name = "txtKey";
            this.txtKey.ReadOnly = true;
            this.txtKey.Size = new System.Drawing.Size(296, 22);
            this.txtKey.TabIndex = 15;
            this.txtKey.Visible = false;
            // 
            // cmbEncryption
            // 
            this.cmbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.cmbEncryption.FormattingEnabled = true;
            this.cmbEncryption.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbEncryption.Location = new System.Drawing.Point(136, 6);
            this.cmbEncryption.Name = "cmbEncryption";
            this.cmbEncryption.Size = new System.Drawing.Size(121, 21);
            this.cmbEncryption.TabIndex = 5;
            this.cmbEncryption.SelectedIndexChanged += new System.EventHandler(this.cmbEncryption_SelectedIndexChanged);
            this.cmbEncryption.SelectionChangeCommitted += new System.EventHandler(this.cmbEncryption_SelectionChangeCommitted);
            // 
            // txtPort
            // 
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(136, 6);
            this.txtPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(62, 22);
            this.txtPort.TabIndex = 101;
            this.txtPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ckbSupervision
            // 
            this.ckbSupervision.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbSupervision.Checked = true;
            this.ckbSupervision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbSupervision.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSupervision.Location = new System.Drawing.Point(3, 1);
            this.ckbSupervision.Name = "ckbSupervision";
            this.ckbSupervision.Size = new System.Drawing.Size(146, 30);
            this.ckbSupervision.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSupervision.TabIndex = 100;
            this.ckbSupervision.Text = "_Supervision";
            this.ckbSupervision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbSupervision.UseCustomBackColor = true;
            this.ckbSupervision.UseCustomForeColor = true;
            this.ckbSupervision.UseSelectable = true;
            this.ckbSupervision.CheckedChanged += new System.EventHandler(this.ckbSupervision_CheckedChanged);
            // 
            // txtSupervisionTime
            // 
            this.txtSupervisionTime.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSupervisionTime.ForeColor = System.Drawing.Color.DimGray;
            this.txtSupervisionTime.Location = new System.Drawing.Point(155, 7);
            this.txtSupervisionTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtSupervisionTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSupervisionTime.Name = "txtSupervisionTime";
            this.txtSupervisionTime.Size = new System.Drawing.Size(62, 21);
            this.txtSupervisionTime.TabIndex = 99;
            this.txtSupervisionTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSupervisionTime
            // 
            this.lblSupervisionTime.Font = new System.Drawing.Font("Arial", 8F);
            this.lblSupervisionTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblSupervisionTime.Location = new System.Drawing.Point(3, 27);
            this.lblSupervisionTime.Name = "lblSupervisionTime";
            this.lblSupervisionTime.Size = new System.Drawing.Size(214, 18);
            this.lblSupervisionTime.TabIndex = 98;
            this.lblSupervisionTime.Text = "SupervisionTime(m)";
            this.lblSupervisionTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbSIA_ZoneSet
            // 
            this.ckbSIA_ZoneSet.AutoSize = true;
            this.ckbSIA_ZoneSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_ZoneSet.Location = new System.Drawing.Point(29, 30);
            this.ckbSIA_ZoneSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSIA_ZoneSet.Name = "ckbSIA_ZoneSet";
            this.ckbSIA_ZoneSet.Size = new System.Drawing.Size(71, 15);
            this.ckbSIA_ZoneSet.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSIA_ZoneSet.TabIndex = 92;
            this.ckbSIA_ZoneSet.Text = "_ZoneSet";
            this.ckbSIA_ZoneSet.UseCustomBackColor = true;
            this.ckbSIA_ZoneSet.UseCustomForeColor = true;
            this.ckbSIA_ZoneSet.UseSelectable = true;
            this.ckbSIA_ZoneSet.Visible = false;
            // 
            // ckbSiaEventLabel
            // 
            this.ckbSiaEventLabel.AutoSize = true;
            this.ckbSiaEventLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaEventLabel.Location = new System.Drawing.Point(29, 88);
            this.ckbSiaEventLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaEventLabel.Name = "ckbSiaEventLabel";
            this.ckbSiaEventLabel.Size = new System.Drawing.Size(88, 15);
            this.ckbSiaEventLabel.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaEventLabel.TabIndex = 85;
            this.ckbSiaEventLabel.Text = "_Event Label";
            this.ckbSiaEventLabel.UseCustomBackColor = true;
            this.ckbSiaEventLabel.UseCustomForeColor = true;
            this.ckbSiaEventLabel.UseSelectable = true;
            this.ckbSiaEventLabel.Visible = false;
            // 
            // ckbSiaPanelLabel
            // 
            this.ckbSiaPanelLabel.AutoSize = true;
            this.ckbSiaPanelLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPanelLabel.Location = new System.Drawing.Point(29, 148);
            this.ckbSiaPanelLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPanelLabel.Name = "ckbSiaPanelLabel";
            this.ckbSiaPanelLabel.Size = new System.Drawing.Size(88, 15);
            this.ckbSiaPanelLabel.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaPanelLabel.TabIndex = 87;
            this.ckbSiaPanelLabel.Text = "_Panel Label";
            this.ckbSiaPanelLabel.UseCustomBackColor = true;
            this.ckbSiaPanelLabel.UseCustomForeColor = true;
            this.ckbSiaPanelLabel.UseSelectable = true;
            this.ckbSiaPanelLabel.Visible = false;
            // 
            // ckbSiaBlockSet
            // 
            this.ckbSiaBlockSet.AutoSize = true;
            this.ckbSiaBlockSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaBlockSet.Location = new System.Drawing.Point(29, 68);
            this.ckbSiaBlockSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaBlockSet.Name = "ckbSiaBlockSet";
            this.ckbSiaBlockSet.Size = new System.Drawing.Size(76, 15);
            this.ckbSiaBlockSet.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaBlockSet.TabIndex = 90;
            this.ckbSiaBlockSet.Text = "_Block Set";
            this.ckbSiaBlockSet.UseCustomBackColor = true;
            this.ckbSiaBlockSet.UseCustomForeColor = true;
            this.ckbSiaBlockSet.UseSelectable = true;
            this.ckbSiaBlockSet.Visible = false;
            // 
            // ckbSiaZoneLabel
            // 
            this.ckbSiaZoneLabel.AutoSize = true;
            this.ckbSiaZoneLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaZoneLabel.Location = new System.Drawing.Point(29, 128);
            this.ckbSiaZoneLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaZoneLabel.Name = "ckbSiaZoneLabel";
            this.ckbSiaZoneLabel.Size = new System.Drawing.Size(86, 15);
            this.ckbSiaZoneLabel.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaZoneLabel.TabIndex = 89;
            this.ckbSiaZoneLabel.Text = "_Zone Label";
            this.ckbSiaZoneLabel.UseCustomBackColor = true;
            this.ckbSiaZoneLabel.UseCustomForeColor = true;
            this.ckbSiaZoneLabel.UseSelectable = true;
            this.ckbSiaZoneLabel.Visible = false;
            // 
            // ckbSiaPointlabel
            // 
            this.ckbSiaPointlabel.AutoSize = true;
            this.ckbSiaPointlabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointlabel.Location = new System.Drawing.Point(29, 108);
            this.ckbSiaPointlabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPointlabel.Name = "ckbSiaPointlabel";
            this.ckbSiaPointlabel.Size = new System.Drawing.Size(87, 15);
            this.ckbSiaPointlabel.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaPointlabel.TabIndex = 86;
            this.ckbSiaPointlabel.Text = "_Point Label";
            this.ckbSiaPointlabel.UseCustomBackColor = true;
            this.ckbSiaPointlabel.UseCustomForeColor = true;
            this.ckbSiaPointlabel.UseSelectable = true;
            this.ckbSiaPointlabel.Visible = false;
            // 
            // ckbSiaPointSet
            // 
            this.ckbSiaPointSet.AutoSize = true;
            this.ckbSiaPointSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointSet.Location = new System.Drawing.Point(29, 49);
            this.ckbSiaPointSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPointSet.Name = "ckbSiaPointSet";
            this.ckbSiaPointSet.Size = new System.Drawing.Size(75, 15);
            this.ckbSiaPointSet.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSiaPointSet.TabIndex = 88;
            this.ckbSiaPointSet.Text = "_Point Set";
            this.ckbSiaPointSet.UseCustomBackColor = true;
            this.ckbSiaPointSet.UseCustomForeColor = true;
            this.ckbSiaPointSet.UseSelectable = true;
            this.ckbSiaPointSet.Visible = false;
            // 
            // txtKeyHex
            // 
            this.txtKeyHex.ForeColor = System.Drawing.Color.DimGray;
            this.txtKeyHex.Location = new System.Drawing.Point(16, 62);
            this.txtKeyHex.MaxLength = 96;
            this.txtKeyHex.Name = "txtKeyHex";
            this.txtKeyHex.ReadOnly = true;
            this.txtKeyHex.Size = new System.Drawing.Size(296, 22);
            this.txtKeyHex.TabIndex = 6;
            // 
            // ckbEsadecimale
            // 
            this.ckbEsadecimale.AutoSize = true;
            this.ckbEsadecimale.ForeColor = System.Drawing.Color.DimGray;
            this.ckbEsadecimale.Location = new System.Drawing.Point(136, 40);
            this.ckbEsadecimale.Name = "ckbEsadecimale";
            this.ckbEsadecimale.Size = new System.Drawing.Size(49, 15);
            this.ckbEsadecimale.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEsadecimale.TabIndex = 7;
            this.ckbEsadecimale.Text = "_Hex";
            this.ckbEsadecimale.UseCustomBackColor = true;
            this.ckbEsadecimale.UseCustomForeColor = true;
            this.ckbEsadecimale.UseSelectable = true;
            this.ckbEsadecimale.CheckedChanged += new System.EventHandler(this.ckbEsadecimale_CheckedChanged);
            // 
            // lblLabel
            // 
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(24, 1);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(108, 30);
            this.lblLabel.TabIndex = 19;
            this.lblLabel.Text = "_Label";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLabel
            // 
            this.txtLabel.Font = new System.Drawing.Font("Arial", 11F);
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(136, 4);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(179, 24);
            this.txtLabel.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Controls.Add(this.btnGroupByPreExt);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.cmbType);
            this.pnlLabel.Controls.Add(this.lblType);
            this.pnlLabel.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLabel.Location = new System.Drawing.Point(3, 29);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(318, 68);
            this.pnlLabel.TabIndex = 102;
            // 
            // btnGroupByPreExt
            // 
            this.btnGroupByPreExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByPreExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByPreExt.BackgroundImage")));
            this.btnGroupByPreExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByPreExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByPreExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByPreExt.Location = new System.Drawing.Point(293, 6);
            this.btnGroupByPreExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByPreExt.Name = "btnGroupByPreExt";
            this.btnGroupByPreExt.Size = new System.Drawing.Size(20, 20);
            this.btnGroupByPreExt.TabIndex = 105;
            this.btnGroupByPreExt.Tag = "2";
            this.btnGroupByPreExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByPreExt.UseVisualStyleBackColor = false;
            this.btnGroupByPreExt.Click += new System.EventHandler(this.btnGroupByPreExt_Click);
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.txtAddress);
            this.pnlAddress.ForeColor = System.Drawing.Color.DimGray;
            this.pnlAddress.Location = new System.Drawing.Point(3, 158);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(318, 77);
            this.pnlAddress.TabIndex = 104;
            this.pnlAddress.Visible = false;
            // 
            // pnlEncryption
            // 
            this.pnlEncryption.Controls.Add(this.cmbEncryption);
            this.pnlEncryption.Controls.Add(this.lblEncryption);
            this.pnlEncryption.Controls.Add(this.ckbEsadecimale);
            this.pnlEncryption.Controls.Add(this.txtKeyHex);
            this.pnlEncryption.Controls.Add(this.txtKey);
            this.pnlEncryption.Controls.Add(this.lblKey);
            this.pnlEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.pnlEncryption.Location = new System.Drawing.Point(3, 402);
            this.pnlEncryption.Name = "pnlEncryption";
            this.pnlEncryption.Size = new System.Drawing.Size(318, 88);
            this.pnlEncryption.TabIndex = 105;
            this.pnlEncryption.Visible = false;
            // 
            // pnlPort
            // 
            this.pnlPort.BackColor = System.Drawing.Color.Transparent;
            this.pnlPort.Controls.Add(this.txtPort);
            this.pnlPort.Controls.Add(this.lblPort);
            this.pnlPort.Location = new System.Drawing.Point(3, 238);
            this.pnlPort.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlPort.Name = "pnlPort";
            this.pnlPort.Size = new System.Drawing.Size(318, 32);
            this.pnlPort.TabIndex = 208;
            this.pnlPort.Visible = false;
            // 
            // pnlSupervision
            // 
            this.pnlSupervision.BackColor = System.Drawing.Color.Transparent;
            this.pnlSupervision.Controls.Add(this.ckbLanBackup);
            this.pnlSupervision.Controls.Add(this.txtSupervisionTime);
            this.pnlSupervision.Controls.Add(this.lblSupervisionTime);
            this.pnlSupervision.Controls.Add(this.ckbSupervision);
            this.pnlSupervision.Location = new System.Drawing.Point(3, 270);
            this.pnlSupervision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlSupervision.Name = "pnlSupervision";
            this.pnlSupervision.Size = new System.Drawing.Size(318, 74);
            this.pnlSupervision.TabIndex = 197;
            this.pnlSupervision.Visible = false;
            // 
            // pnlCodCli
            // 
            this.pnlCodCli.BackColor = System.Drawing.Color.Transparent;
            this.pnlCodCli.Controls.Add(this.txtCodCli);
            this.pnlCodCli.Controls.Add(this.lblCodCli);
            this.pnlCodCli.Location = new System.Drawing.Point(3, 367);
            this.pnlCodCli.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlCodCli.Name = "pnlCodCli";
            this.pnlCodCli.Size = new System.Drawing.Size(318, 32);
            this.pnlCodCli.TabIndex = 207;
            this.pnlCodCli.Visible = false;
            // 
            // pnlSplitterSIA
            // 
            this.pnlSplitterSIA.Controls.Add(this.ckbSIA_SendMac);
            this.pnlSplitterSIA.Controls.Add(this.cmbSiaType);
            this.pnlSplitterSIA.Controls.Add(this.lblSiaType);
            this.pnlSplitterSIA.Controls.Add(this.lblSIAIPSETTING);
            this.pnlSplitterSIA.Controls.Add(this.splitter1);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPointlabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaBlockSet);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPanelLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaZoneLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaEventLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPointSet);
            this.pnlSplitterSIA.Controls.Add(this.ckbSIA_ZoneSet);
            this.pnlSplitterSIA.Location = new System.Drawing.Point(3, 496);
            this.pnlSplitterSIA.Name = "pnlSplitterSIA";
            this.pnlSplitterSIA.Size = new System.Drawing.Size(318, 228);
            this.pnlSplitterSIA.TabIndex = 205;
            // 
            // ckbLanBackup
            // 
            this.ckbLanBackup.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLanBackup.Location = new System.Drawing.Point(29, 56);
            this.ckbLanBackup.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbLanBackup.Name = "ckbLanBackup";
            this.ckbLanBackup.Size = new System.Drawing.Size(283, 15);
            this.ckbLanBackup.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbLanBackup.TabIndex = 202;
            this.ckbLanBackup.Text = "_LanBackup ";
            this.ckbLanBackup.UseCustomBackColor = true;
            this.ckbLanBackup.UseCustomForeColor = true;
            this.ckbLanBackup.UseSelectable = true;
            this.ckbLanBackup.Visible = false;
            // 
            // ckbSIA_SendMac
            // 
            this.ckbSIA_SendMac.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_SendMac.Location = new System.Drawing.Point(29, 190);
            this.ckbSIA_SendMac.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSIA_SendMac.Name = "ckbSIA_SendMac";
            this.ckbSIA_SendMac.Size = new System.Drawing.Size(283, 15);
            this.ckbSIA_SendMac.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSIA_SendMac.TabIndex = 201;
            this.ckbSIA_SendMac.Text = "_SIA_SendMac   ";
            this.ckbSIA_SendMac.UseCustomBackColor = true;
            this.ckbSIA_SendMac.UseCustomForeColor = true;
            this.ckbSIA_SendMac.UseSelectable = true;
            this.ckbSIA_SendMac.Visible = false;
            // 
            // cmbSiaType
            // 
            this.cmbSiaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSiaType.FormattingEnabled = true;
            this.cmbSiaType.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbSiaType.Location = new System.Drawing.Point(29, 166);
            this.cmbSiaType.Name = "cmbSiaType";
            this.cmbSiaType.Size = new System.Drawing.Size(121, 21);
            this.cmbSiaType.TabIndex = 196;
            this.cmbSiaType.Visible = false;
            // 
            // lblSiaType
            // 
            this.lblSiaType.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.lblSiaType.Location = new System.Drawing.Point(156, 167);
            this.lblSiaType.Name = "lblSiaType";
            this.lblSiaType.Size = new System.Drawing.Size(136, 19);
            this.lblSiaType.TabIndex = 197;
            this.lblSiaType.Text = "_SIA Type";
            this.lblSiaType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSiaType.Visible = false;
            // 
            // lblSIAIPSETTING
            // 
            this.lblSIAIPSETTING.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSIAIPSETTING.AutoSize = true;
            this.lblSIAIPSETTING.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSIAIPSETTING.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblSIAIPSETTING.ForeColor = System.Drawing.Color.Crimson;
            this.lblSIAIPSETTING.Location = new System.Drawing.Point(34, 8);
            this.lblSIAIPSETTING.Name = "lblSIAIPSETTING";
            this.lblSIAIPSETTING.Size = new System.Drawing.Size(125, 18);
            this.lblSIAIPSETTING.TabIndex = 14;
            this.lblSIAIPSETTING.Tag = "0";
            this.lblSIAIPSETTING.Text = "_SIA_ip_settings";
            this.lblSIAIPSETTING.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_SIA_set;
            this.splitter1.Location = new System.Drawing.Point(3, 7);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(315, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.splitterLabel);
            this.pnlMain.Controls.Add(this.pnlLabel);
            this.pnlMain.Controls.Add(this.pnlChannel);
            this.pnlMain.Controls.Add(this.splitterPhone);
            this.pnlMain.Controls.Add(this.pnlAddress);
            this.pnlMain.Controls.Add(this.pnlPort);
            this.pnlMain.Controls.Add(this.pnlSupervision);
            this.pnlMain.Controls.Add(this.splitterAutentication);
            this.pnlMain.Controls.Add(this.pnlCodCli);
            this.pnlMain.Controls.Add(this.pnlEncryption);
            this.pnlMain.Controls.Add(this.pnlSplitterSIA);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.DimGray;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(343, 705);
            this.pnlMain.TabIndex = 211;
            // 
            // splitterLabel
            // 
            this.splitterLabel.Image = global::PanelAnchise.Properties.Resources.splitter_label_500;
            this.splitterLabel.Location = new System.Drawing.Point(3, 3);
            this.splitterLabel.Name = "splitterLabel";
            this.splitterLabel.Size = new System.Drawing.Size(318, 20);
            this.splitterLabel.TabIndex = 65;
            this.splitterLabel.TabStop = false;
            // 
            // pnlChannel
            // 
            this.pnlChannel.BackColor = System.Drawing.Color.Transparent;
            this.pnlChannel.Controls.Add(this.lblChannel);
            this.pnlChannel.Controls.Add(this.cmbChannel);
            this.pnlChannel.Location = new System.Drawing.Point(3, 100);
            this.pnlChannel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(318, 32);
            this.pnlChannel.TabIndex = 210;
            this.pnlChannel.Visible = false;
            // 
            // lblChannel
            // 
            this.lblChannel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblChannel.Location = new System.Drawing.Point(24, 1);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(108, 30);
            this.lblChannel.TabIndex = 95;
            this.lblChannel.Text = "_Channel";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbChannel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            "PSTN",
            "SIM"});
            this.cmbChannel.Location = new System.Drawing.Point(136, 4);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(179, 25);
            this.cmbChannel.TabIndex = 94;
            // 
            // splitterPhone
            // 
            this.splitterPhone.Image = global::PanelAnchise.Properties.Resources.splitter__phone;
            this.splitterPhone.Location = new System.Drawing.Point(3, 135);
            this.splitterPhone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterPhone.Name = "splitterPhone";
            this.splitterPhone.Size = new System.Drawing.Size(318, 20);
            this.splitterPhone.TabIndex = 209;
            this.splitterPhone.TabStop = false;
            // 
            // splitterAutentication
            // 
            this.splitterAutentication.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.splitterAutentication.Location = new System.Drawing.Point(3, 347);
            this.splitterAutentication.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterAutentication.Name = "splitterAutentication";
            this.splitterAutentication.Size = new System.Drawing.Size(318, 20);
            this.splitterAutentication.TabIndex = 206;
            this.splitterAutentication.TabStop = false;
            // 
            // ucContact4G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucContact4G";
            this.Size = new System.Drawing.Size(343, 705);
            this.Load += new System.EventHandler(this.ucContact4G_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisionTime)).EndInit();
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlEncryption.ResumeLayout(false);
            this.pnlEncryption.PerformLayout();
            this.pnlPort.ResumeLayout(false);
            this.pnlSupervision.ResumeLayout(false);
            this.pnlCodCli.ResumeLayout(false);
            this.pnlCodCli.PerformLayout();
            this.pnlSplitterSIA.ResumeLayout(false);
            this.pnlSplitterSIA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterLabel)).EndInit();
            this.pnlChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterAutentication)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent. The public ones can be read and set by code
        /// outside this class, for example to load or collect the destination's values.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCodCli;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblEncryption;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Label lblLabel;
        /// <summary>
        /// Holds the key as space-separated hex. Only one of txtKeyHex and txtKey is visible at a
        /// time, chosen by ckbEsadecimale.
        /// </summary>
        public System.Windows.Forms.TextBox txtKeyHex;
        public MetroFramework.Controls.MetroCheckBox ckbSIA_ZoneSet;
        public MetroFramework.Controls.MetroCheckBox ckbSiaEventLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPanelLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaBlockSet;
        public MetroFramework.Controls.MetroCheckBox ckbSiaZoneLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPointlabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPointSet;
        public System.Windows.Forms.Label lblSupervisionTime;
        public MetroFramework.Controls.MetroCheckBox ckbSupervision;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.PictureBox splitterLabel;
        private System.Windows.Forms.Button btnGroupByPreExt;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlEncryption;
        private System.Windows.Forms.PictureBox splitterAutentication;
        public System.Windows.Forms.Panel pnlSupervision;
        private System.Windows.Forms.Panel pnlCodCli;
        private System.Windows.Forms.Panel pnlSplitterSIA;
        private System.Windows.Forms.Label lblSIAIPSETTING;
        private System.Windows.Forms.PictureBox splitter1;
        private System.Windows.Forms.Panel pnlPort;
        private System.Windows.Forms.PictureBox splitterPhone;
        public System.Windows.Forms.FlowLayoutPanel pnlMain;
        public System.Windows.Forms.TextBox txtAddress;
        public System.Windows.Forms.TextBox txtCodCli;
        public System.Windows.Forms.ComboBox cmbEncryption;
        public System.Windows.Forms.TextBox txtLabel;
        public MetroFramework.Controls.MetroCheckBox ckbEsadecimale;
        public System.Windows.Forms.NumericUpDown txtSupervisionTime;
        public System.Windows.Forms.NumericUpDown txtPort;
        /// <summary>
        /// Holds the key as plain text. Its MaxLength follows the encryption level: 16, 24 or 32
        /// characters.
        /// </summary>
        public System.Windows.Forms.TextBox txtKey;
        public System.Windows.Forms.Panel pnlChannel;
        public System.Windows.Forms.Label lblChannel;
        public System.Windows.Forms.ComboBox cmbChannel;
        public System.Windows.Forms.ComboBox cmbSiaType;
        public System.Windows.Forms.Label lblSiaType;
        public MetroFramework.Controls.MetroCheckBox ckbSIA_SendMac;
        public MetroFramework.Controls.MetroCheckBox ckbLanBackup;
    }
}
