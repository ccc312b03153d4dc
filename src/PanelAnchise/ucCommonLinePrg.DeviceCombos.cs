/*
 * Fills the combo boxes of this user control with value/text lists, and copies the edited settings
 * of one loop device onto a set of other devices. Each Riempi method builds a fresh one-table
 * DataSet with the String columns Indice and Descrizione. It adds rows whose text comes from
 * StringheFunct.CercaStringa, then binds the table to the given ComboBox, showing Descrizione and
 * using Indice as the value. Some lists depend on shared state: _tipoCline, the class or type
 * passed in, and the CommonLinePrg.Type of the device currently addressed in _Ram_Globale. The
 * selection handler and confrontaDevice share selected_color: in multi-program mode a committed
 * change paints the control with it, and confrontaDevice then treats painted controls as changed
 * and writes the source value into every device index held in list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Builds the mode list for a device. Values 0 to 4 are always present, 5 and 6 are added
        /// only for one combination of _tipoCline and class, and 7 only for certain common-line
        /// types. For example, with _tipoCline 0, Classe 2 and Type 4 the list holds 0 to 7, eight
        /// rows; with _tipoCline 1 and Type 3 it holds only 0 to 4.
        /// </summary>
        public void RiempiComboModeDevice(ref System.Windows.Forms.ComboBox cb, byte Classe)
        {
            // A new DataSet is created on every call, so the table bound to one combo is never
            // shared with another combo, and refilling one cannot alter the other.
            DataSet ds = new DataSet();

            ds.Tables.Add();

            // Both columns are typed String, so the integers stored in Indice below are converted
            // to text when each row is added. SelectedValue therefore yields strings such as "7",
            // and lookups by value must use strings.
            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] o = new object[2];
            // Row text is looked up with first argument 224 and a second argument of 100 plus the
            // row value, so value 0 uses 100 and value 4 uses 104.
            o[0] = 0;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 100, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 1;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 2;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 102, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 3;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 103, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 4;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 104, true);
            ds.Tables[0].Rows.Add(o);

            // Values 5 and 6 are offered only when _tipoCline is 0 and the class is 2 or 4; any
            // other class or _tipoCline keeps the list at five entries before the type check
            // below.
            if (_tipoCline == 0 && (Classe == 2 || Classe == 4))
            {
                o = new object[2];
                o[0] = 5;
                o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 105, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 6;
                o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 106, true);
                ds.Tables[0].Rows.Add(o);

            }

            // The negated conjunction is true when Type is 9, 8 or 5, and the trailing Type == 4
            // adds a fourth case, so value 7 is added only for Type 4, 5, 8 or 9. Its text uses
            // 136 rather than 107. The type is read through entries 0, 1, 3, 4 and 5 of _A, so
            // these must address an existing device when this runs, or the array access throws.
            if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 9
             && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 8
             && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 5)
             || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 4)
            {
                o = new object[2];
                o[0] = 7;
                o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 136, true);
                ds.Tables[0].Rows.Add(o);
            }

            // Assigning a new DataSource replaces whatever list the combo held, so this method can
            // be called again after the class or type changes. SelectedIndex 0 is always valid
            // because at least five rows exist.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;

        }

        /// <summary>
        /// Has the same first five modes as RiempiComboModeDevice, but here 5 and 6 depend only on
        /// _tipoCline, the class is not consulted, and value 7 is never offered, so the list has
        /// either five or seven rows.
        /// </summary>
        private void RiempiComboModeNac(ref System.Windows.Forms.ComboBox cb)
        {

            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] o = new object[2];

            o[0] = 0;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 100, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 1;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 2;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 102, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 3;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 103, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 4;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 104, true);
            ds.Tables[0].Rows.Add(o);

            // Unlike RiempiComboModeDevice, the extra values here require _tipoCline 1, so for any
            // given _tipoCline at most one of the two methods offers 5 and 6.
            if (_tipoCline == 1)
            {
                o = new object[2];
                o[0] = 5;
                o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 105, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 6;
                o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 106, true);
                ds.Tables[0].Rows.Add(o);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Two fixed entries, values 0 and 1, with texts at 107 and 108 of group 224; the first is
        /// preselected.
        /// </summary>
        private void RiempiComboType16IO(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] o = new object[2];
            o[0] = 0;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 107, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 1;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 108, true);
            ds.Tables[0].Rows.Add(o);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Seven output-type entries, values 0 to 6. Values 0 to 5 use texts 109 to 114, while
        /// value 6 breaks the 109-plus-value pattern and uses 137, so the text index of that row
        /// cannot be derived from its value.
        /// </summary>
        private void RiempiCombo_cmbOutputType(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] o = new object[2];
            o[0] = 0;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 109, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 1;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 110, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 2;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 3;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 112, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 4;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 113, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 5;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 114, true);
            ds.Tables[0].Rows.Add(o);

            o = new object[2];
            o[0] = 6;
            o[1] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 137, true);
            ds.Tables[0].Rows.Add(o);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists classes 1 to 6, since the loop bound 7 is exclusive. Text for class nc comes from
        /// group 109 at 100 plus nc, so class 3 shows entry 103, and class 1 is preselected.
        /// </summary>
        private void RiempiComboClasse(ref ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            for (int nc = 1; nc < 7; nc++)
            {
                object[] o = new object[2];
                o[0] = nc;
                o[1] = StringheFunct.CercaStringa(109, _DatiGlobali.StringheGlobali, 100 + nc, true);
                ds.Tables[0].Rows.Add(o);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Chooses one of three lists from the device type. Types 2, 8, 20, 25, 32 and 33 form one
        /// family, and 12, 16 and 17 another. For either family the combo lists only that family's
        /// types with the current one selected and stays enabled, so a choice is limited to the
        /// same family. Any other type shows the six classes instead, selects Classe and disables
        /// the combo.
        /// </summary>
        private void RiempiComboTypeApollo(ref ComboBox cb, byte Classe, byte type)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);


            // Value and text are tied in this family: each row's text index in group 249 is 100
            // plus its type, so type 25 uses 125 and type 33 uses 133.
            if (type == 2 || type == 8 || type == 20 || type == 25 || type == 32 || type == 33)
            {
                object[] o = new object[2];
                o[0] = 2;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 102, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 8;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 108, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 20;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 120, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 25;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 125, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 32;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 132, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 33;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 133, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                // Selection is made by value, not by position, and the value must be the string
                // form because Indice is a String column. For example, type 20 selects the row
                // whose Indice is "20", the third row.
                cb.SelectedValue = Convert.ToString(type);
                cb.Enabled = true;
            }
            else if (type == 12 || type == 17 || type == 16)
            {
                // Rows are added in ascending order 12, 16, 17, although the test above names 17
                // before 16; display order follows the Add calls, so type 16 selects the second
                // row.
                object[] o = new object[2];
                o[0] = 12;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 112, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 16;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 116, true);
                ds.Tables[0].Rows.Add(o);

                o = new object[2];
                o[0] = 17;
                o[1] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 117, true);
                ds.Tables[0].Rows.Add(o);

                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                cb.SelectedValue = Convert.ToString(type);
                cb.Enabled = true;
            }
            else
            {
                // The fallback rebuilds the same class list as RiempiComboClasse (group 109, texts
                // 101 to 106), so the disabled combo shows the device class rather than a type.
                for (int nc = 1; nc < 7; nc++)
                {
                    object[] o = new object[2];
                    o[0] = nc;
                    o[1] = StringheFunct.CercaStringa(109, _DatiGlobali.StringheGlobali, 100 + nc, true);
                    ds.Tables[0].Rows.Add(o);
                }

                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                // Classe must be between 1 and 6 for a row with a matching Indice to exist.
                cb.SelectedValue = Convert.ToString(Classe);
                cb.Enabled = false;

            }
        }

        /// <summary>
        /// Fourteen entries, values 1 to 14, with texts from group 110 at 100 plus the value, so
        /// value 14 uses 114; the first row (value 1) is preselected.
        /// </summary>
        private void RiempiComboTypeInim(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            for (int nc = 1; nc < 15; nc++)
            {
                object[] o = new object[2];
                o[0] = nc;
                o[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + nc, true);
                ds.Tables[0].Rows.Add(o);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds values 0 to 7 followed by 11, nine rows in all, with texts from group 321 at 100
        /// plus the value, so 11 maps to 111. Only the binding is set; no selection is made here.
        /// </summary>
        public void RiempiComboLanguageHushButton(ref System.Windows.Forms.ComboBox cb, byte MoreInfo)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();

            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            for (int i = 0; i < 8; i++)
            {
                object[] o = new object[2];
                // Here the value is stored already as a string, while 11 below is stored as an int
                // that the String column converts, so all nine values compare the same way through
                // SelectedValue.
                o[0] = i.ToString(); ;
                o[1] = StringheFunct.CercaStringa(321, _DatiGlobali.StringheGlobali, 100 + i, true);
                ds.Tables[0].Rows.Add(o);
            }
            // The row with value 11 is appended after the loop, so it is the last in the list and
            // values 8 to 10 are absent.
            object[] ascii = new object[2];
            ascii[0] = 11;
            ascii[1] = StringheFunct.CercaStringa(321, _DatiGlobali.StringheGlobali, 111, true); ;
            ds.Tables[0].Rows.Add(ascii);


            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the list in value order. A special entry with value "255" and text from group 257
        /// comes first, then six runs from group 250: 0 to 13, 17 to 34, 37 to 52, 58 to 73, 79 to
        /// 107 and 120 to 127, 102 rows in all. Values in the gaps, such as 14 to 16 or 108 to 119,
        /// are never offered.
        /// </summary>
        public void RiempiComboHushButton(ref System.Windows.Forms.ComboBox cb, byte MoreInfo)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();


            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);
            object[] o = new object[2];
            // Because it is added before any loop, the "255" entry is always the first row, ahead
            // of value 0.
            o[0] = "255";
            o[1] = StringheFunct.CercaStringa(257, _DatiGlobali.StringheGlobali, 100, true); ;
            ds.Tables[0].Rows.Add(o);

            int i = 0;
            // For values up to 99 the text index is 100 plus the value, so value 13 uses 113 and
            // value 0 uses 100.
            for (i = 0; i < 14; i++)
            {
                o = new object[2];
                o[0] = (i).ToString(); ;
                if (i == 0) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                else o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true); ;
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 400 + i, true);
                ds.Tables[0].Rows.Add(o);
            }

            for (i = 17; i < 35; i++)
            {
                o = new object[2];
                o[0] = (i).ToString();
                o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 400 + i, true);
                ds.Tables[0].Rows.Add(o);
            }

            for (i = 37; i < 53; i++)
            {
                o = new object[2];
                o[0] = (i).ToString();
                o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 400 + i, true);
                ds.Tables[0].Rows.Add(o);
            }

            for (i = 58; i < 74; i++)
            {
                o = new object[2];
                o[0] = (i).ToString();
                o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 400 + i, true);
                ds.Tables[0].Rows.Add(o);
            }

            // In this run, values 79 to 99 use 100 plus the value (179 to 199), while 100 to 107
            // switch to 500 plus the value, 600 to 607; for example, value 105 uses 605.
            for (i = 79; i < 108; i++)
            {
                o = new object[2];
                o[0] = (i).ToString();
                o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 500 + i, true);
                ds.Tables[0].Rows.Add(o);
            }
            // Every value in this run exceeds 99, so the 100-plus lookup is always replaced: value
            // 120 ends up with text index 620 and value 127 with 627.
            for (i = 120; i < 128; i++)
            {
                o = new object[2];
                o[0] = (i).ToString();
                o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 100 + i, true);
                if (i > 99) o[1] = StringheFunct.CercaStringa(250, _DatiGlobali.StringheGlobali, 500 + i, true);
                ds.Tables[0].Rows.Add(o);
            }
            // As in the language list, only the binding is set; no SelectedIndex or SelectedValue
            // is assigned here.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Copies the settings of LoopDevPartenza, field by field, onto every device whose index is
        /// in list, within the loop addressed through _A. A field is copied when its value differs
        /// between LoopDevArrivo and LoopDevPartenza, or when its editing control carries
        /// selected_color from the selection handler, so a value equal to LoopDevArrivo's can still
        /// be pushed. Fourteen fields are handled: seven option flags, the timer index, and the
        /// smoke, mode and heat sensitivity of both the main and second settings. Writes go to
        /// _Ram_Globale, not to LoopDevArrivo.
        /// </summary>
        public void confrontaDevice(ref T_LoopDevPrg LoopDevArrivo, T_LoopDevPrg LoopDevPartenza)
        {
            // Any exception silently ends the remaining checks. Fields copied before it stay
            // written in _Ram_Globale, so a failure part way through leaves the target devices
            // partly updated.
            try
            {
                if (LoopDevArrivo.Options.LedBlink != LoopDevPartenza.Options.LedBlink || ckbLedBlink.BackColor == selected_color)
                {
                    // Each index in list must be valid for the Device array of this loop; the same
                    // list is walked again for every field that qualifies.
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.LedBlink = LoopDevPartenza.Options.LedBlink;
                    }
                }
                
                if (LoopDevArrivo.Options.NoIncRemoteNum != LoopDevPartenza.Options.NoIncRemoteNum || ckbNoIncRemoteNum.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.NoIncRemoteNum = LoopDevPartenza.Options.NoIncRemoteNum;
                    }
                }
                
                if (LoopDevArrivo.Options.RemoteBlink != LoopDevPartenza.Options.RemoteBlink || ckbRemoteBlink.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.RemoteBlink = LoopDevPartenza.Options.RemoteBlink;
                    }
                }
                
                if (LoopDevArrivo.Options.LedAutoDrived != LoopDevPartenza.Options.LedAutoDrived || ckbLedAutoDrived.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.LedAutoDrived = LoopDevPartenza.Options.LedAutoDrived;
                    }
                }
                
                if (LoopDevArrivo.Options.RepeatitionOutput != LoopDevPartenza.Options.RepeatitionOutput || ckbRepeatitionOutput.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.RepeatitionOutput = LoopDevPartenza.Options.RepeatitionOutput;
                    }
                }
                
                if (LoopDevArrivo.Options.FollowGuarded != LoopDevPartenza.Options.FollowGuarded || ckbFollowGuarded.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.FollowGuarded = LoopDevPartenza.Options.FollowGuarded;
                    }
                }
                
                if (LoopDevArrivo.Options.FollowTimer != LoopDevPartenza.Options.FollowTimer || ckbFollowTimer.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Options.FollowTimer = LoopDevPartenza.Options.FollowTimer;
                    }
                }
                
                // TimerIdx sits outside Options and is tied to cmbTimerIdx. It is tested on its
                // own, so a changed timer index is copied even when FollowTimer is not.
                if (LoopDevArrivo.TimerIdx != LoopDevPartenza.TimerIdx || cmbTimerIdx.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].TimerIdx = LoopDevPartenza.TimerIdx;
                    }
                }
                
                // Sensitivity is compared and copied per sub-field, so changing only the smoke
                // sensitivity leaves the targets' Mode and HeatSensitivity as they were, unless
                // those combos are marked.
                if (LoopDevArrivo.MainSensitivity.MainSensitivityByBit.SmokeSensitivity != LoopDevPartenza.MainSensitivity.MainSensitivityByBit.SmokeSensitivity || cmbSmokeSens.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                    }
                }
                
                // Second-sensitivity fields are tied to their own combos, the ones ending in 2,
                // and are handled independently of the main fields.
                if (LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity != LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity || cmbSmokeSens2.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                    }
                }
                
                if (LoopDevArrivo.MainSensitivity.MainSensitivityByBit.Mode != LoopDevPartenza.MainSensitivity.MainSensitivityByBit.Mode || cmbModeSens.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].MainSensitivity.MainSensitivityByBit.Mode = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.Mode;
                    }
                }
                
                if (LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.Mode != LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.Mode || cmbModeSens2.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].SecondSensitivity.SecondSensitivityByBit.Mode = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.Mode;
                    }
                }
                
                if (LoopDevArrivo.MainSensitivity.MainSensitivityByBit.HeatSensitivity != LoopDevPartenza.MainSensitivity.MainSensitivityByBit.HeatSensitivity || cmbHeatSens.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].MainSensitivity.MainSensitivityByBit.HeatSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                    }
                }
                
                if (LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity != LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity || cmbHeatSens2.BackColor == selected_color)
                {
                    foreach (var item in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// In multi-program mode, while NoLoad is true, a committed change only paints the sender
        /// with selected_color, so that confrontaDevice later copies that field to every device in
        /// list. Nothing else runs then, including the cmbMode check below.
        /// SelectionChangeCommitted is raised by user action, so the SelectedIndex and
        /// SelectedValue assignments in the Riempi methods do not mark any control.
        /// </summary>
        private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if(MultiProgram == 1 && NoLoad)
            {
                // The sender is cast to Control rather than ComboBox here, so any control type
                // routed to this handler can be marked.
                Control s = (Control)sender;
                s.BackColor = selected_color;
            }
            else if (((ComboBox)sender).Equals(cmbMode))
            {
                // Outside that mode only cmbMode is handled. The null check covers a combo with no
                // bound list or no current selection. The value is compared as the string "7"
                // because the Indice columns are String, and any other mode calls
                // ModolitaHushButton with false.
                if (cmbMode.SelectedValue != null)
                {
                    if (cmbMode.SelectedValue.ToString() == "7") ModolitaHushButton(true);
                    else ModolitaHushButton(false);
                }
            }
        }
    }
}
