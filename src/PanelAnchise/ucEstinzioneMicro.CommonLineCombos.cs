/*
 * Builds the data sources for this control's combo boxes and chains the selections together. Each
 * fill method makes a new two-column DataTable with a String value column and a Descrizione
 * column, fills it from StringheFunct.CercaStringa texts or from labels in the _Ram_Globale tree,
 * and binds it to the ComboBox passed in. Picking in cmbOperandi refills cmbCommonLine and resets
 * cmbNum. Picking in cmbCommonLine then lists in cmbNum the points of that block kind for the
 * LanCluster and Nodo entry chosen by _A. DescCommonline turns a stored block value and point back
 * into text, and CaricaNumGruppi counts a chain of groups.
 */
using MetroFramework.Controls;
using System.Windows.Forms;
using System;
using MetroFramework;
using System.Data;
using System.Drawing;
using System.Speech.Synthesis;
using System.Numerics;
using System.Management;

namespace PanelAnchise
{ 
    public partial class ucEstinzioneMicro : UserControl
    {
        #region Riempi combo
        #region Combo Common
        /// <summary>
        /// Fills the combo with a placeholder row and three block kinds whose values are the
        /// AnchiseFunction block constants. cmbCommonLine_SelectionChangeCommitted parses these
        /// values back to a byte and compares them with the same constants, so the rows here and
        /// the branches there must stay matched. The tipo argument does not change which rows are
        /// built.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, string tipo)
        {
            // Drops the previous binding first; the new table is attached only at the end of the
            // method.
            cb.DataSource = null;
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            // Both columns are typed String, so every value put in a row is stored as text.
            // SelectedValue therefore comes back as a string, and callers convert or parse it.
            DataColumn idCol = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(idCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            // The placeholder value is text that is not a byte, so byte.TryParse in the common
            // line handler fails on it.
            row[0] = "<seleziona>";
            // Display texts are looked up through CercaStringa with two numeric keys over
            // _DatiGlobali.StringheGlobali; changing the string set changes what is shown but not
            // the values.
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = AnchiseFunction.BLOCK_L_TERM;
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = AnchiseFunction.BLOCK_T_TERM;
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
            comboDataSet.Tables[0].Rows.Add(row);
            // DataSource is set before DisplayMember and ValueMember, the same order every fill
            // method here follows.
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }
        /// <summary>
        /// Fills an operand combo with a placeholder and four string codes. The texts reuse keys
        /// 100 to 103 of the same CercaStringa set that CaricaCommonLine uses for its block kinds.
        /// cmbOperandi_SelectionChangeCommitted passes the selected code on as the tipo argument.
        /// </summary>
        public void RiempiComboOperandi(ref ComboBox cb)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn idCol = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(idCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            row[0] = "<seleziona>";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            // These operand codes are plain words, unlike the numeric block constants that
            // cmbCommonLine carries.
            row[0] = "LINE";
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "TERMINALI";
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "IO";
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "RELE-M";
            row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103, true);
            comboDataSet.Tables[0].Rows.Add(row);
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        /// <summary>
        /// Lists the devices of one loop that can be picked as points. Block selects the
        /// LoopModulePrg entry and loop selects the LoopPrg entry inside the node reached through
        /// _A. Each row's value is the device index and its text is the device label.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];

            // Scans device indexes 0 through 240 in order, so rows come out sorted by index.
            for (int i = 0; i < 241; i++)
            {
                // Only devices for which IsBitSet reports bit 4 of the Enrolled flags as set go on
                // to the class check.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    byte Btipo = 0;
                    // DeterminaClasse works from the device and the loop's Type, and its result is
                    // only compared with 2, 4 and 6 below.
                    Btipo = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Type);
                    // A device is listed when its class is 2, 4 or 6, or when its
                    // CommonLinePrg.Type is 11 whatever its class. For example, a class 3 device
                    // with Type 11 is still listed.
                    if ((Btipo == 2) || (Btipo == 4) || (Btipo == 6) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Type == 11))
                    {
                        row = new Object[2];
                        // The int index lands in a String column, so device 17 is held as "17" and
                        // has to be parsed back by whoever reads it.
                        row[0] = i;
                        row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
                        comboDataSet.Tables[0].Rows.Add(row);
                    }
                }
            }
            // If no device qualifies, the combo is bound to an empty table and has nothing to
            // select.
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Offers four modes with values "0" to "3" and texts from keys 165 to 168. There is no
        /// placeholder row here, unlike the level and action lists.
        /// </summary>
        public void RiempiComboLocalStopMode(ref ComboBox cb)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            row[0] = "0";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 165, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "1";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 166, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "2";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 167, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = "3";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 168, true);
            comboDataSet.Tables[0].Rows.Add(row);
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Puts a placeholder with value "255" ahead of levels 0 to 3. A reader that parses the
        /// value as a byte gets 255 for no choice and 0 to 3 otherwise.
        /// </summary>
        public void RiempiComboLevel(ref ComboBox cb)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            row[0] = "255";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            // The String column turns this int into text, so the row's value reads "0".
            row[0] = 0;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 177, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 1;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 178, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 2;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 179, true);
            comboDataSet.Tables[0].Rows.Add(row);
            // This row reuses the array already added above. Rows.Add copies the values into a new
            // DataRow, so the earlier row keeps level 2 and its text.
            row[0] = 3;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 180, true);
            comboDataSet.Tables[0].Rows.Add(row);
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists a placeholder with value "-1" followed by actions 0 to 10. Texts for 0 to 7 come
        /// from keys 126 to 133 and texts for 8 to 10 from keys 170 to 172, so a value and its text
        /// key do not differ by one fixed offset.
        /// </summary>
        public void RiempiComboAzione(ref ComboBox cb)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            row[0] = "-1";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 0;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 1;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 2;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 3;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 4;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 5;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 6;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 7;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 8;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 9;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true);
            comboDataSet.Tables[0].Rows.Add(row);
            row = new Object[2];
            row[0] = 10;
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true);
            comboDataSet.Tables[0].Rows.Add(row);
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region POINT RIGHE

        /// <summary>
        /// Refills cmbNum with the points of the block kind just picked in cmbCommonLine. It needs
        /// a selection in cmbOperandi, then sends the selected block constant to RiempiComboLINE,
        /// RiempiComboTERMINALI or RiempiComboIO. Any other value, including the placeholder,
        /// leaves the rows of cmbNum unchanged.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Any exception inside, for example a null SelectedValue in cmbCommonLine, is caught
            // and discarded. The user sees no error, and cmbNum keeps whatever rows it already
            // held.
            try
            {
                // Starts at 255, but byte.TryParse below sets it to 0 whenever the selected value
                // is not a byte, as with the placeholder text.
                byte value = 255;
                byte cluster = 0;
                // panel and loop take the two _A entries and cluster stays 0. They reach the fill
                // methods as Panel, Cluster and Block, so the listed labels come from
                // LanCluster[_A[0]].Nodo[_A[1]].
                int panel = _A[1];
                int loop = _A[0];
                {
                    // cmbNum is shown and enabled before any check, so it stays visible even when
                    // the method returns early.
                    cmbNum.Visible = true;
                    cmbNum.Enabled = true;
                }

                // Returns before anything is loaded when no operand is selected.
                if (cmbOperandi.SelectedValue == null) return;
                // This first parse only sets value for choosing the branch below.
                if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out value))
                {
                }
                // Each branch parses and converts the same selection again, then passes DaNac 0 so
                // the list starts from the first point.
                if (value == (AnchiseFunction.BLOCK_L_TERM))
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out value))
                    {
                        value = Convert.ToByte(cmbCommonLine.SelectedValue);
                        RiempiComboLINE(ref cmbNum, Convert.ToByte(cluster), Convert.ToByte(loop), Convert.ToByte(panel), Convert.ToByte(0));
                    }
                }
                else if (value == (AnchiseFunction.BLOCK_T_TERM))
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out value))
                    {
                        value = Convert.ToByte(cmbCommonLine.SelectedValue);
                        RiempiComboTERMINALI(ref cmbNum, Convert.ToByte(cluster), Convert.ToByte(loop), Convert.ToByte(panel), Convert.ToByte(0));
                    }
                }
                else if (value == (AnchiseFunction.BLOCK_NAC_MODULE_BASE))
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out value))
                    {
                        value = Convert.ToByte(cmbCommonLine.SelectedValue);
                        RiempiComboIO(ref cmbNum, Convert.ToByte(cluster), Convert.ToByte(loop), Convert.ToByte(panel), Convert.ToByte(0));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the line points of a panel. With Panel or Cluster at 255 it lists every slot from
        /// DaNac to 70, with a generic text and the raw slot as value. Otherwise it keeps only the
        /// slots that the panel's expansions allow and that AnchiseFunction.IsLine accepts, and
        /// stores the index IsLine returns rather than the slot.
        /// </summary>
        public void RiempiComboLINE(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];

            //Se il cluster o il nodo sono bypassati carico una lista standard di tutti i possibili punti
            if ((Panel == 255) || (Cluster == 255))
            {
                for (byte i = DaNac; i < 71; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = "LINE " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // Slots 0 to 10 are always eligible. Slots 11 to 25, 26 to 40, 41 to 55 and 56 to
                // 70 need ExpansionPrgs 0, 1, 2 or 3 to have a nonzero Type; for example, slot 30
                // is kept only when ExpansionPrgs[1].Type is not 0.
                for (byte i = DaNac; i < 71; i++)
                {
                    bool Aggiungi = false;
                    //Scopro quanti sono gli espansori 16IO
                    if ((i <= 25) && (i >= 11))
                    {
                        // The expansion check reads the node under LanCluster[_A[0]], not
                        // LanCluster[Cluster]. The two are the same in the call from
                        // cmbCommonLine_SelectionChangeCommitted, which passes _A[0] as Cluster.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 40) && (i >= 26))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 55) && (i >= 41))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 70) && (i >= 56))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if (i < 11)
                    {
                        Aggiungi = true;
                    }

                    if (Aggiungi)
                    {
                        int index = -1;
                        // IsLine both filters slot i and supplies, through index, the value stored
                        // in the row. DescCommonline maps a stored point back to a TerminalPrg
                        // slot with AnchiseFunction.IndexTerminaliToLine.
                        if (AnchiseFunction.IsLine(i, ref index))
                        {
                            row = new Object[2];
                            row[0] = index;
                            // The text joins the slot's CommonLinePrg.Label with the one-based
                            // slot number, so label "A" at slot 2 gives "A 3".
                            row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                            comboDataSet.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the terminal point list the same way as RiempiComboLINE, with the same expansion
        /// ranges and TerminalPrg labels. It filters and indexes slots through
        /// AnchiseFunction.IsTerminal instead, and uses the generic text "TERMINALI n" when the
        /// cluster or panel is 255.
        /// </summary>
        public void RiempiComboTERMINALI(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];

            //Se il cluster o il nodo sono bypassati carico una lista standard di tutti i possibili punti
            if ((Panel == 255) || (Cluster == 255))
            {
                // The 255 case keeps the raw slot as value; unlike the normal list, it does not go
                // through IsTerminal.
                for (byte i = DaNac; i < 71; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = "TERMINALI " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (byte i = DaNac; i < 71; i++)
                {
                    bool Aggiungi = false;
                    //Scopro quanti sono gli espansori 16IO
                    if ((i <= 25) && (i >= 11))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 40) && (i >= 26))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 55) && (i >= 41))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 70) && (i >= 56))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if (i < 11)
                    {
                        Aggiungi = true;
                    }
                    if (Aggiungi)
                    {
                        int index = -1;
                        // Only the slots that IsTerminal accepts are listed, each with the index
                        // it returns as the value.
                        if (AnchiseFunction.IsTerminal(i, ref index))
                        {
                            row = new Object[2];
                            row[0] = index;
                            row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                            comboDataSet.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the IO point list like RiempiComboLINE but filters and indexes through
        /// AnchiseFunction.IsIO. Here the expansion checks read the node
        /// LanCluster[_A[0]].Nodo[_A[1]] instead of Nodo[Panel], while the labels still come from
        /// LanCluster[Cluster].Nodo[Panel].
        /// </summary>
        public void RiempiComboIO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];

            //Se il cluster o il nodo sono bypassati carico una lista standard di tutti i possibili punti
            if ((Panel == 255) || (Cluster == 255))
            {
                for (byte i = DaNac; i < 71; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = "IO " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (byte i = DaNac; i < 71; i++)
                {
                    bool Aggiungi = false;
                    //Scopro quanti sono gli espansori 16IO
                    if ((i <= 25) && (i >= 11))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 40) && (i >= 26))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 55) && (i >= 41))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if ((i <= 70) && (i >= 56))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                        {
                            Aggiungi = true;
                        }
                    }
                    else if (i < 11)
                    {
                        Aggiungi = true;
                    }
                    if (Aggiungi)
                    {
                        int index = -1;
                        // IsIO gives the stored value through index. DescCommonline maps a stored
                        // IO point back to a slot with IndexIOToIO.
                        if (AnchiseFunction.IsIO(i, ref index))
                        {
                            row = new Object[2];
                            row[0] = index;
                            row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                            comboDataSet.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Always yields exactly one row with value 0. The row text is plain "RELE" when the
        /// cluster or panel is 255, and the panel's RelePrg label otherwise. Block and DaNac do not
        /// change the result.
        /// </summary>
        public void RiempiComboRELE_T(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];

            //Se il cluster o il nodo sono bypassati carico una lista standard di tutti i possibili punti
            if ((Panel == 255) || (Cluster == 255))
            {
                row = new Object[2];
                row[0] = 0;
                row[1] = "RELE";
                comboDataSet.Tables[0].Rows.Add(row);
            }
            else
            {
                row = new Object[2];
                row[0] = 0;
                row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label;
                comboDataSet.Tables[0].Rows.Add(row);
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the NAC outputs of NacsModule[Block] from DaNac up to output 3. For a real cluster
        /// and panel, an output is listed only if its type passes the test below. When the cluster
        /// or panel is 255, every output is listed with a looked-up text and its one-based number.
        /// </summary>
        public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            if ((Cluster != 255) && (Panel != 255))
            {
                // The int loop runs from DaNac to 3, so a DaNac of 4 or more gives an empty list.
                for (int i = DaNac; i < 4; i++)
                {
                    // The test reduces to Type being 5, 6 or 7: the negated AND is true for 5 or
                    // 6, and the OR adds 7. Type 4 fails all three, so that output is skipped.
                    // Types are read from LanCluster[_A[0]].Nodo[_A[1]], while labels come from
                    // LanCluster[Cluster].Nodo[Panel].
                    if (!((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type != 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type != 6)) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type == 7))
                    {
                        row = new Object[2];
                        row[0] = i;
                        row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                        comboDataSet.Tables[0].Rows.Add(row);
                    }
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true) + " " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists PSU outputs 0 to 2 of PSUModule[Block] from DaNac, with no type filter. When the
        /// cluster or panel is 255, each row is a looked-up text plus the one-based number, so
        /// output 1 shows that text followed by 2.
        /// </summary>
        public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            if ((Cluster != 255) && (Panel != 255))
            {
                for (int i = DaNac; i < 3; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 3; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true) + " " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the relays of RelayModule[Block] from DaNac; how many depends on the panel's
        /// MODELLO.
        /// </summary>
        public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            // Defaults to four relays. A real cluster and panel whose MODELLO differs from the
            // string tested on the next line drops to one, so only relay 0 is offered and a DaNac
            // of 1 or more gives no rows. When the cluster or panel is 255, the count stays at
            // four.
            byte Num = 4;
            if ((Cluster != 255) && (Panel != 255) && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")) Num = 1;
            if ((Cluster != 255) && (Panel != 255))
            {
                for (int i = DaNac; i < Num; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < Num; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true) + " " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            if ((Cluster != 255) && (Panel != 255))
            {
                for (int i = DaNac; i < 16; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 16; i++)
                {
                    row = new Object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true) + " " + (i + 1).ToString();
                    comboDataSet.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = comboDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

#endregion
        #region calcoli
        /// <summary>
        /// Counts the groups in a chain in the node's GrupList, starting at entry id and following
        /// NextGroup until the value 0xffff. For example, id 3 with GrupList[3].NextGroup 7 and
        /// GrupList[7].NextGroup 0xffff returns 2, and id 0xffff returns 0.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            bool fine = true;
            int Get_Gr_Free;
            int C_Free = 0;
            int num = 0;

            Get_Gr_Free = id;
            while (fine)
            {
                if (Get_Gr_Free != 0xffff)
                {
                    int Id_grup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[Get_Gr_Free].GroupId;
                    num ++;
                    // The next index comes from the current entry, so the count depends entirely
                    // on the stored NextGroup links.
                    Get_Gr_Free = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[Get_Gr_Free].NextGroup;
                }
                else fine = false;
                // C_Free counts passes, so a chain that links back on itself stops after 10000
                // passes instead of looping forever, and num is then at most 10000.
                C_Free += 1;
                if (C_Free >= 10000) fine = false;
            }
            return num;
        }

        #endregion
        #endregion
        #region Eventi

        /// <summary>
        /// On load the control switches to the panel named "_front" through SwitchToPanel.
        /// </summary>
        private void ucEstinzione_Load(object sender, EventArgs e)
        {
            SwitchToPanel("_front");
        }

        /// <summary>
        /// Reloads cmbCommonLine for the operand just picked and resets cmbNum to a single
        /// placeholder row, so a point chosen for the earlier block kind cannot stay selected.
        /// cmbOperandi.SelectedValue must not be null here, because ToString is called on it.
        /// </summary>
        private void cmbOperandi_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CaricaCommonLine(ref this.cmbCommonLine, this.cmbOperandi.SelectedValue.ToString());
            DataSet comboDataSet = new DataSet();
            comboDataSet.Tables.Add();
            DataColumn indexCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn nameCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            comboDataSet.Tables[0].Columns.Add(indexCol);
            comboDataSet.Tables[0].Columns.Add(nameCol);
            Object[] row = new Object[2];
            row = new Object[2];
            // The placeholder sits in the Indice column, which is cmbNum's value member, so
            // cmbNum's SelectedValue stays this text until a block kind is chosen.
            row[0] = "<seleziona>";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            comboDataSet.Tables[0].Rows.Add(row);
            cmbNum.DataSource = comboDataSet.Tables[0];
            cmbNum.DisplayMember = "Descrizione";
            cmbNum.ValueMember = "Indice";
        }

        /// <summary>
        /// Turns a stored block value and point into texts. DescCommonline receives the block kind
        /// text, DescPoint receives a TerminalPrg label with the point in brackets, and the return
        /// value is the offset of commonlineIvalue from the start of its range. The ranges are
        /// [BLOCK_L_TERM, BLOCK_T_TERM), [BLOCK_T_TERM, BLOCK_CONV_EXP_BASE) and
        /// [BLOCK_NAC_MODULE_BASE, BLOCK_PSU_MODULE_BASE). A value outside all three returns 0 and
        /// leaves DescCommonline as the caller passed it.
        /// </summary>
        public int DescCommonline(string tipo, byte commonlineIvalue, byte Point, ref string DescCommonline, ref string DescPoint)
        {
            int iCommmonline = 0;
            if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
            {
                // Subtracting the range start gives the offset, so a value equal to BLOCK_L_TERM
                // returns 0 and one above it returns 1.
                iCommmonline = Convert.ToByte((commonlineIvalue) - AnchiseFunction.BLOCK_L_TERM);
                DescCommonline = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
                byte line = 0;
                // IndexTerminaliToLine turns the stored Point into the TerminalPrg slot whose
                // label is shown.
                AnchiseFunction.IndexTerminaliToLine(ref line, Point);
                DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[line].CommonLinePrg.Label;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM && commonlineIvalue < AnchiseFunction.BLOCK_CONV_EXP_BASE)
            {
                iCommmonline = Convert.ToByte((commonlineIvalue) - AnchiseFunction.BLOCK_T_TERM);
                DescCommonline = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
                byte iterminal = 0;
                AnchiseFunction.IndexTerminaliToTerminal(ref iterminal, Point);
                DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[iterminal].CommonLinePrg.Label;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
            {
                // Values in the NAC range are described with key 102, the same key
                // CaricaCommonLine uses for BLOCK_NAC_MODULE_BASE, and with the slot that
                // IndexIOToIO returns.
                iCommmonline = Convert.ToByte((commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                DescCommonline = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
                byte iIo = 0;
                AnchiseFunction.IndexIOToIO(ref iIo, Point);
                DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[iIo].CommonLinePrg.Label;
            }
            // The prefix is added in every case, so point 12 with label "X" gives "(12) X". A
            // value outside all ranges gives "(12) " followed by whatever DescPoint the caller
            // passed in.
            DescPoint = "(" + Point.ToString() + ") " + DescPoint;
            return iCommmonline;
        }
        #endregion
    }
}
