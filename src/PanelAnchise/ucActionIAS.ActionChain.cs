/*
 * Backs the IAS action editor: it fills combo boxes from the panel configuration in _Ram_Globale,
 * edits the chain of up to 100 ActionIAS rows per panel and edits a zone bit mask through the
 * dgZone grid. Rows are linked through NextAction, where 65535 means "no next row", and the row on
 * screen is tracked by the oldRow field. Handlers that move between rows call FormToStruct on the
 * current row before StructToForm on the new one, so edits are stored before the form is reloaded.
 * The cluster and panel being edited come from _A[0] and _A[1]. The dialog launchers first reset
 * the shared _Main.pubCommnLine record and then open FormActionList or FormDialogAction modally.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucActionIAS : UserControl
    {
        /// <summary>
        /// Binds cb to a new two-column table: Indice is the value and Descrizione is the text.
        /// Because Indice is a string column, cb.SelectedValue is a string such as "3" and not an
        /// int. DaNac is the first index listed, so rows below it are left out.
        /// </summary>
        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet d = new DataSet();
            d.Tables.Add();
            DataColumn c = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn c1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            d.Tables[0].Columns.Add(c);
            d.Tables[0].Columns.Add(c1);
            object[] dr = new object[2];

            // A value of 255 for Cluster or Panel takes the generic branch. That branch lists 16
            // numbered entries instead of reading labels from a configured module.
            if (Cluster != 255 && Panel != 255)
            {
                // Labels are read from the 16IO module numbered Block on the given panel, so
                // Block, Cluster and Panel must index existing entries in _Ram_Globale.
                for (int i = DaNac; i < AnchiseGeneral.MAX_NUM_16_IO_COMMON_LINE; i++)
                {
                    dr = new object[2];
                    dr[0] = i;
                    dr[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
                    d.Tables[0].Rows.Add(dr);
                }
            }
            else
            {
                for (int i = DaNac; i < 16; i++)
                {
                    dr = new object[2];
                    dr[0] = i;
                    // The text is a localized string plus a 1-based number: with DaNac = 0, values
                    // "0" to "15" show as "... 1" to "... 16".
                    dr[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119) + " " + Convert.ToString(i + 1);
                    d.Tables[0].Rows.Add(dr);
                }
            }


            cb.DataSource = d.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Decodes an encoded common-line value into the Block, CommonLine and Point combos. Each
        /// branch selects a block name, reloads the common-line list through CaricaCommonLine using
        /// the type read back from cmbBlock, selects an entry and, for module blocks, fills and
        /// enables Point. A value that matches no branch leaves the combos as they were, except
        /// that Point stays disabled. Convert.ToByte throws OverflowException for values outside 0
        /// to 255.
        /// </summary>
        public void SetCommnLineBlock(ref ComboBox Block, ref ComboBox CommonLine, ref ComboBox Point, int commonlineIvalue, int indexCommonLine, int Cluster, int Panel)
        {
            Point.Enabled = false;
            // The equality tests for GROUP, ZONE, TIMER and EQUATION come before the range tests,
            // so they match first whatever those constants are worth.
            if (commonlineIvalue == AnchiseFunction.BLOCK_GROUP)
            {
                Block.SelectedValue = "GROUP";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = indexCommonLine;
                // For GROUP, the commit handler is also replayed so that the controls depending on
                // the common line are refreshed as if the user had picked it.
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_ZONE)
            {
                Block.SelectedValue = "ZONE";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = indexCommonLine;
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_TIMER)
            {
                Block.SelectedValue = "TIMER";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = indexCommonLine;
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_EQUATION)
            {
                Block.SelectedValue = "EQUATION";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = indexCommonLine;
            }
            else if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
            {
                // Values below the NAC base are point lines. They select the common line by the
                // raw value, not by indexCommonLine.
                Block.SelectedValue = "POINT";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                byte modulo = 0, line = 0;
                modulo = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                line = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                RiempiComboPoint(ref Point, modulo, line, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
            {
                Block.SelectedValue = "NAC";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                // The module index is the offset from the NAC base. With a value of NAC base + 3,
                // RiempiComboNac lists module 3. The common line itself is still selected by the
                // full value.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                CommonLine.SelectedValue = (commonlineIvalue);
                RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
            {
                Block.SelectedValue = "PSU";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                // Unlike the NAC branch, the PSU, RELE, 16IO and DIALER branches pass the caller's
                // indexCommonLine unchanged as the module index.
                RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
            {
                Block.SelectedValue = "EXT";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                RiempiComboExtPointIdx(ref Point);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
            {

                Block.SelectedValue = "RELE";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_HORNET)
            {
                // The range test is against the 16IO base, not the LED base, so any values between
                // the LED base and the 16IO base match none of these branches.
                Block.SelectedValue = "16IO";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_DIALLER)
            {
                // The dialer block fills Point with the same 16IO list builder, using
                // indexCommonLine as the block number.
                Block.SelectedValue = "DIALER";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                CommonLine.SelectedValue = commonlineIvalue;
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_AUDIO_SOURCE)
            {
                Block.SelectedValue = "AUDIO SOURCE";
                CaricaCommonLine(ref cmbCommonLine, tipo: cmbBlock.SelectedValue.ToString(), Cluster: Convert.ToByte(Cluster), Panel: Convert.ToByte(Panel));
                // Audio source selects by indexCommonLine and has no point list, so Point stays
                // disabled.
                CommonLine.SelectedValue = indexCommonLine;
                Point.Enabled = false;
            }
        }

        /// <summary>
        /// For What values other than "14" and "15", cmbFor holds a duration choice. "FFFF"
        /// disables nudFor and resets it to 0, "0" enables it, and any other value leaves nudFor as
        /// it is. For "14" and "15", cmbFor holds a protocol name instead, and the event-code list
        /// is rebuilt for it.
        /// </summary>
        private void cmbFor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() != "14" && cmbWhat.SelectedValue.ToString() != "15")
            {
                if (cmbFor.SelectedValue.ToString() == "FFFF")
                {
                    nudFor.Enabled = false;
                    nudFor.Value = 0;
                }
                else if (cmbFor.SelectedValue.ToString() == "0")
                {
                    nudFor.Enabled = true;
                }
            }
            else
            {
                string protocol = cmbFor.SelectedValue.ToString();
                RiempiComboEventCode(ref cmbEventCode, protocol);
            }
        }

        /// <summary>
        /// Fills cmb with event codes for the named protocol. Any name other than "CONTACTID" or
        /// "SIA-IP" binds an empty table. Both branches read exactly 307 entries, so ContactID and
        /// SIAIP must each hold at least that many.
        /// </summary>
        private void RiempiComboEventCode(ref ComboBox cmb, string protocollo)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc1 = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);
            object[] dr = new object[2];

            if (protocollo == "CONTACTID")
            {
                for (int i = 0; i < 307; i++)
                {
                    dr = new object[2];
                    // The value is the code with a one-digit prefix. "3" is used when the label
                    // contains "restor" in any letter case, otherwise "1". For example, code 110
                    // labelled "Fire Restore" gives "3110", and the same code with another label
                    // gives "1110".
                    if (_Ram_Globale.ContactID[i].LABEL.ToLower().Contains("restor")) dr[0] = "3" + _Ram_Globale.ContactID[i].CODE; else dr[0] = "1" + _Ram_Globale.ContactID[i].CODE;
                    dr[1] = _Ram_Globale.ContactID[i].CODE + " - " + _Ram_Globale.ContactID[i].LABEL;
                    ds.Tables[0].Rows.Add(dr);
                }
            }
            else if (protocollo == "SIA-IP")
            {
                for (int i = 0; i < 307; i++)
                {
                    dr = new object[2];
                    // SIA-IP values are the bare codes, without a prefix.
                    dr[0] = _Ram_Globale.SIAIP[i].CODE;
                    dr[1] = _Ram_Globale.SIAIP[i].CODE + " - " + _Ram_Globale.SIAIP[i].LABEL;
                    ds.Tables[0].Rows.Add(dr);
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Stores the form into the current row, lets the user pick the next row in a dialog and
        /// links the current row to it. Picking the current row itself, or 65535, leaves the form
        /// without a refresh.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            FormToStruct(oldRow);
            int indexFreeNextAction;

            indexFreeNextAction = FindFreeNextAction2();
            if (indexFreeNextAction == oldRow || indexFreeNextAction == 65535) return;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].NextAction = Convert.ToUInt16(indexFreeNextAction);
            StructToForm(oldRow);
        }

        /// <summary>
        /// Returns the lowest row index whose NextAction is set, meaning it is not 65535, or -1
        /// when no row of the 100 has a successor.
        /// </summary>
        public int FindFreeNextAction()
        {
            int j = -1;
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction != 65535)
                {
                    j = i;
                    break;
                }
            }
            return j;
        }
        /// <summary>
        /// Picks a row for a new action. It prefers the lowest NOTUSED row that no row's NextAction
        /// points to. For example, if rows 5, 7 and 9 are unused and row 2 links to 5, the result
        /// is 7. The result is -1 when there are no unused rows or when every unused row is
        /// referenced.
        /// </summary>
        public int FindFreeAction()
        {
            int JFree = -1;
            List<int> lListOfIndex = new List<int>();
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == StructAction.Azione.NOTUSED)
                {
                    lListOfIndex.Add(i);
                }
            }

            List<int> lListOfUsedIndex = new List<int>();

            // Every one of the 100 rows is checked, including the unused rows themselves, so a
            // link stored on an unused row also marks its target as referenced.
            foreach (int idx in lListOfIndex)
            {
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction == idx)
                    {
                        lListOfUsedIndex.Add(idx);
                        break;
                    }
                }
            }
            if (lListOfUsedIndex.Count == 0)
            {
                // If no unused row is referenced, the lowest unused one is taken. When there are
                // no unused rows at all, JFree stays -1.
                if (lListOfIndex.Count > 0) JFree = lListOfIndex[0];
            }
            else
            {
                foreach (int idxNU in lListOfIndex)
                {
                    if (!lListOfUsedIndex.Contains(idxNU))
                    {
                        JFree = idxNU;
                        break;
                    }
                }
            }
            return JFree;
        }

        /// <summary>
        /// Opens FormActionList as a next-step picker for oldRow and writes the dialog's
        /// _nextAction back into that row's NextAction. It returns the stored value, or -1 when no
        /// row is current (oldRow &lt; 0).
        /// </summary>
        public int FindFreeNextAction2()
        {
            int JFree = -1;
            if (oldRow >= 0)
            {
                var x = oldRow;
                // The shared pubCommnLine record on _Main is set to the current row with type
                // IAS_NextStepIndex before the dialog is created, and all of its other fields are
                // reset to 0.
                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = oldRow;
                _Main.pubCommnLine.tipo = Convert.ToByte(StructAction.Azione.IAS_NextStepIndex); // 30; //IAS_NextStepIndex
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = 0;

                FormActionList form = new FormActionList(_Ram_Globale, _DatiGlobali, x, _Main);
                // The dialog is given the row's current link, so the value written back stays the
                // same unless the dialog replaces it.
                form._nextAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[x].NextAction;
                form._A = _A;
                form.OnOff = 0;
                form.ListaDiPuntati = 6;
                form.IndexRepeater = IndexRepeater;
                form.ShowDialog();
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[x].NextAction = form._nextAction;
                JFree = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[x].NextAction;
            }
            return JFree;
        }

        /// <summary>
        /// Steps forward along the chain. It does nothing at the end of a chain (NextAction 65535)
        /// or when no row is current.
        /// </summary>
        private void btnAvanti_Click(object sender, EventArgs e)
        {
            if (oldRow >= 0)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].NextAction != 65535)
                {
                    FormToStruct(oldRow);
                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].NextAction);
                    // The right side is evaluated before the assignment, so the link is read from
                    // the row just left and that row's successor becomes the current row.
                    oldRow = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].NextAction;
                }
            }
        }
        /// <summary>
        /// Steps back to the row whose NextAction points at the current one, and stores the form
        /// first. Nothing happens when no row links to the current one.
        /// </summary>
        private void btnIndietro_Click(object sender, EventArgs e)
        {
            if (oldRow >= 0)
            {
                int j = FindPadre(oldRow);
                if (j >= 0)
                {
                    FormToStruct(oldRow);
                    StructToForm(j);
                    oldRow = j;
                }
            }
        }

        /// <summary>
        /// Returns the lowest row index whose NextAction equals the given row, or -1 if there is
        /// none. When several rows link to the same row, the first one found wins. The parameter
        /// hides the oldRow field here.
        /// </summary>
        public int FindPadre(int oldRow)
        {
            int j = -1;
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction == oldRow)
                {
                    j = i;
                    break;
                }
            }
            return j;
        }

        /// <summary>
        /// Lists only NOTUSED rows. The value is the row index and the text is the label followed
        /// by the 1-based row number, so row 4 labelled "X" shows as "X (5)".
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);
            object[] dr = new object[2];
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == StructAction.Azione.NOTUSED)
                {
                    dr = new object[2];
                    dr[0] = i;
                    dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label + " (" + Convert.ToString(i + 1) + ")";
                    ds.Tables[0].Rows.Add(dr);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Resets pubCommnLine with indice -1 and tipo 0, then opens the action list modally in
        /// mode 111, placed at the Left and Top of btnListOBJAction.
        /// </summary>
        private void btnListAction_Click(object sender, EventArgs e)
        {
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = -1;
            _Main.pubCommnLine.tipo = 0;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;

            FormActionList form = new FormActionList(_Ram_Globale, _DatiGlobali, oldRow, _Main);
            form._A = _A;
            form.OnOff = 0;
            form.ListaDiPuntati = 111;
            form.IndexRepeater = IndexRepeater;
            form.Location = new Point(btnListOBJAction.Left, btnListOBJAction.Top);
            form.ShowDialog();
        }

        /// <summary>
        /// Same setup as btnListAction_Click, but in list mode 33 and with the dialog's delete
        /// button shown.
        /// </summary>
        private void btnListAction_Click_1(object sender, EventArgs e)
        {
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = -1;
            _Main.pubCommnLine.tipo = 0;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;

            FormActionList form = new FormActionList(_Ram_Globale, _DatiGlobali, oldRow, _Main)
            {
                _A = _A,
                OnOff = 0,
                ListaDiPuntati = 33,
                IndexRepeater = IndexRepeater,
                Location = new Point(btnListOBJAction.Left, btnListOBJAction.Top)
            };
            form.btnDelete.Visible = true;
            form.ShowDialog();
        }

        /// <summary>
        /// In the cluster combo, 0 stands for the cluster being edited (_A[0]), 255 means no
        /// cluster and leaves the panel list unchanged, and any other value goes through
        /// indiceClusterFromCombo to get the cluster index.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbCluster.SelectedValue != null)
            {
                // The null and empty checks come before Convert.ToByte, which throws on an empty
                // string.
                if (cmbCluster.SelectedValue.ToString() != "")
                {
                    byte modalitaNet = Convert.ToByte(cmbCluster.SelectedValue);

                    if (modalitaNet != 255)
                    {
                        //Panel
                        if (modalitaNet == 0)
                        {
                            RiempiComboPanelFPAM(ref cmbPanel, Convert.ToByte(_A[0]));
                        }
                        else
                        {
                            RiempiComboPanelFPAM(ref cmbPanel, indiceClusterFromCombo(modalitaNet));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With What "0", cmbFor and nudFor are usable only when How is not "0" and the block is
        /// GROUP, ZONE, TIMER or DIALER. Otherwise cmbFor is set to "65535", nudFor to 0 and both
        /// are disabled. With What "18", cmbBlock holds "0" or "1" instead of a block name, and
        /// that choice decides which timer list fills cmbFor.
        /// </summary>
        private void cmbHow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() == "0")
            {
                if (cmbHow.SelectedValue.ToString() != "0")
                {
                    pnlFor.Visible = true;

                    nudFor.Enabled = false;
                    cmbFor.Enabled = true;

                    if (cmbWhat.SelectedValue.ToString() == "0")
                    {
                        if ((cmbBlock.SelectedValue.ToString() == "GROUP") || (cmbBlock.SelectedValue.ToString() == "ZONE") || (cmbBlock.SelectedValue.ToString() == "TIMER") || cmbBlock.SelectedValue.ToString()== "DIALER")
                        {
                            cmbFor.Enabled = true; nudFor.Enabled = true;
                        }
                        else
                        {
                            cmbFor.Enabled = false; nudFor.Enabled = false;
                            cmbFor.SelectedValue = "65535"; nudFor.Value = 0;
                        }
                    }
                }
                else
                {
                    cmbFor.SelectedValue = "65535"; nudFor.Value = 0;
                    cmbFor.Enabled = false; nudFor.Enabled = false;
                }
            }
            else if (cmbWhat.SelectedValue.ToString() == "18")
            {
                if (cmbBlock.SelectedValue.ToString() == "0")
                {
                    //INTERRUPTS
                    riempiComboHow(ref cmbFor, "18-IDX-TIMER");
                }
                else if(cmbBlock.SelectedValue.ToString() == "1")
                {
                    //PERIODS
                    riempiComboHow(ref cmbFor, "18-IDX-PERTIMER");
                }
            }
        }

        /// <summary>
        /// Turns the panel and cluster combos into real indices and rebuilds the What list for
        /// them. The value 255 passes through unchanged. Cluster "0" becomes _A[0], and other
        /// cluster values are mapped through indiceClusterFromCombo.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte p = 0;
             if (cmbPanel.SelectedValue.ToString() == "0") p = 0;
            else if (cmbPanel.SelectedValue.ToString() == "255") p = 255;
            else { if (cmbPanel.SelectedValue != null) p = Convert.ToByte(cmbPanel.SelectedValue.ToString()); }

            byte c = 0;
            if (cmbCluster.SelectedValue.ToString() == "0")
            {
                c = 0;
                if (c == 0) 
                { 
                    c = Convert.ToByte(_A[0]); 
                }
            }
            else if(cmbCluster.SelectedValue.ToString() == "255")
            {
                c = 255;
            }
            else { if (cmbCluster.SelectedValue != null) c = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                c = indiceClusterFromCombo(c);
            }
            // A panel value of 0 stands for the panel being edited, so with _A[1] = 4 a selection
            // of "0" fills What for panel 4.
            if (p == 0) p = Convert.ToByte(_A[1]);
            riempiComboWhat(ref cmbWhat, c, p);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// Creates an action. It stores the current form, takes the row chosen by FindFreeAction,
        /// shows it, opens FormDialogAction on it and reloads the form afterwards so that edits
        /// made in the dialog appear. With no free row (-1) nothing after the store runs.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (oldRow == -1) oldRow = 0;
            FormToStruct(oldRow);

            freeAction = FindFreeAction();
            if (freeAction < 0) return;
            // Row 0 is not added to listAction here; only free rows above 0 are appended.
            if (freeAction > 0) AddList(ref listAction, freeAction);

            StructToForm(freeAction);

            oldRow = freeAction;
            FormDialogAction formDialogAction = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, IndexRepeater, oldRow, this._Main.ModalitaIAS);
            formDialogAction.ShowDialog();
            StructToForm(oldRow);
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (oldRow != -1)
            {
                bool nascondi = false;
                // Reads the row after the current one; the last row (index 99) has no next row
                // and counts as the end. A row is cleared only when the next row is unused, so only the end of a
                // chain can be deleted.
                if (oldRow + 1 < 100 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow + 1].ActionElement.What != StructAction.Azione.NOTUSED)
                    nascondi = false;
                else nascondi = true;

                // After clearing, the list is rebuilt and the form moves to the previous row index
                // (oldRow - 1), not to the chain parent. At row 0 it stays on row 0.
                if (nascondi)
                {
                    ClearAction(oldRow);
                    RiempiListAction(ref listAction, 0, 0);

                    if (oldRow > 0)
                    {
                        oldRow--;
                        StructToForm(oldRow);
                    }
                    else
                    {
                        oldRow = 0;
                        StructToForm(oldRow);
                    }
                }
            }
        }

        /// <summary>
        /// Applies only when What is "14". It resolves the cluster and panel the same way as
        /// cmbPanel_SelectionChangeCommitted, skipping 255, and skips panels whose MODELLO is one
        /// of the two names tested. The selected number's Tipo then sets the controls: 0 locks
        /// cmbFor to SIA-IP codes, 1 locks it to Contact ID codes, 2 lists voice messages, 3 lists
        /// SMS texts, and any other Tipo hides the How, For and event-code controls.
        /// </summary>
        private void cmbActionSilence_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() == "14")
            {
                byte p = 0;

                //HO AGGIUNTO QUESTO CONTROLLO PERCHE' CON LA VECCHIA IMPOSTAZIONE VENIVA SEMPRE PRESO IL PRIMO E QUINDI NOTIFICA ERRATE
                if (cmbPanel.SelectedValue.ToString() == "0") p = 0;
                else if (cmbPanel.SelectedValue.ToString() == "255") p = 255;
                else { if (cmbPanel.SelectedValue != null) p = Convert.ToByte(cmbPanel.SelectedValue.ToString()); }

                byte c = 0;
                if (cmbCluster.SelectedValue.ToString() == "0") c = Convert.ToByte(_A[0]);
                else if (cmbCluster.SelectedValue.ToString() == "255") c = 255;
                else {
                        if (cmbCluster.SelectedValue != null) c = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                        c = indiceClusterFromCombo(c);
                }
                if (p == 0) p = Convert.ToByte(_A[1]);

                //INIZIO CICLO IF
                if ((c != 255) && (p != 255))
                {
                    if ((_Ram_Globale.LanCluster[c].Nodo[p].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[c].Nodo[p].MODELLO != "PRAESIDIA-ULTRA"))
                    {
                        byte numtel;
                        // The selection is an index into DialerCompact.NumTel. A value that does
                        // not parse as a byte leaves every control as it is.
                        if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out numtel))
                        {
                            if (_Ram_Globale.LanCluster[c].Nodo[p].DialerCompact.NumTel[numtel].Tipo == 0)
                            {
                                riempiComboHow(ref cmbHow, "14"); riempiComboHow(ref cmbFor, "ForCODE");
                                cmbFor.SelectedValue = "SIA-IP";
                                // Replaying the For handler with What at "14" refills cmbEventCode
                                // for the protocol just set. cmbFor is then disabled, so the
                                // protocol always follows the number's type.
                                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                lblHow.Visible = true; cmbHow.Visible = true; cmbFor.Visible = true; cmbFor.Enabled = false;
                                cmbEventCode.Visible = true;
                                lblEventCode.Visible = true;
                                lblFor.Visible = false; nudFor.Visible = false;
                            }
                            else if (_Ram_Globale.LanCluster[c].Nodo[p].DialerCompact.NumTel[numtel].Tipo == 1)
                            {
                                riempiComboHow(ref cmbHow, "14"); riempiComboHow(ref cmbFor, "ForCODE");
                                cmbFor.SelectedValue = "CONTACTID";
                                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                lblHow.Visible = true; cmbHow.Visible = true; cmbFor.Visible = true; cmbFor.Enabled = false;
                                cmbEventCode.Visible = true;
                                lblEventCode.Visible = true;
                                lblFor.Visible = false; nudFor.Visible = false;
                            }
                            else if (_Ram_Globale.LanCluster[c].Nodo[p].DialerCompact.NumTel[numtel].Tipo == 2)
                            {
                                pnlFor.Visible = true;
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboForSmsVoice(ref cmbFor, "VOICE", c, p);
                                lblHow.Visible = true; cmbHow.Visible = true; cmbFor.Visible = true; cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = true; lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 166); nudFor.Visible = false;
                            }
                            else if (_Ram_Globale.LanCluster[c].Nodo[p].DialerCompact.NumTel[numtel].Tipo == 3)//SMS
                            {
                                pnlFor.Visible = true;
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboForSmsVoice(ref cmbFor, "SMS", c, p);
                                lblHow.Visible = true; cmbHow.Visible = true; cmbFor.Visible = true; cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = true; lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 165); nudFor.Visible = false;
                            }
                            else
                            {
                                lblHow.Visible = false; cmbHow.Visible = false; cmbFor.Visible = false;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = false; nudFor.Visible = false;
                            }
                        }
                    }
                }
                //FINE CICLO IF
            }
        }
        /// <summary>
        /// Fills cmb with the dialer's SMS labels or voice message labels, one row per array entry,
        /// with the array index as the value. Any What other than "SMS" or "VOICE" binds an empty
        /// table.
        /// </summary>
        public void riempiComboForSmsVoice(ref ComboBox cmb, string What, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc1 = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);
            object[] dr = new object[2];

            if (What == "SMS")
            {
                for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms.Length; i++)
                {
                    dr = new object[2];
                    dr[0] = i;
                    dr[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[i].Label;
                    ds.Tables[0].Rows.Add(dr);
                }
            }
            else if (What == "VOICE")
            {
                for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head.Length; i++)
                {
                    dr = new object[2];
                    dr[0] = i;
                    dr[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].Label;
                    ds.Tables[0].Rows.Add(dr);
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        private void cmbFor_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            //Impedisco di editare il NUD (Numero Utente Dialer)
            ComboBox arg = (ComboBox)sender;
            if (cmbWhat.SelectedValue != null)
            {
                // For numeric What values below 16, nudFor is editable only when the For selection
                // is past the first entry. Index 0 disables it. A non-numeric What throws in
                // Convert.ToInt32.
                if (Convert.ToInt32(cmbWhat.SelectedValue.ToString()) < 16) nudFor.Enabled = arg.SelectedIndex >= 1;
            }
        }

        private void btnEvacZonesMask_Click(object sender, EventArgs e)
        {
            // Loads the zone mask of the current row into the grid. oldRow must be a valid row
            // index here.
            StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.ZonesMask);
            pnlZoneAudio.Visible = true;
        }

        /// <summary>
        /// Maps grid row i to bit i % 8 of byte i / 8. For example, row 10 reads bit 2 of
        /// ZoneMask[1]. ZoneMask must therefore hold at least RowCount / 8 bytes, rounded up. Each
        /// cell Tag stores "True" or "False", and that Tag, not the picture, is the state that
        /// AudioZoneToStruct and the click handlers read back.
        /// </summary>
        public void StructToZoneAudio(byte[] ZoneMask)
        {
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                Byte selectPos = Convert.ToByte(i / 8);
                dgZone.Rows[i].Cells[1].Tag = (AnchiseFunction.IsBitSet(ZoneMask[selectPos], Convert.ToByte(i - selectPos * 8))).ToString();
                bool b = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                // Image 1 marks a selected zone and image 0 an unselected one.
                if (b) dgZone.Rows[i].Cells[1].Value = imageList2.Images[1]; else dgZone.Rows[i].Cells[1].Value = imageList2.Images[0];
            }
        }

        /// <summary>
        /// Writes each grid row's Tag back into its bit, using the same byte and bit mapping as
        /// StructToZoneAudio. Bits past the last grid row are left as they were.
        /// </summary>
        public void AudioZoneToStruct(ref byte[] ZoneMask)
        {
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                Byte selectPos = Convert.ToByte(i / 8);
                ZoneMask[selectPos] = AnchiseFunction.SetBit(ZoneMask[selectPos], Convert.ToByte(i - selectPos * 8), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
            }
        }

        /// <summary>
        /// Flips the select-all flag and applies it to every row. Since CheckSelected sets the flag
        /// to true when any zone is selected, a click with some zones selected clears them all, and
        /// a click with none selected selects all of them.
        /// </summary>
        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            isZoneSelected = !isZoneSelected;
            // The button picture follows the flag: index 1 when true, index 0 when false.
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();
                bool b = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (b) dgZone.Rows[i].Cells[1].Value = imageList2.Images[1]; else dgZone.Rows[i].Cells[1].Value = imageList2.Images[0];
            }
        }

        /// <summary>
        /// Sets isZoneSelected to true when at least one row's Tag reads as true. A Tag that cannot
        /// be converted throws, the exception is swallowed and that row counts as not selected.
        /// </summary>
        private void CheckSelected()
        {
            isZoneSelected = false;
            foreach (DataGridViewRow r in dgZone.Rows)
            {
                try { if (Convert.ToBoolean(r.Cells[1].Tag)) { isZoneSelected = true; break; } } catch (Exception) { }
            }
        }

        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView d = (DataGridView)sender;
            // Only clicks on data cells in column 1 toggle a zone. A header click has RowIndex -1.
            // The Tag must already hold "True" or "False", as set by StructToZoneAudio or
            // select-all, otherwise ToString on a null Tag throws.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                bool b = Convert.ToBoolean(d.Rows[e.RowIndex].Cells[1].Tag.ToString());
                b = !b;
                if (b) d.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList2.Images[1];
                else d.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList2.Images[0];
                d.Rows[e.RowIndex].Cells[1].Tag = b.ToString();
            }
            // Runs after every click, in any column, so the select-all flag always matches the
            // grid before the next select-all press.
            CheckSelected();
        }
    }
}
