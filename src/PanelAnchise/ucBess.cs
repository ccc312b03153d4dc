using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise {
    /// <summary>
    /// All reads and writes go through LanCluster[_A[0]].Nodo[_A[1]], with BessPrg[_A[9]] picking
    /// the edited entry and LinePrg[_A[5]] the line shown in the editor, so callers must pass an
    /// array whose entries are valid indices into those arrays.
    /// </summary>
    public class ucBess : UserControl {

        /// <summary>
        /// Designer container that owns the two image lists and the tooltip; Dispose releases it
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        /// <summary>
        /// When true, OnHandleDestroyed copies the form back into the structure; a caller sets it
        /// to false to close the control without writing anything back.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The instance created here is replaced in the constructor by _Main._DatiGlobali, so every
        /// string lookup uses the main form's tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Index (0 to 9) of the line whose program is currently loaded in comm_line, or -1 for
        /// none; ReleToStruct writes the editor back into LinePrg[oldRow], so it must always name
        /// the line actually on screen.
        /// </summary>
        public int oldRow = -1;
        public int selectedIndex = 0;
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private Panel pnlMain; 
        private Label lblSn;
        private Label txtSn;
        private ImageList imgSchede;
        private Panel pnlFill;
        private Panel panel1;
        private Panel pnlRele;
        /// <summary>
        /// The ten line icons pcbLine1 to pcbLine10 carry Tags "0" to "9", so an icon's name number
        /// is its Tag plus one; both pcbRele_Click and Load rely on that to find icons with
        /// Controls.Find.
        /// </summary>
        private PictureBox pcbLine1;
        private PictureBox pcbLine2;
        private PictureBox pcbLine4;
        private PictureBox pcbLine3;
        private PictureBox pcbLine8;
        private PictureBox pcbLine7;
        private PictureBox pcbLine6;
        private PictureBox pcbLine5;
        private PictureBox pcbLine10;
        private PictureBox pcbLine9;
        private ImageList imageList1;
        private Panel pnlLeft;
        private Panel pnlNacSettings;
        /// <summary>
        /// Shared editor for all ten lines: each line switch reloads it rather than creating a new
        /// one, so its state belongs to whichever line oldRow names.
        /// </summary>
        private ucCommonLinePrg comm_line;
        private FlowLayoutPanel flpRight;
        private Panel pnlGroup;
        private Button btnGroupToExt;
        private Label lblGroup;
        private PictureBox pictureBox2;
        private Label lblEstinzioni;
        private Panel panel10;
        private Label lblGroupByExt;
        private PictureBox pictureBox3;
        private Label lblGroupToExt;
        private Panel panel9;
        private Panel panel8;
        private TextBox txtGroupToExt;
        private Button btnViewInG6;
        private Panel panel7;
        private Button btnViewInG8;
        private Button btnViewInG5;
        private Panel panel6;
        private Button btnViewInG4;
        private Panel panel5;
        private Button btnViewInG3;
        private Panel panel4;
        private Button btnViewInG2;
        private ComboBox cmbLvByFault;
        private Button btnViewInG1;
        private Button btnGroupByPreExt;
        private ComboBox cmbLvByExternalStop;
        private Button btnGroupByAutoExt;
        private ComboBox cmbLvByManualStop;
        private Label lblGroupByManualExt;
        private Button btnGroupByExt;
        private Label lblGroupByAutoExt;
        private ComboBox cmbLvByManualExt;
        private Button btnGroupByManualExt;
        private TextBox txtGroupByPreExt;
        private ComboBox cmbLvByAutoExt;
        private TextBox txtGroupByAutoExt;
        private Label lblGroupByManualStop;
        private ComboBox cmbLvByPreExt;
        private Label lblGroupByPreExt;
        private Button btnGroupByManualStop;
        private ComboBox cmbLvByExt;
        private Button btnViewInG7;
        private Label lblGroupByExternalStop;
        private Label lblGroupByFault;
        private Button btnGroupByExternalStop;
        private Button btnGroupByFault;
        private TextBox txtGroupByManualExt;
        private TextBox txtGroupByExt;
        private TextBox txtGroupByManualStop;
        private TextBox txtGroupByExternalStop;
        private TextBox txtGroupByFault;
        private Panel pnlAction;
        private Button btnActionOnManualExt;
        private Button btnActionOnAutoExt;
        private Button btnActionOnPreExt;
        private Button btnActionOnExt;
        private Label lblAction;
        private PictureBox splitter1;
        private Label lblActionOnExt;
        private ComboBox cmbActionOnPreExt;
        private Label lblActionOnAutoExt;
        private ComboBox cmbActionOnManualExt;
        private Label lblActionOnPreExt;
        private ComboBox cmbActionOnAutoExt;
        private ComboBox cmbActionOnExt;
        private Label lblActionOnManualExt;
        private Panel pnlGroupIn;
        private FlowLayoutPanel flwExtpanelOnly;
        private ToolTip toolTip1;
        private Panel panel2;

        /// <summary>
        /// Captures the context, applies texts and colours, then builds the line editor and fills
        /// the combos; the structure is not read into the controls until Load.
        /// </summary>
        public ucBess(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A) {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // From here on all StringheFunct lookups in this control read the main form's string
            // tables.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();

            // The editor is created after texts and colours are set; its general panel fills the
            // left settings area and its pnlIn sits in the right flow panel, which ucBess_Resize
            // hides on narrow layouts.
            comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
            comm_line._tipoCline = 6; // imposto a modulo BESS
            pnlNacSettings.Controls.Add(comm_line.pnlGeneral);
            flpRight.Controls.Add(comm_line.pnlIn);
            comm_line.pnlGeneral.Dock = DockStyle.Fill;
            flpRight.Refresh();
            comm_line.Refresh();

            // The combos are filled here, before Load, because StructToGruppi and StructToForm
            // select entries by SelectedValue, which only matches once the bound rows exist.
            RiempiAzione(ref cmbActionOnExt);
            RiempiAzione(ref cmbActionOnPreExt);
            RiempiAzione(ref cmbActionOnAutoExt);
            RiempiAzione(ref cmbActionOnManualExt);
            RiempiComboLevel(ref cmbLvByExt);
            RiempiComboLevel(ref cmbLvByManualExt);
            RiempiComboLevel(ref cmbLvByFault);
            RiempiComboLevel(ref cmbLvByManualStop);
            RiempiComboLevel(ref cmbLvByPreExt);
            RiempiComboLevel(ref cmbLvByExternalStop);
            RiempiComboLevel(ref cmbLvByAutoExt);
            // The action panel is hidden, yet its combos are still filled here and still written
            // back by FormToStruct.
            pnlAction.Visible = false;
        }


        /// <summary>
        /// Binds cb to a fresh two-column table: value column "Indice" and display column
        /// "Descrizione", both strings, giving 101 rows in total.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb) {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dcIndex = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcValue = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIndex);
            ds.Tables[0].Columns.Add(dcValue);

            object[] objRow = new object[2];
            objRow = new object[2];
            // First row, at SelectedIndex 0, has value "65535"; StructToForm selects it when a
            // stored action is 65535, and btnActionOn_Click returns to it after a cancelled
            // dialog.
            objRow[0] = "65535";
            objRow[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122);
            ds.Tables[0].Rows.Add(objRow);
            // One row per slot 0 to 99 of ActionOfAction[0].Action, with the integer index stored
            // as its string form, so slot 7 gets value "7".
            for (int i = 0; i < 100; i++) {
                objRow = new object[2];
                objRow[0] = i;
                // Slots whose ActionElement.What is 255 get string 112 of table 300 and a space in
                // front of their label; for example, a slot with What 255 and Label "X" shows
                // "<string> X", while other slots show only the label.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255) {
                    objRow[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112) + " ";
                }
                objRow[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                ds.Tables[0].Rows.Add(objRow);
            }
            // Binding a new table replaces the previous list, which is why btnActionOn_Click can
            // call this again to pick up labels changed in the action dialog.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }


        /// <summary>
        /// Binds cb to five rows of table 142: value "255" with string 158, then values "0" to "3"
        /// with strings 177 to 180; a stored level of 2 becomes "2" in StructToGruppi and selects
        /// the row showing string 179.
        /// </summary>
        public void RiempiComboLevel(ref ComboBox cb) {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dcIndex = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcValue = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIndex);
            ds.Tables[0].Columns.Add(dcValue);

            object[] objRow = new object[2];
            objRow = new object[2];
            objRow[0] = "255";
            objRow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158);
            ds.Tables[0].Rows.Add(objRow);

            objRow = new object[2];
            // The integer is stored in a string column, so the row value becomes "0" and matches
            // level.ToString() in StructToGruppi.
            objRow[0] = 0;
            objRow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 177);
            ds.Tables[0].Rows.Add(objRow);

            objRow = new object[2];
            objRow[0] = 1;
            objRow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 178);
            ds.Tables[0].Rows.Add(objRow);


            objRow = new object[2];
            objRow[0] = 2;
            objRow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 179);
            ds.Tables[0].Rows.Add(objRow);

            // The same array is reused for value 3; Rows.Add copies its values into a new row, so
            // the row added before keeps value 2.
            objRow[0] = 3;
            objRow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 180);
            ds.Tables[0].Rows.Add(objRow);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Load order: group slots and levels, then actions and title, then the first line program,
        /// and finally the selected icon and oldRow.
        /// </summary>
        private void ucModuleLoop_Load(object sender, EventArgs e) {
            StructToGruppi();
            StructToForm();

            int index = 0;
            if (_A[8] >= 0) {
                _A[8] = 0;
                StructToRele(_A[8]);
                index = _A[8];
            } 
            else {
                StructToRele(0);
                index = 0;

            }

            // Marks the matching icon (index 0 → "pcbLine1") red and records it in oldRow, so the
            // first icon click saves this line before switching.
            PictureBox pcb = (PictureBox)Controls.Find("pcbLine" + Convert.ToString(index + 1), true)[0];
            pcb.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_red;
            pcb.Refresh();
            oldRow = index;
        }

        /// <summary>
        /// Each label text is looked up by a table number and an entry number in the global string
        /// tables; the designer placeholders starting with "_" are overwritten here.
        /// </summary>
        private void ImpostaLingua() {
            lblSn.Text = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100);
            lblAction.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 122);
            lblGroupByExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 137);
            lblGroupByPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 138);
            lblGroupByAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 139);
            lblGroupByManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 140);
            lblGroupByManualStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 141);
            lblGroupByExternalStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 142);
            lblGroupByFault.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 143);
            lblGroupToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 144);
            lblActionOnExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 145);
            lblActionOnPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 146);
            lblActionOnAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 147);
            lblActionOnManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 148);
            lblEstinzioni.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 121);
            lblGroup.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 125);
        }


        /// <summary>
        /// Counts the groups in a chain starting at id by following NextGroup until the value
        /// 65535; for example, id 3 → NextGroup 7 → NextGroup 65535 gives 2, and id 65535 gives 0.
        /// </summary>
        public int CaricaNumGruppi(int id) {
            bool fine = true;
            int i = id;
            int Incr1 = 0;
            int cnt = 0;
            while (fine) {
                // 65535 ends the chain, so it is never used to index GrupList.
                if (i != 65535) {
                    int GroupId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId;
                    cnt++;
                    i = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].NextGroup;
                }
                else fine = false;
                Incr1++;
                // The loop stops after 10000 steps even if the chain never reaches 65535, so a
                // cyclic chain returns at most 10000 instead of hanging.
                if (Incr1 >= 10000) fine = false;
            }
            return cnt;
        }

        /// <summary>
        /// Cases 1 to 8 match the Tag values of the group buttons and the switch in
        /// lblGroupToExt_Click, so a slot's number must stay the same in all three places.
        /// </summary>
        public void StructToGruppi() {
            for (int i = 1; i < 9; i++) {
                switch (i) {
                    case 1:
                        // The byte level is matched as a string against the "Indice" values filled
                        // by RiempiComboLevel; a level outside 0 to 3 and other than 255 matches
                        // no row.
                        cmbLvByExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExt.ToString();
                        // If ControllaLivelloUser passes for level 0, the raw group id is shown in
                        // the text box; otherwise the text box and edit button are hidden and a
                        // view button shows an icon for how many groups the chain holds.
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt);
                        }
                        else {
                            txtGroupByExt.Visible = false;
                            btnGroupByExt.Visible = false;
                            btnViewInG1.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt);
                            // The icon depends on CaricaNumGruppi: 0 groups gives group_no_select,
                            // 1 gives group_select_1, and 2 or more give group_select_multi.
                            if (res == 0) btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 2:
                        cmbLvByPreExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByPreExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByPreExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt);
                        }
                        else {
                            txtGroupByPreExt.Visible = false;
                            btnGroupByPreExt.Visible = false;
                            btnViewInG2.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt);
                            if (res == 0) btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 3:
                        cmbLvByAutoExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByAutoExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByAutoExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt);
                        }
                        else {
                            txtGroupByAutoExt.Visible = false;
                            btnGroupByAutoExt.Visible = false;
                            btnViewInG3.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt);
                            if (res == 0) btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 4:
                        cmbLvByManualExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByManualExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt);
                        }
                        else {
                            txtGroupByManualExt.Visible = false;
                            btnGroupByManualExt.Visible = false;
                            btnViewInG4.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt);
                            if (res == 0) btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 5:
                        cmbLvByManualStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualStop.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByManualStop.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop);
                        }
                        else {
                            txtGroupByManualStop.Visible = false;
                            btnGroupByManualStop.Visible = false;
                            btnViewInG5.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop);
                            if (res == 0) btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 6:
                        cmbLvByExternalStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExternalStop.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByExternalStop.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop);
                        }
                        else {
                            txtGroupByExternalStop.Visible = false;
                            btnGroupByExternalStop.Visible = false;
                            btnViewInG6.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop);
                            if (res == 0) btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    case 7:
                        cmbLvByFault.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByFault.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupByFault.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault);
                        }
                        else {
                            txtGroupByFault.Visible = false;
                            btnGroupByFault.Visible = false;
                            btnViewInG7.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault);
                            if (res == 0) btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                    // Slot 8 (GroupToExt) has no level combo, so only its group id or view button
                    // is set.
                    case 8:
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                            txtGroupToExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt);
                        }
                        else {
                            txtGroupToExt.Visible = false;
                            btnGroupToExt.Visible = false;
                            btnViewInG8.Visible = true;
                            int res = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt);
                            if (res == 0) btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
                            else if (res == 1) btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_1;
                            else if (res > 0) btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_select_multi;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the shared default colours to the main panel, then forces a redraw.
        /// </summary>
        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Copies the seven level combos and the four action combos into the edited entry;
        /// OnHandleDestroyed calls it before the line is saved.
        /// </summary>
        public void FormToStruct() {
            // SelectedValue holds strings such as "2" or "255", all of which fit in a byte; these
            // writes are outside the try, so an exception here reaches the caller.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());

            // A value of "65535" fits UInt16; an exception here is swallowed, leaving the level
            // fields and any earlier action fields already written.
            try {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnExt = Convert.ToUInt16(cmbActionOnExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnPreExt = Convert.ToUInt16(cmbActionOnPreExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnAutoExt = Convert.ToUInt16(cmbActionOnAutoExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnManualExt = Convert.ToUInt16(cmbActionOnManualExt.SelectedValue);
            }
            catch { }
        }

        /// <summary>
        /// Selects the stored actions by their string form and sets the title from the entry's
        /// label.
        /// </summary>
        public void StructToForm() {
            cmbActionOnExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnExt);
            cmbActionOnPreExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnPreExt);
            cmbActionOnAutoExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnAutoExt);
            cmbActionOnManualExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.ActionOnManualExt);
            // Shows the label with a 1-based entry number; for example, Label "B1" with _A[9] = 2
            // gives "B1 (3)".
            txtSn.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].Label + " (" + (_A[9] + 1).ToString() + ")";
        }

        /// <summary>
        /// The parameter shadows the field; a negative value means no line is loaded yet, so
        /// nothing is saved.
        /// </summary>
        private void ReleToStruct(int oldRow) {
            if (oldRow < 0) return;
            //faccio il salvataggio dei dettagli sulla attuale
            comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[oldRow]);
        }

        /// <summary>
        /// Loads line index into the shared editor; any exception is logged as an error and leaves
        /// the editor as it was at the point of failure.
        /// </summary>
        private void StructToRele(int index) {
            try {
                if (index < 0) return;

                // The index is set in both the editor's _A and this control's _A before loading,
                // because the next two calls and the later ReleToStruct rely on it.
                comm_line._A[5] = index;
                _A[5] = index;

                // The editor is prepared with LoadComLinePrg before the line's values are pushed
                // into it.
                comm_line.LoadComLinePrg();
                comm_line.StructToForm( _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]]);
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fills the list with the strings "1" to "50", giving text i + 1 for positions 0 to 49.
        /// </summary>
        private void RiempiComboAddress(ref ComboBox cmbAddress) {
            cmbAddress.Items.Clear();
            for (int i = 0; i < 50; i++) cmbAddress.Items.Add(Convert.ToString(i + 1));
        }

        /// <summary>
        /// Switches the editor to the clicked line: all icons turn white, the clicked one red, the
        /// old line is saved, and the new one is loaded.
        /// </summary>
        private void pcbRele_Click(object sender, EventArgs e) {
            ResetButtonBackColor();
            PictureBox pcb = (PictureBox)sender;
            pcb.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_red;
            // The Tag gives the 0-based line index, 0 to 9 for the designer icons.
            byte index = Convert.ToByte(pcb.Tag.ToString());
            // The previous line is saved before oldRow moves, otherwise edits in the editor would
            // be lost when StructToRele overwrites it.
            if (oldRow >= 0) {
                //Faccio il salvataggio
                ReleToStruct(oldRow);

                // Looks up the previous icon by name (oldRow 4 → "pcbLine5") and only touches it
                // if found; the pcb variable now refers to the old icon.
                if (Controls.Find("pcbLine" + Convert.ToString(oldRow + 1), true).Length != 0) {
                    pcb = (PictureBox)Controls.Find("pcbLine" + Convert.ToString(oldRow + 1), true)[0]; ;
                    pcb.BackColor = Color.Transparent;
                    pcb.Refresh();
                }
                //riassegno
                oldRow = index;
            }
            else oldRow = index;


            // Loads the new line after oldRow already names it, so the next save goes to the right
            // line.
            StructToRele(index);
        }

        /// <summary>
        /// Hover turns the icon red and sets its tooltip to string 101 plus the Tag from table 525;
        /// for example, pcbLine3 with Tag "2" uses entry 103.
        /// </summary>
        private void pcbRele_MouseMove(object sender, MouseEventArgs e) {
            try {
                PictureBox pcb = (PictureBox)sender;
                pcb.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_red;
                string indice = pcb.Tag.ToString();
                toolTip1.SetToolTip(pcb, StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 101 + Convert.ToInt32(indice)));
            }
            catch (Exception ex) {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Turns the icon white on leave unless it is the selected line, and does nothing while no
        /// line is selected (oldRow -1).
        /// </summary>
        private void pcbRele_MouseLeave(object sender, EventArgs e) {
            try {
                PictureBox pcb = (PictureBox)sender;
                byte index0 = Convert.ToByte(pcb.Tag.ToString());
                if (oldRow != index0 && oldRow != -1) pcb.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;

            }
            catch (Exception ex) {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Sets all ten icons to the white image; pcbRele_Click calls it before marking the clicked
        /// one red.
        /// </summary>
        private void ResetButtonBackColor() {
            pcbLine1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine3.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine4.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine5.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine6.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine7.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine8.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine9.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbLine10.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Writes levels, actions and the current line back while the child controls still exist,
        /// before the base handler runs; AggiornaStruttura false skips both writes.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            if (AggiornaStruttura) {
                FormToStruct();
                //faccio il salvataggio
                ReleToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Chooses between a one-column and a two-column layout from the main panel's width.
        /// </summary>
        private void ucBess_Resize(object sender, EventArgs e)
        {

            // Mono lays the view out at the end of InitializeComponent, before the line editor exists.
            if (comm_line == null) return;
            // Below 1200 pixels the editor is told to use one column and the right flow panel is
            // hidden; for example, a width of 1100 gives singleCol true.
            bool singleCol = pnlMain.Size.Width < 1200;
            comm_line.MoveAllToSingleCol(singleCol);

            flpRight.Visible = !singleCol;
            // Keeps the editor's right panel as tall as its flow panel.
            comm_line.pnlIn.Height = flpRight.Height;



        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared Click handler for the eight group buttons and the eight view buttons; their Tag 1
        /// to 8 picks the group slot, opens the group list dialog on it, then refreshes the
        /// display.
        /// </summary>
        private void lblGroupToExt_Click(object sender, EventArgs e)
        {


            // Tag stays 0 if the sender is neither a MetroButton nor a Button.
            int tag = 0;
            MetroFramework.Controls.MetroButton btn = null;
            Button btClass = null;
            if (sender is MetroFramework.Controls.MetroButton)
            {
                btn = ((MetroFramework.Controls.MetroButton)sender);
                tag = Convert.ToInt32(btn.Tag.ToString());
            }
            else if (sender is Button) { 
                btClass = sender as Button;
                tag = Convert.ToInt32(btClass.Tag.ToString());
            }

            // A tag outside 1 to 8 leaves Group at 1.
            int Group = 1;


            switch (tag)
            {
                case 1:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt;
                    break;
                case 2:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt;
                    break;
                case 3:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt;
                    break;
                case 4:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt;
                    break;
                case 5:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop;
                    break;
                case 6:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop;
                    break;
                case 7:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault;
                    break;
                case 8:
                    Group = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt;
                    break;
            }


            // Fills the main form's shared pubCommnLine fields before the dialog opens, with
            // loopModulo set to the edited entry index _A[9].
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = _A[9];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            // Slots map to type codes 30 to 37; for example, tag 1 gives 30 and tag 8 gives 37.
            _Main.pubCommnLine.tipo = tag + 29;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;
            // Only slot 8 (GroupToExt) passes 1; slots 1 to 7 pass 0.
            int visCup = tag < 8 ? 0 : 1;
            // The dialog gets the structure by ref together with this control's _A and the slot's
            // first group id.
            FormGroupList fgLst = new FormGroupList(ref _Ram_Globale, _DatiGlobali, Group, visCup, _Main, 0);
            fgLst._A = _A;
            fgLst.indiceCommonline = 0;
            if (sender is MetroFramework.Controls.MetroButton)
                fgLst.Location = new System.Drawing.Point(btn.Left, btn.Top);
            else if (sender is Button)
                fgLst.Location = new System.Drawing.Point(btClass.Left, btClass.Top);
                    

            // Blocks until the dialog closes, so the refresh below sees whatever the dialog left
            // in the structure.
            fgLst.ShowDialog();

            // This branch runs only for MetroButton senders; it derives the text box name from the
            // button name, so "btnGroupByExt" maps to "txtGroupByExt".
            if (sender is MetroFramework.Controls.MetroButton) { 
                if (Controls.Find("txt" + btn.Name.Replace("btn", ""), true).Length != 0) { 

                    TextBox txtg = (TextBox)Controls.Find("txt" + btn.Name.Replace("btn", ""), true)[0];
                    switch (tag)
                    {
                        case 1:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt);
                            break;
                        case 2:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt);
                            break;
                        case 3:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt);
                            break;
                        case 4:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt);
                            break;
                        case 5:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop);
                            break;
                        case 6:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop);
                            break;
                        case 7:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault);
                            break;
                        case 8:
                            txtg.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt);
                            break;
                    }


                }
            }
            // The level combos are copied into the structure first, because StructToGruppi resets
            // them from the structure and would otherwise discard unsaved level choices.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());
            // Re-reads group ids and counts so the text boxes and view-button icons reflect the
            // chain after the dialog.
            StructToGruppi();
        }

        /// <summary>
        /// Opens the action dialog for the action slot chosen by the button Tag (1 to 4), then
        /// rebinds that combo and selects the dialog's result.
        /// </summary>
        private void btnActionOn_Click(object sender, EventArgs e)
        {
            // Both stay -1 if the sender's Tag or the combo value cannot be converted; index -1 is
            // then passed to the dialog.
            int index = -1;
            int tag = -1;
            try { 
                Button btn = (Button)sender;
                tag = Convert.ToInt32(btn.Tag);
                switch (tag) { 
                    case 1: index = Convert.ToInt32(cmbActionOnExt.SelectedValue);
                        break;
                    case 2: index = Convert.ToInt32(cmbActionOnPreExt.SelectedValue);
                        break;
                    case 3: index = Convert.ToInt32(cmbActionOnAutoExt.SelectedValue);
                        break;
                    case 4: index = Convert.ToInt32(cmbActionOnManualExt.SelectedValue);
                        break;
                }
            }
            catch(Exception ex) { 
                logger.Error(ex.Message);
            }

            try {
                FormDialogAction fda = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, index,_Main.ModalitaIAS);
                fda.ShowDialog();
                // A cancel restores the first row ("65535") only when the combo did not hold a
                // real action; for example, index 65535 with Cancel resets the combo, while index
                // 12 with Cancel falls through and reselects IndexAction.
                if (fda.DialogResult == DialogResult.Cancel && !(index >= 0 && index <100) )
                {
                    switch (tag) { 
                        case 1:
                            cmbActionOnExt.SelectedIndex = 0;
                            break;
                        case 2:
                            cmbActionOnPreExt.SelectedIndex = 0;
                            break;
                        case 3:
                            cmbActionOnAutoExt.SelectedIndex = 0;
                            break;
                        case 4:
                            cmbActionOnManualExt.SelectedIndex = 0;
                            break;
                    }
                    return;
                }

                // The combo is rebuilt before selecting, so labels and What changes made in the
                // dialog show, and IndexAction is matched as a string against the new rows.
                switch (tag)
                {
                    case 1:
                        RiempiAzione(ref cmbActionOnExt);
                        cmbActionOnExt.SelectedValue = Convert.ToString(fda.IndexAction);
                        break;
                    case 2:
                        RiempiAzione(ref cmbActionOnPreExt);
                        cmbActionOnPreExt.SelectedValue = Convert.ToString(fda.IndexAction);
                        break;
                    case 3:
                        RiempiAzione(ref cmbActionOnAutoExt);
                        cmbActionOnAutoExt.SelectedValue = Convert.ToString(fda.IndexAction);
                        break;
                    case 4:
                        RiempiAzione(ref cmbActionOnManualExt);
                        cmbActionOnManualExt.SelectedValue = Convert.ToString(fda.IndexAction);
                        break;
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }



        /// <summary>
        /// Releases the designer container along with the base control resources.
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
        /// Builds the designer layout: icons pcbLine1 to pcbLine10 (Tags 0 to 9) go to the three
        /// pcbRele handlers, group and view buttons (Tags 1 to 8) go to lblGroupToExt_Click, action
        /// buttons (Tags 1 to 4) go to btnActionOn_Click, and Load and Resize are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBess));
            txtSn = new Label();
            lblSn = new Label();
            imgSchede = new ImageList(components);
            imageList1 = new ImageList(components);
            pnlMain = new Panel();
            flpRight = new FlowLayoutPanel();
            pnlFill = new Panel();
            panel1 = new Panel();
            flwExtpanelOnly = new FlowLayoutPanel();
            pnlGroup = new Panel();
            panel2 = new Panel();
            lblGroup = new Label();
            pictureBox2 = new PictureBox();
            panel10 = new Panel();
            lblGroupByExt = new Label();
            panel9 = new Panel();
            panel8 = new Panel();
            btnViewInG6 = new Button();
            panel7 = new Panel();
            btnViewInG5 = new Button();
            panel6 = new Panel();
            btnViewInG4 = new Button();
            panel5 = new Panel();
            btnViewInG3 = new Button();
            panel4 = new Panel();
            btnViewInG2 = new Button();
            cmbLvByFault = new ComboBox();
            btnViewInG1 = new Button();
            btnGroupByPreExt = new Button();
            cmbLvByExternalStop = new ComboBox();
            btnGroupByAutoExt = new Button();
            cmbLvByManualStop = new ComboBox();
            lblGroupByManualExt = new Label();
            btnGroupByExt = new Button();
            lblGroupByAutoExt = new Label();
            cmbLvByManualExt = new ComboBox();
            btnGroupByManualExt = new Button();
            txtGroupByPreExt = new TextBox();
            cmbLvByAutoExt = new ComboBox();
            txtGroupByAutoExt = new TextBox();
            lblGroupByManualStop = new Label();
            cmbLvByPreExt = new ComboBox();
            lblGroupByPreExt = new Label();
            btnGroupByManualStop = new Button();
            cmbLvByExt = new ComboBox();
            btnViewInG7 = new Button();
            lblGroupByExternalStop = new Label();
            lblGroupByFault = new Label();
            btnGroupByExternalStop = new Button();
            btnGroupByFault = new Button();
            txtGroupByManualExt = new TextBox();
            txtGroupByExt = new TextBox();
            txtGroupByManualStop = new TextBox();
            txtGroupByExternalStop = new TextBox();
            txtGroupByFault = new TextBox();
            pnlGroupIn = new Panel();
            btnViewInG8 = new Button();
            btnGroupToExt = new Button();
            lblGroupToExt = new Label();
            lblEstinzioni = new Label();
            txtGroupToExt = new TextBox();
            pictureBox3 = new PictureBox();
            pnlAction = new Panel();
            btnActionOnManualExt = new Button();
            btnActionOnAutoExt = new Button();
            btnActionOnPreExt = new Button();
            btnActionOnExt = new Button();
            lblAction = new Label();
            splitter1 = new PictureBox();
            lblActionOnExt = new Label();
            cmbActionOnPreExt = new ComboBox();
            lblActionOnAutoExt = new Label();
            cmbActionOnManualExt = new ComboBox();
            lblActionOnPreExt = new Label();
            cmbActionOnAutoExt = new ComboBox();
            cmbActionOnExt = new ComboBox();
            lblActionOnManualExt = new Label();
            pnlRele = new Panel();
            pcbLine10 = new PictureBox();
            pcbLine9 = new PictureBox();
            pcbLine8 = new PictureBox();
            pcbLine7 = new PictureBox();
            pcbLine6 = new PictureBox();
            pcbLine5 = new PictureBox();
            pcbLine1 = new PictureBox();
            pcbLine2 = new PictureBox();
            pcbLine4 = new PictureBox();
            pcbLine3 = new PictureBox();
            pnlLeft = new Panel();
            pnlNacSettings = new Panel();
            toolTip1 = new ToolTip(components);
            pnlMain.SuspendLayout();
            pnlFill.SuspendLayout();
            panel1.SuspendLayout();
            flwExtpanelOnly.SuspendLayout();
            pnlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            pnlGroupIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitter1).BeginInit();
            pnlRele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pcbLine10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine3).BeginInit();
            pnlLeft.SuspendLayout();
            SuspendLayout();
            // 
            // txtSn
            // 
            txtSn.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point);
            txtSn.ForeColor = Color.DimGray;
            txtSn.Location = new Point(192, 0);
            txtSn.Name = "txtSn";
            txtSn.Size = new Size(193, 17);
            txtSn.TabIndex = 34;
            txtSn.Text = "_Serial Number";
            // 
            // lblSn
            // 
            lblSn.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lblSn.ForeColor = Color.DimGray;
            lblSn.Location = new Point(21, 1);
            lblSn.Name = "lblSn";
            lblSn.Size = new Size(160, 17);
            lblSn.TabIndex = 0;
            lblSn.Text = "_Serial Number";
            lblSn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // imgSchede
            // 
            imgSchede.ImageStream = (ImageListStreamer)resources.GetObject("imgSchede.ImageStream");
            imgSchede.TransparentColor = Color.Magenta;
            imgSchede.Images.SetKeyName(0, "modulo 4rele-01.png");
            imgSchede.Images.SetKeyName(1, "modulo 4io-01.png");
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Magenta;
            imageList1.Images.SetKeyName(0, "Nac_.png");
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.WhiteSmoke;
            pnlMain.Controls.Add(flpRight);
            pnlMain.Controls.Add(pnlFill);
            pnlMain.Controls.Add(pnlLeft);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(1305, 600);
            pnlMain.TabIndex = 24;
            // 
            // flpRight
            // 
            flpRight.BackColor = Color.Transparent;
            flpRight.Dock = DockStyle.Left;
            flpRight.ForeColor = Color.DimGray;
            flpRight.Location = new Point(945, 0);
            flpRight.Margin = new Padding(0);
            flpRight.Name = "flpRight";
            flpRight.Padding = new Padding(0, 30, 0, 0);
            flpRight.Size = new Size(414, 600);
            flpRight.TabIndex = 213;
            // 
            // pnlFill
            // 
            pnlFill.Controls.Add(panel1);
            pnlFill.Dock = DockStyle.Left;
            pnlFill.Location = new Point(365, 0);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new Size(580, 600);
            pnlFill.TabIndex = 214;
            // 
            // panel1
            // 
            panel1.Controls.Add(flwExtpanelOnly);
            panel1.Controls.Add(lblSn);
            panel1.Controls.Add(txtSn);
            panel1.Controls.Add(pnlRele);
            panel1.Dock = DockStyle.Fill;
            panel1.ForeColor = Color.Black;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(580, 600);
            panel1.TabIndex = 28;
            // 
            // flwExtpanelOnly
            // 
            flwExtpanelOnly.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            flwExtpanelOnly.AutoScroll = true;
            flwExtpanelOnly.Controls.Add(pnlGroup);
            flwExtpanelOnly.Controls.Add(pnlGroupIn);
            flwExtpanelOnly.Controls.Add(pnlAction);
            flwExtpanelOnly.Location = new Point(21, 236);
            flwExtpanelOnly.Name = "flwExtpanelOnly";
            flwExtpanelOnly.Size = new Size(473, 365);
            flwExtpanelOnly.TabIndex = 194;
            // 
            // pnlGroup
            // 
            pnlGroup.AutoScroll = true;
            pnlGroup.BackColor = Color.Transparent;
            pnlGroup.Controls.Add(panel2);
            pnlGroup.Controls.Add(lblGroup);
            pnlGroup.Controls.Add(pictureBox2);
            pnlGroup.Controls.Add(panel10);
            pnlGroup.Controls.Add(lblGroupByExt);
            pnlGroup.Controls.Add(panel9);
            pnlGroup.Controls.Add(panel8);
            pnlGroup.Controls.Add(btnViewInG6);
            pnlGroup.Controls.Add(panel7);
            pnlGroup.Controls.Add(btnViewInG5);
            pnlGroup.Controls.Add(panel6);
            pnlGroup.Controls.Add(btnViewInG4);
            pnlGroup.Controls.Add(panel5);
            pnlGroup.Controls.Add(btnViewInG3);
            pnlGroup.Controls.Add(panel4);
            pnlGroup.Controls.Add(btnViewInG2);
            pnlGroup.Controls.Add(cmbLvByFault);
            pnlGroup.Controls.Add(btnViewInG1);
            pnlGroup.Controls.Add(btnGroupByPreExt);
            pnlGroup.Controls.Add(cmbLvByExternalStop);
            pnlGroup.Controls.Add(btnGroupByAutoExt);
            pnlGroup.Controls.Add(cmbLvByManualStop);
            pnlGroup.Controls.Add(lblGroupByManualExt);
            pnlGroup.Controls.Add(btnGroupByExt);
            pnlGroup.Controls.Add(lblGroupByAutoExt);
            pnlGroup.Controls.Add(cmbLvByManualExt);
            pnlGroup.Controls.Add(btnGroupByManualExt);
            pnlGroup.Controls.Add(txtGroupByPreExt);
            pnlGroup.Controls.Add(cmbLvByAutoExt);
            pnlGroup.Controls.Add(txtGroupByAutoExt);
            pnlGroup.Controls.Add(lblGroupByManualStop);
            pnlGroup.Controls.Add(cmbLvByPreExt);
            pnlGroup.Controls.Add(lblGroupByPreExt);
            pnlGroup.Controls.Add(btnGroupByManualStop);
            pnlGroup.Controls.Add(cmbLvByExt);
            pnlGroup.Controls.Add(btnViewInG7);
            pnlGroup.Controls.Add(lblGroupByExternalStop);
            pnlGroup.Controls.Add(lblGroupByFault);
            pnlGroup.Controls.Add(btnGroupByExternalStop);
            pnlGroup.Controls.Add(btnGroupByFault);
            pnlGroup.Controls.Add(txtGroupByManualExt);
            pnlGroup.Controls.Add(txtGroupByExt);
            pnlGroup.Controls.Add(txtGroupByManualStop);
            pnlGroup.Controls.Add(txtGroupByExternalStop);
            pnlGroup.Controls.Add(txtGroupByFault);
            pnlGroup.Location = new Point(3, 3);
            pnlGroup.Name = "pnlGroup";
            pnlGroup.Size = new Size(431, 383);
            pnlGroup.TabIndex = 191;
            // 
            // panel2
            // 
            panel2.Location = new Point(12, 285);
            panel2.Name = "panel2";
            panel2.Size = new Size(319, 50);
            panel2.TabIndex = 200;
            // 
            // lblGroup
            // 
            lblGroup.Anchor = AnchorStyles.Top;
            lblGroup.AutoSize = true;
            lblGroup.Cursor = Cursors.Hand;
            lblGroup.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point);
            lblGroup.ForeColor = Color.Crimson;
            lblGroup.Location = new Point(42, 5);
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new Size(61, 18);
            lblGroup.TabIndex = 198;
            lblGroup.Tag = "0";
            lblGroup.Text = "_Group";
            lblGroup.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter_gruppi_500;
            pictureBox2.Location = new Point(12, 5);
            pictureBox2.Margin = new Padding(3, 0, 3, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(319, 20);
            pictureBox2.TabIndex = 199;
            pictureBox2.TabStop = false;
            // 
            // panel10
            // 
            panel10.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel10.BackgroundImageLayout = ImageLayout.Zoom;
            panel10.Location = new Point(96, 357);
            panel10.Name = "panel10";
            panel10.Size = new Size(23, 23);
            panel10.TabIndex = 186;
            // 
            // lblGroupByExt
            // 
            lblGroupByExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByExt.ForeColor = Color.DimGray;
            lblGroupByExt.Location = new Point(35, 27);
            lblGroupByExt.Name = "lblGroupByExt";
            lblGroupByExt.Size = new Size(296, 15);
            lblGroupByExt.TabIndex = 97;
            lblGroupByExt.Text = "_GroupByExt";
            lblGroupByExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // panel9
            // 
            panel9.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel9.BackgroundImageLayout = ImageLayout.Zoom;
            panel9.Location = new Point(96, 309);
            panel9.Name = "panel9";
            panel9.Size = new Size(23, 23);
            panel9.TabIndex = 185;
            // 
            // panel8
            // 
            panel8.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel8.BackgroundImageLayout = ImageLayout.Zoom;
            panel8.Location = new Point(97, 255);
            panel8.Name = "panel8";
            panel8.Size = new Size(23, 23);
            panel8.TabIndex = 184;
            // 
            // btnViewInG6
            // 
            btnViewInG6.BackColor = Color.Crimson;
            btnViewInG6.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG6.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG6.FlatAppearance.BorderSize = 0;
            btnViewInG6.FlatStyle = FlatStyle.Flat;
            btnViewInG6.ForeColor = Color.DimGray;
            btnViewInG6.ImageIndex = 0;
            btnViewInG6.Location = new Point(61, 305);
            btnViewInG6.Name = "btnViewInG6";
            btnViewInG6.Size = new Size(30, 30);
            btnViewInG6.TabIndex = 170;
            btnViewInG6.Tag = "6";
            btnViewInG6.UseVisualStyleBackColor = false;
            btnViewInG6.Visible = false;
            btnViewInG6.Click += lblGroupToExt_Click;
            // 
            // panel7
            // 
            panel7.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel7.BackgroundImageLayout = ImageLayout.Zoom;
            panel7.Location = new Point(96, 204);
            panel7.Name = "panel7";
            panel7.Size = new Size(23, 23);
            panel7.TabIndex = 183;
            // 
            // btnViewInG5
            // 
            btnViewInG5.BackColor = Color.Crimson;
            btnViewInG5.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG5.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG5.FlatAppearance.BorderSize = 0;
            btnViewInG5.FlatStyle = FlatStyle.Flat;
            btnViewInG5.ForeColor = Color.DimGray;
            btnViewInG5.ImageIndex = 0;
            btnViewInG5.Location = new Point(61, 251);
            btnViewInG5.Name = "btnViewInG5";
            btnViewInG5.Size = new Size(30, 30);
            btnViewInG5.TabIndex = 169;
            btnViewInG5.Tag = "5";
            btnViewInG5.UseVisualStyleBackColor = false;
            btnViewInG5.Visible = false;
            btnViewInG5.Click += lblGroupToExt_Click;
            // 
            // panel6
            // 
            panel6.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel6.BackgroundImageLayout = ImageLayout.Zoom;
            panel6.Location = new Point(96, 102);
            panel6.Name = "panel6";
            panel6.Size = new Size(23, 23);
            panel6.TabIndex = 182;
            // 
            // btnViewInG4
            // 
            btnViewInG4.BackColor = Color.Crimson;
            btnViewInG4.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG4.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG4.FlatAppearance.BorderSize = 0;
            btnViewInG4.FlatStyle = FlatStyle.Flat;
            btnViewInG4.ForeColor = Color.DimGray;
            btnViewInG4.ImageIndex = 0;
            btnViewInG4.Location = new Point(61, 200);
            btnViewInG4.Name = "btnViewInG4";
            btnViewInG4.Size = new Size(30, 30);
            btnViewInG4.TabIndex = 168;
            btnViewInG4.Tag = "4";
            btnViewInG4.UseVisualStyleBackColor = false;
            btnViewInG4.Visible = false;
            btnViewInG4.Click += lblGroupToExt_Click;
            // 
            // panel5
            // 
            panel5.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel5.BackgroundImageLayout = ImageLayout.Zoom;
            panel5.Location = new Point(97, 153);
            panel5.Name = "panel5";
            panel5.Size = new Size(23, 23);
            panel5.TabIndex = 181;
            // 
            // btnViewInG3
            // 
            btnViewInG3.BackColor = Color.Crimson;
            btnViewInG3.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG3.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG3.FlatAppearance.BorderSize = 0;
            btnViewInG3.FlatStyle = FlatStyle.Flat;
            btnViewInG3.ForeColor = Color.DimGray;
            btnViewInG3.ImageIndex = 0;
            btnViewInG3.Location = new Point(61, 149);
            btnViewInG3.Name = "btnViewInG3";
            btnViewInG3.Size = new Size(30, 30);
            btnViewInG3.TabIndex = 167;
            btnViewInG3.Tag = "3";
            btnViewInG3.UseVisualStyleBackColor = false;
            btnViewInG3.Visible = false;
            btnViewInG3.Click += lblGroupToExt_Click;
            // 
            // panel4
            // 
            panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_nesx;
            panel4.BackgroundImageLayout = ImageLayout.Zoom;
            panel4.Location = new Point(96, 50);
            panel4.Name = "panel4";
            panel4.Size = new Size(23, 23);
            panel4.TabIndex = 180;
            // 
            // btnViewInG2
            // 
            btnViewInG2.BackColor = Color.Crimson;
            btnViewInG2.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG2.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG2.FlatAppearance.BorderSize = 0;
            btnViewInG2.FlatStyle = FlatStyle.Flat;
            btnViewInG2.ForeColor = Color.DimGray;
            btnViewInG2.ImageIndex = 0;
            btnViewInG2.Location = new Point(61, 98);
            btnViewInG2.Name = "btnViewInG2";
            btnViewInG2.Size = new Size(30, 30);
            btnViewInG2.TabIndex = 166;
            btnViewInG2.Tag = "2";
            btnViewInG2.UseVisualStyleBackColor = false;
            btnViewInG2.Visible = false;
            btnViewInG2.Click += lblGroupToExt_Click;
            // 
            // cmbLvByFault
            // 
            cmbLvByFault.BackColor = Color.White;
            cmbLvByFault.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByFault.Font = new Font("Arial", 10F);
            cmbLvByFault.ForeColor = Color.Black;
            cmbLvByFault.FormattingEnabled = true;
            cmbLvByFault.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByFault.Location = new Point(125, 356);
            cmbLvByFault.Name = "cmbLvByFault";
            cmbLvByFault.Size = new Size(178, 24);
            cmbLvByFault.TabIndex = 179;
            // 
            // btnViewInG1
            // 
            btnViewInG1.BackColor = Color.Crimson;
            btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG1.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG1.FlatAppearance.BorderSize = 0;
            btnViewInG1.FlatStyle = FlatStyle.Flat;
            btnViewInG1.ForeColor = Color.DimGray;
            btnViewInG1.ImageIndex = 0;
            btnViewInG1.Location = new Point(61, 46);
            btnViewInG1.Name = "btnViewInG1";
            btnViewInG1.Size = new Size(30, 30);
            btnViewInG1.TabIndex = 165;
            btnViewInG1.Tag = "1";
            btnViewInG1.UseVisualStyleBackColor = false;
            btnViewInG1.Visible = false;
            btnViewInG1.Click += lblGroupToExt_Click;
            // 
            // btnGroupByPreExt
            // 
            btnGroupByPreExt.BackColor = Color.Crimson;
            btnGroupByPreExt.BackgroundImage = (Image)resources.GetObject("btnGroupByPreExt.BackgroundImage");
            btnGroupByPreExt.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByPreExt.FlatAppearance.BorderSize = 0;
            btnGroupByPreExt.FlatStyle = FlatStyle.Flat;
            btnGroupByPreExt.ForeColor = Color.DimGray;
            btnGroupByPreExt.Location = new Point(37, 104);
            btnGroupByPreExt.Margin = new Padding(3, 4, 3, 4);
            btnGroupByPreExt.Name = "btnGroupByPreExt";
            btnGroupByPreExt.Size = new Size(19, 19);
            btnGroupByPreExt.TabIndex = 104;
            btnGroupByPreExt.Tag = "2";
            btnGroupByPreExt.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByPreExt.UseVisualStyleBackColor = false;
            btnGroupByPreExt.Click += lblGroupToExt_Click;
            // 
            // cmbLvByExternalStop
            // 
            cmbLvByExternalStop.BackColor = Color.White;
            cmbLvByExternalStop.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByExternalStop.Font = new Font("Arial", 10F);
            cmbLvByExternalStop.ForeColor = Color.Black;
            cmbLvByExternalStop.FormattingEnabled = true;
            cmbLvByExternalStop.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByExternalStop.Location = new Point(125, 308);
            cmbLvByExternalStop.Name = "cmbLvByExternalStop";
            cmbLvByExternalStop.Size = new Size(178, 24);
            cmbLvByExternalStop.TabIndex = 178;
            // 
            // btnGroupByAutoExt
            // 
            btnGroupByAutoExt.BackColor = Color.Crimson;
            btnGroupByAutoExt.BackgroundImage = (Image)resources.GetObject("btnGroupByAutoExt.BackgroundImage");
            btnGroupByAutoExt.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByAutoExt.FlatAppearance.BorderSize = 0;
            btnGroupByAutoExt.FlatStyle = FlatStyle.Flat;
            btnGroupByAutoExt.ForeColor = Color.DimGray;
            btnGroupByAutoExt.Location = new Point(37, 155);
            btnGroupByAutoExt.Margin = new Padding(3, 4, 3, 4);
            btnGroupByAutoExt.Name = "btnGroupByAutoExt";
            btnGroupByAutoExt.Size = new Size(19, 19);
            btnGroupByAutoExt.TabIndex = 107;
            btnGroupByAutoExt.Tag = "3";
            btnGroupByAutoExt.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByAutoExt.UseVisualStyleBackColor = false;
            btnGroupByAutoExt.Click += lblGroupToExt_Click;
            // 
            // cmbLvByManualStop
            // 
            cmbLvByManualStop.BackColor = Color.White;
            cmbLvByManualStop.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByManualStop.Font = new Font("Arial", 10F);
            cmbLvByManualStop.ForeColor = Color.Black;
            cmbLvByManualStop.FormattingEnabled = true;
            cmbLvByManualStop.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByManualStop.Location = new Point(125, 254);
            cmbLvByManualStop.Name = "cmbLvByManualStop";
            cmbLvByManualStop.Size = new Size(178, 24);
            cmbLvByManualStop.TabIndex = 177;
            // 
            // lblGroupByManualExt
            // 
            lblGroupByManualExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByManualExt.ForeColor = Color.DimGray;
            lblGroupByManualExt.Location = new Point(35, 182);
            lblGroupByManualExt.Name = "lblGroupByManualExt";
            lblGroupByManualExt.Size = new Size(296, 15);
            lblGroupByManualExt.TabIndex = 109;
            lblGroupByManualExt.Text = "_GroupByManualExt";
            lblGroupByManualExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByExt
            // 
            btnGroupByExt.BackColor = Color.Crimson;
            btnGroupByExt.BackgroundImage = (Image)resources.GetObject("btnGroupByExt.BackgroundImage");
            btnGroupByExt.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByExt.FlatAppearance.BorderSize = 0;
            btnGroupByExt.FlatStyle = FlatStyle.Flat;
            btnGroupByExt.ForeColor = Color.DimGray;
            btnGroupByExt.Location = new Point(37, 52);
            btnGroupByExt.Margin = new Padding(3, 4, 3, 4);
            btnGroupByExt.Name = "btnGroupByExt";
            btnGroupByExt.Size = new Size(19, 19);
            btnGroupByExt.TabIndex = 99;
            btnGroupByExt.Tag = "1";
            btnGroupByExt.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByExt.UseVisualStyleBackColor = false;
            btnGroupByExt.Click += lblGroupToExt_Click;
            // 
            // lblGroupByAutoExt
            // 
            lblGroupByAutoExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByAutoExt.ForeColor = Color.DimGray;
            lblGroupByAutoExt.Location = new Point(35, 130);
            lblGroupByAutoExt.Name = "lblGroupByAutoExt";
            lblGroupByAutoExt.Size = new Size(296, 15);
            lblGroupByAutoExt.TabIndex = 106;
            lblGroupByAutoExt.Text = "_GroupByAutoExt";
            lblGroupByAutoExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbLvByManualExt
            // 
            cmbLvByManualExt.BackColor = Color.White;
            cmbLvByManualExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByManualExt.Font = new Font("Arial", 10F);
            cmbLvByManualExt.ForeColor = Color.Black;
            cmbLvByManualExt.FormattingEnabled = true;
            cmbLvByManualExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByManualExt.Location = new Point(125, 203);
            cmbLvByManualExt.Name = "cmbLvByManualExt";
            cmbLvByManualExt.Size = new Size(178, 24);
            cmbLvByManualExt.TabIndex = 176;
            // 
            // btnGroupByManualExt
            // 
            btnGroupByManualExt.BackColor = Color.Crimson;
            btnGroupByManualExt.BackgroundImage = (Image)resources.GetObject("btnGroupByManualExt.BackgroundImage");
            btnGroupByManualExt.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByManualExt.FlatAppearance.BorderSize = 0;
            btnGroupByManualExt.FlatStyle = FlatStyle.Flat;
            btnGroupByManualExt.ForeColor = Color.DimGray;
            btnGroupByManualExt.Location = new Point(37, 206);
            btnGroupByManualExt.Margin = new Padding(3, 4, 3, 4);
            btnGroupByManualExt.Name = "btnGroupByManualExt";
            btnGroupByManualExt.Size = new Size(19, 19);
            btnGroupByManualExt.TabIndex = 110;
            btnGroupByManualExt.Tag = "4";
            btnGroupByManualExt.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByManualExt.UseVisualStyleBackColor = false;
            btnGroupByManualExt.Click += lblGroupToExt_Click;
            // 
            // txtGroupByPreExt
            // 
            txtGroupByPreExt.BackColor = Color.White;
            txtGroupByPreExt.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByPreExt.Enabled = false;
            txtGroupByPreExt.Font = new Font("Arial", 10F);
            txtGroupByPreExt.ForeColor = Color.DimGray;
            txtGroupByPreExt.Location = new Point(35, 102);
            txtGroupByPreExt.Margin = new Padding(4, 5, 10, 5);
            txtGroupByPreExt.Name = "txtGroupByPreExt";
            txtGroupByPreExt.Size = new Size(58, 23);
            txtGroupByPreExt.TabIndex = 102;
            txtGroupByPreExt.TextAlign = HorizontalAlignment.Right;
            // 
            // cmbLvByAutoExt
            // 
            cmbLvByAutoExt.BackColor = Color.White;
            cmbLvByAutoExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByAutoExt.Font = new Font("Arial", 10F);
            cmbLvByAutoExt.ForeColor = Color.Black;
            cmbLvByAutoExt.FormattingEnabled = true;
            cmbLvByAutoExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByAutoExt.Location = new Point(125, 152);
            cmbLvByAutoExt.Name = "cmbLvByAutoExt";
            cmbLvByAutoExt.Size = new Size(178, 24);
            cmbLvByAutoExt.TabIndex = 175;
            // 
            // txtGroupByAutoExt
            // 
            txtGroupByAutoExt.BackColor = Color.White;
            txtGroupByAutoExt.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByAutoExt.Enabled = false;
            txtGroupByAutoExt.Font = new Font("Arial", 10F);
            txtGroupByAutoExt.ForeColor = Color.DimGray;
            txtGroupByAutoExt.Location = new Point(35, 153);
            txtGroupByAutoExt.Margin = new Padding(4, 5, 10, 5);
            txtGroupByAutoExt.Name = "txtGroupByAutoExt";
            txtGroupByAutoExt.Size = new Size(58, 23);
            txtGroupByAutoExt.TabIndex = 105;
            txtGroupByAutoExt.TextAlign = HorizontalAlignment.Right;
            // 
            // lblGroupByManualStop
            // 
            lblGroupByManualStop.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByManualStop.ForeColor = Color.DimGray;
            lblGroupByManualStop.Location = new Point(35, 233);
            lblGroupByManualStop.Name = "lblGroupByManualStop";
            lblGroupByManualStop.Size = new Size(296, 15);
            lblGroupByManualStop.TabIndex = 112;
            lblGroupByManualStop.Text = "_GroupByManualStop";
            lblGroupByManualStop.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbLvByPreExt
            // 
            cmbLvByPreExt.BackColor = Color.White;
            cmbLvByPreExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByPreExt.Font = new Font("Arial", 10F);
            cmbLvByPreExt.ForeColor = Color.Black;
            cmbLvByPreExt.FormattingEnabled = true;
            cmbLvByPreExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByPreExt.Location = new Point(125, 101);
            cmbLvByPreExt.Name = "cmbLvByPreExt";
            cmbLvByPreExt.Size = new Size(178, 24);
            cmbLvByPreExt.TabIndex = 174;
            // 
            // lblGroupByPreExt
            // 
            lblGroupByPreExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByPreExt.ForeColor = Color.DimGray;
            lblGroupByPreExt.Location = new Point(35, 79);
            lblGroupByPreExt.Name = "lblGroupByPreExt";
            lblGroupByPreExt.Size = new Size(296, 15);
            lblGroupByPreExt.TabIndex = 103;
            lblGroupByPreExt.Text = "_GroupByPreExt";
            lblGroupByPreExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByManualStop
            // 
            btnGroupByManualStop.BackColor = Color.Crimson;
            btnGroupByManualStop.BackgroundImage = (Image)resources.GetObject("btnGroupByManualStop.BackgroundImage");
            btnGroupByManualStop.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByManualStop.FlatAppearance.BorderSize = 0;
            btnGroupByManualStop.FlatStyle = FlatStyle.Flat;
            btnGroupByManualStop.ForeColor = Color.DimGray;
            btnGroupByManualStop.Location = new Point(37, 257);
            btnGroupByManualStop.Margin = new Padding(3, 4, 3, 4);
            btnGroupByManualStop.Name = "btnGroupByManualStop";
            btnGroupByManualStop.Size = new Size(19, 19);
            btnGroupByManualStop.TabIndex = 113;
            btnGroupByManualStop.Tag = "5";
            btnGroupByManualStop.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByManualStop.UseVisualStyleBackColor = false;
            btnGroupByManualStop.Click += lblGroupToExt_Click;
            // 
            // cmbLvByExt
            // 
            cmbLvByExt.BackColor = Color.White;
            cmbLvByExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLvByExt.Font = new Font("Arial", 10F);
            cmbLvByExt.ForeColor = Color.Black;
            cmbLvByExt.FormattingEnabled = true;
            cmbLvByExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbLvByExt.Location = new Point(125, 50);
            cmbLvByExt.Name = "cmbLvByExt";
            cmbLvByExt.Size = new Size(178, 24);
            cmbLvByExt.TabIndex = 173;
            // 
            // btnViewInG7
            // 
            btnViewInG7.BackColor = Color.Crimson;
            btnViewInG7.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG7.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG7.FlatAppearance.BorderSize = 0;
            btnViewInG7.FlatStyle = FlatStyle.Flat;
            btnViewInG7.ForeColor = Color.DimGray;
            btnViewInG7.ImageIndex = 0;
            btnViewInG7.Location = new Point(61, 353);
            btnViewInG7.Name = "btnViewInG7";
            btnViewInG7.Size = new Size(30, 30);
            btnViewInG7.TabIndex = 171;
            btnViewInG7.Tag = "7";
            btnViewInG7.UseVisualStyleBackColor = false;
            btnViewInG7.Visible = false;
            btnViewInG7.Click += lblGroupToExt_Click;
            // 
            // lblGroupByExternalStop
            // 
            lblGroupByExternalStop.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByExternalStop.ForeColor = Color.DimGray;
            lblGroupByExternalStop.Location = new Point(35, 285);
            lblGroupByExternalStop.Name = "lblGroupByExternalStop";
            lblGroupByExternalStop.Size = new Size(296, 15);
            lblGroupByExternalStop.TabIndex = 115;
            lblGroupByExternalStop.Text = "_GroupByExternalStop";
            lblGroupByExternalStop.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblGroupByFault
            // 
            lblGroupByFault.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupByFault.ForeColor = Color.DimGray;
            lblGroupByFault.Location = new Point(35, 337);
            lblGroupByFault.Name = "lblGroupByFault";
            lblGroupByFault.Size = new Size(296, 15);
            lblGroupByFault.TabIndex = 118;
            lblGroupByFault.Text = "_GroupByFault";
            lblGroupByFault.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnGroupByExternalStop
            // 
            btnGroupByExternalStop.BackColor = Color.Crimson;
            btnGroupByExternalStop.BackgroundImage = (Image)resources.GetObject("btnGroupByExternalStop.BackgroundImage");
            btnGroupByExternalStop.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByExternalStop.FlatAppearance.BorderSize = 0;
            btnGroupByExternalStop.FlatStyle = FlatStyle.Flat;
            btnGroupByExternalStop.ForeColor = Color.DimGray;
            btnGroupByExternalStop.Location = new Point(37, 311);
            btnGroupByExternalStop.Margin = new Padding(3, 4, 3, 4);
            btnGroupByExternalStop.Name = "btnGroupByExternalStop";
            btnGroupByExternalStop.Size = new Size(19, 19);
            btnGroupByExternalStop.TabIndex = 116;
            btnGroupByExternalStop.Tag = "6";
            btnGroupByExternalStop.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByExternalStop.UseVisualStyleBackColor = false;
            btnGroupByExternalStop.Click += lblGroupToExt_Click;
            // 
            // btnGroupByFault
            // 
            btnGroupByFault.BackColor = Color.Crimson;
            btnGroupByFault.BackgroundImage = (Image)resources.GetObject("btnGroupByFault.BackgroundImage");
            btnGroupByFault.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupByFault.FlatAppearance.BorderSize = 0;
            btnGroupByFault.FlatStyle = FlatStyle.Flat;
            btnGroupByFault.ForeColor = Color.DimGray;
            btnGroupByFault.Location = new Point(37, 359);
            btnGroupByFault.Margin = new Padding(3, 4, 3, 4);
            btnGroupByFault.Name = "btnGroupByFault";
            btnGroupByFault.Size = new Size(19, 19);
            btnGroupByFault.TabIndex = 119;
            btnGroupByFault.Tag = "7";
            btnGroupByFault.TextAlign = ContentAlignment.BottomCenter;
            btnGroupByFault.UseVisualStyleBackColor = false;
            btnGroupByFault.Click += lblGroupToExt_Click;
            // 
            // txtGroupByManualExt
            // 
            txtGroupByManualExt.BackColor = Color.White;
            txtGroupByManualExt.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByManualExt.Enabled = false;
            txtGroupByManualExt.Font = new Font("Arial", 10F);
            txtGroupByManualExt.ForeColor = Color.DimGray;
            txtGroupByManualExt.Location = new Point(35, 204);
            txtGroupByManualExt.Margin = new Padding(4, 5, 10, 5);
            txtGroupByManualExt.Name = "txtGroupByManualExt";
            txtGroupByManualExt.Size = new Size(58, 23);
            txtGroupByManualExt.TabIndex = 108;
            txtGroupByManualExt.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByExt
            // 
            txtGroupByExt.BackColor = Color.White;
            txtGroupByExt.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByExt.Enabled = false;
            txtGroupByExt.Font = new Font("Arial", 10F);
            txtGroupByExt.ForeColor = Color.DimGray;
            txtGroupByExt.Location = new Point(35, 50);
            txtGroupByExt.Margin = new Padding(4, 5, 10, 5);
            txtGroupByExt.Name = "txtGroupByExt";
            txtGroupByExt.Size = new Size(58, 23);
            txtGroupByExt.TabIndex = 96;
            txtGroupByExt.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByManualStop
            // 
            txtGroupByManualStop.BackColor = Color.White;
            txtGroupByManualStop.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByManualStop.Enabled = false;
            txtGroupByManualStop.Font = new Font("Arial", 10F);
            txtGroupByManualStop.ForeColor = Color.DimGray;
            txtGroupByManualStop.Location = new Point(35, 255);
            txtGroupByManualStop.Margin = new Padding(4, 5, 10, 5);
            txtGroupByManualStop.Name = "txtGroupByManualStop";
            txtGroupByManualStop.Size = new Size(58, 23);
            txtGroupByManualStop.TabIndex = 111;
            txtGroupByManualStop.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByExternalStop
            // 
            txtGroupByExternalStop.BackColor = Color.White;
            txtGroupByExternalStop.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByExternalStop.Enabled = false;
            txtGroupByExternalStop.Font = new Font("Arial", 10F);
            txtGroupByExternalStop.ForeColor = Color.DimGray;
            txtGroupByExternalStop.Location = new Point(35, 309);
            txtGroupByExternalStop.Margin = new Padding(4, 5, 10, 5);
            txtGroupByExternalStop.Name = "txtGroupByExternalStop";
            txtGroupByExternalStop.Size = new Size(58, 23);
            txtGroupByExternalStop.TabIndex = 114;
            txtGroupByExternalStop.TextAlign = HorizontalAlignment.Right;
            // 
            // txtGroupByFault
            // 
            txtGroupByFault.BackColor = Color.White;
            txtGroupByFault.BorderStyle = BorderStyle.FixedSingle;
            txtGroupByFault.Enabled = false;
            txtGroupByFault.Font = new Font("Arial", 10F);
            txtGroupByFault.ForeColor = Color.DimGray;
            txtGroupByFault.Location = new Point(35, 357);
            txtGroupByFault.Margin = new Padding(4, 5, 10, 5);
            txtGroupByFault.Name = "txtGroupByFault";
            txtGroupByFault.Size = new Size(58, 23);
            txtGroupByFault.TabIndex = 117;
            txtGroupByFault.TextAlign = HorizontalAlignment.Right;
            // 
            // pnlGroupIn
            // 
            pnlGroupIn.Controls.Add(btnViewInG8);
            pnlGroupIn.Controls.Add(btnGroupToExt);
            pnlGroupIn.Controls.Add(lblGroupToExt);
            pnlGroupIn.Controls.Add(lblEstinzioni);
            pnlGroupIn.Controls.Add(txtGroupToExt);
            pnlGroupIn.Controls.Add(pictureBox3);
            pnlGroupIn.Location = new Point(3, 392);
            pnlGroupIn.Name = "pnlGroupIn";
            pnlGroupIn.Size = new Size(431, 81);
            pnlGroupIn.TabIndex = 193;
            // 
            // btnViewInG8
            // 
            btnViewInG8.BackColor = Color.YellowGreen;
            btnViewInG8.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            btnViewInG8.BackgroundImageLayout = ImageLayout.Zoom;
            btnViewInG8.FlatAppearance.BorderSize = 0;
            btnViewInG8.FlatStyle = FlatStyle.Flat;
            btnViewInG8.ForeColor = Color.DimGray;
            btnViewInG8.ImageIndex = 0;
            btnViewInG8.Location = new Point(56, 48);
            btnViewInG8.Name = "btnViewInG8";
            btnViewInG8.Size = new Size(30, 30);
            btnViewInG8.TabIndex = 172;
            btnViewInG8.Tag = "8";
            btnViewInG8.UseVisualStyleBackColor = false;
            btnViewInG8.Visible = false;
            btnViewInG8.Click += lblGroupToExt_Click;
            // 
            // btnGroupToExt
            // 
            btnGroupToExt.BackColor = Color.YellowGreen;
            btnGroupToExt.BackgroundImage = (Image)resources.GetObject("btnGroupToExt.BackgroundImage");
            btnGroupToExt.BackgroundImageLayout = ImageLayout.Zoom;
            btnGroupToExt.FlatAppearance.BorderSize = 0;
            btnGroupToExt.FlatStyle = FlatStyle.Flat;
            btnGroupToExt.ForeColor = Color.DimGray;
            btnGroupToExt.Location = new Point(34, 53);
            btnGroupToExt.Margin = new Padding(3, 4, 3, 4);
            btnGroupToExt.Name = "btnGroupToExt";
            btnGroupToExt.Size = new Size(19, 19);
            btnGroupToExt.TabIndex = 122;
            btnGroupToExt.Tag = "8";
            btnGroupToExt.TextAlign = ContentAlignment.BottomCenter;
            btnGroupToExt.UseVisualStyleBackColor = false;
            btnGroupToExt.Click += lblGroupToExt_Click;
            // 
            // lblGroupToExt
            // 
            lblGroupToExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblGroupToExt.ForeColor = Color.DimGray;
            lblGroupToExt.Location = new Point(31, 29);
            lblGroupToExt.Name = "lblGroupToExt";
            lblGroupToExt.Size = new Size(296, 15);
            lblGroupToExt.TabIndex = 121;
            lblGroupToExt.Text = "_GroupToExt";
            lblGroupToExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblEstinzioni
            // 
            lblEstinzioni.Anchor = AnchorStyles.Top;
            lblEstinzioni.AutoSize = true;
            lblEstinzioni.Cursor = Cursors.Hand;
            lblEstinzioni.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point);
            lblEstinzioni.ForeColor = Color.YellowGreen;
            lblEstinzioni.Location = new Point(35, 5);
            lblEstinzioni.Name = "lblEstinzioni";
            lblEstinzioni.Size = new Size(61, 18);
            lblEstinzioni.TabIndex = 198;
            lblEstinzioni.Tag = "0";
            lblEstinzioni.Text = "_Group";
            lblEstinzioni.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtGroupToExt
            // 
            txtGroupToExt.BackColor = Color.White;
            txtGroupToExt.BorderStyle = BorderStyle.FixedSingle;
            txtGroupToExt.Enabled = false;
            txtGroupToExt.Font = new Font("Arial", 10F);
            txtGroupToExt.ForeColor = Color.DimGray;
            txtGroupToExt.Location = new Point(33, 51);
            txtGroupToExt.Margin = new Padding(4, 5, 10, 5);
            txtGroupToExt.Name = "txtGroupToExt";
            txtGroupToExt.Size = new Size(58, 23);
            txtGroupToExt.TabIndex = 120;
            txtGroupToExt.TextAlign = HorizontalAlignment.Right;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_gruppi_green_500;
            pictureBox3.Location = new Point(10, 5);
            pictureBox3.Margin = new Padding(3, 0, 3, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(319, 20);
            pictureBox3.TabIndex = 199;
            pictureBox3.TabStop = false;
            pictureBox3.Click += pictureBox3_Click;
            // 
            // pnlAction
            // 
            pnlAction.BackColor = Color.Transparent;
            pnlAction.Controls.Add(btnActionOnManualExt);
            pnlAction.Controls.Add(btnActionOnAutoExt);
            pnlAction.Controls.Add(btnActionOnPreExt);
            pnlAction.Controls.Add(btnActionOnExt);
            pnlAction.Controls.Add(lblAction);
            pnlAction.Controls.Add(splitter1);
            pnlAction.Controls.Add(lblActionOnExt);
            pnlAction.Controls.Add(cmbActionOnPreExt);
            pnlAction.Controls.Add(lblActionOnAutoExt);
            pnlAction.Controls.Add(cmbActionOnManualExt);
            pnlAction.Controls.Add(lblActionOnPreExt);
            pnlAction.Controls.Add(cmbActionOnAutoExt);
            pnlAction.Controls.Add(cmbActionOnExt);
            pnlAction.Controls.Add(lblActionOnManualExt);
            pnlAction.Location = new Point(3, 479);
            pnlAction.Name = "pnlAction";
            pnlAction.Size = new Size(431, 222);
            pnlAction.TabIndex = 192;
            // 
            // btnActionOnManualExt
            // 
            btnActionOnManualExt.BackColor = Color.Crimson;
            btnActionOnManualExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            btnActionOnManualExt.BackgroundImageLayout = ImageLayout.Stretch;
            btnActionOnManualExt.FlatAppearance.BorderSize = 0;
            btnActionOnManualExt.FlatStyle = FlatStyle.Flat;
            btnActionOnManualExt.ForeColor = Color.White;
            btnActionOnManualExt.Location = new Point(212, 195);
            btnActionOnManualExt.Margin = new Padding(3, 4, 3, 4);
            btnActionOnManualExt.Name = "btnActionOnManualExt";
            btnActionOnManualExt.Size = new Size(24, 24);
            btnActionOnManualExt.TabIndex = 201;
            btnActionOnManualExt.Tag = "4";
            btnActionOnManualExt.TextAlign = ContentAlignment.BottomCenter;
            btnActionOnManualExt.UseVisualStyleBackColor = false;
            btnActionOnManualExt.Click += btnActionOn_Click;
            // 
            // btnActionOnAutoExt
            // 
            btnActionOnAutoExt.BackColor = Color.Crimson;
            btnActionOnAutoExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            btnActionOnAutoExt.BackgroundImageLayout = ImageLayout.Stretch;
            btnActionOnAutoExt.FlatAppearance.BorderSize = 0;
            btnActionOnAutoExt.FlatStyle = FlatStyle.Flat;
            btnActionOnAutoExt.ForeColor = Color.White;
            btnActionOnAutoExt.Location = new Point(212, 148);
            btnActionOnAutoExt.Margin = new Padding(3, 4, 3, 4);
            btnActionOnAutoExt.Name = "btnActionOnAutoExt";
            btnActionOnAutoExt.Size = new Size(24, 24);
            btnActionOnAutoExt.TabIndex = 200;
            btnActionOnAutoExt.Tag = "3";
            btnActionOnAutoExt.TextAlign = ContentAlignment.BottomCenter;
            btnActionOnAutoExt.UseVisualStyleBackColor = false;
            btnActionOnAutoExt.Click += btnActionOn_Click;
            // 
            // btnActionOnPreExt
            // 
            btnActionOnPreExt.BackColor = Color.Crimson;
            btnActionOnPreExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            btnActionOnPreExt.BackgroundImageLayout = ImageLayout.Stretch;
            btnActionOnPreExt.FlatAppearance.BorderSize = 0;
            btnActionOnPreExt.FlatStyle = FlatStyle.Flat;
            btnActionOnPreExt.ForeColor = Color.White;
            btnActionOnPreExt.Location = new Point(212, 99);
            btnActionOnPreExt.Margin = new Padding(3, 4, 3, 4);
            btnActionOnPreExt.Name = "btnActionOnPreExt";
            btnActionOnPreExt.Size = new Size(24, 24);
            btnActionOnPreExt.TabIndex = 199;
            btnActionOnPreExt.Tag = "2";
            btnActionOnPreExt.TextAlign = ContentAlignment.BottomCenter;
            btnActionOnPreExt.UseVisualStyleBackColor = false;
            btnActionOnPreExt.Click += btnActionOn_Click;
            // 
            // btnActionOnExt
            // 
            btnActionOnExt.BackColor = Color.Crimson;
            btnActionOnExt.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            btnActionOnExt.BackgroundImageLayout = ImageLayout.Stretch;
            btnActionOnExt.FlatAppearance.BorderSize = 0;
            btnActionOnExt.FlatStyle = FlatStyle.Flat;
            btnActionOnExt.ForeColor = Color.White;
            btnActionOnExt.Location = new Point(212, 49);
            btnActionOnExt.Margin = new Padding(3, 4, 3, 4);
            btnActionOnExt.Name = "btnActionOnExt";
            btnActionOnExt.Size = new Size(24, 24);
            btnActionOnExt.TabIndex = 198;
            btnActionOnExt.Tag = "1";
            btnActionOnExt.TextAlign = ContentAlignment.BottomCenter;
            btnActionOnExt.UseVisualStyleBackColor = false;
            btnActionOnExt.Click += btnActionOn_Click;
            // 
            // lblAction
            // 
            lblAction.Anchor = AnchorStyles.Top;
            lblAction.AutoSize = true;
            lblAction.Cursor = Cursors.Hand;
            lblAction.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point);
            lblAction.ForeColor = Color.Crimson;
            lblAction.Location = new Point(35, 8);
            lblAction.Name = "lblAction";
            lblAction.Size = new Size(60, 18);
            lblAction.TabIndex = 196;
            lblAction.Tag = "0";
            lblAction.Text = "_Action";
            lblAction.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_action_sx;
            splitter1.Location = new Point(9, 6);
            splitter1.Margin = new Padding(3, 0, 3, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(291, 20);
            splitter1.TabIndex = 197;
            splitter1.TabStop = false;
            // 
            // lblActionOnExt
            // 
            lblActionOnExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblActionOnExt.ForeColor = Color.DimGray;
            lblActionOnExt.Location = new Point(35, 28);
            lblActionOnExt.Name = "lblActionOnExt";
            lblActionOnExt.Size = new Size(264, 20);
            lblActionOnExt.TabIndex = 98;
            lblActionOnExt.Text = "_ActionOnExt";
            lblActionOnExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnPreExt
            // 
            cmbActionOnPreExt.BackColor = Color.White;
            cmbActionOnPreExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionOnPreExt.Font = new Font("Arial", 10F);
            cmbActionOnPreExt.ForeColor = Color.Black;
            cmbActionOnPreExt.FormattingEnabled = true;
            cmbActionOnPreExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbActionOnPreExt.Location = new Point(35, 99);
            cmbActionOnPreExt.Name = "cmbActionOnPreExt";
            cmbActionOnPreExt.Size = new Size(178, 24);
            cmbActionOnPreExt.TabIndex = 125;
            // 
            // lblActionOnAutoExt
            // 
            lblActionOnAutoExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblActionOnAutoExt.ForeColor = Color.DimGray;
            lblActionOnAutoExt.Location = new Point(35, 125);
            lblActionOnAutoExt.Name = "lblActionOnAutoExt";
            lblActionOnAutoExt.Size = new Size(264, 20);
            lblActionOnAutoExt.TabIndex = 126;
            lblActionOnAutoExt.Text = "_ActionOnAutoExt";
            lblActionOnAutoExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnManualExt
            // 
            cmbActionOnManualExt.BackColor = Color.White;
            cmbActionOnManualExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionOnManualExt.Font = new Font("Arial", 10F);
            cmbActionOnManualExt.ForeColor = Color.Black;
            cmbActionOnManualExt.FormattingEnabled = true;
            cmbActionOnManualExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbActionOnManualExt.Location = new Point(35, 195);
            cmbActionOnManualExt.Name = "cmbActionOnManualExt";
            cmbActionOnManualExt.Size = new Size(178, 24);
            cmbActionOnManualExt.TabIndex = 131;
            // 
            // lblActionOnPreExt
            // 
            lblActionOnPreExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblActionOnPreExt.ForeColor = Color.DimGray;
            lblActionOnPreExt.Location = new Point(35, 76);
            lblActionOnPreExt.Name = "lblActionOnPreExt";
            lblActionOnPreExt.Size = new Size(264, 20);
            lblActionOnPreExt.TabIndex = 123;
            lblActionOnPreExt.Text = "_ActionOnPreExt";
            lblActionOnPreExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbActionOnAutoExt
            // 
            cmbActionOnAutoExt.BackColor = Color.White;
            cmbActionOnAutoExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionOnAutoExt.Font = new Font("Arial", 10F);
            cmbActionOnAutoExt.ForeColor = Color.Black;
            cmbActionOnAutoExt.FormattingEnabled = true;
            cmbActionOnAutoExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbActionOnAutoExt.Location = new Point(35, 148);
            cmbActionOnAutoExt.Name = "cmbActionOnAutoExt";
            cmbActionOnAutoExt.Size = new Size(178, 24);
            cmbActionOnAutoExt.TabIndex = 128;
            // 
            // cmbActionOnExt
            // 
            cmbActionOnExt.BackColor = Color.White;
            cmbActionOnExt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionOnExt.Font = new Font("Arial", 10F);
            cmbActionOnExt.ForeColor = Color.Black;
            cmbActionOnExt.FormattingEnabled = true;
            cmbActionOnExt.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            cmbActionOnExt.Location = new Point(35, 49);
            cmbActionOnExt.Name = "cmbActionOnExt";
            cmbActionOnExt.Size = new Size(178, 24);
            cmbActionOnExt.TabIndex = 101;
            // 
            // lblActionOnManualExt
            // 
            lblActionOnManualExt.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblActionOnManualExt.ForeColor = Color.DimGray;
            lblActionOnManualExt.Location = new Point(35, 173);
            lblActionOnManualExt.Name = "lblActionOnManualExt";
            lblActionOnManualExt.Size = new Size(264, 20);
            lblActionOnManualExt.TabIndex = 129;
            lblActionOnManualExt.Text = "_ActionOnManualExt";
            lblActionOnManualExt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pnlRele
            // 
            pnlRele.BackgroundImage = (Image)resources.GetObject("pnlRele.BackgroundImage");
            pnlRele.BackgroundImageLayout = ImageLayout.Stretch;
            pnlRele.Controls.Add(pcbLine10);
            pnlRele.Controls.Add(pcbLine9);
            pnlRele.Controls.Add(pcbLine8);
            pnlRele.Controls.Add(pcbLine7);
            pnlRele.Controls.Add(pcbLine6);
            pnlRele.Controls.Add(pcbLine5);
            pnlRele.Controls.Add(pcbLine1);
            pnlRele.Controls.Add(pcbLine2);
            pnlRele.Controls.Add(pcbLine4);
            pnlRele.Controls.Add(pcbLine3);
            pnlRele.Location = new Point(21, 35);
            pnlRele.Name = "pnlRele";
            pnlRele.Size = new Size(458, 195);
            pnlRele.TabIndex = 25;
            // 
            // pcbLine10
            // 
            pcbLine10.BackColor = Color.Transparent;
            pcbLine10.BackgroundImage = (Image)resources.GetObject("pcbLine10.BackgroundImage");
            pcbLine10.Cursor = Cursors.Hand;
            pcbLine10.Location = new Point(405, 157);
            pcbLine10.Name = "pcbLine10";
            pcbLine10.Size = new Size(29, 30);
            pcbLine10.TabIndex = 11;
            pcbLine10.TabStop = false;
            pcbLine10.Tag = "9";
            pcbLine10.Click += pcbRele_Click;
            pcbLine10.MouseLeave += pcbRele_MouseLeave;
            pcbLine10.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine9
            // 
            pcbLine9.BackColor = Color.Transparent;
            pcbLine9.BackgroundImage = (Image)resources.GetObject("pcbLine9.BackgroundImage");
            pcbLine9.Cursor = Cursors.Hand;
            pcbLine9.Location = new Point(370, 157);
            pcbLine9.Name = "pcbLine9";
            pcbLine9.Size = new Size(29, 30);
            pcbLine9.TabIndex = 10;
            pcbLine9.TabStop = false;
            pcbLine9.Tag = "8";
            pcbLine9.Click += pcbRele_Click;
            pcbLine9.MouseLeave += pcbRele_MouseLeave;
            pcbLine9.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine8
            // 
            pcbLine8.BackColor = Color.Transparent;
            pcbLine8.BackgroundImage = (Image)resources.GetObject("pcbLine8.BackgroundImage");
            pcbLine8.Cursor = Cursors.Hand;
            pcbLine8.Location = new Point(335, 157);
            pcbLine8.Name = "pcbLine8";
            pcbLine8.Size = new Size(29, 30);
            pcbLine8.TabIndex = 9;
            pcbLine8.TabStop = false;
            pcbLine8.Tag = "7";
            pcbLine8.Click += pcbRele_Click;
            pcbLine8.MouseLeave += pcbRele_MouseLeave;
            pcbLine8.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine7
            // 
            pcbLine7.BackColor = Color.Transparent;
            pcbLine7.BackgroundImage = (Image)resources.GetObject("pcbLine7.BackgroundImage");
            pcbLine7.Cursor = Cursors.Hand;
            pcbLine7.Location = new Point(300, 157);
            pcbLine7.Name = "pcbLine7";
            pcbLine7.Size = new Size(29, 30);
            pcbLine7.TabIndex = 8;
            pcbLine7.TabStop = false;
            pcbLine7.Tag = "6";
            pcbLine7.Click += pcbRele_Click;
            pcbLine7.MouseLeave += pcbRele_MouseLeave;
            pcbLine7.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine6
            // 
            pcbLine6.BackColor = Color.Transparent;
            pcbLine6.BackgroundImage = (Image)resources.GetObject("pcbLine6.BackgroundImage");
            pcbLine6.Cursor = Cursors.Hand;
            pcbLine6.Location = new Point(265, 157);
            pcbLine6.Name = "pcbLine6";
            pcbLine6.Size = new Size(29, 30);
            pcbLine6.TabIndex = 7;
            pcbLine6.TabStop = false;
            pcbLine6.Tag = "5";
            pcbLine6.Click += pcbRele_Click;
            pcbLine6.MouseLeave += pcbRele_MouseLeave;
            pcbLine6.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine5
            // 
            pcbLine5.BackColor = Color.Transparent;
            pcbLine5.BackgroundImage = (Image)resources.GetObject("pcbLine5.BackgroundImage");
            pcbLine5.Cursor = Cursors.Hand;
            pcbLine5.Location = new Point(230, 157);
            pcbLine5.Name = "pcbLine5";
            pcbLine5.Size = new Size(29, 30);
            pcbLine5.TabIndex = 6;
            pcbLine5.TabStop = false;
            pcbLine5.Tag = "4";
            pcbLine5.Click += pcbRele_Click;
            pcbLine5.MouseLeave += pcbRele_MouseLeave;
            pcbLine5.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine1
            // 
            pcbLine1.BackColor = Color.Transparent;
            pcbLine1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_red;
            pcbLine1.Cursor = Cursors.Hand;
            pcbLine1.Location = new Point(93, 157);
            pcbLine1.Name = "pcbLine1";
            pcbLine1.Size = new Size(29, 30);
            pcbLine1.TabIndex = 5;
            pcbLine1.TabStop = false;
            pcbLine1.Tag = "0";
            pcbLine1.Click += pcbRele_Click;
            pcbLine1.MouseLeave += pcbRele_MouseLeave;
            pcbLine1.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine2
            // 
            pcbLine2.BackColor = Color.Transparent;
            pcbLine2.BackgroundImage = (Image)resources.GetObject("pcbLine2.BackgroundImage");
            pcbLine2.Cursor = Cursors.Hand;
            pcbLine2.Location = new Point(128, 157);
            pcbLine2.Name = "pcbLine2";
            pcbLine2.Size = new Size(29, 30);
            pcbLine2.TabIndex = 4;
            pcbLine2.TabStop = false;
            pcbLine2.Tag = "1";
            pcbLine2.Click += pcbRele_Click;
            pcbLine2.MouseLeave += pcbRele_MouseLeave;
            pcbLine2.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine4
            // 
            pcbLine4.BackColor = Color.Transparent;
            pcbLine4.BackgroundImage = (Image)resources.GetObject("pcbLine4.BackgroundImage");
            pcbLine4.Cursor = Cursors.Hand;
            pcbLine4.Location = new Point(196, 157);
            pcbLine4.Name = "pcbLine4";
            pcbLine4.Size = new Size(29, 30);
            pcbLine4.TabIndex = 3;
            pcbLine4.TabStop = false;
            pcbLine4.Tag = "3";
            pcbLine4.Click += pcbRele_Click;
            pcbLine4.MouseLeave += pcbRele_MouseLeave;
            pcbLine4.MouseMove += pcbRele_MouseMove;
            // 
            // pcbLine3
            // 
            pcbLine3.BackColor = Color.Transparent;
            pcbLine3.BackgroundImage = (Image)resources.GetObject("pcbLine3.BackgroundImage");
            pcbLine3.Cursor = Cursors.Hand;
            pcbLine3.Location = new Point(163, 157);
            pcbLine3.Name = "pcbLine3";
            pcbLine3.Size = new Size(29, 30);
            pcbLine3.TabIndex = 2;
            pcbLine3.TabStop = false;
            pcbLine3.Tag = "2";
            pcbLine3.Click += pcbRele_Click;
            pcbLine3.MouseLeave += pcbRele_MouseLeave;
            pcbLine3.MouseMove += pcbRele_MouseMove;
            // 
            // pnlLeft
            // 
            pnlLeft.BackColor = Color.Transparent;
            pnlLeft.Controls.Add(pnlNacSettings);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Padding = new Padding(10, 40, 10, 40);
            pnlLeft.Size = new Size(365, 600);
            pnlLeft.TabIndex = 58;
            // 
            // pnlNacSettings
            // 
            pnlNacSettings.Dock = DockStyle.Fill;
            pnlNacSettings.Location = new Point(10, 40);
            pnlNacSettings.Name = "pnlNacSettings";
            pnlNacSettings.Size = new Size(345, 520);
            pnlNacSettings.TabIndex = 0;
            // 
            // toolTip1
            // 
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            // 
            // ucBess
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.DimGray;
            Controls.Add(pnlMain);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "ucBess";
            Size = new Size(1305, 600);
            Load += ucModuleLoop_Load;
            Resize += ucBess_Resize;
            pnlMain.ResumeLayout(false);
            pnlFill.ResumeLayout(false);
            panel1.ResumeLayout(false);
            flwExtpanelOnly.ResumeLayout(false);
            pnlGroup.ResumeLayout(false);
            pnlGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            pnlGroupIn.ResumeLayout(false);
            pnlGroupIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            pnlAction.ResumeLayout(false);
            pnlAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitter1).EndInit();
            pnlRele.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pcbLine10).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine9).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcbLine3).EndInit();
            pnlLeft.ResumeLayout(false);
            ResumeLayout(false);

        }



    }
}
