/*
 * A WinForms user control that holds an action editor's widgets. It sets their captions from the
 * shared localized string table and fills its combo boxes with value/description lists.
 * ImpostaLingua writes label and column texts. Each riempiCombo* method builds a one-table DataSet
 * with two string columns, "Valore" and "Descrizione", adds rows in display order, and binds the
 * table to the given combo. Most lists are fixed. riempiComboBlock_17 and riempiComboBlock_9 also
 * read per-panel data from _Ram_Globale, so that field must be assigned before either is called.
 * The child controls must already exist before ImpostaLingua runs.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace PanelAnchise {
    public partial class ucActionIAS : UserControl {
        public FormMain _Main;
        /// <summary>
        /// Per-cluster, per-panel data read as LanCluster[Cluster].Nodo[Panel]. riempiComboBlock_17
        /// reads it for audio and message labels, and riempiComboBlock_9 reads it for MODELLO. If
        /// it is unset or an index is out of range, the first method swallows the error and the
        /// second throws.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        private Panel pnlMain;
        public ListView listAction;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlZoneSettings;
        private Panel pnlLabel;
        private Button btnEditName;
        private TextBox txtLabel;
        private PictureBox pictureBox3;
        private Label lblLabel;
        private PictureBox pictureBox2;
        private Panel pnlChain;
        private PictureBox pictureBox1;
        private FlowLayoutPanel flpTitle;
        private Button btnNew;
        private Button btnDelete;
        private PictureBox sp01;
        private PictureBox sp02;
        private ComboBox cmbCluster;
        private ComboBox cmbEventCode;
        private Label lblEventCode;
        private ComboBox cmbFor;
        private Label lblFor;
        private NumericUpDown nudFor;
        private ComboBox cmbHow;
        private Label lblHow;
        private Label lblBlock;
        private Label lblLoop;
        private ComboBox cmbCommonLine;
        private Label lblPuntoStart;
        private ComboBox cmbBlock;
        private ComboBox cmbPuntoStart;
        private Label lblPanel;
        private ComboBox cmbPanel;
        private Label lblWhat;
        private ComboBox cmbWhat;
        private Label lblActionSilence;
        private ComboBox cmbActionSilence;
        private Label lblCluster;
        private Label lblListAction;
        private Label lblListOBJAction;
        /// <summary>
        /// Grid whose first column header is set from the string table in ImpostaLingua, so the
        /// grid needs at least one column by then.
        /// </summary>
        private DataGridView dgAction;
        private Button button1;
        private ImageList imageList1;
        private Button btnChain;
        private ImageList imgButton;
        private Button button4;
        private Button btnListOBJAction;
        private Button btnAvanti1;
        private Button btnIndietro1;
        private DataGridViewTextBoxColumn Action;
        private DataGridViewTextBoxColumn ID;
        public FlowLayoutPanel pnlGeneral;
        private Panel pnlCluster;
        private Panel pnlPanel;
        private Panel pnlWhat;
        private Panel pnlActionSilence;
        private Panel pnlBlock;
        private Panel pnlLoop;
        private Panel pnlPuntoStart;
        private Panel pnlHow;
        private Panel pnlFor;
        private Panel pnlEventCode;
        private Panel pnlZoneAudio;
        public DataGridView dgZone;
        private Label lblSelectAllZone;
        private Button btnSelectAllZone;
        private Button btnCancel;
        private Button btnOk;
        private ImageList imageList2;
        private FlowLayoutPanel pnlZoneMask;
        private Label lblZonesMask;
        private Button btnEvacZonesMask;

        /// <summary>
        /// Sets each caption by looking up a pair of numeric keys in _DatiGlobali.StringheGlobali.
        /// Most keys sit under 204, and the two zone labels use 506. Call it after the controls
        /// exist and again whenever the language changes, since nothing else here refreshes these
        /// texts.
        /// </summary>
        private void ImpostaLingua() {
            this.lblLabel.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 101, true);
            this.lblCluster.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 102, true);
            this.lblPanel.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 103, true);
            this.lblWhat.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 104, true);
            this.lblListOBJAction.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 108, true);
            this.lblListAction.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 109, true);
            this.lblActionSilence.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true);
            this.lblBlock.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 150, true);
            this.lblLoop.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 151, true);
            this.lblPuntoStart.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true);
            this.lblHow.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 153, true);
            this.lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 154, true);
            this.lblEventCode.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 155, true);
            // Indexing Columns[0] throws ArgumentOutOfRangeException if the grid has no columns
            // yet.
            this.dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 156, true);
            this.lblSelectAllZone.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 103, true);
            this.lblZonesMask.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 102, true);//zone maschere
        }

        /// <summary>
        /// Builds the "What" list with string values "255", "0"–"3", "5", "8", "11" and "16"–"20",
        /// in that order. The Cluster and Panel arguments are not read here, so the list is the
        /// same for every panel. SelectedValue comes back as a string, and callers must parse it to
        /// get the number.
        /// </summary>
        public void riempiComboWhat(ref ComboBox cmb, byte Cluster, byte Panel) {
            System.Data.DataSet DtSetWhat = new System.Data.DataSet();
            DtSetWhat.Tables.Add();
            // Both columns are typed System.String, so every value in this list is stored and
            // returned as text. That holds even where the source is a number.
            System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            DtSetWhat.Tables[0].Columns.Add(valore);
            DtSetWhat.Tables[0].Columns.Add(descrizione);
            object[] riga = new object[2];
            riga = new object[2];
            // The "255" row comes first and uses the same caption key (204, 105) as the
            // "<seleziona>" placeholder rows in the block lists.
            riga[0] = "255";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "0";
            riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 101, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "1";
            riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 102, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "2";
            riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 103, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "3";
            riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 104, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            // The codes skip 4, 6, 7, 9 and 10. Only the listed values can be chosen from this
            // combo, whatever other codes the data may hold.
            riga = new object[2];riga[0] = "5";riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 106, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];riga[0] = "8";riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 109, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];riga[0] = "11";riga[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 112, true);
            DtSetWhat.Tables[0].Rows.Add(riga);

            #region specifiche_27pt_02d
            // Adds codes 16–20, whose captions come from key group 509 rather than 205.
            riga = new object[2];
            riga[0] = "16";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 100, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "17";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 101, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "18";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 102, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "19";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 103, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "20";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 104, true);
            DtSetWhat.Tables[0].Rows.Add(riga);
          #endregion specifiche_27pt_02d
          // The table is bound only after all rows are added, so the combo shows the full list at
          // once. Setting DataSource replaces whatever list the combo had before. DisplayMember
          // and ValueMember name the two columns created above and must match them exactly.
          cmb.DataSource = DtSetWhat.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            
        }//riempiComboWhat()

        /// <summary>
        /// Builds a numbered list. Values 0–7 are fixed entries. Each SD audio file i gets value
        /// i+10, each composed message i gets i+70, and each flash audio file i gets i+80. For
        /// example, the first SD file (i=0) gets value 10 and a caption made of string (503, 188),
        /// " 1 " and that file's label. The three ranges stay distinct only while SD_MEX_NUM is at
        /// most 60 and COMPOSED_MEX_NUM at most 10.
        /// </summary>
        public void riempiComboBlock_17(ref ComboBox cmb, byte Cluster, byte Panel) {
            // Any exception is caught and ignored, such as a Cluster or Panel index outside
            // LanCluster or Nodo, or a null label holder. The binding lines run last, so on
            // failure the combo keeps its previous list.
            try {
                System.Data.DataSet DtSetBlock = new System.Data.DataSet();
                DtSetBlock.Tables.Add();
                System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
                System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
                DtSetBlock.Tables[0].Columns.Add(valore);
                DtSetBlock.Tables[0].Columns.Add(descrizione);
                object[] riga = new object[2];
                // The switch covers exactly 0 through 7, so each of the eight fixed rows gets a
                // caption keyed 503/131 to 503/138.
                for (int z = 0; z < 8; z++) {
                    riga = new object[2];
                    // The integer z is put into a string column, and the DataTable stores it as
                    // its text form, for example "3".
                    riga[0] = z; switch (z) {
                    case 0: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 131, true); break;
                    case 1: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 132, true); break;
                    case 2: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 133, true); break;
                    case 3: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 134, true); break;
                    case 4: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135, true); break;
                    case 5: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 136, true); break;
                    case 6: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 137, true); break;
                    case 7: riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 138, true); break;
                    }
                    DtSetBlock.Tables[0].Rows.Add(riga);
                }
                for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++) {
                    riga = new object[2];
                    // The label is read from SdAudioFile at the same index i, so that array must
                    // have at least SD_MEX_NUM entries.
                    riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 188, true) + " " + (i + 1).ToString() + " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SdAudioFile[i].Label;
                    riga[0] = (i + 10);
                    DtSetBlock.Tables[0].Rows.Add(riga);
                }
                for (int i = 0; i < AnchiseGeneral.COMPOSED_MEX_NUM; i++) {
                    riga = new object[2];
                    // Composed message labels come from the panel's
                    // IFAMEVACModulePrg.ComposedMexPanelPrg array, indexed up to COMPOSED_MEX_NUM
                    // - 1.
                    riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 105, true) + " " + (i + 1).ToString() + " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Label;
                    riga[0] = (i + 70);
                    DtSetBlock.Tables[0].Rows.Add(riga);
                }
                for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++) {
                    riga = new object[2];
                    // Flash audio labels come from AudioFile, a different array from SdAudioFile,
                    // indexed up to FLASH_MEX_NUM - 1.
                    riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 187, true) + " " + (i + 1).ToString() + " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].AudioFile[i].Label;
                    riga[0] = (i + 80);
                    DtSetBlock.Tables[0].Rows.Add(riga);
                }
                // Binding happens inside the try, after every row is added. A failure anywhere
                // above therefore leaves the combo untouched rather than half filled.
                cmb.DataSource = DtSetBlock.Tables[0];
                cmb.DisplayMember = "Descrizione";
                cmb.ValueMember = "Valore";
            }catch(Exception) {

            }
        }//riempiComboBlock_17()

        /// <summary>
        /// Builds a two-entry list, "0" and "1", whose captions come from two different key groups
        /// (509 and 508). Cluster and Panel are not read, and there is no try block here.
        /// </summary>
        public void riempiComboBlock_18(ref ComboBox cmb, byte Cluster, byte Panel) {
            System.Data.DataSet DtSetBlock = new System.Data.DataSet();
            DtSetBlock.Tables.Add();
            System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            DtSetBlock.Tables[0].Columns.Add(valore);
            DtSetBlock.Tables[0].Columns.Add(descrizione);
            // cmb is only changed through its properties and is never reassigned, so the caller's
            // combo reference stays the same.
            object[] riga = new object[2];

            #region specifiche_27pt_02d
            riga = new object[2];
            riga[0] = "0";
            riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 121, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "1";
            riga[1] = StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 111, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            #endregion specifiche_27pt_02d

            cmb.DataSource = DtSetBlock.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";

        }//riempiComboBlock_18()

        /// <summary>
        /// Builds the block-type list with text keys instead of numbers: a "&lt;seleziona&gt;"
        /// placeholder followed by GROUP, ZONE, TIMER, EQUATION, NAC, PSU, RELE, 16IO and AUDIO
        /// SOURCE. Code reading SelectedValue must compare against these exact, case-sensitive
        /// strings.
        /// </summary>
        public void riempiComboBlock_0(ref ComboBox cmb, byte Cluster, byte Panel) {
            System.Data.DataSet DtSetBlock = new System.Data.DataSet();
            DtSetBlock.Tables.Add();
            System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            DtSetBlock.Tables[0].Columns.Add(valore);
            DtSetBlock.Tables[0].Columns.Add(descrizione);
            object[] riga = new object[2];
            riga = new object[2];
            // The placeholder row comes first, so a freshly bound combo shows it as the current
            // selection until the user picks a real block.
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "GROUP";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "ZONE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "TIMER";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 113, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "EQUATION";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 114, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            #region specifiche_33c
            // Adds the four block types NAC, PSU, RELE and 16IO, with captions 204/116–119. The
            // same four rows are repeated in riempiComboBlock_5.
            riga = new object[2];
            riga[0] = "NAC";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "PSU";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "RELE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "16IO";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            #endregion specifiche_33c
            riga = new object[2];
            // The AUDIO SOURCE caption is taken from key group 503, the group used for the audio
            // entries in riempiComboBlock_17.
            riga[0] = "AUDIO SOURCE";
            riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 100, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            cmb.DataSource = DtSetBlock.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            // The combo is enabled after binding, so a list that was disabled beforehand becomes
            // selectable once it has been filled.
            cmb.Enabled = true;
        }//riempiComboBlock_0()

        /// <summary>
        /// Builds a shorter block-type list: the placeholder, GROUP, NAC, PSU, RELE and 16IO. ZONE,
        /// TIMER, EQUATION and AUDIO SOURCE are left out. The keys and captions match the ones in
        /// riempiComboBlock_0, so the same comparison code can handle both lists.
        /// </summary>
        public void riempiComboBlock_5(ref ComboBox cmb, byte Cluster, byte Panel) {
            System.Data.DataSet DtSetBlock = new System.Data.DataSet();
            DtSetBlock.Tables.Add();
            System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            DtSetBlock.Tables[0].Columns.Add(valore);
            DtSetBlock.Tables[0].Columns.Add(descrizione);
            object[] riga = new object[2];
            #region specifiche_33c
            // Each key here uses the same caption key as its counterpart in riempiComboBlock_0.
            // Changing a caption key in one list without the other would show different text for
            // the same value.
            riga = new object[2];
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "GROUP";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "NAC";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "PSU";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "RELE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "16IO";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            cmb.DataSource = DtSetBlock.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
            #endregion specifiche_33c
        }//riempiComboBlock_5()

        /// <summary>
        /// Builds a three-entry list: the placeholder, ZONE and POINT. Only the POINT caption
        /// depends on the panel, chosen by its MODELLO string. There is no try block, so an
        /// out-of-range Cluster or Panel, or an unset _Ram_Globale, throws to the caller.
        /// </summary>
        public void riempiComboBlock_9(ref ComboBox cmb, byte Cluster, byte Panel) {
            System.Data.DataSet DtSetBlock = new System.Data.DataSet();
            DtSetBlock.Tables.Add();
            System.Data.DataColumn valore = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            DtSetBlock.Tables[0].Columns.Add(valore);
            DtSetBlock.Tables[0].Columns.Add(descrizione);
            object[] riga = new object[2];
            riga = new object[2];
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "ZONE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112, true);
            DtSetBlock.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "POINT";
            // The == comparison is ordinal and case-sensitive. A MODELLO that matches either of
            // the two model strings gets caption 204/115, and any other value, including different
            // casing, falls back to 253/102.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115, true);
            else riga[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102, true);
            // The POINT row is added after its caption is chosen, so its value is always "POINT"
            // whichever caption is shown.
            DtSetBlock.Tables[0].Rows.Add(riga);
            cmb.DataSource = DtSetBlock.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            // The combo is enabled after binding, as in the other block lists, so the freshly
            // filled list can be selected right away.
            cmb.Enabled = true;
        }//riempiComboBlock_9()
    }//ucActionIAS
}//PanelAnchise
