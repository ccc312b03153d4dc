/*
 * Fills and keeps in step the combo boxes of the dialog that edits one action: block, common line,
 * point, cluster, panel, how, for and event code. Every list is built the same way: a one-table
 * DataSet with a value column and a "Descrizione" text column, bound through DataSource,
 * DisplayMember and ValueMember. Display text comes from StringheFunct.CercaStringa lookups or
 * from labels held in _Ram_Globale. SetCommnLineBlock works back from a stored numeric common-line
 * value to the block key, the common-line selection and the point list, using the AnchiseFunction
 * block constants as single values and as ranges. The SelectionChangeCommitted handlers answer
 * user choices by refilling dependent lists, or by enabling, disabling and resetting cmbFor and
 * nudFor, and they compare SelectedValue strings against keys the fill methods write, such as
 * "65535", "GROUP" or "CONTACTID", so keys and comparisons must change together.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
namespace PanelAnchise
{
    public partial class FormDialogActionIAS : Form
    {
        /// <summary>
        /// Restores block, common-line and point combos from a stored common-line value. Point is
        /// disabled first and only the module branches enable it again, so a value that matches no
        /// test leaves Point disabled and Block as it was. The four equality tests come before the
        /// "below BLOCK_NAC_MODULE_BASE" test, so those constants are caught first even if their
        /// values are lower than that base; after them come half-open ranges, [NAC, PSU), [PSU,
        /// Extinguish), [Extinguish, RELE), [RELE, LED), [16IO, HORNET), and last the BLOCK_DIALLER
        /// equality.
        /// </summary>
        public void SetCommnLineBlock(ref ComboBox Block,ref ComboBox CommonLine, ref ComboBox Point,int commonlineIvalue, int indexCommonLine, int Cluster, int Panel)
        {
                        Point.Enabled = false;
                        // For the group, zone, timer and equation blocks the common-line combo is
                        // selected by indexCommonLine; commonlineIvalue only chooses the block.
                        if (commonlineIvalue == AnchiseFunction.BLOCK_GROUP)
                        {
                            // The block key is written before the reload because CaricaCommonLine
                            // is given cmbBlock's selected value; when Block is cmbBlock, that is
                            // the key set here.
                            Block.SelectedValue = "GROUP";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            // Selected only after the reload, so the index is looked up in the
                            // list CaricaCommonLine has just built.
                            CommonLine.SelectedValue = indexCommonLine;
                            // Setting SelectedValue from code does not raise
                            // SelectionChangeCommitted in WinForms, so the handler is called
                            // directly to run the follow-up a user's choice of a group would
                            // trigger; the zone, timer and equation branches have no such call.
                            cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
                        }
                        else if (commonlineIvalue == AnchiseFunction.BLOCK_ZONE)
                        {
                            Block.SelectedValue = "ZONE";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = indexCommonLine;
                        }
                        else if (commonlineIvalue == AnchiseFunction.BLOCK_TIMER)
                        {
                            Block.SelectedValue = "TIMER";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = indexCommonLine;
                        }
                        else if (commonlineIvalue == AnchiseFunction.BLOCK_EQUATION)
                        {
                            Block.SelectedValue = "EQUATION";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = indexCommonLine;
                        }
                        else if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                        {
                            // Every value below BLOCK_NAC_MODULE_BASE that is not one of the four
                            // constants is a POINT line, and the common-line combo is selected by
                            // that raw value.
                            Block.SelectedValue = "POINT";
                                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            byte board = 0;
                            byte loop = 0;
                                // Two loops per board: value 5 gives board 5 / 2 = 2 and loop 5 %
                                // 2 = 1, value 4 gives board 2 and loop 0. Convert.ToByte throws
                                // OverflowException if commonlineIvalue is negative or above 255.
                                board = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                                loop = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);

                            // The point list is rebuilt for that board and loop and only then
                            // enabled.
                            RiempiComboPoint(ref Point, board, loop, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                        {
                            Block.SelectedValue = "NAC";                          
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            // The indexCommonLine parameter is overwritten with the module number
                            // counted from the NAC base: a value three above BLOCK_NAC_MODULE_BASE
                            // gives module 3. The combo itself is still selected by the raw value.
                            indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            CommonLine.SelectedValue = commonlineIvalue;
                            RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel),0);
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
                        {
                            Block.SelectedValue = "PSU";                           
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            // Same scheme as NAC: the module index is the offset from
                            // BLOCK_PSU_MODULE_BASE, so a value equal to the base is module 0.
                            RiempiComboPsu(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_PSU_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel),0);
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                        {
                            Block.SelectedValue = "EXT";                          
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            // The EXT point list is filled without cluster, panel or module index,
                            // so every value in this range gets the same list.
                            RiempiComboExtPointIdx(ref Point);
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
                        {
                            Block.SelectedValue = "RELE";                            
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            // The relay module index is the offset from BLOCK_RELE_MODULE_BASE;
                            // values from BLOCK_LED_MODULE_BASE upward do not reach this branch.
                            RiempiComboRele(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_RELE_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel),0);
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_HORNET)
                        {
                            Block.SelectedValue = "16IO";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            // The 16IO module index is the offset from BLOCK_16_IO_MODULE_BASE,
                            // and the range stops just below BLOCK_HORNET.
                            RiempiCombo16IO(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel),0);
                            Point.Enabled = true;
                        }
                        else if (commonlineIvalue == AnchiseFunction.BLOCK_DIALLER)
                        {
                            Block.SelectedValue = "DIALER";
                            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                            CommonLine.SelectedValue = commonlineIvalue;
                            // For DIALER the point list is filled with indexCommonLine as passed
                            // in, not with a number derived from commonlineIvalue.
                            RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                            Point.Enabled = true;
                        }
        }
        /// <summary>
        /// Reacts to a user choice in cmbFor; what that choice means depends on cmbWhat. Both
        /// combos must be bound and have a selection, since ToString is called on their
        /// SelectedValue directly.
        /// </summary>
        private void cmbFor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // For What values other than 14 and 15 cmbFor holds the duration keys of the "For"
            // list.
            if (cmbWhat.SelectedValue.ToString() != "14" && cmbWhat.SelectedValue.ToString() != "15")
            {
                // "65535" disables the duration box and zeroes it; "0" enables it for entry. Any
                // other key leaves nudFor as it is.
                if (cmbFor.SelectedValue.ToString() == "65535")
                {
                    nudFor.Enabled = false;
                    nudFor.Value = 0;
                }
                else if (cmbFor.SelectedValue.ToString() == "0" )
                {
                    nudFor.Enabled = true;
                }
            }
            else
            {
                // For What 14 and 15 the cmbFor value is treated as a protocol name and passed on,
                // so it must be one of the ForCODE keys that RiempiComboEventCode tests.
                String Protocollo = cmbFor.SelectedValue.ToString();
                RiempiComboEventCode(ref cmbEventCode, Protocollo);
            }
        }
        /// <summary>
        /// Fills the event-code combo from the ContactID or SIAIP table in _Ram_Globale. Each row
        /// shows "CODE - LABEL"; only the stored value differs between the two protocols. A
        /// protocol string other than "CONTACTID" or "SIA-IP" binds an empty table, which clears
        /// the combo.
        /// </summary>
        private void RiempiComboEventCode(ref ComboBox cmb, String protocollo)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga = new object[2];
            if (protocollo == "CONTACTID")
            {
                // Reads the first 307 entries, so the ContactID array must hold at least that many
                // or indexing throws.
                for (int i = 0; i < 307; i++)
                {
                    riga = new object[2];
                    // The value gets a one-digit prefix chosen from the label: "3" when the
                    // lower-cased label contains "restor", otherwise "1". A CODE "401" with a
                    // label containing "Restore" is stored as "3401", with any other label as
                    // "1401".
                    if (_Ram_Globale.ContactID[i].LABEL.ToLower().Contains("restor"))
                        riga[0] = "3" + _Ram_Globale.ContactID[i].CODE;
                    else
                    riga[0] = "1" + _Ram_Globale.ContactID[i].CODE;
                    riga[1] = _Ram_Globale.ContactID[i].CODE + " - " + _Ram_Globale.ContactID[i].LABEL;
                    ds.Tables[0].Rows.Add(riga);
                }
            }else if(protocollo == "SIA-IP")
            {
                for (int i = 0; i < 307; i++)
                {
                    riga = new object[2];
                    // SIA-IP rows store the bare code, with no prefix, and also read 307 entries.
                    riga[0] = _Ram_Globale.SIAIP[i].CODE;
                    riga[1] = _Ram_Globale.SIAIP[i].CODE + " - " + _Ram_Globale.SIAIP[i].LABEL;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
        /// <summary>
        /// Offers only free action slots: indexes 0 to 99 whose ActionElement.What is NOTUSED, in
        /// the node reached through _A[0] and _A[1]. The slot index is the value, shown by its
        /// label; when every slot is in use the list is empty.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga = new object[2];
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == StructAction.Azione.NOTUSED)
                {
                    riga = new object[2];
                    // The int index goes into a String column, so the DataTable stores it as text
                    // and slot 7 comes back from SelectedValue as "7".
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Refills the panel combo after a cluster is committed. A null or empty selection and the
        /// value 255 leave the panel list unchanged.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbCluster.SelectedValue != null)
            {
                if (cmbCluster.SelectedValue.ToString() != "")
                {
                    // Convert.ToByte throws if the selected value is not a number from 0 to 255.
                    byte clValue = Convert.ToByte(cmbCluster.SelectedValue);
                    if (clValue != 255)
                    {
                        if (clValue == 0)
                        {
                            // Cluster 0 uses _A[0] directly; any other value goes through
                            // indiceClusterFromCombo before the panel list is built.
                            RiempiComboPanelFPAM(ref cmbPanel, Convert.ToByte(_A[0]));
                        }
                        else
                        {
                            RiempiComboPanelFPAM(ref cmbPanel, indiceClusterFromCombo(clValue));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adjusts the duration controls, or refills cmbFor, after a How choice. The behaviour
        /// depends on cmbWhat and cmbBlock together; What values other than "0" and "18" do nothing
        /// here.
        /// </summary>
        private void cmbHow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() == "0")
            {
                // Any How other than "0" shows the duration controls; whether they stay enabled
                // depends on the block below.
                if (cmbHow.SelectedValue.ToString() != "0")
                {
                    lblFor.Visible = true;
                    cmbFor.Visible = true;
                    nudFor.Visible = true; nudFor.Enabled = false;
                    cmbFor.Enabled = true;

                    if (cmbWhat.SelectedValue.ToString() == "0")
                    {
                        // Only GROUP, ZONE and TIMER blocks may take a duration. Other blocks are
                        // locked to "65535" with a zero count, the same key the cmbFor handler
                        // answers by disabling nudFor.
                        if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER")
                        {
                            cmbFor.Enabled = true;
                            nudFor.Enabled = true;
                        }
                        else
                        {
                            cmbFor.Enabled = false;
                            nudFor.Enabled = false;
                            // This only selects a row if cmbFor is bound to the "For" list from
                            // riempiComboHow, where "65535" exists.
                            cmbFor.SelectedValue = "65535";
                            nudFor.Value = 0;
                        }
                    }
                }
                else
                {
                    // How "0" resets and locks the duration the same way, whatever the block.
                    cmbFor.SelectedValue = "65535";
                    nudFor.Value = 0;
                    cmbFor.Enabled = false;
                    nudFor.Enabled = false;
                }
            }
            else if (cmbWhat.SelectedValue.ToString() == "18")
            {
                // For What "18" cmbBlock holds the keys "0" and "1" rather than block names, and
                // the choice decides which index list cmbFor receives.
                if (cmbBlock.SelectedValue.ToString() == "0")
                {
                    riempiComboHow(ref cmbFor, "18-IDX-TIMER");
                }
                else if (cmbBlock.SelectedValue.ToString() == "1")
                {
                    riempiComboHow(ref cmbFor, "18-IDX-PERTIMER");
                }
            }
        }
        /// <summary>
        /// Builds the full block list. Its keys are the strings SetCommnLineBlock writes to
        /// Block.SelectedValue and the cmbHow handler compares, so they must match exactly. Row
        /// order is display order, and the placeholder row comes first so that binding leaves it as
        /// the initial selection.
        /// </summary>
        public void riempiComboBlock_0(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga;

            riga = new object[2];
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "GROUP";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "ZONE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "TIMER";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 113);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "EQUATION";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 114);
            ds.Tables[0].Rows.Add(riga);

            {
                riga = new object[2];
                riga[0] = "NAC";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116);
                ds.Tables[0].Rows.Add(riga);
            }

            riga = new object[2];
            riga[0] = "PSU";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117);
            ds.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "RELE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118);
            ds.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "16IO";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119);
            ds.Tables[0].Rows.Add(riga);
            riga = new object[2];
            // This row's text comes from a different string group from the other blocks.
            riga[0] = "AUDIO SOURCE";
            riga[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 100);
            ds.Tables[0].Rows.Add(riga);

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }
        /// <summary>
        /// Builds a shorter block list: placeholder, GROUP, NAC, PSU, RELE and 16IO, with the same
        /// keys and texts as riempiComboBlock_0, so selections by key behave the same in both.
        /// </summary>
        public void riempiComboBlock_5(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga;
            riga = new object[2];
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "GROUP";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111);
            ds.Tables[0].Rows.Add(riga);

            {
                riga = new object[2];
                riga[0] = "NAC";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116);
                ds.Tables[0].Rows.Add(riga);
            }
            riga = new object[2];
            riga[0] = "PSU";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117);
            ds.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "RELE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118);
            ds.Tables[0].Rows.Add(riga);
            riga = new object[2];
            riga[0] = "16IO";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119);
            ds.Tables[0].Rows.Add(riga);
            

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }
        /// <summary>
        /// Builds a three-row block list: placeholder, ZONE and POINT. Cluster and Panel index
        /// _Ram_Globale.LanCluster and Nodo, so they must be valid indexes.
        /// </summary>
        public void riempiComboBlock_9(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga;
            riga = new object[2];
            riga[0] = "<seleziona>";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "ZONE";
            riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112);
            ds.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "POINT";
            // The POINT text depends on the node's MODELLO string: an exact, case-sensitive match
            // with one model name picks one string, and any other model picks another.
            if(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
            {
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115);
            }
            else
            {
                riga[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102);
            }
               
            ds.Tables[0].Rows.Add(riga);

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }
        /// <summary>
        /// Builds the list for cmbHow or cmbFor, selected by the What key. Each key gives a fixed
        /// set of value/text rows, except the index keys, which read _Ram_Globale; a key that
        /// matches no branch binds an empty table and clears the combo.
        /// </summary>
        public void riempiComboHow(ref ComboBox cmb, String What)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Cat = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Valore);
            ds.Tables[0].Columns.Add(Cat);

            object[] riga = new object[2];
            // The "For" keys "65535" and "0" are the exact strings the cmbFor and cmbHow handlers
            // test.
            if (What == "For")
            {
                riga = new object[2];
                riga[0] = "65535";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 120);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 121);
                ds.Tables[0].Rows.Add(riga);
            }else if (What == "0")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 122);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 123);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "EXT-0")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 122);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 123);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "4")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 125);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 126);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "5")
            {
                riga = new object[2];
                riga[0] = "15";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 127);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 128);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 129);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "3";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 130);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "5-G>240")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 131);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "5-G<240")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 131);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "13")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 133);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 134);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "14" || What == "15")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 135);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 136);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 137);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "3";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 138);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
            }
            else if (What == "ForCODE")
            {
                riga = new object[2];
                riga[0] = "CONTACTID";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 139);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "SIA-IP";
                riga[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 140);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "16-IDX")
            {
                byte Source = 0;
                if (cmbPanel.SelectedValue != null)
                {
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        Source = 0;
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        Source = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null)
                            Source = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    }
                }
                // cmbCluster.SelectedValue is converted to text before any null test, so
                // cmbCluster must have a selection when this key is used.
                byte Cluster = 0;
                // Cluster 0 means the current cluster, _A[0], and 255 is used as it is. Any other
                // combo value is translated to a cluster index first, just as in the cluster
                // handler.
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    Cluster = Convert.ToByte(_A[0]);
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    Cluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null)
                        Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    Cluster = indiceClusterFromCombo(Cluster);
                }
                // A panel source of 0, whether chosen or left from no selection, is replaced by
                // _A[1].
                if (Source == 0)//tutti
                    Source = Convert.ToByte(_A[1]);

                // Only modules whose Enrolled flag is 1 are listed. The value is the zero-based
                // module index and the text a one-based number, so module 0 appears with " 1".
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Source].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        riga = new object[2];
                        riga[0] = i;
                        riga[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 106) + " " + (i + 1).ToString();
                        ds.Tables[0].Rows.Add(riga);
                    }
                }
            }
            else if (What == "16-FOR")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 105);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 106);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 107);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "17-HOW")
            {
                // "17-HOW" lists value "1" before value "0", so "1" is the first entry.
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 108);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 109);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "18-HOW")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 110);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 111);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "18-IDX-TIMER")
            {
                // The cluster and panel are resolved exactly as for "16-IDX".
                byte Source = 0;
                if (cmbPanel.SelectedValue != null)
                {
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        Source = 0;
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        Source = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null)
                            Source = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    }
                }
                byte Cluster = 0;
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    Cluster = Convert.ToByte(_A[0]);
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    Cluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null)
                        Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    Cluster = indiceClusterFromCombo(Cluster);
                }
                if (Source == 0)//tutti
                    Source = Convert.ToByte(_A[1]);

                // Every timer up to MAX_NUM_TIMER is listed, with no enrolment filter; the text is
                // the timer's label plus its one-based number, and the value is its zero-based
                // index.
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_TIMER; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Source].TimersIAS[i].Label + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else if (What == "18-IDX-PERTIMER")
            {
                // A fixed list of five entries, values 0 to 4 shown as 1 to 5, read from no node
                // data.
                for (int i = 0; i < 5; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 111) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else if (What == "19-HOW")
            {
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 112);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 113);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 114);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "3";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 115);
                ds.Tables[0].Rows.Add(riga);
            }
            else if (What == "19-IDX")
            {
                // "19-IDX" has four rows with values "0" to "3", like "19-HOW" but with other
                // texts.
                riga = new object[2];
                riga[0] = "0";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 116);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "1";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 117);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "2";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 118);
                ds.Tables[0].Rows.Add(riga);
                riga = new object[2];
                riga[0] = "3";
                riga[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 119);
                ds.Tables[0].Rows.Add(riga);
            }
            // DataSource is set before the member names, the same order every fill method here
            // uses; the combo shows Descrizione and returns Valore as SelectedValue.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
    }
}
