/*
 * Shows one stored equation of a node as a readable grid with one row per term, and lets the user
 * open the groups and zones it refers to. The constructor copies the equation's 100 items from
 * _Ram_Globale into the EquationPrg byte buffer. It then decodes each 4-byte item with
 * ConvertToText into rows of table1, appends the equation's input-group rows and binds the table
 * to dgEquation. Clicking the icon of a group row fills the two ListViews with that group's
 * assigned inputs, group actions and outputs. Clicking a zone row runs CaricaIngressiUscite and
 * then RiempiGridView to list the zone's devices in dgZone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise {
    public partial class FormEquationList : Form {
        #region Global variable
        //Variabili di riferimento a Form chiamanti
        public FormMain _Main;                                        // from form main
        /// <summary>
        /// Every label and configuration value read by this form comes from here; all lookups index
        /// it as LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;            // puntatore alla ram

        public bool AggiornaStruttura = true;                        // bool to  update struct
        /// <summary>
        /// The constructor replaces this instance with the main form's, so string lookups use the
        /// shared translated table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();  // Puntatore ai dati globali

        /// <summary>
        /// Element 0 indexes LanCluster and element 1 indexes Nodo; element 1 is also shown in the
        /// title in brackets after the panel label.
        /// </summary>
        public int[] _A;                                             // puntatore at ram gloable struct of programmazione

        /// <summary>
        /// Position in the node's Equation array of the equation this form decodes; it must be
        /// valid before construction, because the item copy runs outside any try block.
        /// </summary>
        public int _index = -1;                                        // index of equation

        //Private Variable
        private byte[] EquationPrg = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE];                     // eqation programming array

        //dichiaro il DATA TABLE
        public DataTable table1 = new DataTable("0");                   // table of formatted equation

        /// <summary>
        /// Lista di INGRESSI/USCITA
        /// </summary>
        public List<IngressoUscite> Ingresso = new List<IngressoUscite>();

        // Index module
        private string indiceModulo = "";

        /// <summary>
        /// When true, NAC entries with index 2 or 3 are left out of both group ListViews and do not
        /// advance their counters.
        /// </summary>
        private bool isExtCompact = false;
        #endregion
        #region Standard
        /// <summary>
        /// Inizializzazione
        /// </summary>
        public FormEquationList(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, int index) {
            // Creates the controls, so it must run before any label text or grid setting below is
            // touched.
            InitializeComponent();

            //ASSEGNAZIONI
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // The global data must come from the main form before the string lookups that follow.
            _DatiGlobali = _Main._DatiGlobali;
            _index = index;

            //TRADUZIONI
            lblInput.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 110, true);
            lblOut.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 111, true);

            // Packs each of the 100 equation items into EquationPrg as 4 bytes starting at offset
            // 20: the type code, a fixed 255, then ivalue low byte and high byte. Item 99 ends at
            // byte 419, so EQUATIONSTRUCT_SIZE must be at least 420. Bytes 0 to 19 are not written
            // here.
            for (int i = 0; i < 100; i++)       // add fonti
            {
                // The type code drives ConvertToText: its high nibble picks group, zone or point,
                // and the whole byte picks the state or the special code.
                EquationPrg[(20+(i * 4)) + 0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].EquationItem[i].itype;
                EquationPrg[(20 + (i * 4)) + 1] = 255;
                // ivalue is split into a low and a high byte. For example, 300 gives 44 here and 1
                // on the next line, and ConvertToText rebuilds 44 + 1 * 256 = 300.
                EquationPrg[(20 + (i * 4)) + 2] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].EquationItem[i].ivalue % 256);
                EquationPrg[(20 + (i * 4)) + 3] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].EquationItem[i].ivalue / 256);
            }

            string s = "";

            // Type and Label get no declared type, so they default to string. The integer type
            // codes added later are stored as text such as "1", which is what
            // dgEquation_CellContentClick compares against.
            table1.Columns.Add("Type");
            table1.Columns.Add("Label");

            // Everything from here to the grid setup runs in one try block. An exception from any
            // step, such as an out-of-range group or zone index in an item, skips all remaining
            // steps, including binding dgEquation, and is discarded.
            try {
                table1.Columns.Add("View");
                // A byte[] column makes the bound grid generate an image column, so each row shows
                // the GIF bytes produced by imageToByteArray.
                table1.Columns[2].DataType = System.Type.GetType("System.Byte[]");

                // Index holds the zero-based group or zone number the row refers to; only group
                // and zone rows fill it.
                table1.Columns.Add("Index");
                
                // The title joins the equation label, the panel label and the node number. For
                // example, equation "E1" on panel "P" with _A[1] equal to 3 reads "E1 - P(3)".
                lblTitle.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].Label + " - " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label + "(" + _A[1].ToString() + ")";

                // Decodes the items in stored order, and ConvertToText adds the rows to table1
                // itself. The order matters because a parenthesis is merged into whichever row was
                // added just before it. The group section below is added only after all items.
                for (int i = 0; i < 100; i++) {     // add fonti
                    s = ConvertToText((i * 4) + 20);
                }

                // 0xFFFF in InputGroups means no input group is linked, so the group section is
                // added only for any other value.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].InputGroups != 0xFFFF) {
                    //aggiunta equazioni gruppi
                    table1.Rows.Add("", "", imageToByteArray(imageList1.Images[0]), "");
                    // Rows with an empty type code are headings. The click handler ignores them,
                    // because their type is neither "1" nor "2".
                    table1.Rows.Add("", StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 112, true), imageToByteArray(imageList1.Images[0]), "");

                    // InputGroups is a position in GrupList rather than in Gruppi; GroupId maps it
                    // to the Gruppi index. The row stores that mapped index, so a click opens the
                    // right group.
                    int idxOld = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].InputGroups);

                    // Positions below 0 or of 10000 and more add no group row, though the status
                    // rows below can still be added.
                    if (idxOld >= 0 && idxOld < 10000) {
                        int idxNew = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[idxOld].GroupId;
                        table1.Rows.Add(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[idxNew].Label, imageToByteArray(imageList1.Images[1]), idxNew);
                    }

                    // StatusToGroup values 0 to 3 add a heading plus a status text taken from
                    // string 117 plus the status, so status 2 reads string 119. Other values add
                    // nothing.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].StatusToGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].StatusToGroup < 4) {
                        table1.Rows.Add("", StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 114, true), imageToByteArray(imageList1.Images[0]), "");
                        table1.Rows.Add("", StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, (117 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_index].StatusToGroup), true), imageToByteArray(imageList1.Images[0]), "");
                    }
                }


                //METTO IL DATATABLE NEL DATASET
                DataSet setIngressi = new DataSet();
                // The table goes into a new DataSet, and the grid is bound to that set's first
                // table, which is table1 itself.
                setIngressi.Tables.Add(table1);

                // METTO DATAGRID IN SOURCE
                dgEquation.DataSource = setIngressi.Tables[0];

                //nascondo nome intestazioni
                dgEquation.ColumnHeadersVisible = false;
                // The type code and Index stay in the bound rows for the click handler but are
                // hidden from the user.
                dgEquation.Columns[0].Visible = false;
                dgEquation.Columns[3].Visible = false;

                // Narrows the icon column to 25 pixels; FormEquationList_Paint reapplies this
                // width.
                dgEquation.Columns[2].Width = 25;

            }
            catch (Exception) {

            }
 
        }

        // Function to convert Image to Byte Array
        public byte[] imageToByteArray(System.Drawing.Image imageIn) {
            // Encodes the image as GIF into memory. Each call encodes again, so every row receives
            // its own byte array.
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, ImageFormat.Gif);
            return ms.ToArray();
        }

        /// <summary>
        /// Decodes the 4-byte item at offset idx of EquationPrg, adds the matching row to table1
        /// and returns the text it built. Codes it does not know add no row. Bytes idx+2 and idx+3
        /// carry the value low and high; byte idx+1 is not read.
        /// </summary>
        private string ConvertToText(int idx)
        {
            string s = "";

            // This first pass looks only at the high nibble: 0x00 is a group, 0x10 a zone and 0x20
            // a point, with the low nibble being the state. Codes 0xF0 and above match none of
            // these cases and reach the second switch with s still empty.
            switch (EquationPrg[idx] & 0xf0)    // Equazioni
            {
                case 0x00:
                    {
                        s = "GROUP ";
                        // Numbers are shown 1-based: bytes 4 and 0 give "GROUP 5", while the
                        // stored table index stays 4.
                        s += Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256) + 1);
                        // The largest value, 255 + 255 * 256 = 65535, still fits in UInt16.
                        int idx_tab = Convert.ToUInt16(Convert.ToUInt16(EquationPrg[idx + 2]) + Convert.ToUInt16(EquationPrg[idx + 3] * 256));
                        // Here the whole byte is the state, so 0x01 reads PRE ACTIVE. A state code
                        // with no case leaves only the number.
                        switch (EquationPrg[idx])
                        {
                            case 0x00:
                                s += " ACTIVE";
                                break;
                            case 0x01:
                                s += " PRE ACTIVE";
                                break;
                            case 0x02:
                                s += " ALERT";
                                break;
                            case 0x03:
                                s += " COUNT ACTIVE";
                                break;
                            case 0x04:
                                s += " COUNT PREACTIVE";
                                break;
                            case 0x05:
                                s += " COUNT ALERT";
                                break;
                        }
                        // Type code 1 marks a clickable group row, and Index stores the zero-based
                        // group. The label comes from Gruppi, so an index beyond that collection
                        // throws and ends decoding in the constructor.
                        table1.Rows.Add(1, s + " [" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[idx_tab].Label + "]", imageToByteArray(imageList1.Images[1]), idx_tab);
                        break;
                    }
                case 0x10:
                    {
                        s = "ZONE ";
                        // Uses the same value layout and 1-based display as groups.
                        s += Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256) + 1);
                        int IDX_tab = Convert.ToUInt16(Convert.ToUInt16(EquationPrg[idx + 2]) + Convert.ToUInt16(EquationPrg[idx + 3] * 256));

                        // States 0x10 to 0x19 are zone conditions. For example, code 0x14 with
                        // bytes 2 and 0 reads "ZONE 3 FAULT [label]".
                        switch (EquationPrg[idx])   // Stato
                        {
                            case 0x10:
                                s += " ALARM";
                                break;
                            case 0x11:
                                s += " PREALARM";
                                break;
                            case 0x12:
                                s += " ALERT";
                                break;
                            case 0x13:
                                s += " SUPERVISORY";
                                break;
                            case 0x14:
                                s += " FAULT";
                                break;
                            case 0x15:
                                s += " MONITOR";
                                break;
                            case 0x16:
                                s += " TEST";
                                break;
                            case 0x17:
                                s += " DISABLE";
                                break;
                            case 0x18:
                                s += " NOT IN STANDBY";
                                break;
                            case 0x19:
                                s += " WHOLE DISABLED";
                                break;
                        }
                        // Type code 2 marks a clickable zone row, which the click handler opens
                        // through riempiZona.
                        table1.Rows.Add(2, s + " [" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[IDX_tab].Label + "]", imageToByteArray(imageList1.Images[1]), IDX_tab);
                        break;
                    }
                case 0x20:
                    {
                        // For points, the high byte selects a block by comparison against
                        // ascending AnchiseFunction base constants, and the low byte is the
                        // position within it.
                        byte ModNprop = EquationPrg[idx + 3];
                        byte IDX = EquationPrg[idx + 2];

                        // Below the NAC base the high byte is the loop, shown 1-based, while the
                        // point number is shown as stored: bytes 17 and 0 read "POINT 17 LOOP 1".
                        if (ModNprop < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                            s = "POINT ";
                            s += Convert.ToString(EquationPrg[idx + 2]);
                            s += " LOOP " + Convert.ToString(EquationPrg[idx + 3] + 1);
                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (ModNprop < AnchiseFunction.BLOCK_PSU_MODULE_BASE)) {
                            // On the node model compared here, the NAC block is shown as a generic
                            // IO numbered by AnchiseFunction.IndexIO instead of by module and
                            // output.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO") {
                                // The module number is the offset from the block base plus one; %
                                // 256 on a byte leaves the value unchanged.
                                s = "NAC MODULE " + Convert.ToString(ModNprop - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                                s += " NAC " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1);
                            }
                            else {
                                int cont_mm = 0;
                                AnchiseFunction.IndexIO(IDX, ref cont_mm);
                                s = "IO " + cont_mm.ToString();
                            }
                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (ModNprop < AnchiseFunction.BLOCK_RELE_MODULE_BASE)) {
                            // The module is the offset from the PSU base plus one, and the output
                            // is the low byte plus one.
                            s = "PSU MODULE " + Convert.ToString(ModNprop - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            s += " PSU " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1);
                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (ModNprop < AnchiseFunction.BLOCK_LED_MODULE_BASE)) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO") {
                                s = "RELE MODULE " + Convert.ToString(ModNprop - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                                s += " RELE " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1);
                            }
                            else {
                                // s is still empty here, so the text is just RELE with no number.
                                s += "RELE";
                            }

                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_LED_MODULE_BASE) && (ModNprop < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)) {

                            s = "LED MODULE " + Convert.ToString(ModNprop - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            s += " LED " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1);
                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE) && (ModNprop < AnchiseFunction.BLOCK_L_TERM)) {
                            s = "16IO MODULE " + Convert.ToString(ModNprop - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            s += " IO " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1);
                        }
                        else if ((ModNprop >= AnchiseFunction.BLOCK_L_TERM) && (ModNprop < AnchiseFunction.BLOCK_T_TERM)) {
                            byte IndexTerminal = 0;
                            // If the terminal lookup returns false, s stays empty and the row
                            // shows only the state word appended below.
                            if (AnchiseFunction.IndexTerminaliToLine(ref IndexTerminal, IDX)) s = "LINE " + Convert.ToString(IndexTerminal);
                        }
                        else if (ModNprop >= AnchiseFunction.BLOCK_T_TERM) {
                            byte IndexTerminal = 0;
                            if (AnchiseFunction.IndexTerminaliToTerminal(ref IndexTerminal, IDX)) s = "TERMINAL " + Convert.ToString(IndexTerminal);
                        }

                        // Point states are 0x20 to 0x24. The state word is appended to whatever
                        // block text was built above.
                        switch (EquationPrg[idx])     // Stato
                        {
                            case 0x20:
                                s += " ACTIVE";
                                break;
                            case 0x21:
                                s += " PRE ACTIVE";
                                break;
                            case 0x22:
                                s += " ALERT";
                                break;
                            case 0x23:
                                s += " DISABLE";
                                break;
                            case 0x24:
                                s += " FAULT";
                                break;
                        }
                        // Type code 3 with no Index value, so point rows do not open anything when
                        // clicked.
                        table1.Rows.Add(3, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
            }

            // This second pass tests the whole byte for the special codes in the 0xF0 to 0xFF
            // range. Group, zone and point codes never match here, so at most one of the two
            // switches adds a row.
            switch (EquationPrg[idx])   // cond
            {
                case 0xf0:
                    {
                        // A panel condition; byte idx+2 selects which panel status is tested.
                        s = "PANEL ";

                        switch (EquationPrg[idx])     // Stato
                        {
                            case 0xf0:
                                {
                                    switch (EquationPrg[idx + 2])
                                    {
                                        case 0x00:
                                            s += " ALARM SILENCE";
                                            break;
                                        case 0x01:
                                            s += " FAULT SILENCE";
                                            break;
                                        case 0x02:
                                            s += " SILENCE";
                                            break;
                                        case 0x03:
                                            s += " FESTIVE";
                                            break;
                                        case 0x04:
                                            s += " DAY MODE";
                                            break;
                                        case 0x05:
                                            s += " GENERAL ALARM";
                                            break;
                                        case 0x06:
                                            s += " GENERAL FAULT";
                                            break;
                                        case 0x07:
                                            s += " MAINS FAULT";
                                            break;
                                        case 0x08:
                                            s += " SUPERVISORY";
                                            break;
                                    }
                                    break;
                                }
                        }
                        // Type code 4. An unknown status still adds a row holding just the PANEL
                        // prefix.
                        table1.Rows.Add(4, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf5:
                    {
                        // A dialer condition, with its status taken from byte idx+2 as for PANEL.
                        s = "DIALER ";

                        switch (EquationPrg[idx])     // Stato
                        {
                            case 0xf5:
                                {
                                    switch (EquationPrg[idx + 2])
                                    {
                                        case 0x00:
                                            s += " ACTIVE";
                                            break;
                                        case 0x01:
                                            s += " FAULT";
                                            break;
                                        case 0x02:
                                            s += " DISABLE";
                                            break;
                                    }
                                    break;
                                }

                        }
                        table1.Rows.Add(5, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf1:
                    {
                        // s is empty on entry to this switch, so += starts the text. The timer
                        // number is the 16-bit value plus one.
                        s += "TIMER ";
                        s += Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256) + 1);
                        table1.Rows.Add(6, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf7:
                    {
                        s += "COUNTER ";
                        s += Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256) + 1);
                        table1.Rows.Add(7, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf2:
                    {
                        // A literal number operand, shown as stored without the +1: bytes 10 and 0
                        // give " 10 ".
                        s += " " + Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256)) + " ";
                        table1.Rows.Add(8, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf3:
                    {
                        s += "EQUATION ";
                        s += Convert.ToString(EquationPrg[idx + 2] + (EquationPrg[idx + 3] * 256) + 1);
                        table1.Rows.Add(9, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf8:
                    {
                        s += "FAULT LOOP ";
                        // Only the low byte is used for the loop number; the high byte is not
                        // read.
                        s += Convert.ToString(EquationPrg[idx + 2] + 1);
                        table1.Rows.Add(10, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xf4:
                    {
                        // The byte roles differ from the other codes: the high byte is the
                        // extinguishing module and the low byte is its state.
                        byte ExtN = EquationPrg[idx + 3];
                        byte Stato = EquationPrg[idx + 2];
                        s += "EXT MODULE " + Convert.ToString(ExtN + 1);

                        switch (Stato)     // Stato
                        {
                            case 0x00:
                                s += " EXTINCTION";
                                break;
                            case 0x01:
                                s += " PRE EXTINCTION";
                                break;
                            case 0x02:
                                s += " CONFIRM EXTINCTION";
                                break;
                            case 0x03:
                                s += " NOT CONFIRM EXTINCTION";
                                break;
                            case 0x04:
                                s += " DISBLED EXTINCTION";
                                break;
                            case 0x05:
                                s += " AUTO DISBLED EXTINCTION";
                                break;
                            case 0x06:
                                s += " MANUAL DISBLED EXTINCTION";
                                break;
                        }
                        table1.Rows.Add(11, s, imageToByteArray(imageList1.Images[0]));
                        break;
                    }
                case 0xff:
                    {
                        // The operator code comes from byte idx+2. An unknown code leaves s empty,
                        // so no row is added.
                        switch (EquationPrg[idx + 2])
                        {
                            case 0x00:
                                s += " ) ";
                                break;
                            case 0x01:
                                s += " ( ";
                                break;
                            case 0x02:
                                s += " XOR ";
                                break;
                            case 0x03:
                                s += " + ";
                                break;
                            case 0x04:
                                s += " > ";
                                break;
                            case 0x05:
                                s += " < ";
                                break;
                            case 0x06:
                                s += " >= ";
                                break;
                            case 0x07:
                                s += " <= ";
                                break;
                            case 0x08:
                                s += " != ";
                                break;
                            case 0x09:
                                s += " = ";
                                break;
                            case 0x0a:
                                s += " AND ";
                                break;
                            case 0x0b:
                                s += " OR ";
                                break;
                            case 0x0c:
                                s += " NOT ";
                                break;
                        }

                        //Memorizzo una stringa senza campo value
                        if (s != "")
                        {
                            // With no previous row, the operator becomes its own row with type
                            // code 12, even when it is a parenthesis.
                            if (table1.Rows.Count == 0)
                                table1.Rows.Add(12, s, imageToByteArray(imageList1.Images[0]));
                            else
                            {
                                // Parentheses are appended to the previous row's label, so a term
                                // and its bracket read on one line: after "GROUP 5 ACTIVE [x]", a
                                // closing bracket gives "GROUP 5 ACTIVE [x] ) ". Other operators
                                // get their own row.
                                if (s.Contains("(") || s.Contains(")"))
                                {
                                    DataRow drOld = table1.Rows[table1.Rows.Count - 1];
                                    // The row is edited in place, so it keeps its type code and
                                    // Index and stays clickable.
                                    drOld[1] = drOld[1]?.ToString() + s;
                                }
                                else
                                    table1.Rows.Add(12, s, imageToByteArray(imageList1.Images[0]));
                            }
                        }

                        break;
                    }
                
            }

            // For point codes this is the full text; for unknown codes it is empty.
            return s;
        }

        #endregion
        #region Event
        /// <summary>
        /// Close Form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            // Closes the form; the designer hooks this to the button in the title strip.
            Close();
        }

        /// <summary>
        /// Paint form to redraw the form
        /// </summary>
        private void FormEquationList_Paint(object sender, PaintEventArgs e) {
            // Columns exist only once binding has succeeded. The Fill auto-size mode set in the
            // designer can recompute widths, so the 25-pixel icon width is reapplied on every
            // paint.
            if (dgEquation.Columns.Count > 0) {
                dgEquation.Columns[2].Width = 25;
            }
        }

        /// <summary>
        /// Click sulla img mostra pannello
        /// </summary>
        private void dgEquation_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Only clicks on the icon column react. Column 0 holds the type code as text, as set
            // up in the constructor.
            if (e.ColumnIndex == 2) {
                //mostro pannello
                if (dgEquation.Rows[e.RowIndex].Cells[0].Value.ToString() == "1") {
                    // The info panel is hidden at startup and is shown over the equation grid for
                    // both row kinds.
                    pnlInfo.Visible = true;

                    //mostro pannello gruppo
                    int idx_tab = Convert.ToInt32(dgEquation.Rows[e.RowIndex].Cells[3].Value.ToString());
                    // Inputs and the group's actions fill the left list, and outputs fill the
                    // right one.
                    int myNumber = caricaListViewIngressoAssegnati(ref listPuntiIn, idx_tab);
                    caricaListViewUsciteAssegnati(ref listPuntOut, idx_tab);
                    // scGroupPoint was added to its panel before dgZone, so when visible it sits
                    // in front and covers the zone grid.
                    scGroupPoint.Visible = true;

                    lblGruppo.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 102, true) + ": " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[idx_tab].Label + " (" + Convert.ToString(idx_tab + 1) + ")";

                }
                else if (dgEquation.Rows[e.RowIndex].Cells[0].Value.ToString() == "2") {
                    pnlInfo.Visible = true;

                    //mostro pannello zona
                    int idx_tab = Convert.ToInt32(dgEquation.Rows[e.RowIndex].Cells[3].Value.ToString());
                    // Rebuilds Ingresso for this zone and binds the result to dgZone.
                    riempiZona(idx_tab);

                    // Hiding the group split container reveals dgZone beneath it.
                    scGroupPoint.Visible = false;
                    lblGruppo.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true) + ": " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[idx_tab].Label + " (" + Convert.ToString(idx_tab + 1) + ")";
                }
            }
        }

        /// <summary>
        /// riemi la zona
        /// </summary>
        /// <param name="filtroZona"></param>

        private void riempiZona(int filtroZona) {
            // The index is passed as text because CaricaIngressiUscite treats an empty filter as
            // meaning all zones.
            CaricaIngressiUscite(filtroZona.ToString());
            // Must run after CaricaIngressiUscite, because it reads the list that call fills.
            RiempiGridView();
        }

        #endregion
        #region Function
        private void lblTitle_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Close the information panel
        /// </summary>
        private void btnClosePanel_Click(object sender, EventArgs e) {
            // Only hides the panel. The list and grid contents stay until the next icon click
            // rebuilds them.
            pnlInfo.Visible = false;
        }

        /// <summary>
        /// Create the Gridview
        /// </summary>
        public void RiempiGridView() {
            // Creo la griglia
            try {
                // Clearing the old columns first stops columns from a previous zone from staying
                // beside the newly generated ones.
                dgZone.Columns.Clear();

                DataSet set = new DataSet();
                set.Tables.Add();

                // Six text columns. Rows for some device types fill fewer of them, and the rest
                // stay empty.
                DataColumn col0 = new DataColumn("N°", System.Type.GetType("System.String"));
                DataColumn col1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn col2 = new DataColumn("Gruppo", System.Type.GetType("System.String"));
                DataColumn col3 = new DataColumn("Logico", System.Type.GetType("System.String"));
                DataColumn col4 = new DataColumn("Zona", System.Type.GetType("System.String"));
                DataColumn col5 = new DataColumn("Fisico", System.Type.GetType("System.String"));

                // aggiungo le colonne
                set.Tables[0].Columns.Add(col0);
                set.Tables[0].Columns.Add(col1);
                set.Tables[0].Columns.Add(col2);
                set.Tables[0].Columns.Add(col3);
                set.Tables[0].Columns.Add(col4);
                set.Tables[0].Columns.Add(col5);

                List<IngressoUscite> tempList = new List<IngressoUscite>();
                int cont = 0;
                // tempList refers to the same list as Ingresso, not a copy, so the rows follow
                // what CaricaIngressiUscite last stored.
                tempList = Ingresso;

                // Each entry gets its texts from AnchiseFunction.CreaStringInOut; how many of them
                // are used depends on tipo.
                foreach (IngressoUscite riga in tempList) {
                    string[] myStr = AnchiseFunction.CreaStringInOut(_Ram_Globale, _DatiGlobali, _A, riga);

                    // Loop devices fill the description, logical, zone and physical columns.
                    // Gruppo always gets null and is hidden later.
                    if (riga.tipo == 1) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1], myStr[2], myStr[3]);

                        // cont counts only rows actually added, so an entry whose tipo has no
                        // branch leaves no gap in the numbering.
                        cont += 1;
                    }
                    // NAC, relay, IO16 and PSU entries use three texts and leave Fisico empty.
                    if (riga.tipo == 2) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1], myStr[2]);

                        cont += 1;
                    }
                    if (riga.tipo == 3) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1], myStr[2]);

                        cont += 1;
                    }
                    if (riga.tipo == 4) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1], myStr[2]);

                        cont += 1;
                    }
                    if (riga.tipo == 5) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1], myStr[2]);

                        cont += 1;
                    }

                    if (riga.tipo == 7) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1]);

                        cont += 1;
                    }

                    // These codes list only a description, while 7, 50, 60, 61 and 62 also fill
                    // Logico. CaricaIngressiUscite itself produces only tipo 1 to 5.
                    if (riga.tipo == 100) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 20) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 21) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 22) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 23) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 24) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 25) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 26) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 27) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 50) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1]);

                        cont += 1;
                    }
                    if (riga.tipo == 51) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0]);

                        cont += 1;
                    }
                    if (riga.tipo == 60) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1]);

                        cont += 1;
                    }
                    if (riga.tipo == 61) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1]);

                        cont += 1;
                    }
                    if (riga.tipo == 62) {
                        set.Tables[0].Rows.Add(cont.ToString(), myStr[0], null, myStr[1]);

                        cont += 1;
                    }

                }//fine for


                //Preparo la Dgview
                dgZone.DataSource = set.Tables[0];

                // Selection and column settings must follow binding, because the grid creates its
                // columns from the table.
                dgZone.MultiSelect = true;
                dgZone.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgZone.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                //Rendo non visibili alcuni campi
                dgZone.Columns[0].Visible = false;
                // N° and Gruppo stay in the bound table but are hidden.
                dgZone.Columns[2].Visible = false;
                dgZone.Columns[0].ReadOnly = true;

                dgZone.AllowUserToDeleteRows = false;
                dgZone.AllowUserToResizeRows = false;

                //Carico le etichette tradotte
                dgZone.Columns["N°"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                // Columns are looked up by DataColumn name, so these keys must match the names
                // above. A mismatch throws, and the catch then leaves the remaining headers
                // untranslated.
                dgZone.Columns["Descrizione"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);
                dgZone.Columns["Gruppo"].HeaderText = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true);
                dgZone.Columns["Logico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgZone.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 102, true);
                dgZone.Columns["Fisico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Carico la lista degli ingressi
        /// </summary>
        private void CaricaIngressiUscite(string filtroZona) {
            // The list starts empty each time, so it holds only the devices of the current filter.
            Ingresso.Clear();

            // Up to 8 loop modules, each with 2 loops of 241 devices. Only modules whose board
            // Enrolled flag equals 1 are searched.
            for (int i = 0; i < 8; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int j = 0; j < 2; j++) {
                        for (int k = 0; k < 241; k++) {
                            // Only devices with bit 4 of their Enrolled flags set are listed.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.Enrolled, 4)) {
                                // An empty filtroZona matches every zone and an empty indiceModulo
                                // matches every module. Otherwise each text is parsed and compared
                                // again for every device.
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Zona) && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == i)) {
                                    // tipo 1 marks a loop device; protocollo and tipoDevice let
                                    // the string helpers describe it.
                                    IngressoUscite NewIngresso = new IngressoUscite
                                    {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.SLot,
                                        loopModulo = i,
                                        loopOnModulo = j,
                                        indice = k,
                                        tipo = 1,
                                        protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Type,
                                        tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Type
                                    };

                                    Ingresso.Add(NewIngresso);
                                }
                            }
                        }
                    }
                }
            }

            // 16 NAC modules with 4 outputs each are filtered the same way and become tipo 2.
            for (int i = 0; i < 16; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int j = 0; j < 4; j++) {
                        if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].NacPrg[j].CommonLinePrg.Zona) && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == i)) {
                            IngressoUscite NewIngresso = new IngressoUscite
                            {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.SLot,
                                loopModulo = i,
                                loopOnModulo = 0,
                                indice = j,
                                tipo = 2,
                                tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].NacPrg[j].CommonLinePrg.Type
                            };

                            Ingresso.Add(NewIngresso);
                        }
                    }
                }
            }

            // 4 IO16 modules with 16 lines each become tipo 4. Their zone is read from LinePrg
            // rather than from CommonLinePrg.
            for (int i = 0; i < 4; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int j = 0; j < 16; j++) {
                        if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].LinePrg[j].Zona) && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == i)) {
                            IngressoUscite NewIngresso = new IngressoUscite
                            {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.SLot,
                                loopModulo = i,
                                loopOnModulo = 0,
                                indice = j,
                                tipo = 4,
                                tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].LinePrg[j].Type
                            };

                            Ingresso.Add(NewIngresso);
                        }
                    }
                }
            }

            // Relay modules become tipo 3. Only the zone filter is applied here, and no tipoDevice
            // is set.
            for (int i = 0; i < 16; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    int NumIndex = 4;
                    // Four relays per module are listed only for the two model names tested; any
                    // other model lists just the first.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") NumIndex = 1;
                    for (int j = 0; j < NumIndex; j++) {
                        if (filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].RelePrg[j].Zona) {
                            IngressoUscite NewIngresso = new IngressoUscite
                            {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.SLot,
                                loopModulo = i,
                                loopOnModulo = 0,
                                indice = j,
                                tipo = 3
                            };

                            Ingresso.Add(NewIngresso);
                        }
                    }
                }
            }

            // 4 PSU modules with 3 outputs each become tipo 5, with the zone filter only. The list
            // order of loop, NAC, IO16, relay and PSU becomes the row order in dgZone.
            for (int i = 0; i < 4; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int j = 0; j < 3; j++) {
                        if (filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].NacPrg[j].CommonLinePrg.Zona) {
                            IngressoUscite NewIngresso = new IngressoUscite
                            {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.SLot,
                                loopModulo = i,
                                loopOnModulo = 0,
                                indice = j,
                                tipo = 5

                            };

                            Ingresso.Add(NewIngresso);
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Carico la lista degli ingressi assegnat @parameter
        /// </summary>
        public int caricaListViewIngressoAssegnati(ref ListView myList, int myGruppo) {
            // BeginUpdate holds back redrawing until the matching EndUpdate while the list is
            // cleared and refilled.
            myList.BeginUpdate();
            myList.Clear();
            myList.Groups.Clear();
            // Every indiceElemento below is a position in imgLST_Inim_H.
            myList.LargeImageList = imgLST_Inim_H;

            //Carico l'elenco dei punti assegnati
            int indiceElemento = 0;
            string myString = "";
            // myCont counts the listed group inputs; it becomes each item's Tag and the return
            // value.
            int myCont = 0;

            // A group with no input list still gets its actions listed below.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN != null) {
                foreach (AnchiseGeneral.T_GroupList_IN myItem in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN) {
                    // create group and type and switch
                    int index = myList.Items.Count;
                    // The text comes from AnchiseFunction.CreaStringIn; the icon is chosen next.
                    myString = AnchiseFunction.CreaStringIn(_Ram_Globale, _DatiGlobali, _A, myItem);

                    // indiceElemento picks an icon from imgLST_Talmenex_H. A type with no case
                    // keeps the value from the previous item, which starts at 0.
                    switch (myItem.A_tipo_IN) {
                        case 1:		// Dispositivi collegati su Loop o su modulo
                            {
                                // For protocol 0x04 the icon index is the device type minus one,
                                // so type 3 uses icon 2. Other protocols are mapped by the class
                                // from DeterminaClasseTipo, and unknown classes take icon 7.
                                if (Convert.ToByte(myItem.protocollo_IN) != 0x04) {
                                    if (myItem.protocollo_IN == 4) {
                                        indiceElemento = AnchiseGeneral.InimDeviceIndex[myItem.commontype_IN];

                                    }
                                    else {
                                        switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(myItem.commontype_IN), Convert.ToByte(myItem.protocollo_IN)))
                                        {
                                            case 0x01: //RivelatoreFumo
                                                indiceElemento = 0;
                                                break;

                                            case 0x05: //Sounder e SounderStrobo
                                                indiceElemento = 6;
                                                break;

                                            case 0x06: //Modulo e Terminale
                                                indiceElemento = 3;
                                                break;

                                            case 0x02: //RivelatoreCalore
                                                indiceElemento = 4;
                                                break;
                                            case 0x03: //RivelatoreMultiSensore
                                                indiceElemento = 5;
                                                break;
                                            case 0x04: //RivelatoreGas
                                                indiceElemento = 7;
                                                break;
                                            default:
                                                indiceElemento = 7;
                                                break;
                                        }
                                    }
                                }
                                else
                                    indiceElemento = myItem.commontype_IN - 0x01;

                                break;
                            }
                        // NAC, relay, IO16 and PSU entries use the fixed icons 14, 15, 16 and 19.
                        case 2:		// Dispositivi NAC
                            {
                                indiceElemento = 14;

                                break;
                            }
                        case 3:		// Dispositivi Relè
                            {
                                indiceElemento = 15;

                                break;
                            }
                        case 4:		// Dispositivi IO16
                            {
                                indiceElemento = 16;
                                break;
                            }
                        case 5:		// Dispositivi PSU
                            {
                                indiceElemento = 19;
                                break;
                            }
                        case 20:    // Extinguisher
                            {
                                indiceElemento = 18;
                                break;
                            }
                        // Types 21 to 26 share the icon of type 20.
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                            {
                                indiceElemento = 18;    // setting    input ext
                                break;
                            }
                        case 7:
                            {
                                indiceElemento = 17;
                                break;
                            }
                        case 100:
                            {
                                indiceElemento = 20;
                                break;
                            }
                        case 60:
                            {
                                indiceElemento = 9;
                                break;
                            }
                    }

                    // The empty branch drops NAC entries 2 and 3 when isExtCompact is set, so they
                    // neither appear nor advance myCont or index.
                    if (myItem.A_tipo_IN == 2 && isExtCompact && (myItem.indice_IN == 2 || myItem.indice_IN == 3)) {

                    }
                    else {
                        myList.Items.Add(myString, indiceElemento);
                        // The Tag is the item's position among the listed inputs, as text starting
                        // at "0".
                        myList.Items[index].Tag = myCont.ToString();

                        myCont++;
                        index++;
                    }
                }
            }

            // Scans the 100 actions of the node's first action list for ones that target this
            // group.
            for (int i = 0; i < 100; i++) {
                // What equal to 0xFF marks an unused action slot.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What != 0xFF) {
                    if (AnchiseFunction.BLOCK_GROUP == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Block) // Gruppi
                    {
                        // Where.Idx is compared directly with myGruppo, the Gruppi index passed by
                        // the click handler.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx == myGruppo) {
                            string myActionString = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                            myList.Items.Add(myActionString, 24);
                            // Action items carry an "ACTION-" tag with the slot number, which sets
                            // them apart from the numeric input tags. They are not counted in
                            // myCont.
                            myList.Items[myList.Items.Count - 1].Tag = "ACTION-" + i.ToString();
                        }
                    }
                }
            }

            myList.EndUpdate();

            // Returns the number of input items only, with actions excluded.
            return myCont;
        }

        /// <summary>
        /// Carico la lista delle Uscite x il corrente canale @parameter
        /// </summary>
        public void caricaListViewUsciteAssegnati(ref ListView myList, int myGruppo) {

            // Uses the same clearing, icon list and redraw handling as the input list.
            myList.BeginUpdate();
            myList.Clear();
            myList.Groups.Clear();
            myList.LargeImageList = imgLST_Inim_H;

            //Carico l'elenco dei punti assegnati
            int indiceElemento = 0;
            string myString = "";
            int myCont = 0;

            // Without an output list, the view is left empty.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT != null) {
                foreach (AnchiseGeneral.T_GroupList_OUT myItem in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT) {

                    // create group and type and switch
                    int index = myList.Items.Count;
                    myString = AnchiseFunction.CreaStringOut(_Ram_Globale, _DatiGlobali, _A, myItem);
                    // Output types map to icons the same way as inputs: a type with no case reuses
                    // the previous item's icon, which starts at 0.
                    switch (myItem.A_tipo_OUT) {
                        case 1:
                            {
                                // Protocol 0x04 again uses the device type minus one. Other
                                // protocols map by class, with fewer classes than the input list,
                                // and everything else falls to icon 7.
                                if (Convert.ToByte(myItem.protocollo_OUT) != 0x04) {
                                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(myItem.commontype_OUT), Convert.ToByte(myItem.protocollo_OUT))) {
                                        case 0x01: //DetectorSmoke
                                            indiceElemento = 0;
                                            break;

                                        case 0x05: //Sounder and SounderStrobe
                                            indiceElemento = 6;
                                            break;

                                        case 0x06: //Modulo and Terminale
                                            indiceElemento = 3;
                                            break;
                                        default:
                                            indiceElemento = 7;
                                            break;
                                    }
                                }
                                else
                                    indiceElemento = myItem.commontype_OUT - 0x01;

                                break;
                            }
                        case 2:
                            {
                                indiceElemento = 14;

                                break;
                            }
                        case 3:
                            {
                                indiceElemento = 15;

                                break;
                            }
                        case 4:
                            {
                                indiceElemento = 16;
                                break;
                            }
                        case 5:
                            {
                                indiceElemento = 19;
                                break;
                            }
                        case 27:
                            {
                                indiceElemento = 18;
                                break;
                            }
                        // Types 50, 51 and 151 share icon 21, and 61, 62 and 70 share icon 26.
                        case 50:
                            {
                                indiceElemento = 21;
                                break;
                            }
                        case 51:
                            {
                                indiceElemento = 21;
                                break;
                            }
                        case 150:
                            {
                                indiceElemento = 20;
                                break;
                            }
                        case 151:
                            {
                                indiceElemento = 21;
                                break;
                            }
                        case 61:
                            {
                                indiceElemento = 26;
                                break;
                            }
                        case 62:
                            {
                                indiceElemento = 26;
                                break;
                            }
                        case 70:
                            {
                                indiceElemento = 26;
                                break;
                            }
                    }

                    // Applies the same isExtCompact rule as the input list.
                    if (myItem.A_tipo_OUT == 2 && isExtCompact && (myItem.indice_OUT == 2 || myItem.indice_OUT == 3)) {

                    }
                    else {
                        myList.Items.Add(myString, indiceElemento);
                        // The Tag numbers outputs from "0". Unlike the input list, no actions are
                        // appended and no count is returned.
                        myList.Items[index].Tag = myCont.ToString();
                        myCont++;
                        index++;
                    }
                }
            }
            
            myList.EndUpdate();
        }

        #endregion
    }
}
