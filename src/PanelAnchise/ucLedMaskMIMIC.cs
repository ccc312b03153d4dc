/*
 * Edits one mimic LED output held in the shared global RAM structure: its source panel, a register
 * selector, an optional sub-selection (zone, group, line or loop point) and a 16-bit mask of
 * states. On load, the control fills the panel and register lists. StructToForm then replays the
 * selection handlers so each dependent list is filled before its value is set, and it finally
 * loads the stored mask into the first check-box column. The register and line handlers choose the
 * visible mask bits through visibilitaMask, which also unticks them. When the handle is destroyed,
 * FormToStruct writes everything back, packing zones, groups and loop points two per register.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework;
using MetroFramework.Controls;
using System.Data;

namespace PanelAnchise
{

    /// <summary>
    /// One instance edits one MimicOutput entry, chosen by the indices in _A. Because _A is a
    /// public field, replacing it after construction changes where StructToForm reads and where
    /// FormToStruct writes. Between those two calls, the only copy of the edited values is the
    /// state of the controls themselves.
    /// </summary>
    public class ucLedMaskMIMIC : System.Windows.Forms.UserControl
    {
        #region "Variable Declaration"
        public int _tipoCline = 0;
        /// <summary>
        /// Holds the string tables that every CercaStringa call reads. The constructor replaces
        /// this default instance before ImpostaLingua runs, so all texts come from the tables the
        /// caller passes in.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblNum;
        /// <summary>
        /// Holds a zone, group or loop-point index, depending on the register chosen. Its value
        /// column is a string, so code that selects an entry passes the index through
        /// Convert.ToString. The handlers that use it convert it back with Convert.ToInt32 or
        /// Convert.ToUInt16.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNum;
        private System.Windows.Forms.Label lblCommonLine;
        /// <summary>
        /// Line list for registers 868, 900, 932, 964 and 1001. Several rows can share one value,
        /// so the handlers read SelectedIndex as well as SelectedValue to tell the rows apart.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCommonLine;
        private System.Windows.Forms.Label lblRegistro;
        /// <summary>
        /// Bound to an Int32 value column, unlike the other selectors. Values are register numbers,
        /// 65535 means none, and negative values are list-only variants that FormToStruct maps to a
        /// shared register.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRegistro;
        /// <summary>
        /// ckb1 to ckb16 form the first mask column, and ckbN holds bit N-1 of Mask. The methods
        /// that touch them build the name as "ckb" plus the number at run time, so the names must
        /// follow this pattern.
        /// </summary>
        private MetroCheckBox ckb1;
        private MetroCheckBox ckb2;
        private MetroCheckBox ckb3;
        private MetroCheckBox ckb4;
        private MetroCheckBox ckb5;
        private MetroCheckBox ckb6;
        private MetroCheckBox ckb7;
        private MetroCheckBox ckb14;
        private MetroCheckBox ckb13;
        private MetroCheckBox ckb12;
        private MetroCheckBox ckb11;
        private MetroCheckBox ckb10;
        private MetroCheckBox ckb9;
        private MetroCheckBox ckb8;
        private MetroCheckBox ckb16;
        private MetroCheckBox ckb15;
        /// <summary>
        /// First mask column. Mostra shows or hides it directly, whatever the value of LenMask.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlMask1;
        private System.Windows.Forms.PictureBox pcb1;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.ComboBox cmbPanel;
        private System.Windows.Forms.Label lblNumLed;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// lbl1 to lbl16 caption the bits. lblN belongs to bit N-1 and is found by name in Mostra,
        /// visibilitaMask and LabelMask.
        /// </summary>
        private System.Windows.Forms.Label lbl16;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label lbl9;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// Saved as Option.BlinkIfFirst, with 1 for ticked and 0 for unticked. Its panel is the
        /// only one of the three option panels left visible.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbBlinkIfFirst;
        private System.Windows.Forms.CheckBox ckbIgnoreForBlink;
        private System.Windows.Forms.CheckBox ckbIgnoreForBuzzer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Second mask column, holding the ckbN_1 boxes. Mostra keeps it hidden unless LenMask is
        /// 3, and InitializeComponent also starts it hidden.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlMask2;
        private System.Windows.Forms.PictureBox pcb2;
        /// <summary>
        /// The _1 suffix marks column two and _2 marks column three. visibilitaMask, MaskToForm,
        /// FormToMask1 and FormToMask2 append the suffix to "ckb" plus the bit number, so renaming
        /// a box breaks its lookup.
        /// </summary>
        private MetroCheckBox ckb11_1;
        private MetroCheckBox ckb1_1;
        private MetroCheckBox ckb2_1;
        private MetroCheckBox ckb3_1;
        private MetroCheckBox ckb4_1;
        private MetroCheckBox ckb5_1;
        private MetroCheckBox ckb6_1;
        private MetroCheckBox ckb7_1;
        private MetroCheckBox ckb8_1;
        private MetroCheckBox ckb9_1;
        private MetroCheckBox ckb10_1;
        private MetroCheckBox ckb12_1;
        private MetroCheckBox ckb13_1;
        private MetroCheckBox ckb14_1;
        private MetroCheckBox ckb16_1;
        private MetroCheckBox ckb15_1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Third mask column, holding the ckbN_2 boxes. It follows the same visibility rule as
        /// pnlMask2.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlMask3;
        private MetroCheckBox ckb16_2;
        private MetroCheckBox ckb15_2;
        private MetroCheckBox ckb9_2;
        private MetroCheckBox ckb10_2;
        private System.Windows.Forms.PictureBox pcb3;
        private MetroCheckBox ckb1_2;
        private MetroCheckBox ckb2_2;
        private MetroCheckBox ckb3_2;
        private MetroCheckBox ckb4_2;
        private MetroCheckBox ckb5_2;
        private MetroCheckBox ckb14_2;
        private MetroCheckBox ckb6_2;
        private MetroCheckBox ckb13_2;
        private MetroCheckBox ckb7_2;
        private MetroCheckBox ckb12_2;
        private MetroCheckBox ckb8_2;
        private MetroCheckBox ckb11_2;
        private FlowLayoutPanel flowLayoutPanel3;
        /// <summary>
        /// Wraps ckbBlinkIfFirst inside flowLayoutPanel3. The two sibling option panels are hidden
        /// in the constructor, so this one is the only option row shown.
        /// </summary>
        private Panel pnlBlinkIfFirst;
        private Panel pnlIgnoreForBuzzer;
        private Panel pnlIgnoreForBlink;
        private Panel pnlSplitterADV;
        private PictureBox splitter1;

        /// <summary>
        /// The owning form. The constructor reads the index vector from its A member rather than
        /// from the A argument it receives.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Index vector used on every access to the structure. _A[0] is the cluster, _A[1] the
        /// node, _A[9] the MimicPrg entry and _A[8] the MimicOutput entry, as FormToStruct and
        /// StructToForm read it.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Every read in this class goes through this field. FormToStruct writes only the
        /// MimicOutput entry addressed by _A inside it.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public int indiceCommonline = -1;
        /// <summary>
        /// Number of check-box columns in use. Only 3 enables the second and third columns. Any
        /// other value hides them and leaves them unchanged.
        /// </summary>
        public int LenMask = 1;

        /// <summary>
        /// When true, OnHandleDestroyed copies the controls back into the structure.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// InitializeComponent in this class does not assign it, so Dispose only disposes it if
        /// something else sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// The indices into the global RAM are read from Main.A. The _A[8] entry selects the LED,
        /// which is shown one-based in lblNumLed.
        /// </summary>
        public ucLedMaskMIMIC(Int32[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int tipoCline, FormMain Main)
        {
            this.InitializeComponent();
            _Main = Main;
            _A = _Main.A;
            this._Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _tipoCline = tipoCline;

            // Both steps need the controls created by InitializeComponent.
            ImpostaLingua();
            ImpostaGrafica();

            // These options stay hidden. Their stored values are still loaded and saved.
            pnlIgnoreForBlink.Visible = false;
            pnlIgnoreForBuzzer.Visible = false;

        }
        /// <summary>
        /// Replaces the placeholder texts from InitializeComponent, such as _PANEL and _REGISTRO,
        /// with strings looked up by table and entry number. Table 223 supplies the four selector
        /// captions and the Clear button. Table 251 supplies the three option boxes. The same two
        /// tables are used again later for the "none" row of cmbPanel and for lblNumLed.
        /// </summary>
        private void ImpostaLingua()
        {
            lblPanel.Text = StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 101, true);
            lblNum.Text = StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 104, true);
            lblRegistro.Text = StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 102, true);
            lblCommonLine.Text = StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 103, true);
            btnClear.Text = StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 106, true);

            ckbBlinkIfFirst.Text = StringheFunct.CercaStringa(Convert.ToInt32(251), _DatiGlobali.StringheGlobali, 115, true);
            ckbIgnoreForBlink.Text = StringheFunct.CercaStringa(Convert.ToInt32(251), _DatiGlobali.StringheGlobali, 116, true);
            ckbIgnoreForBuzzer.Text = StringheFunct.CercaStringa(Convert.ToInt32(251), _DatiGlobali.StringheGlobali, 117, true);
        }
        /// <summary>
        /// Applies the shared colour scheme to the whole control tree first. lblNumLed is
        /// recoloured afterwards so that its colour is the last one applied to it.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblNumLed.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            // Refresh repaints straight away, and Invalidate then queues one more paint for the
            // control.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// The structure is saved when the handle goes away, not on every edit. Setting
        /// AggiornaStruttura to false discards the changes made on this control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }

            // The base call comes after the save so that the normal handle teardown still runs
            // once FormToStruct has copied the values out.
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Builds a table with the columns Indice and Descrizione and binds it to cb. The caller
        /// passes _A[0] as cluster. Each listed node appears as its panel label followed by its
        /// address in parentheses. For example, a node labelled North at address 5 becomes "North (
        /// 5)".
        /// </summary>
        public void RiempiComboPanel(ref System.Windows.Forms.ComboBox cb, byte cluster)
        {
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            // Indice is a string column, so StructToForm assigns SelectedValue as a string for the
            // stored panel to be matched.
            System.Data.DataColumn cd = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];
            // Row 0 means "none". FormToStruct stores 0 both for this row and when nothing is
            // selected.
            objman = new object[] { 0, StringheFunct.CercaStringa(Convert.ToInt32(223), _DatiGlobali.StringheGlobali, 105, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // Only 49 nodes per cluster are scanned. Nodes at address 0 are skipped because 0 is
            // already the "none" row added above.
            for (Int32 i = 0; i < 49; i++)
            {
                // Nodes whose IsPresente flag is false are left out. A gap in the node array
                // therefore does not produce a row.
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                    {
                        // The row value is the node's Hornet.Address, not its position i in the
                        // array. BmsPanel therefore stores an address, and updateComboBoxes and
                        // RiempiComboPoint later use that number as a Nodo index.
                        objman = new object[] { _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address, _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")" };
                        StatusSet.Tables[0].Rows.Add(objman);
                    }
                }
            }
            // Binding the table replaces the placeholder items GROUP, ZONE and so on that
            // InitializeComponent added.
            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Full operand list, used when the node is PRAESIDIA. Values 0 to 21 are stored as the
        /// register itself. 100 and 600 open cmbNum. 868, 900, 932, 964 and 1001 open
        /// cmbCommonLine. Negative values exist only in the list and are stored as register 2 or 6.
        /// </summary>
        public void RiempiComboOperandi(ref System.Windows.Forms.ComboBox cb)
        {
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            System.Data.DataColumn cd = new System.Data.DataColumn("Valore", System.Type.GetType("System.Int32"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];

            // 65535 is the "no register" entry. FormToStruct stores it unchanged, and the Clear
            // button and the panel change select it.
            objman = new object[] { 65535, StringheFunct.CercaStringa(Convert.ToInt32(221), _DatiGlobali.StringheGlobali, 120, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // The value rows take their text from table 222, entries 100 to 128 in list order.
            // Only the "none" row uses table 221.
            objman = new object[] { 0, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 100, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 1, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 101, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 2, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 102, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // Negative values are list-only variants of a shared register. They choose a different
            // visible bit range in updateComboBoxes and are written back as register 2 or 6.
            objman = new object[] { -1, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 103, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -2, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 104, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -3, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 105, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -4, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 106, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -5, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 107, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // Values 3 and 4 come after the fault variants, so list order is not numeric order.
            // Selection always goes by value, so the order only affects what the user sees.
            objman = new object[] { 3, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 108, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 4, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 109, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -6, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 110, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 5, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 111, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 6, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 112, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 7, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 113, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 8, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 114, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 9, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 115, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 10, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 116, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 11, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 117, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 12, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 118, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 13, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 119, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 20, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 120, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 21, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 121, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // In updateComboBoxes, 100 fills cmbNum with zones and 600 fills it with groups.
            objman = new object[] { 100, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 122, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 600, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 123, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // 868 appears only in this full list. The compact list has no 868, 964, 4, 5, 7 or -1
            // to -4, so selecting those values can only succeed when this list is bound.
            objman = new object[] { 868, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 124, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 900, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 125, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 932, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 126, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 964, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 127, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 1001, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 128, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }
        /// <summary>
        /// Reduced list used for panels that are not PRAESIDIA. It uses the same values, so
        /// StructToForm works with either list.
        /// </summary>
        public void RiempiComboOperandi_COMPACT(ref System.Windows.Forms.ComboBox cb)
        {
            // Same two-column layout and Int32 value column as RiempiComboOperandi. The difference
            // is which values appear and where their texts come from.
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            System.Data.DataColumn cd = new System.Data.DataColumn("Valore", System.Type.GetType("System.Int32"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];

            objman = new object[] { 65535, StringheFunct.CercaStringa(Convert.ToInt32(221), _DatiGlobali.StringheGlobali, 120, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 0, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 100, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 1, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 101, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            // Table 253 gives this list its own wording for 2, -5, 3, -6, 6, 900 and 932. The
            // values stay the same as in the full list, so FormToStruct and updateComboBoxes treat
            // both lists alike.
            objman = new object[] { 2, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 104, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -5, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 105, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 3, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 106, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { -6, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 107, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 6, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 108, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 8, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 114, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 9, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 115, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 10, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 116, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 11, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 117, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 12, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 118, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 13, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 119, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 20, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 120, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 21, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 121, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 100, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 122, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 600, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 123, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 900, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 100, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 932, StringheFunct.CercaStringa(Convert.ToInt32(253), _DatiGlobali.StringheGlobali, 101, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            objman = new object[] { 1001, StringheFunct.CercaStringa(Convert.ToInt32(222), _DatiGlobali.StringheGlobali, 128, true) };
            StatusSet.Tables[0].Rows.Add(objman);

            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        
        /// <summary>
        /// Draws the fixed text "Valore" vertically in white, starting at the top-left corner of
        /// the sending label, using an 8-point Segoe UI font.
        /// </summary>
        private void lbl1_Paint(object sender, PaintEventArgs e)
        {
            Label l = (Label)sender;
            string strLabel = "Valore";
            Graphics pg = e.Graphics;
            pg.DrawString(strLabel, new System.Drawing.Font("Segoe UI", 8), System.Drawing.Brushes.White, 0, 0, new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DirectionVertical));
        }
        /// <summary>
        /// The order matters. The panel list and the operand list must exist before StructToForm
        /// selects values in them. The operand list depends on the model of the node being edited.
        /// </summary>
        private void ucLedMask_Load(object sender, EventArgs e)
        {
            // _A[8] is zero-based. For example, _A[8] = 4 shows entry 114 of table 251 followed by
            // " 5".
            lblNumLed.Text = StringheFunct.CercaStringa(Convert.ToInt32(251), _DatiGlobali.StringheGlobali, 114, true) + " " + Convert.ToString( _A[8] + 1 );

            // The panel list is built from the cluster the control edits. Convert.ToByte throws if
            // _A[0] is outside 0 to 255.
            RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
            // The model check uses this control's own node _A[1].
            // cmbPanel_SelectionChangeCommitted applies the same check to whichever panel is
            // chosen later.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                RiempiComboOperandi(ref cmbRegistro);
            else
                RiempiComboOperandi_COMPACT(ref cmbRegistro);
            // Everything starts hidden until a register is chosen and visibilitaMask reveals the
            // bits it allows.
            Mostra(false);

            //Aggiorna i valori da struttura--------------------------
            StructToForm();
        }

        /// <summary>
        /// Shows or hides the mask columns and all 16 labels. Columns 2 and 3 are shown only when
        /// LenMask is 3.
        /// </summary>
        public void Mostra(bool show)
        {
            // The first column follows show directly. The other two columns also depend on
            // LenMask, as the branch below shows.
            pnlMask1.Visible = show;
            if(LenMask == 3)
            {
                pnlMask2.Visible = show;
                pnlMask3.Visible = show;
            }
            else
            {
                pnlMask2.Visible = false;
                pnlMask3.Visible = false;
            }
            // The check boxes are not set one by one here. Hiding pnlMask1 hides them all, and
            // showing it again reveals each box with whatever Visible value visibilitaMask last
            // gave it.
            for (byte i = 0; i < 16; i++)
            {
                // Find is called with searchAllChildren set to true. This is needed because the
                // labels sit inside flowLayoutPanel1, which is inside panel1, which is inside
                // flowLayoutPanel3, not directly in this control.
                Label l = (Label)this.Controls.Find("lbl" + Convert.ToString(i + 1), true)[0];

                l.Visible = show;
            }
        }
        private void pcb2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// SelectionChangeCommitted fires only when the user changes the selection, not when code
        /// sets SelectedValue. That is why StructToForm, btnClear_Click and
        /// cmbPanel_SelectionChangeCommitted call this handler themselves.
        /// </summary>
        private void cmbRegistro_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Convert.ToInt32 of a null SelectedValue returns 0. With nothing selected, this call
            // therefore behaves like register 0.
            updateComboBoxes(Convert.ToInt32(cmbRegistro.SelectedValue));
        }
        /// <summary>
        /// Resets the dependent lists, then shows the bits valid for the chosen register. Registers
        /// that need a number or a line fill that list first, and their bits appear only once a
        /// specific entry is picked.
        /// </summary>
        private void updateComboBoxes(int val)
        {
            // Each call first disables the line and number selectors, and only the branches that
            // need one turn it back on. cmbNum keeps its old rows until one of the RiempiCombo
            // methods rebinds it.
            cmbCommonLine.Enabled = false;
            cmbCommonLine.Text = "";
            lblCommonLine.Enabled = false;
            cmbNum.Enabled = false;

            // A panel value of 0 is the "none" row of cmbPanel. Lookups then use this control's
            // own node _A[1].
            byte panel = 0;
            // SelectedValue here is the string from the Indice column, so it goes through ToString
            // before the byte conversion.
            if (cmbPanel.SelectedValue != null)
                panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            if (panel == 0)
                panel = Convert.ToByte(_A[1]);

            // Register values with no case below, such as 65535, leave everything hidden after
            // this call. The "none" register therefore shows no mask and no captions.
            Mostra(false);
            switch (val)
            {
                case 600:
                    {
                        // RiempiComboGruppo rebinds cmbNum to the 240 groups of node panel in
                        // cluster _A[0]. The mask appears only after
                        // cmbNum_SelectionChangeCommitted runs for a chosen group.
                        RiempiComboGruppo(ref cmbNum, panel);
                        cmbNum.Enabled = true;

                        break;
                    }
                case 100:
                    {
                        // Rebinds cmbNum to the 1000 zones of node panel. As with groups, the bits
                        // stay hidden until a zone is picked.
                        RiempiComboZona(ref cmbNum, panel);
                        cmbNum.Enabled = true;

                        break;
                    }
                case 868:
                    {
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        // This branch does not check the node model, even though only the full
                        // operand list offers 868.
                        CaricaCommonLine(ref cmbCommonLine, 868, panel);
                        break;
                    }
                case 0: // logica di stato
                    {
                        // 1823 = 0x71F, which shows bits 0-4 and 8-10.
                        visibilitaMask(1823); // possibili. Tutto tranne computerized, festiva e inversion
                        break;
                    }
                case 1: // Computerized
                    {
                        // Bits 0-3.
                        visibilitaMask(15);
                        break;
                    }

                case 2: // Segnali
                    {
                        // 255 shows bits 0 to 7.
                        visibilitaMask(255);
                        break;
                    }
                case -1: // Guasti
                    {
                        // 3840 = 0xF00, bits 8-11. The single bits 4096 through 32768 below are
                        // bits 12-15 in turn.
                        visibilitaMask(3840);
                        break;
                    }
                case -2: // Isolations
                    {
                        visibilitaMask(4096);
                        break;
                    }
                case -3: // Alimentazione
                    {
                        visibilitaMask(8192);
                        break;
                    }
                case -4: // Fuoco
                    {
                        visibilitaMask(16384);
                        break;
                    }
                case -5: // Tempo
                    {
                        visibilitaMask(32768);
                        break;
                    }
                case 3: // Attuazione
                    {
                        // 65535 shows all 16 bits.
                        visibilitaMask(65535);
                        break;
                    }
                case 4: // Uscite Utente
                    {
                        visibilitaMask(255);
                        break;
                    }
                case -6: // UscitaDiStato
                    {
                        // Panel numbers come from node addresses, and only 49 nodes exist (see
                        // RiempiComboPanel). A larger value is not used as an index and falls back
                        // to 3840.
                        if (panel < 49)
                        {
                            // The model tested here belongs to the chosen panel, not to the node
                            // being edited. 3840 = 0xF00 shows bits 8 to 11.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[panel].MODELLO == "PRAESIDIA")
                            {
                                visibilitaMask(3840);
                            }
                            else
                            {
                                // 256 is bit 8 alone.
                                visibilitaMask(256);
                            }
                        }
                        else
                            visibilitaMask(3840);

                        break;
                    }
                case 5: // Inversion
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 6: // Festiva
                    {
                        // 127 shows bits 0-6.
                        visibilitaMask(127);
                        break;
                    }
                case 7: // Controllo
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 8: // Controllo1_8
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 9: // Controllo9_16
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 10:// Proiettori
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 11:// Proiettori
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 12:// Rele
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 13:// Rele
                    {
                        visibilitaMask(65535);
                        break;
                    }
                case 20:// Aux
                    {
                        visibilitaMask(255);
                        break;
                    }
                case 21:// AuxAdress
                    {
                        // Bits 0-2 only.
                        visibilitaMask(7);
                        break;
                    }
                // Line registers only fill cmbCommonLine in this method. The mask is shown later,
                // when cmbCommonLine_SelectionChangeCommitted picks a row.
                case 900:
                    {
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 900, panel);
                        break;
                    }
                case 964:
                    {
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 964, panel);

                        break;
                    }
                case 932:
                    {
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 932, panel);

                        break;
                    }
                // For 1001 the chain has one more step. A line is chosen first, then cmbNum is
                // filled with that loop's points, and only choosing a point shows the mask.
                case 1001:
                    {
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 1001, panel);

                        break;
                    }
            }
        }
 
        /// <summary>
        /// Shows only the label and check boxes whose bit is set in val, where bit i maps to
        /// lbl(i+1) and ckb(i+1). The second and third columns are driven only when LenMask is 3.
        /// Controls are found by name, so renaming one makes Find(...)[0] throw, and the catch then
        /// leaves the rest of the update undone.
        /// </summary>
        public void visibilitaMask(ushort val) // mask scritta su 16 bit, bit a 0 = invisibile, bit a 1 = visibile
        {
            try
            {
                // Mostra(true) first shows all the labels and the enabled columns. The loop then
                // hides every label and box whose bit is clear. For example, val 23 keeps lbl1,
                // lbl2, lbl3 and lbl5 and their boxes, and hides the other twelve.
                Mostra(true);
                for (byte i = 0; i < 16; i += 1)
                {
                    Label l = (Label)this.Controls.Find("lbl" + Convert.ToString(i + 1), true)[0];
                    // This sets label visibility, and LabelMask sets it again to the same value
                    // before changing the text.
                    l.Visible = AnchiseFunction.IsBitSet16(val, i);
                    MetroCheckBox c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1), true)[0];
                    c.Visible = AnchiseFunction.IsBitSet16(val, i);
                    // Changing the register or line always clears the bits already ticked. Callers
                    // that restore a saved mask must call MaskToForm after this.
                    c.Checked = false;
                    if (LenMask == 3)
                    {
                        c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) + "_1", true)[0];
                        c.Visible = AnchiseFunction.IsBitSet16(val, i);
                        c.Checked = false;
                        c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) + "_2", true)[0];
                        c.Visible = AnchiseFunction.IsBitSet16(val, i);
                        c.Checked = false;
                    }
                }
                // LabelMask reads the current cmbRegistro selection. The register must therefore
                // already be selected when this runs, or the captions take the texts of whichever
                // register is selected.
                LabelMask(val);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The label text for bit i comes from a string table chosen per register, with entry 100 +
        /// i. A register not listed keeps the previous text.
        /// </summary>
        public void LabelMask(ushort val)
        {
            try
            {
                // For bit i the entry is 100 + i. For example, bit 3 under register 1 reads table
                // 161, entry 103. Register 2 and variants -1 to -5 share table 162, and registers
                // 6 and -6 share table 166. Each variant therefore shows different entries of one
                // table through its different visible bits.
                for (byte i = 0; i < 16; i += 1)
                {
                    Label l = (Label)this.Controls.Find("lbl" + Convert.ToString(i + 1), true)[0];
                    l.Visible = AnchiseFunction.IsBitSet16(val, i);
                    // The switch is evaluated again for each bit. A null selection converts to 0
                    // and so selects table 160.
                    switch (Convert.ToInt32(cmbRegistro.SelectedValue))
                    {
                        case 600:
                            {
                                l.Text = StringheFunct.CercaStringa(180, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 100:
                            {
                                l.Text = StringheFunct.CercaStringa(180, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 868:
                            {
                                l.Text = StringheFunct.CercaStringa(194, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 0:
                            {
                                l.Text = StringheFunct.CercaStringa(160, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 1:
                            {
                                l.Text = StringheFunct.CercaStringa(161, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 2:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -1:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -2:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -3:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -4:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -5:
                            {
                                l.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 3:
                            {
                                l.Text = StringheFunct.CercaStringa(163, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 4:
                            {
                                l.Text = StringheFunct.CercaStringa(164, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case -6:
                            {
                                l.Text = StringheFunct.CercaStringa(166, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 5:
                            {
                                l.Text = StringheFunct.CercaStringa(165, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 6:
                            {
                                l.Text = StringheFunct.CercaStringa(166, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 7:
                            {
                                l.Text = StringheFunct.CercaStringa(167, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 8:
                            {
                                l.Text = StringheFunct.CercaStringa(168, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 9:
                            {
                                l.Text = StringheFunct.CercaStringa(169, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 10:
                            {
                                l.Text = StringheFunct.CercaStringa(170, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 11:
                            {
                                l.Text = StringheFunct.CercaStringa(171, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 12:
                            {
                                l.Text = StringheFunct.CercaStringa(172, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 13:
                            {
                                l.Text = StringheFunct.CercaStringa(173, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 20:
                            {
                                l.Text = StringheFunct.CercaStringa(174, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 21:
                            {
                                l.Text = StringheFunct.CercaStringa(175, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 900:
                            {
                                l.Text = StringheFunct.CercaStringa(191, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 964:
                            {
                                l.Text = StringheFunct.CercaStringa(192, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 932:
                            {
                                l.Text = StringheFunct.CercaStringa(193, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }
                        case 1001:
                            {
                                l.Text = StringheFunct.CercaStringa(190, _DatiGlobali.StringheGlobali, 100 + i, true);
                                break;
                            }

                    }
                    // Refresh repaints each label straight away instead of waiting for the next
                    // paint cycle.
                    l.Refresh();
                }
            }
            catch (Exception EX)
            { }
        }

        /// <summary>
        /// Lists all 1000 zones of the node, whether configured or not. Their position is the index
        /// used in the two-per-register packing.
        /// </summary>
        public void RiempiComboZona(ref System.Windows.Forms.ComboBox cb, byte Panel)
        {
            // Indice is a string column. StructToForm therefore selects a zone with
            // Convert.ToString, and the handlers convert the value back to a number.
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            System.Data.DataColumn cd = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];
            // Reads Zone[0] to Zone[999] of Nodo[Panel] in cluster _A[0]. Zone i is later stored
            // in register 100 + i / 2, so zone 999 gives 599, the top of the zone range in
            // StructToForm.
            for (Int32 i = 0; i < 1000; i++)
            {
                objman = new object[] { i, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Zone[i].Label };
                StatusSet.Tables[0].Rows.Add(objman);
            }
            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Same layout as RiempiComboZona, with 240 groups. Group i is stored in register 600 + i /
        /// 2, so group 239 gives 719, the top of the group range in StructToForm.
        /// </summary>
        public void RiempiComboGruppo(ref System.Windows.Forms.ComboBox cb, byte Panel)
        {
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            System.Data.DataColumn cd = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];
            for (Int32 i = 0; i < 240; i++)
            {
                objman = new object[] { i, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Gruppi[i].Label };
                StatusSet.Tables[0].Rows.Add(objman);
            }
            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Fills the line list for a register type. Only enrolled modules contribute rows, and
        /// several rows may share one value, so row position carries meaning for the handlers that
        /// use it.
        /// </summary>
        public void CaricaCommonLine(ref System.Windows.Forms.ComboBox cb, int tipo, byte Panel)
        {
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            // Valore is a string column here, unlike the Int32 column of cmbRegistro. StructToForm
            // selects rows with Convert.ToString(Val), and FormToStruct turns the value back into
            // a register with Convert.ToUInt16.
            System.Data.DataColumn cd = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];

            // sk holds the value for the next row. Each case below sets it to its own base before
            // adding rows.
            int sk = 0;
            switch (tipo)
            {
                case 1001: //LOOP
                    {
                        sk = 1001;

                        // Loop values are block * 2 + loop (0..15). The handler for register 1001
                        // splits them back with / 2 and % 2 to find the block and the loop.
                        for (Int32 i = 0; i < 8; i++)
                        {
                            // Only blocks whose Enrolled flag is 1 add rows, so values can have
                            // gaps while row positions stay contiguous. For example, if only block
                            // 2 is enrolled, the list has two rows, with values 4 and 5.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (Int32 j = 0; j < 2; j++)
                                {
                                    objman = new object[] { i * 2 + j, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Label };
                                    StatusSet.Tables[0].Rows.Add(objman);
                                }
                            }
                        }
                        break;
                    }
                case 900: //NAC
                    {
                        sk = 900;

                        // Each enrolled NAC module j gets value 900 + 2j for outputs 0-1 and 901 +
                        // 2j for outputs 2-3. For example, module 3 lists 906, 906, 907, 907. Two
                        // rows share each value, so the mask byte is chosen by row position, not
                        // by value.
                        for (Int32 j = 0; j < 16; j++) //16 Moduli
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                sk = 900 + j * 2;
                                for (Int32 i = 0; i < 4; i++)
                                {
                                    if (i == 2)
                                        sk++;
                                    objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].NacPrg[i].CommonLinePrg.Label };
                                    StatusSet.Tables[0].Rows.Add(objman);
                                }
                            }
                        }
                        break;
                    }
                case 964:
                    {
                        sk = 964;

                        // Each PSU module lists three outputs on two values. Module 0 gives 964,
                        // 964, 965. Module 1 gives 965, 966, 966. Module 2 gives 967, 967, 968.
                        // Module 3 gives 968, 969, 969. The `sk = sk + 1` inside the initializers
                        // changes the value of the row being added and of the rows after it.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[0].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[1].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[2].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // Each later module sets sk to a fixed start. A module's values
                            // therefore do not depend on which earlier modules are enrolled.
                            sk = 965;
                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[0].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk = sk + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[1].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[2].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            sk = 967;
                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[0].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[1].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk = sk + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[2].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            sk = 968;
                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[0].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk = sk + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[1].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);

                            objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[2].CommonLinePrg.Label };
                            StatusSet.Tables[0].Rows.Add(objman);
                        }

                        break;
                    }
                case 932: //RELE
                    {
                        sk = 932;

                        // Relays use the same layout as NACs: module j gives 932 + 2j for relays
                        // 0-1 and 933 + 2j for relays 2-3. Sixteen modules fill 932..963, the
                        // range StructToForm checks.
                        for (Int32 j = 0; j < 16; j++) // Moduli
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                sk = 932 + j * 2;
                                for (Int32 i = 0; i < 4; i++)
                                {
                                    if (i == 2)
                                        sk++;
                                    objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[j].RelePrg[i].Label };
                                    StatusSet.Tables[0].Rows.Add(objman);
                                }
                            }                           
                        }
                        break;
                    }
                case 868: //LINEE (PRESIDIA)
                    {
                        sk = 868;

                        for (Int32 j = 0; j < 4; j++) // Moduli
                        {
                            // Each IO module covers 8 values starting at 868 + 8j, and its 16
                            // lines advance the value every second line. For example, module 1
                            // lines 4 and 5 both get 878. Four modules fill 868..899.
                            sk = 868 + j * 8;   

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)//primo modulo da 16
                            {
                                for (Int32 i = 0; i < 16; i++)
                                {
                                    if (i % 2 == 0 && i != 0) //si somma 1 ogni doppia linea
                                        sk++;

                                    objman = new object[] { sk, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].LinePrg[i].Label };
                                    StatusSet.Tables[0].Rows.Add(objman);
                                }
                            }
                        }
                        break;
                    }
            }
            // Binding rebuilds the list even when no module of the requested type is enrolled. In
            // that case the selector ends up empty.
            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }
        /// <summary>
        /// Acts only for registers 100, 600 and 1001, whose cmbNum rows are zones, groups or loop
        /// points. For any other register, a change in cmbNum does nothing.
        /// </summary>
        private void cmbNum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbRegistro.SelectedValue) == 100)
            {
                // Zones are packed two per register. An even index uses bits 0-4 (0x1F) and an odd
                // index uses bits 8-12 (0x1F00). FormToStruct stores 100 + index / 2. For example,
                // zone 7 becomes register 103 with its states in the high byte.
                Int32 v = Convert.ToInt32(cmbNum.SelectedValue);
                if (v % 2 != 0)
                {
                    visibilitaMask(0x1f00);
                }
                else
                {
                    visibilitaMask(0x1f);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 600)
            {
                // Groups follow the same two-per-register packing with a different bit set. An
                // even index uses 23 (bits 0, 1, 2, 4) and an odd index uses 5888 = 0x1700 (the
                // same bits shifted by 8). The register is 600 + index / 2.
                Int32 v = Convert.ToInt32(cmbNum.SelectedValue);
                if (v % 2 != 0)
                {
                    visibilitaMask(5888);
                }
                else
                {
                    visibilitaMask(23);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 1001)
            {
                // The point is shifted by one before the parity test. An odd point therefore uses
                // the low byte (63, bits 0-5), and an even point uses the high byte (16128 =
                // 0x3F00, bits 8-13). This matches the (point - 1) / 2 packing in FormToStruct.
                Int32 v = Convert.ToInt32(cmbNum.SelectedValue) + 1;
                if (v % 2 != 0)
                {
                    visibilitaMask(16128);
                }
                else
                {
                    visibilitaMask(63);
                }
            }
        }
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbRegistro.SelectedValue) == 868)
            {
                // Convert.ToInt32 parses the string Valore back into the line value that was
                // stored when the list was built.
                Int32 num = Convert.ToInt32(cmbCommonLine.SelectedValue);
                Int32 j = cmbCommonLine.SelectedIndex;
                // Lines are paired two per value, so SelectedIndex parity picks the byte. An even
                // position uses 119 = 0x77 (bits 0-2 and 4-6) and an odd position uses 7424 +
                // 23040 = 30464 = 0x7700, the same bits in the high byte. The parity only matches
                // the line order while every listed module contributes all 16 rows.
                if (j % 2 != 0)
                {
                    visibilitaMask(7424+23040);
                }
                else
                {
                    visibilitaMask(119);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 900)
            {
                Int32 num = Convert.ToInt32(cmbCommonLine.SelectedValue);
                Int32 j = cmbCommonLine.SelectedIndex;
                // NAC rows come four per enrolled module, so SelectedIndex parity equals the
                // output's position within its pair. An even row shows 0x3F (bits 0 to 5), and an
                // odd row shows 0x3F00 (bits 8 to 13).
                if (j % 2 != 0)
                {
                    visibilitaMask(0x3f00);
                }
                else
                {
                    visibilitaMask(0x3f);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 932)
            {
                Int32 num = Convert.ToInt32(cmbCommonLine.SelectedValue);
                Int32 j = cmbCommonLine.SelectedIndex;
                // Relay rows also come four per module. An even row shows 48 = 0x30 (bits 4 and
                // 5), and an odd row shows 0x3000 (bits 12 and 13).
                if (j % 2 != 0)
                {
                    visibilitaMask(0x3000);
                }
                else
                {
                    visibilitaMask(48);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 964)
            {
                Int32 num = Convert.ToInt32(cmbCommonLine.SelectedValue); //specifico evento
                Int32 j = cmbCommonLine.SelectedIndex % 3; //specifica uscita
                // For PSU lines the byte used depends on both the stored value and the output
                // position within its module, following the irregular value layout built in
                // CaricaCommonLine. Every enrolled module adds exactly three rows, so
                // SelectedIndex % 3 gives that position whichever modules are present.
                switch (num)
                {
                    // Value 964 is module 0's first two outputs. Position 0 shows the low byte
                    // 0x38 (bits 3 to 5), and position 1 shows the high byte 0x3800 (bits 11 to
                    // 13).
                    case 964:
                        {
                            if (j == 0)
                            {
                                visibilitaMask(0x38);
                            }
                            else if (j == 1)
                            {
                                visibilitaMask(0x3800);
                            }
                            break;
                        }
                    // Value 965 is shared by module 0's third output (position 2, low byte) and
                    // module 1's first output (position 0, high byte).
                    case 965:
                        {
                            if (j == 0)
                            {
                                visibilitaMask(0x3800);
                            }
                            else if (j == 2)
                            {
                                visibilitaMask(0x38);
                            }
                            break;
                        }
                    // Value 966 holds module 1's second output in the low byte and its third
                    // output in the high byte.
                    case 966:
                        {
                            if (j == 1)
                            {
                                visibilitaMask(0x38);
                            }
                            else if (j == 2)
                            {
                                visibilitaMask(0x3800);
                            }
                            break;
                        }
                    // Value 967 holds module 2's first two outputs, in the same way as 964 does
                    // for module 0.
                    case 967:
                        {
                            if (j == 0)
                            {
                                visibilitaMask(0x38);
                            }
                            else if (j == 1)
                            {
                                visibilitaMask(0x3800);
                            }
                            break;
                        }
                    // Value 968 is shared by module 2's third output (position 2, low byte) and
                    // module 3's first output (position 0, high byte).
                    case 968:
                        {
                            if (j == 0)
                            {
                                visibilitaMask(0x3800);
                            }
                            else if (j == 2)
                            {
                                visibilitaMask(0x38);
                            }
                            break;
                        }
                    // Value 969 holds module 3's second and third outputs, low byte first.
                    case 969:
                        {
                            if (j == 1)
                            {
                                visibilitaMask(0x38);
                            }
                            else if (j == 2)
                            {
                                visibilitaMask(0x3800);
                            }
                            break;
                        }
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 1001)
            {
                // For loops, picking a common line fills cmbNum with that loop's devices. The mask
                // is set when a point is picked.
                int cl = -1;
                // cmbNum is enabled before the point list is built. It is enabled again after the
                // rebind below.
                cmbNum.Enabled = true;
                cl = Convert.ToInt32(cmbCommonLine.SelectedValue);
                byte b = 0;
                byte c = 0;
                // The common-line value encodes block * 2 + loop. For example, value 5 is block 2,
                // loop 1, which selects the device list shown in cmbNum.
                b = Convert.ToByte(Convert.ToByte(cl) / 2);
                c = Convert.ToByte(Convert.ToByte(cl) % 2); //loop 0 o 1
                // The point list is read from the resolved panel node. It replaces any zone or
                // group rows that cmbNum held before.
                RiempiComboPoint(ref cmbNum, b, c);
                cmbNum.Visible = true;
                cmbNum.Enabled = true;
            }
        }
        /// <summary>
        /// Block indexes LoopModulePrg and loop indexes LoopPrg. The caller derives both from a
        /// common-line value.
        /// </summary>
        public void RiempiComboPoint(ref System.Windows.Forms.ComboBox cb, byte Block, byte loop)
        {
            System.Data.DataSet StatusSet = new System.Data.DataSet();
            StatusSet.Tables.Add();
            System.Data.DataColumn cd = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn cd1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            StatusSet.Tables[0].Columns.Add(cd);
            StatusSet.Tables[0].Columns.Add(cd1);

            object[] objman = new object[2];

            // The same fallback as in updateComboBoxes: the "none" panel reads devices from the
            // node being edited.
            byte panel = 0;
            if (cmbPanel.SelectedValue != null)
                panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            if (panel == 0)
                panel = Convert.ToByte(_A[1]);

            // Each loop has 241 device slots. A device is listed only when bit 4 of its Enrolled
            // flags is set, and its slot index is the value that the register formula uses.
            for (Int32 i = 0; i < 241; i++)
            {
                // Slots that are not enrolled are skipped, so the rows can have gaps while each
                // value is still the device's slot index.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    objman = new object[] { i, _Ram_Globale.LanCluster[_A[0]].Nodo[panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label };
                    StatusSet.Tables[0].Rows.Add(objman);
                }
            }
            cb.DataSource = StatusSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Writes the control state back into the mimic output at cluster _A[0], node _A[1],
        /// MimicPrg[_A[9]] and MimicOutput[_A[8]]. An unknown register value leaves BmsRegister
        /// unchanged, and when a line or number is missing the register keeps its previous value
        /// for those cases.
        /// </summary>
        public void FormToStruct()
        {
            // Convert.ToByte(bool) stores 1 for ticked and 0 for unticked.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.BlinkIfFirst = Convert.ToByte(ckbBlinkIfFirst.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.IgnoreForBlink = Convert.ToByte(ckbIgnoreForBlink.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.IgnoreForBuzzer = Convert.ToByte(ckbIgnoreForBuzzer.Checked);

            // With no panel selected, BmsPanel is 0, the same as the explicit "none" row.
            if (cmbPanel.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            else
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsPanel = 0;

            // With no register selected, this whole block is skipped. BmsRegister keeps its stored
            // value, while the mask below is still written.
            if (cmbRegistro.SelectedValue != null)
            {
                // Several entries in the list share one stored register. The negative values all
                // collapse to 2, and -6 collapses to 6. StructToForm tells them apart again only
                // by which mask bits are set.
                switch (Convert.ToInt32(cmbRegistro.SelectedValue.ToString()))
                {
                    case 65535:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 65535;
                            break;
                        }
                    case 1001:
                        {
                            if (cmbCommonLine.SelectedValue != null)
                            {
                                // Loop register = 1000 + commonLine * 120 + 1 + (point - 1) / 2,
                                // so each register holds two consecutive points. For example,
                                // common line 3 with point 5 or 6 gives 1000 + 360 + 1 + 2 = 1363.
                                // StructToForm inverts this from 1001, so both sides must keep the
                                // +1 offset.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(1000 + (Convert.ToUInt16(cmbCommonLine.SelectedValue) * 120));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister += 1;
                                // With no point selected, the register stays on the line's first
                                // pair, 1001 + line * 120. Because of integer division, point 0
                                // gives (0 - 1) / 2 = 0, the same register as points 1 and 2,
                                // while point 3 gives +1.
                                if (cmbNum.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister += Convert.ToUInt16(((Convert.ToUInt16(cmbNum.SelectedValue) - 1) / 2));
                            }
                            break;
                        }
                    case 900:
                        {
                            // For 900, 932 and 964 the line value is itself the register. The two
                            // rows that share a value therefore store the same register, and only
                            // the mask byte tells them apart.
                            if (cmbCommonLine.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                            break;
                        }
                    case 964:
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                            break;
                        }
                    case 932:
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                            break;
                        }
                    case 600:
                        {
                            if (cmbNum.SelectedValue != null)
                            {
                                Int32 v = Convert.ToInt32(cmbNum.SelectedValue);
                                // For example, group 7 gives 600 + 3 = 603, and groups 6 and 7
                                // share that register.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(600 + (Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2)));
                            }
                            break;
                        }
                    case 100:
                        {
                            if (cmbNum.SelectedValue != null)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(100 + (Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2)));
                            }
                            break;
                        }
                    case 868:
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                            break;
                        }
                    // For the plain entries from here on, the stored register is the list value
                    // itself. No extra selector is read.
                    case 0:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 0;
                            break;
                        }
                    case 1:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 1;
                            break;
                        }
                    case 2:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -1:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -2:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -3:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -4:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -5:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                            break;
                        }
                    case -6:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 6;
                            break;
                        }
                    case 3:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 3;
                            break;
                        }
                    case 4:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 4;
                            break;
                        }
                    case 5:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 5;
                            break;
                        }
                    case 6:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 6;
                            break;
                        }
                    case 7:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 7;
                            break;
                        }
                    case 8:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 8;
                            break;
                        }
                    case 9:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 9;
                            break;
                        }
                    case 10:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 10;
                            break;
                        }
                    case 11:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 11;
                            break;
                        }
                    case 12:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 12;
                            break;
                        }
                    case 13:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 13;
                            break;
                        }
                    case 20:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 20;
                            break;
                        }
                    case 21:
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 21;
                            break;
                        }

                }
            }

            // Only the first check-box column is saved. Columns 2 and 3 have their own FormToMask1
            // and FormToMask2.
            FormToMask(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask);
        }
        /// <summary>
        /// mask selects the column: 0 is ckb*, 1 is ckb*_1 and 2 is ckb*_2. Any other value ticks a
        /// throwaway box and changes nothing on screen.
        /// </summary>
        public void MaskToForm(ushort val, int mask)
        {
            try
            {
                for (byte i = 0; i < 16; i += 1)
                {
                    // A new box is created on every pass so that c is never null, even when mask
                    // matches none of the three columns.
                    MetroCheckBox c = new MetroCheckBox();
                    if (mask == 0)
                        c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1), true)[0];
                    else if (mask == 1)
                        c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) +"_1", true)[0];
                    else if (mask == 2)
                        c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) + "_2", true)[0];

                    // For example, val 0x0105 has bits 0, 2 and 8 set, so ckb1, ckb3 and ckb9 of
                    // the chosen column are ticked and the other thirteen are unticked.
                    c.Checked = AnchiseFunction.IsBitSet16(val, i);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Bit i is taken from ckb(i+1). Bits whose box is hidden are still written, holding
        /// whatever Checked state they have.
        /// </summary>
        public void FormToMask(ref ushort val)
        {
            try
            {
                for (byte i = 0; i < 16; i += 1)
                {
                    MetroCheckBox c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1), true)[0];
                    // val is reassigned from SetBit16's return value on each pass. Because it is a
                    // ref parameter, FormToStruct's call writes straight into the Mask field it
                    // passes.
                    val = AnchiseFunction.SetBit16(val, i, c.Checked);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same loop as FormToMask, reading the ckbN_1 boxes of the second column into val, with
        /// bit N-1 taken from box N.
        /// </summary>
        public void FormToMask1(ref ushort val)
        {
            try
            {
                for (byte i = 0; i < 16; i += 1)
                {
                    MetroCheckBox c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) + "_1", true)[0];
                    val = AnchiseFunction.SetBit16(val, i, c.Checked);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same loop again, reading the ckbN_2 boxes of the third column.
        /// </summary>
        public void FormToMask2(ref ushort val)
        {
            try
            {
                for (byte i = 0; i < 16; i += 1)
                {
                    MetroCheckBox c = (MetroCheckBox)this.Controls.Find("ckb" + Convert.ToString(i + 1) + "_2", true)[0];
                    val = AnchiseFunction.SetBit16(val, i, c.Checked);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Rebuilds the selections from the stored register and mask. Each branch sets the register
        /// list, then runs the same handlers as a user click, so the dependent lists are filled
        /// before their values are set. Some branches also write BmsRegister back to the structure.
        /// </summary>
        public void StructToForm()
        {
            // Convert.ToBoolean of a stored byte gives true for any non-zero value.
            ckbBlinkIfFirst.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.BlinkIfFirst);
            ckbIgnoreForBlink.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.IgnoreForBlink);
            ckbIgnoreForBuzzer.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Option.IgnoreForBuzzer);

            // BmsPanel is converted to a string to match the string Indice column of cmbPanel.
            cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsPanel);

            // Val is the stored register, and the if-chain below picks one branch by range. Values
            // that fall in no range, such as 65535, 14 to 19 or 720 to 867, go straight to
            // MaskToForm and leave the mask hidden as ucLedMask_Load left it.
            int Val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister;

            // Zones occupy registers 100..599 and groups 600..719. With two entries per register,
            // that gives 1000 zone entries, matching the 1000 rows in RiempiComboZona. The group
            // range gives 240 group entries.
            if (Val >= 100 && Val <= 599)//gruppi e zone
            {
                // cmbRegistro has an Int32 value column, so the register is given as an int here,
                // while cmbNum just below is given a string.
                cmbRegistro.SelectedValue = (100);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > 31)
                {
                    // The zone index is rebuilt from the register and the mask. Any bit above 31
                    // means the state lives in the high byte, so the index is odd. For example,
                    // register 103 with Mask 0x0100 gives index 7.
                    cmbNum.SelectedValue = Convert.ToString(((Val - 100) * 2) + 1);
                }
                else
                {
                    cmbNum.SelectedValue = Convert.ToString(((Val - 100) * 2));
                }
                // Running the handler chooses the visible byte for the restored index. Its
                // visibilitaMask call unticks the boxes, which is why MaskToForm runs at the very
                // end.
                cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
            }
            else if (Val >= 600 && Val <= 719)//gruppi e zone
            {
                // The register handler must run before cmbNum is set, because that handler is what
                // fills cmbNum with the 240 groups.
                cmbRegistro.SelectedValue = (600);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                // The group threshold is 23 because the low-byte group mask is 23. Anything larger
                // must use bits 8 and up, which means the odd group of the pair.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > 23)
                {
                    cmbNum.SelectedValue = Convert.ToString(((Val - 600) * 2) + 1);
                }
                else
                {
                    cmbNum.SelectedValue = Convert.ToString(((Val - 600) * 2));
                }
                cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
            }
            else if (Val >= 0 && Val <= 1) //logica
            {
                // The stored value is written back unchanged, and the list is then selected from
                // it.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            else if (Val >= 4 && Val < 6) //logica
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            else if (Val == 6) //uscita di stato
            {
                // The register is kept at 6 whichever of the two list entries the mask selects
                // below.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(Val);
                // Register 6 is shared by the state-output entry (-6, bit 8 and up) and the entry
                // with value 6, whose visible bits are 0-6. A mask of 256 or more therefore
                // selects -6.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask >= 256)
                {
                    cmbRegistro.SelectedValue =  -6;
                    cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                }
                else
                {
                    cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                    cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                }
            }
            else if (Val >= 7 && Val <= 13) //logica
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            else if (Val >= 20 && Val <= 21)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            else if (Val >= 868 && Val <= 899)
            {
                // For line registers, the stored register is itself a line value. It is selected
                // directly in cmbCommonLine once the register handler has filled that list.
                cmbRegistro.SelectedValue = (868);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                cmbCommonLine.SelectedValue = Convert.ToString(Val);
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                // SelectedValue selects the first row with this value, which is the even line of
                // the pair. A mask above 119 (0x77) means high-byte bits, so the selection moves one row
                // down to the odd line before the mask is rebuilt.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > 119)
                {
                    cmbCommonLine.SelectedIndex += 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                }
            }
            else if (Val >= 900 && Val <= 931)
            {
                cmbRegistro.SelectedValue = (900);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                cmbCommonLine.SelectedValue = Convert.ToString(Val);
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                // On NAC lists the low-byte mask is 0x3F (63). A larger stored mask means the
                // second output of the pair, which is the next row in the list.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > 63)
                {
                    // For example, with only NAC module 0 enrolled, register 901 with Mask 0x0300
                    // (768, which is above 63) selects row 2 first and then row 3.
                    cmbCommonLine.SelectedIndex += 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                }
            }
            else if (Val >= 932 && Val <= 963)
            {
                cmbRegistro.SelectedValue = (932);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                cmbCommonLine.SelectedValue = Convert.ToString(Val);
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                // On relay lists the low-byte mask is 48 (0x30, bits 4-5). Anything larger selects
                // the following row, the odd relay of the pair.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > 48)
                {
                    // A mask of exactly 48 stays on the even row, while 0x1000 moves the selection
                    // to the odd relay.
                    cmbCommonLine.SelectedIndex += 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                }
            }
            else if (Val >= 964 && Val <= 969)
            {
                cmbRegistro.SelectedValue = (964);
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                cmbCommonLine.SelectedValue = Convert.ToString(Val);
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                // PSU values are not in a regular two-per-value pattern: modules 1 and 3 start on
                // the odd slot of a pair. For that reason 965 and 968 use a different threshold
                // for stepping to the next row.
                int limite = 63;
                if (Val == 965 || Val == 968)
                    limite = 48;
                // For example, for 964 a Mask of 0x0800 is above 63, so the selection moves from
                // module 0's output 0 to its output 1.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask > limite)
                {
                    cmbCommonLine.SelectedIndex += 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                }
            }
            else if (Val >= 1001 && Val <= 2920) //logica
            {
                // Loop registers run from 1001 to 2920, which is 1001 plus 16 common lines of 120
                // registers each, minus one. The common line is (Val - 1001) / 120, and the point
                // is rebuilt from the remainder. For example, Val 1363 gives common line 3 and
                // remainder 2. That is point 5 when Mask <= 63 (low byte) and point 6 when it is
                // higher.
                cmbRegistro.SelectedValue = (1001);
                
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
                cmbCommonLine.SelectedValue = Convert.ToString(((Val - 1001) / 120));
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                // bm is read back from the list rather than recomputed from Val. The point
                // arithmetic therefore uses the line that was actually selected.
                int bm = Convert.ToInt32(cmbCommonLine.SelectedValue);
                int point = Val - 1001 - bm * 120;
                point = (point * 2) + 1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask <= 63)
                {
                    cmbNum.SelectedValue = Convert.ToString(point);
                }
                else
                {
                    cmbNum.SelectedValue = Convert.ToString(point + 1);
                }
                cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
            }
            else if (Val == 2)
            {
                // Register 2 covers several list entries, and the mask range decides which one.
                // 0..255 gives signals, 256..3840 gives faults (-1), and the exact single bits
                // 4096, 8192, 16384 and 32768 give -2, -3, -4 and -5. Any other mask leaves the
                // list selection unchanged.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask <= 255)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask >= 256 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask <= 3840)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = (-1);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask == 4096)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = (-2);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask == 8192)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = (-3);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask == 16384)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = (-4);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask == 32768)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 2;
                    cmbRegistro.SelectedValue = (-5);
                }
                // The handler runs for every mask, including masks that match no range. In that
                // case it uses whatever entry cmbRegistro already held.
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            else if (Val == 3)
            {
                // For register 3, a mask of 0..15 or 256..3840 keeps value 3. Other masks leave
                // the list as it was.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask <= 15)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 3;
                    cmbRegistro.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask >= 256 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask <= 3840)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].BmsRegister = 3;
                    cmbRegistro.SelectedValue = (3);
                }
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            }
            // This must stay last. Every selection handler above ends in visibilitaMask, which
            // clears all check boxes, so loading the stored mask any earlier would be wiped out.
            MaskToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicOutput[_A[8]].Mask, 0);
        }
        /// <summary>
        /// Changing the panel can switch between the full and compact operand lists. The old
        /// register is then dropped, not carried over.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A panel value of 0 falls back to the node being edited. The operand list is rebuilt
            // for the chosen panel's model, and the register is reset to "none" because the old
            // value may not exist in the new list.
            byte panel = Convert.ToByte(_A[1]);
            panel = Convert.ToByte(cmbPanel.SelectedValue);
            if (panel == 0)
                panel = Convert.ToByte(_A[1]);
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[panel].MODELLO == "PRAESIDIA")
                RiempiComboOperandi(ref cmbRegistro);
            else
                RiempiComboOperandi_COMPACT(ref cmbRegistro);
            cmbRegistro.SelectedValue = (65535);
            // Both this call and the handler it precedes run with 65535, which matches no case.
            // The mask stays hidden, and the line and number selectors stay disabled.
            updateComboBoxes(Convert.ToInt32(cmbRegistro.SelectedValue));
            cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the panel, selects the "none" register and unticks all three columns. The
            // structure is only updated when FormToStruct runs.
            cmbPanel.SelectedIndex = -1;
            cmbRegistro.SelectedValue = (65535);
            cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
            // The mask argument 0, 1 or 2 selects the column, so the three calls untick every box
            // in all three columns. With register 65535 no bits are shown, but the boxes hold
            // false, so FormToMask writes a Mask of 0.
            MaskToForm(0, 0);
            MaskToForm(0, 1);
            MaskToForm(0, 2);
        }

        /// <summary>
        /// Releases components when it is set, then lets the base class dispose the child controls.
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
        /// Builds the layout. panel2, docked at the top, holds the LED title and the four
        /// selectors. flowLayoutPanel3 fills the rest with the three option panels and panel1,
        /// which contains the mask columns and the bit labels. flowLayoutPanel2 lays out its
        /// columns right to left, so pnlMask1 sits next to the labels. Boxes and labels are spaced
        /// 21 pixels apart so that each box lines up with its bit caption. The Load handler and the
        /// four SelectionChangeCommitted handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPanel = new System.Windows.Forms.Label();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.cmbNum = new System.Windows.Forms.ComboBox();
            this.lblCommonLine = new System.Windows.Forms.Label();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.lblRegistro = new System.Windows.Forms.Label();
            this.cmbRegistro = new System.Windows.Forms.ComboBox();
            this.pnlSplitterADV = new System.Windows.Forms.Panel();
            this.lblNumLed = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.ckbIgnoreForBuzzer = new System.Windows.Forms.CheckBox();
            this.ckbIgnoreForBlink = new System.Windows.Forms.CheckBox();
            this.ckbBlinkIfFirst = new System.Windows.Forms.CheckBox();
            this.ckb1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb3 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb4 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb5 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb6 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb7 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb14 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb13 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb12 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb11 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb10 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb9 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb8 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb16 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb15 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlMask1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pcb1 = new System.Windows.Forms.PictureBox();
            this.lbl16 = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMask2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pcb2 = new System.Windows.Forms.PictureBox();
            this.ckb11_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb1_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb2_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb3_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb4_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb5_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb6_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb7_1= new MetroFramework.Controls.MetroCheckBox();
            this.ckb8_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb9_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb10_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb12_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb13_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb14_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb16_1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb15_1 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlMask3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pcb3 = new System.Windows.Forms.PictureBox();
            this.ckb16_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb15_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb9_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb10_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb1_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb2_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb3_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb4_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb5_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb14_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb6_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb13_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb7_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb12_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb8_2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckb11_2 = new MetroFramework.Controls.MetroCheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBlinkIfFirst = new System.Windows.Forms.Panel();
            this.pnlIgnoreForBuzzer = new System.Windows.Forms.Panel();
            this.pnlIgnoreForBlink = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.pnlSplitterADV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlMask1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnlMask2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb2)).BeginInit();
            this.pnlMask3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb3)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.pnlBlinkIfFirst.SuspendLayout();
            this.pnlIgnoreForBuzzer.SuspendLayout();
            this.pnlIgnoreForBlink.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblPanel);
            this.panel2.Controls.Add(this.cmbPanel);
            this.panel2.Controls.Add(this.lblNum);
            this.panel2.Controls.Add(this.cmbNum);
            this.panel2.Controls.Add(this.lblCommonLine);
            this.panel2.Controls.Add(this.cmbCommonLine);
            this.panel2.Controls.Add(this.lblRegistro);
            this.panel2.Controls.Add(this.cmbRegistro);
            this.panel2.Controls.Add(this.pnlSplitterADV);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 143);
            this.panel2.TabIndex = 15;
            // 
            // lblPanel
            // 
            this.lblPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(3, 32);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(106, 24);
            this.lblPanel.TabIndex = 21;
            this.lblPanel.Text = "_PANEL";
            this.lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbPanel.Location = new System.Drawing.Point(109, 32);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(229, 24);
            this.cmbPanel.TabIndex = 20;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // lblNum
            // 
            this.lblNum.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNum.ForeColor = System.Drawing.Color.DimGray;
            this.lblNum.Location = new System.Drawing.Point(3, 113);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(106, 24);
            this.lblNum.TabIndex = 19;
            this.lblNum.Text = "_NUM";
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbNum
            // 
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.Enabled = false;
            this.cmbNum.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Location = new System.Drawing.Point(109, 113);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(229, 24);
            this.cmbNum.TabIndex = 18;
            this.cmbNum.SelectionChangeCommitted += new System.EventHandler(this.cmbNum_SelectionChangeCommitted);
            // 
            // lblCommonLine
            // 
            this.lblCommonLine.Enabled = false;
            this.lblCommonLine.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommonLine.Location = new System.Drawing.Point(3, 86);
            this.lblCommonLine.Name = "lblCommonLine";
            this.lblCommonLine.Size = new System.Drawing.Size(106, 24);
            this.lblCommonLine.TabIndex = 17;
            this.lblCommonLine.Text = "_BLOCK";
            this.lblCommonLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Enabled = false;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(109, 86);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(229, 24);
            this.cmbCommonLine.TabIndex = 16;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // lblRegistro
            // 
            this.lblRegistro.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRegistro.ForeColor = System.Drawing.Color.DimGray;
            this.lblRegistro.Location = new System.Drawing.Point(3, 59);
            this.lblRegistro.Name = "lblRegistro";
            this.lblRegistro.Size = new System.Drawing.Size(106, 24);
            this.lblRegistro.TabIndex = 15;
            this.lblRegistro.Text = "_REGISTRO";
            this.lblRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRegistro
            // 
            this.cmbRegistro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegistro.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbRegistro.FormattingEnabled = true;
            this.cmbRegistro.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbRegistro.Location = new System.Drawing.Point(109, 59);
            this.cmbRegistro.Name = "cmbRegistro";
            this.cmbRegistro.Size = new System.Drawing.Size(229, 24);
            this.cmbRegistro.TabIndex = 10;
            this.cmbRegistro.SelectionChangeCommitted += new System.EventHandler(this.cmbRegistro_SelectionChangeCommitted);
            // 
            // pnlSplitterADV
            // 
            this.pnlSplitterADV.Controls.Add(this.lblNumLed);
            this.pnlSplitterADV.Controls.Add(this.splitter1);
            this.pnlSplitterADV.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSplitterADV.Location = new System.Drawing.Point(0, 0);
            this.pnlSplitterADV.Name = "pnlSplitterADV";
            this.pnlSplitterADV.Size = new System.Drawing.Size(344, 35);
            this.pnlSplitterADV.TabIndex = 206;
            // 
            // lblNumLed
            // 
            this.lblNumLed.AutoSize = true;
            this.lblNumLed.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblNumLed.ForeColor = System.Drawing.Color.Crimson;
            this.lblNumLed.Location = new System.Drawing.Point(47, 8);
            this.lblNumLed.Name = "lblNumLed";
            this.lblNumLed.Size = new System.Drawing.Size(43, 18);
            this.lblNumLed.TabIndex = 22;
            this.lblNumLed.Text = "_Led";
            this.lblNumLed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_lamp;
            this.splitter1.Location = new System.Drawing.Point(6, 7);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(332, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // ckbIgnoreForBuzzer
            // 
            this.ckbIgnoreForBuzzer.AutoSize = true;
            this.ckbIgnoreForBuzzer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbIgnoreForBuzzer.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIgnoreForBuzzer.Location = new System.Drawing.Point(89, 3);
            this.ckbIgnoreForBuzzer.Name = "ckbIgnoreForBuzzer";
            this.ckbIgnoreForBuzzer.Size = new System.Drawing.Size(126, 19);
            this.ckbIgnoreForBuzzer.TabIndex = 177;
            this.ckbIgnoreForBuzzer.Text = "_IgnoreForBuzzer";
            this.ckbIgnoreForBuzzer.UseVisualStyleBackColor = true;
            // 
            // ckbIgnoreForBlink
            // 
            this.ckbIgnoreForBlink.AutoSize = true;
            this.ckbIgnoreForBlink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbIgnoreForBlink.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIgnoreForBlink.Location = new System.Drawing.Point(89, 3);
            this.ckbIgnoreForBlink.Name = "ckbIgnoreForBlink";
            this.ckbIgnoreForBlink.Size = new System.Drawing.Size(115, 19);
            this.ckbIgnoreForBlink.TabIndex = 176;
            this.ckbIgnoreForBlink.Text = "_IgnoreForBlink";
            this.ckbIgnoreForBlink.UseVisualStyleBackColor = true;
            // 
            // ckbBlinkIfFirst
            // 
            this.ckbBlinkIfFirst.AutoSize = true;
            this.ckbBlinkIfFirst.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbBlinkIfFirst.ForeColor = System.Drawing.Color.DimGray;
            this.ckbBlinkIfFirst.Location = new System.Drawing.Point(89, 3);
            this.ckbBlinkIfFirst.Name = "ckbBlinkIfFirst";
            this.ckbBlinkIfFirst.Size = new System.Drawing.Size(93, 19);
            this.ckbBlinkIfFirst.TabIndex = 175;
            this.ckbBlinkIfFirst.Text = "_BlinkIfFirst";
            this.ckbBlinkIfFirst.UseVisualStyleBackColor = true;
            // 
            // ckb1
            // 
            this.ckb1.ForeColor = Color.White;
            this.ckb1.Location = new System.Drawing.Point(5, 26);
            this.ckb1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb1.Name = "ckb1";
            this.ckb1.Size = new System.Drawing.Size(17, 21);
            this.ckb1.Style = (MetroColorStyle)15;
            this.ckb1.TabIndex = 16;
            this.ckb1.UseCustomBackColor = true;
            this.ckb1.UseCustomForeColor = true;
            this.ckb1.UseSelectable = true;
            // 
            // ckb2
            // 
            this.ckb2.ForeColor = Color.White;
            this.ckb2.Location = new System.Drawing.Point(5, 47);
            this.ckb2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb2.Name = "ckb2";
            this.ckb2.Size = new System.Drawing.Size(17, 21);
            this.ckb2.Style = (MetroColorStyle)15;
            this.ckb2.TabIndex = 17;
            this.ckb2.UseCustomBackColor = true;
            this.ckb2.UseCustomForeColor = true;
            this.ckb2.UseSelectable = true;
            // 
            // ckb3
            // 
            this.ckb3.ForeColor = Color.White;
            this.ckb3.Location = new System.Drawing.Point(5, 68);
            this.ckb3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb3.Name = "ckb3";
            this.ckb3.Size = new System.Drawing.Size(17, 21);
            this.ckb3.Style = (MetroColorStyle)15;
            this.ckb3.TabIndex = 18;
            this.ckb3.UseCustomBackColor = true;
            this.ckb3.UseCustomForeColor = true;
            this.ckb3.UseSelectable = true;
            // 
            // ckb4
            // 
            this.ckb4.ForeColor = Color.White;
            this.ckb4.Location = new System.Drawing.Point(5, 89);
            this.ckb4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb4.Name = "ckb4";
            this.ckb4.Size = new System.Drawing.Size(17, 21);
            this.ckb4.Style = (MetroColorStyle)15;
            this.ckb4.TabIndex = 19;
            this.ckb4.UseCustomBackColor = true;
            this.ckb4.UseCustomForeColor = true;
            this.ckb4.UseSelectable = true;
            // 
            // ckb5
            // 
            this.ckb5.ForeColor = Color.White;
            this.ckb5.Location = new System.Drawing.Point(5, 110);
            this.ckb5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb5.Name = "ckb5";
            this.ckb5.Size = new System.Drawing.Size(17, 21);
            this.ckb5.Style = (MetroColorStyle)15;
            this.ckb5.TabIndex = 20;
            this.ckb5.UseCustomBackColor = true;
            this.ckb5.UseCustomForeColor = true;
            this.ckb5.UseSelectable = true;
            // 
            // ckb6
            // 
            this.ckb6.ForeColor = Color.White;
            this.ckb6.Location = new System.Drawing.Point(5, 131);
            this.ckb6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb6.Name = "ckb6";
            this.ckb6.Size = new System.Drawing.Size(17, 21);
            this.ckb6.Style = (MetroColorStyle)15;
            this.ckb6.TabIndex = 21;
            this.ckb6.UseCustomBackColor = true;
            this.ckb6.UseCustomForeColor = true;
            this.ckb6.UseSelectable = true;
            // 
            // ckb7
            // 
            this.ckb7.ForeColor = Color.White;
            this.ckb7.Location = new System.Drawing.Point(5, 152);
            this.ckb7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb7.Name = "ckb7";
            this.ckb7.Size = new System.Drawing.Size(17, 21);
            this.ckb7.Style = (MetroColorStyle)15;
            this.ckb7.TabIndex = 22;
            this.ckb7.UseCustomBackColor = true;
            this.ckb7.UseCustomForeColor = true;
            this.ckb7.UseSelectable = true;
            // 
            // ckb14
            // 
            this.ckb14.ForeColor = Color.White;
            this.ckb14.Location = new System.Drawing.Point(5, 299);
            this.ckb14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb14.Name = "ckb14";
            this.ckb14.Size = new System.Drawing.Size(17, 21);
            this.ckb14.Style = (MetroColorStyle)15;
            this.ckb14.TabIndex = 30;
            this.ckb14.UseCustomBackColor = true;
            this.ckb14.UseCustomForeColor = true;
            this.ckb14.UseSelectable = true;
            // 
            // ckb13
            // 
            this.ckb13.ForeColor = Color.White;
            this.ckb13.Location = new System.Drawing.Point(5, 278);
            this.ckb13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb13.Name = "ckb13";
            this.ckb13.Size = new System.Drawing.Size(17, 21);
            this.ckb13.Style = (MetroColorStyle)15;
            this.ckb13.TabIndex = 29;
            this.ckb13.UseCustomBackColor = true;
            this.ckb13.UseCustomForeColor = true;
            this.ckb13.UseSelectable = true;
            // 
            // ckb12
            // 
            this.ckb12.ForeColor = Color.White;
            this.ckb12.Location = new System.Drawing.Point(5, 257);
            this.ckb12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb12.Name = "ckb12";
            this.ckb12.Size = new System.Drawing.Size(17, 21);
            this.ckb12.Style = (MetroColorStyle)15;
            this.ckb12.TabIndex = 28;
            this.ckb12.UseCustomBackColor = true;
            this.ckb12.UseCustomForeColor = true;
            this.ckb12.UseSelectable = true;
            // 
            // ckb11
            // 
            this.ckb11.ForeColor = Color.White;
            this.ckb11.Location = new System.Drawing.Point(5, 236);
            this.ckb11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb11.Name = "ckb11";
            this.ckb11.Size = new System.Drawing.Size(17, 21);
            this.ckb11.Style = (MetroColorStyle)15;
            this.ckb11.TabIndex = 27;
            this.ckb11.UseCustomBackColor = true;
            this.ckb11.UseCustomForeColor = true;
            this.ckb11.UseSelectable = true;
            // 
            // ckb10
            // 
            this.ckb10.ForeColor = Color.White;
            this.ckb10.Location = new System.Drawing.Point(5, 215);
            this.ckb10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb10.Name = "ckb10";
            this.ckb10.Size = new System.Drawing.Size(17, 21);
            this.ckb10.Style = (MetroColorStyle)15;
            this.ckb10.TabIndex = 26;
            this.ckb10.UseCustomBackColor = true;
            this.ckb10.UseCustomForeColor = true;
            this.ckb10.UseSelectable = true;
            // 
            // ckb9
            // 
            this.ckb9.ForeColor = Color.White;
            this.ckb9.Location = new System.Drawing.Point(5, 194);
            this.ckb9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb9.Name = "ckb9";
            this.ckb9.Size = new System.Drawing.Size(17, 21);
            this.ckb9.Style = (MetroColorStyle)15;
            this.ckb9.TabIndex = 25;
            this.ckb9.UseCustomBackColor = true;
            this.ckb9.UseCustomForeColor = true;
            this.ckb9.UseSelectable = true;
            // 
            // ckb8
            // 
            this.ckb8.ForeColor = Color.White;
            this.ckb8.Location = new System.Drawing.Point(5, 173);
            this.ckb8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb8.Name = "ckb8";
            this.ckb8.Size = new System.Drawing.Size(17, 21);
            this.ckb8.Style = (MetroColorStyle)15;
            this.ckb8.TabIndex = 24;
            this.ckb8.UseCustomBackColor = true;
            this.ckb8.UseCustomForeColor = true;
            this.ckb8.UseSelectable = true;
            // 
            // ckb16
            // 
            this.ckb16.ForeColor = Color.White;
            this.ckb16.Location = new System.Drawing.Point(5, 341);
            this.ckb16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb16.Name = "ckb16";
            this.ckb16.Size = new System.Drawing.Size(17, 21);
            this.ckb16.Style = (MetroColorStyle)15;
            this.ckb16.TabIndex = 31;
            this.ckb16.UseCustomBackColor = true;
            this.ckb16.UseCustomForeColor = true;
            this.ckb16.UseSelectable = true;
            // 
            // ckb15
            // 
            this.ckb15.ForeColor = Color.White;
            this.ckb15.Location = new System.Drawing.Point(5, 320);
            this.ckb15.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb15.Name = "ckb15";
            this.ckb15.Size = new System.Drawing.Size(17, 21);
            this.ckb15.Style = (MetroColorStyle)15;
            this.ckb15.TabIndex = 32;
            this.ckb15.UseCustomBackColor = true;
            this.ckb15.UseCustomForeColor = true;
            this.ckb15.UseSelectable = true;
            // 
            // pnlMask1
            // 
            this.pnlMask1.Controls.Add(this.pcb1);
            this.pnlMask1.Controls.Add(this.ckb1);
            this.pnlMask1.Controls.Add(this.ckb2);
            this.pnlMask1.Controls.Add(this.ckb3);
            this.pnlMask1.Controls.Add(this.ckb4);
            this.pnlMask1.Controls.Add(this.ckb5);
            this.pnlMask1.Controls.Add(this.ckb6);
            this.pnlMask1.Controls.Add(this.ckb7);
            this.pnlMask1.Controls.Add(this.ckb8);
            this.pnlMask1.Controls.Add(this.ckb9);
            this.pnlMask1.Controls.Add(this.ckb10);
            this.pnlMask1.Controls.Add(this.ckb11);
            this.pnlMask1.Controls.Add(this.ckb12);
            this.pnlMask1.Controls.Add(this.ckb13);
            this.pnlMask1.Controls.Add(this.ckb14);
            this.pnlMask1.Controls.Add(this.ckb15);
            this.pnlMask1.Controls.Add(this.ckb16);
            this.pnlMask1.Location = new System.Drawing.Point(84, 3);
            this.pnlMask1.Margin = new System.Windows.Forms.Padding(0,3,0,3);
            this.pnlMask1.Name = "pnlMask1";
            this.pnlMask1.Size = new System.Drawing.Size(25, 382);
            this.pnlMask1.TabIndex = 67;
            // 
            // pcb1
            // 
            this.pcb1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcb1.Image = PanelAnchise.Properties.Resources.LedYellow;
            this.pcb1.Location = new System.Drawing.Point(4, 3);
            this.pcb1.Name = "pcb1";
            this.pcb1.Size = new System.Drawing.Size(18, 20);
            this.pcb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb1.TabIndex = 33;
            this.pcb1.TabStop = false;
            // 
            // lbl16
            // 
            this.lbl16.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl16.ForeColor = System.Drawing.Color.DimGray;
            this.lbl16.Location = new System.Drawing.Point(3, 315);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(218, 21);
            this.lbl16.TabIndex = 174;
            this.lbl16.Text = "_Valore16";
            // 
            // lbl15
            // 
            this.lbl15.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl15.ForeColor = System.Drawing.Color.DimGray;
            this.lbl15.Location = new System.Drawing.Point(3, 294);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(218, 21);
            this.lbl15.TabIndex = 173;
            this.lbl15.Text = "_Valore15";
            // 
            // lbl14
            // 
            this.lbl14.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl14.ForeColor = System.Drawing.Color.DimGray;
            this.lbl14.Location = new System.Drawing.Point(3, 273);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(218, 21);
            this.lbl14.TabIndex = 172;
            this.lbl14.Text = "_Valore14";
            // 
            // lbl13
            // 
            this.lbl13.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl13.ForeColor = System.Drawing.Color.DimGray;
            this.lbl13.Location = new System.Drawing.Point(3, 252);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(218, 21);
            this.lbl13.TabIndex = 171;
            this.lbl13.Text = "_Valore13";
            // 
            // lbl12
            // 
            this.lbl12.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl12.ForeColor = System.Drawing.Color.DimGray;
            this.lbl12.Location = new System.Drawing.Point(3, 231);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(218, 21);
            this.lbl12.TabIndex = 170;
            this.lbl12.Text = "_Valore12";
            // 
            // lbl11
            // 
            this.lbl11.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl11.ForeColor = System.Drawing.Color.DimGray;
            this.lbl11.Location = new System.Drawing.Point(3, 210);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(218, 21);
            this.lbl11.TabIndex = 169;
            this.lbl11.Text = "_Valore11";
            // 
            // lbl10
            // 
            this.lbl10.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl10.ForeColor = System.Drawing.Color.DimGray;
            this.lbl10.Location = new System.Drawing.Point(3, 189);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(218, 21);
            this.lbl10.TabIndex = 168;
            this.lbl10.Text = "_Valore10";
            // 
            // lbl9
            // 
            this.lbl9.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl9.ForeColor = System.Drawing.Color.DimGray;
            this.lbl9.Location = new System.Drawing.Point(3, 168);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(218, 21);
            this.lbl9.TabIndex = 167;
            this.lbl9.Text = "_Valore9";
            // 
            // lbl8
            // 
            this.lbl8.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl8.ForeColor = System.Drawing.Color.DimGray;
            this.lbl8.Location = new System.Drawing.Point(3, 147);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(218, 21);
            this.lbl8.TabIndex = 166;
            this.lbl8.Text = "_Valore8";
            // 
            // lbl7
            // 
            this.lbl7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl7.ForeColor = System.Drawing.Color.DimGray;
            this.lbl7.Location = new System.Drawing.Point(3, 126);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(218, 21);
            this.lbl7.TabIndex = 165;
            this.lbl7.Text = "_Valore7";
            // 
            // lbl6
            // 
            this.lbl6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl6.ForeColor = System.Drawing.Color.DimGray;
            this.lbl6.Location = new System.Drawing.Point(3, 105);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(218, 21);
            this.lbl6.TabIndex = 164;
            this.lbl6.Text = "_Valore6";
            // 
            // lbl5
            // 
            this.lbl5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl5.ForeColor = System.Drawing.Color.DimGray;
            this.lbl5.Location = new System.Drawing.Point(3, 84);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(218, 21);
            this.lbl5.TabIndex = 163;
            this.lbl5.Text = "_Valore5";
            // 
            // lbl4
            // 
            this.lbl4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl4.ForeColor = System.Drawing.Color.DimGray;
            this.lbl4.Location = new System.Drawing.Point(3, 63);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(218, 21);
            this.lbl4.TabIndex = 162;
            this.lbl4.Text = "_Valore4";
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl3.ForeColor = System.Drawing.Color.DimGray;
            this.lbl3.Location = new System.Drawing.Point(3, 42);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(218, 21);
            this.lbl3.TabIndex = 161;
            this.lbl3.Text = "_Valore3";
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl2.ForeColor = System.Drawing.Color.DimGray;
            this.lbl2.Location = new System.Drawing.Point(3, 21);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(218, 21);
            this.lbl2.TabIndex = 160;
            this.lbl2.Text = "_Valore 2";
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl1.ForeColor = System.Drawing.Color.DimGray;
            this.lbl1.Location = new System.Drawing.Point(3, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(218, 21);
            this.lbl1.TabIndex = 159;
            this.lbl1.Text = "_Valore 1";
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(238, 394);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(99, 25);
            this.btnClear.TabIndex = 83;
            this.btnClear.Tag = "2";
            this.btnClear.Text = "CLEAR";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl1);
            this.flowLayoutPanel1.Controls.Add(this.lbl2);
            this.flowLayoutPanel1.Controls.Add(this.lbl3);
            this.flowLayoutPanel1.Controls.Add(this.lbl4);
            this.flowLayoutPanel1.Controls.Add(this.lbl5);
            this.flowLayoutPanel1.Controls.Add(this.lbl6);
            this.flowLayoutPanel1.Controls.Add(this.lbl7);
            this.flowLayoutPanel1.Controls.Add(this.lbl8);
            this.flowLayoutPanel1.Controls.Add(this.lbl9);
            this.flowLayoutPanel1.Controls.Add(this.lbl10);
            this.flowLayoutPanel1.Controls.Add(this.lbl11);
            this.flowLayoutPanel1.Controls.Add(this.lbl12);
            this.flowLayoutPanel1.Controls.Add(this.lbl13);
            this.flowLayoutPanel1.Controls.Add(this.lbl14);
            this.flowLayoutPanel1.Controls.Add(this.lbl15);
            this.flowLayoutPanel1.Controls.Add(this.lbl16);
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.DimGray;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(106, 31);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(221, 334);
            this.flowLayoutPanel1.TabIndex = 178;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(3, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 388);
            this.panel1.TabIndex = 179;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.pnlMask1);
            this.flowLayoutPanel2.Controls.Add(this.pnlMask2);
            this.flowLayoutPanel2.Controls.Add(this.pnlMask3);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(109, 388);
            this.flowLayoutPanel2.TabIndex = 180;

            // 
            // pnlMask2
            // 
            this.pnlMask2.Controls.Add(this.pcb2);
            this.pnlMask2.Controls.Add(this.ckb1_1);
            this.pnlMask2.Controls.Add(this.ckb2_1);
            this.pnlMask2.Controls.Add(this.ckb3_1);
            this.pnlMask2.Controls.Add(this.ckb4_1);
            this.pnlMask2.Controls.Add(this.ckb5_1);
            this.pnlMask2.Controls.Add(this.ckb6_1);
            this.pnlMask2.Controls.Add(this.ckb7_1);
            this.pnlMask2.Controls.Add(this.ckb8_1);
            this.pnlMask2.Controls.Add(this.ckb9_1);
            this.pnlMask2.Controls.Add(this.ckb10_1);
            this.pnlMask2.Controls.Add(this.ckb11_1);
            this.pnlMask2.Controls.Add(this.ckb12_1);
            this.pnlMask2.Controls.Add(this.ckb13_1);
            this.pnlMask2.Controls.Add(this.ckb14_1);
            this.pnlMask2.Controls.Add(this.ckb15_1);
            this.pnlMask2.Controls.Add(this.ckb16_1);
            this.pnlMask2.Location = new System.Drawing.Point(59, 3);
            this.pnlMask2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlMask2.Name = "pnlMask2";
            this.pnlMask2.Size = new System.Drawing.Size(25, 382);
            this.pnlMask2.TabIndex = 69;
            this.pnlMask2.Visible = false;

            // 
            // pcb2
            // 
            this.pcb2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcb2.Image = PanelAnchise.Properties.Resources.LedGreen2;
            this.pcb2.Location = new System.Drawing.Point(4, 3);
            this.pcb2.Name = "pcb2";
            this.pcb2.Size = new System.Drawing.Size(18, 20);
            this.pcb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb2.TabIndex = 50;
            this.pcb2.TabStop = false;
            this.pcb2.Visible = false;
            // 
            // ckb11_1
            // 
            this.ckb11_1.ForeColor = Color.White;
            this.ckb11_1.Location = new System.Drawing.Point(5, 236);
            this.ckb11_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb11_1.Name = "ckb11_1";
            this.ckb11_1.Size = new System.Drawing.Size(17, 21);
            this.ckb11_1.Style = (MetroColorStyle)15;
            this.ckb11_1.TabIndex = 44;
            this.ckb11_1.UseCustomBackColor = true;
            this.ckb11_1.UseCustomForeColor = true;
            this.ckb11_1.UseSelectable = true;
            // 
            // ckb1_1
            // 
            this.ckb1_1.ForeColor = Color.White;
            this.ckb1_1.Location = new System.Drawing.Point(5, 26);
            this.ckb1_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb1_1.Name = "ckb1_1";
            this.ckb1_1.Size = new System.Drawing.Size(17, 21);
            this.ckb1_1.Style = (MetroColorStyle)15;
            this.ckb1_1.TabIndex = 33;
            this.ckb1_1.UseCustomBackColor = true;
            this.ckb1_1.UseCustomForeColor = true;
            this.ckb1_1.UseSelectable = true;
            // 
            // ckb2_1
            // 
            this.ckb2_1.ForeColor = Color.White;
            this.ckb2_1.Location = new System.Drawing.Point(5, 47);
            this.ckb2_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb2_1.Name = "ckb2_1";
            this.ckb2_1.Size = new System.Drawing.Size(17, 21);
            this.ckb2_1.Style = (MetroColorStyle)15;
            this.ckb2_1.TabIndex = 34;
            this.ckb2_1.UseCustomBackColor = true;
            this.ckb2_1.UseCustomForeColor = true;
            this.ckb2_1.UseSelectable = true;
            // 
            // ckb3_1
            // 
            this.ckb3_1.ForeColor = Color.White;
            this.ckb3_1.Location = new System.Drawing.Point(5, 68);
            this.ckb3_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb3_1.Name = "ckb3_1";
            this.ckb3_1.Size = new System.Drawing.Size(17, 21);
            this.ckb3_1.Style = (MetroColorStyle)15;
            this.ckb3_1.TabIndex = 35;
            this.ckb3_1.UseCustomBackColor = true;
            this.ckb3_1.UseCustomForeColor = true;
            this.ckb3_1.UseSelectable = true;
            // 
            // ckb4_1
            // 
            this.ckb4_1.ForeColor = Color.White;
            this.ckb4_1.Location = new System.Drawing.Point(5, 89);
            this.ckb4_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb4_1.Name = "ckb4_1";
            this.ckb4_1.Size = new System.Drawing.Size(17, 21);
            this.ckb4_1.Style = (MetroColorStyle)15;
            this.ckb4_1.TabIndex = 36;
            this.ckb4_1.UseCustomBackColor = true;
            this.ckb4_1.UseCustomForeColor = true;
            this.ckb4_1.UseSelectable = true;
            // 
            // ckb5_1
            // 
            this.ckb5_1.ForeColor = Color.White;
            this.ckb5_1.Location = new System.Drawing.Point(5, 110);
            this.ckb5_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb5_1.Name = "ckb5_1";
            this.ckb5_1.Size = new System.Drawing.Size(17, 21);
            this.ckb5_1.Style = (MetroColorStyle)15;
            this.ckb5_1.TabIndex = 37;
            this.ckb5_1.UseCustomBackColor = true;
            this.ckb5_1.UseCustomForeColor = true;
            this.ckb5_1.UseSelectable = true;
            // 
            // ckb6_1
            // 
            this.ckb6_1.ForeColor = Color.White;
            this.ckb6_1.Location = new System.Drawing.Point(5, 131);
            this.ckb6_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb6_1.Name = "ckb6_1";
            this.ckb6_1.Size = new System.Drawing.Size(17, 21);
            this.ckb6_1.Style = (MetroColorStyle)15;
            this.ckb6_1.TabIndex = 38;
            this.ckb6_1.UseCustomBackColor = true;
            this.ckb6_1.UseCustomForeColor = true;
            this.ckb6_1.UseSelectable = true;
            // 
            // ckb7_1
            // 
            this.ckb7_1.ForeColor = Color.White;
            this.ckb7_1.Location = new System.Drawing.Point(5, 152);
            this.ckb7_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb7_1.Name = "ckb7_1";
            this.ckb7_1.Size = new System.Drawing.Size(17, 21);
            this.ckb7_1.Style = (MetroColorStyle)15;
            this.ckb7_1.TabIndex = 39;
            this.ckb7_1.UseCustomBackColor = true;
            this.ckb7_1.UseCustomForeColor = true;
            this.ckb7_1.UseSelectable = true;
            // 
            // ckb8_1
            // 
            this.ckb8_1.ForeColor = Color.White;
            this.ckb8_1.Location = new System.Drawing.Point(5, 173);
            this.ckb8_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb8_1.Name = "ckb8_1";
            this.ckb8_1.Size = new System.Drawing.Size(17, 21);
            this.ckb8_1.Style = (MetroColorStyle)15;
            this.ckb8_1.TabIndex = 41;
            this.ckb8_1.UseCustomBackColor = true;
            this.ckb8_1.UseCustomForeColor = true;
            this.ckb8_1.UseSelectable = true;
            // 
            // ckb9_1
            // 
            this.ckb9_1.ForeColor = Color.White;
            this.ckb9_1.Location = new System.Drawing.Point(5, 194);
            this.ckb9_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb9_1.Name = "ckb9_1";
            this.ckb9_1.Size = new System.Drawing.Size(17, 21);
            this.ckb9_1.Style = (MetroColorStyle)15;
            this.ckb9_1.TabIndex = 42;
            this.ckb9_1.UseCustomBackColor = true;
            this.ckb9_1.UseCustomForeColor = true;
            this.ckb9_1.UseSelectable = true;
            // 
            // ckb10_1
            // 
            this.ckb10_1.ForeColor = Color.White;
            this.ckb10_1.Location = new System.Drawing.Point(5, 215);
            this.ckb10_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb10_1.Name = "ckb10_1";
            this.ckb10_1.Size = new System.Drawing.Size(17, 21);
            this.ckb10_1.Style = (MetroColorStyle)15;
            this.ckb10_1.TabIndex = 43;
            this.ckb10_1.UseCustomBackColor = true;
            this.ckb10_1.UseCustomForeColor = true;
            this.ckb10_1.UseSelectable = true;
            // 
            // ckb12_1
            // 
            this.ckb12_1.ForeColor = Color.White;
            this.ckb12_1.Location = new System.Drawing.Point(5, 257);
            this.ckb12_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb12_1.Name = "ckb12_1";
            this.ckb12_1.Size = new System.Drawing.Size(17, 21);
            this.ckb12_1.Style = (MetroColorStyle)15;
            this.ckb12_1.TabIndex = 45;
            this.ckb12_1.UseCustomBackColor = true;
            this.ckb12_1.UseCustomForeColor = true;
            this.ckb12_1.UseSelectable = true;
            // 
            // ckb13_1
            // 
            this.ckb13_1.ForeColor = Color.White;
            this.ckb13_1.Location = new System.Drawing.Point(5, 278);
            this.ckb13_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb13_1.Name = "ckb13_1";
            this.ckb13_1.Size = new System.Drawing.Size(17, 21);
            this.ckb13_1.Style = (MetroColorStyle)15;
            this.ckb13_1.TabIndex = 46;
            this.ckb13_1.UseCustomBackColor = true;
            this.ckb13_1.UseCustomForeColor = true;
            this.ckb13_1.UseSelectable = true;
            // 
            // ckb14_1
            // 
            this.ckb14_1.ForeColor = Color.White;
            this.ckb14_1.Location = new System.Drawing.Point(5, 299);
            this.ckb14_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb14_1.Name = "ckb14_1";
            this.ckb14_1.Size = new System.Drawing.Size(17, 21);
            this.ckb14_1.Style = (MetroColorStyle)15;
            this.ckb14_1.TabIndex = 47;
            this.ckb14_1.UseCustomBackColor = true;
            this.ckb14_1.UseCustomForeColor = true;
            this.ckb14_1.UseSelectable = true;
            // 
            // ckb16_1
            // 
            this.ckb16_1.ForeColor = Color.White;
            this.ckb16_1.Location = new System.Drawing.Point(5, 341);
            this.ckb16_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb16_1.Name = "ckb16_1";
            this.ckb16_1.Size = new System.Drawing.Size(17, 21);
            this.ckb16_1.Style = (MetroColorStyle)15;
            this.ckb16_1.TabIndex = 48;
            this.ckb16_1.UseCustomBackColor = true;
            this.ckb16_1.UseCustomForeColor = true;
            this.ckb16_1.UseSelectable = true;
            // 
            // ckb15_1
            // 
            this.ckb15_1.ForeColor = Color.White;
            this.ckb15_1.Location = new System.Drawing.Point(5, 320);
            this.ckb15_1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb15_1.Name = "ckb15_1";
            this.ckb15_1.Size = new System.Drawing.Size(17, 21);
            this.ckb15_1.Style = (MetroColorStyle)15;
            this.ckb15_1.TabIndex = 49;
            this.ckb15_1.UseCustomBackColor = true;
            this.ckb15_1.UseCustomForeColor = true;
            this.ckb15_1.UseSelectable = true;
            // 
            // pnlMask3
            // 
            this.pnlMask3.Controls.Add(this.pcb3);
            this.pnlMask3.Controls.Add(this.ckb1_2);
            this.pnlMask3.Controls.Add(this.ckb2_2);
            this.pnlMask3.Controls.Add(this.ckb3_2);
            this.pnlMask3.Controls.Add(this.ckb4_2);
            this.pnlMask3.Controls.Add(this.ckb5_2);
            this.pnlMask3.Controls.Add(this.ckb6_2);
            this.pnlMask3.Controls.Add(this.ckb7_2);
            this.pnlMask3.Controls.Add(this.ckb8_2);
            this.pnlMask3.Controls.Add(this.ckb9_2);
            this.pnlMask3.Controls.Add(this.ckb10_2);
            this.pnlMask3.Controls.Add(this.ckb11_2);
            this.pnlMask3.Controls.Add(this.ckb12_2);
            this.pnlMask3.Controls.Add(this.ckb13_2);
            this.pnlMask3.Controls.Add(this.ckb14_2);
            this.pnlMask3.Controls.Add(this.ckb15_2);
            this.pnlMask3.Controls.Add(this.ckb16_2);
            this.pnlMask3.Location = new System.Drawing.Point(35, 3);
            this.pnlMask3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlMask3.Name = "pnlMask3";
            this.pnlMask3.Size = new System.Drawing.Size(24, 382);
            this.pnlMask3.TabIndex = 179;
            this.pnlMask3.Visible = false;
            // 
            // pcb3
            // 
            this.pcb3.Image = PanelAnchise.Properties.Resources.LedYellow;
            this.pcb3.Location = new System.Drawing.Point(3, 3);
            this.pcb3.Name = "pcb3";
            this.pcb3.Size = new System.Drawing.Size(18, 20);
            this.pcb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb3.TabIndex = 67;
            this.pcb3.TabStop = false;
            this.pcb3.Visible = false;
            // 
            // ckb16_2
            // 
            this.ckb16_2.ForeColor = Color.White;
            this.ckb16_2.Location = new System.Drawing.Point(4, 341);
            this.ckb16_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb16_2.Name = "ckb16_2";
            this.ckb16_2.Size = new System.Drawing.Size(17, 21);
            this.ckb16_2.TabIndex = 65;
            this.ckb16_2.UseCustomBackColor = true;
            this.ckb16_2.UseCustomForeColor = true;
            this.ckb16_2.UseSelectable = true;
            // 
            // ckb15_2
            // 
            this.ckb15_2.ForeColor = Color.White;
            this.ckb15_2.Location = new System.Drawing.Point(4, 320);
            this.ckb15_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb15_2.Name = "ckb15_2";
            this.ckb15_2.Size = new System.Drawing.Size(17, 21);
            this.ckb15_2.TabIndex = 66;
            this.ckb15_2.UseCustomBackColor = true;
            this.ckb15_2.UseCustomForeColor = true;
            this.ckb15_2.UseSelectable = true;
            // 
            // ckb9_2
            // 
            this.ckb9_2.ForeColor = Color.White;
            this.ckb9_2.Location = new System.Drawing.Point(4, 194);
            this.ckb9_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb9_2.Name = "ckb9_2";
            this.ckb9_2.Size = new System.Drawing.Size(17, 21);
            this.ckb9_2.TabIndex = 59;
            this.ckb9_2.UseCustomBackColor = true;
            this.ckb9_2.UseCustomForeColor = true;
            this.ckb9_2.UseSelectable = true;
            // 
            // ckb10_2
            // 
            this.ckb10_2.ForeColor = Color.White;
            this.ckb10_2.Location = new System.Drawing.Point(4, 215);
            this.ckb10_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb10_2.Name = "ckb10_2";
            this.ckb10_2.Size = new System.Drawing.Size(17, 21);
            this.ckb10_2.TabIndex = 60;
            this.ckb10_2.UseCustomBackColor = true;
            this.ckb10_2.UseCustomForeColor = true;
            this.ckb10_2.UseSelectable = true;
            // 
            // ckb1_2
            // 
            this.ckb1_2.ForeColor = Color.White;
            this.ckb1_2.Location = new System.Drawing.Point(4, 26);
            this.ckb1_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb1_2.Name = "ckb1_2";
            this.ckb1_2.Size = new System.Drawing.Size(17, 21);
            this.ckb1_2.TabIndex = 50;
            this.ckb1_2.UseCustomBackColor = true;
            this.ckb1_2.UseCustomForeColor = true;
            this.ckb1_2.UseSelectable = true;
            // 
            // ckb2_2
            // 
            this.ckb2_2.ForeColor = Color.White;
            this.ckb2_2.Location = new System.Drawing.Point(4, 47);
            this.ckb2_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb2_2.Name = "ckb2_2";
            this.ckb2_2.Size = new System.Drawing.Size(17, 21);
            this.ckb2_2.TabIndex = 51;
            this.ckb2_2.UseCustomBackColor = true;
            this.ckb2_2.UseCustomForeColor = true;
            this.ckb2_2.UseSelectable = true;
            // 
            // ckb3_2
            // 
            this.ckb3_2.ForeColor = Color.White;
            this.ckb3_2.Location = new System.Drawing.Point(4, 68);
            this.ckb3_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb3_2.Name = "ckb3_2";
            this.ckb3_2.Size = new System.Drawing.Size(17, 21);
            this.ckb3_2.TabIndex = 52;
            this.ckb3_2.UseCustomBackColor = true;
            this.ckb3_2.UseCustomForeColor = true;
            this.ckb3_2.UseSelectable = true;
            // 
            // ckb4_2
            // 
            this.ckb4_2.ForeColor = Color.White;
            this.ckb4_2.Location = new System.Drawing.Point(4, 89);
            this.ckb4_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb4_2.Name = "ckb4_2";
            this.ckb4_2.Size = new System.Drawing.Size(17, 21);
            this.ckb4_2.TabIndex = 53;
            this.ckb4_2.UseCustomBackColor = true;
            this.ckb4_2.UseCustomForeColor = true;
            this.ckb4_2.UseSelectable = true;
            // 
            // ckb5_2
            // 
            this.ckb5_2.ForeColor = Color.White;
            this.ckb5_2.Location = new System.Drawing.Point(4, 110);
            this.ckb5_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb5_2.Name = "ckb5_2";
            this.ckb5_2.Size = new System.Drawing.Size(17, 21);
            this.ckb5_2.TabIndex = 54;
            this.ckb5_2.UseCustomBackColor = true;
            this.ckb5_2.UseCustomForeColor = true;
            this.ckb5_2.UseSelectable = true;
            // 
            // ckb14_2
            // 
            this.ckb14_2.ForeColor = Color.White;
            this.ckb14_2.Location = new System.Drawing.Point(4, 299);
            this.ckb14_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb14_2.Name = "ckb14_2";
            this.ckb14_2.Size = new System.Drawing.Size(17, 21);
            this.ckb14_2.TabIndex = 64;
            this.ckb14_2.UseCustomBackColor = true;
            this.ckb14_2.UseCustomForeColor = true;
            this.ckb14_2.UseSelectable = true;
            // 
            // ckb6_2
            // 
            this.ckb6_2.ForeColor = Color.White;
            this.ckb6_2.Location = new System.Drawing.Point(4, 131);
            this.ckb6_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb6_2.Name = "ckb6_2";
            this.ckb6_2.Size = new System.Drawing.Size(17, 21);
            this.ckb6_2.TabIndex = 55;
            this.ckb6_2.UseCustomBackColor = true;
            this.ckb6_2.UseCustomForeColor = true;
            this.ckb6_2.UseSelectable = true;
            // 
            // ckb13_2
            // 
            this.ckb13_2.ForeColor = Color.White;
            this.ckb13_2.Location = new System.Drawing.Point(4, 278);
            this.ckb13_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb13_2.Name = "ckb13_2";
            this.ckb13_2.Size = new System.Drawing.Size(17, 21);
            this.ckb13_2.TabIndex = 63;
            this.ckb13_2.UseCustomBackColor = true;
            this.ckb13_2.UseCustomForeColor = true;
            this.ckb13_2.UseSelectable = true;
            // 
            // ckb7_2
            // 
            this.ckb7_2.ForeColor = Color.White;
            this.ckb7_2.Location = new System.Drawing.Point(4, 152);
            this.ckb7_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb7_2.Name = "ckb7_2";
            this.ckb7_2.Size = new System.Drawing.Size(17, 21);
            this.ckb7_2.TabIndex = 56;
            this.ckb7_2.UseCustomBackColor = true;
            this.ckb7_2.UseCustomForeColor = true;
            this.ckb7_2.UseSelectable = true;
            // 
            // ckb12_2
            // 
            this.ckb12_2.ForeColor = Color.White;
            this.ckb12_2.Location = new System.Drawing.Point(4, 257);
            this.ckb12_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb12_2.Name = "ckb12_2";
            this.ckb12_2.Size = new System.Drawing.Size(17, 21);
            this.ckb12_2.TabIndex = 62;
            this.ckb12_2.UseCustomBackColor = true;
            this.ckb12_2.UseCustomForeColor = true;
            this.ckb12_2.UseSelectable = true;
            // 
            // ckb8_2
            // 
            this.ckb8_2.ForeColor = Color.White;
            this.ckb8_2.Location = new System.Drawing.Point(4, 173);
            this.ckb8_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb8_2.Name = "ckb8_2";
            this.ckb8_2.Size = new System.Drawing.Size(17, 21);
            this.ckb8_2.TabIndex = 58;
            this.ckb8_2.UseCustomBackColor = true;
            this.ckb8_2.UseCustomForeColor = true;
            this.ckb8_2.UseSelectable = true;
            // 
            // ckb11_2
            // 
            this.ckb11_2.ForeColor = Color.White;
            this.ckb11_2.Location = new System.Drawing.Point(4, 236);
            this.ckb11_2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ckb11_2.Name = "ckb11_2";
            this.ckb11_2.Size = new System.Drawing.Size(17, 21);
            this.ckb11_2.TabIndex = 61;
            this.ckb11_2.UseCustomBackColor = true;
            this.ckb11_2.UseCustomForeColor = true;
            this.ckb11_2.UseSelectable = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.pnlBlinkIfFirst);
            this.flowLayoutPanel3.Controls.Add(this.pnlIgnoreForBuzzer);
            this.flowLayoutPanel3.Controls.Add(this.pnlIgnoreForBlink);
            this.flowLayoutPanel3.Controls.Add(this.panel1);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 143);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(344, 457);
            this.flowLayoutPanel3.TabIndex = 178;
            // 
            // pnlBlinkIfFirst
            // 
            this.pnlBlinkIfFirst.Controls.Add(this.ckbBlinkIfFirst);
            this.pnlBlinkIfFirst.Location = new System.Drawing.Point(3, 0);
            this.pnlBlinkIfFirst.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBlinkIfFirst.Name = "pnlBlinkIfFirst";
            this.pnlBlinkIfFirst.Size = new System.Drawing.Size(335, 25);
            this.pnlBlinkIfFirst.TabIndex = 182;
            // 
            // pnlIgnoreForBuzzer
            // 
            this.pnlIgnoreForBuzzer.Controls.Add(this.ckbIgnoreForBuzzer);
            this.pnlIgnoreForBuzzer.Location = new System.Drawing.Point(3, 25);
            this.pnlIgnoreForBuzzer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlIgnoreForBuzzer.Name = "pnlIgnoreForBuzzer";
            this.pnlIgnoreForBuzzer.Size = new System.Drawing.Size(335, 25);
            this.pnlIgnoreForBuzzer.TabIndex = 181;
            // 
            // pnlIgnoreForBlink
            // 
            this.pnlIgnoreForBlink.Controls.Add(this.ckbIgnoreForBlink);
            this.pnlIgnoreForBlink.Location = new System.Drawing.Point(3, 50);
            this.pnlIgnoreForBlink.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlIgnoreForBlink.Name = "pnlIgnoreForBlink";
            this.pnlIgnoreForBlink.Size = new System.Drawing.Size(335, 25);
            this.pnlIgnoreForBlink.TabIndex = 180;
            // 
            // ucLedMaskMIMIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MaximumSize = new System.Drawing.Size(344, 600);
            this.Name = "ucLedMaskMIMIC";
            this.Size = new System.Drawing.Size(344, 600);
            this.Load += new System.EventHandler(this.ucLedMask_Load);
            this.panel2.ResumeLayout(false);
            this.pnlSplitterADV.ResumeLayout(false);
            this.pnlSplitterADV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlMask1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcb1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pnlMask2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcb2)).EndInit();
            this.pnlMask3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcb3)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.pnlBlinkIfFirst.ResumeLayout(false);
            this.pnlBlinkIfFirst.PerformLayout();
            this.pnlIgnoreForBuzzer.ResumeLayout(false);
            this.pnlIgnoreForBuzzer.PerformLayout();
            this.pnlIgnoreForBlink.ResumeLayout(false);
            this.pnlIgnoreForBlink.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
