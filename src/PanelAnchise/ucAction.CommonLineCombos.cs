/*
 * Fills and reads the combo boxes that choose an action's target (block type, common line and
 * point), and links actions together. SelectCommnLineBlock turns the current block, common-line,
 * panel and cluster selections into a code and index pair. SetCommnLineBlock goes the other way:
 * it selects the block, reloads cmbCommonLine through CaricaCommonLine, then fills the point
 * combo. Most RiempiCombo* fillers build a new two-column text table, from _Ram_Globale data for
 * one panel or with numbered generic labels when cluster or panel is 255, and bind it. The
 * handlers share _Ram_Globale, _A, IndexRepeater and oldRow with the rest of ucAction.
 */
using static PanelAnchise.AnchiseFunction;

using NLog;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucAction : System.Windows.Forms.UserControl
    {
        #region FUNCTION

        public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref int indexCommonLine)
        {
            // Outputs are reset first, so an early return or an unmatched block value leaves
            // commonlineIvalue at -1 and indexCommonLine at 0. The point combo stays disabled
            // until a branch that fills it enables it again.
            commonlineIvalue = -1;
            indexCommonLine = 0;
            Point.Enabled = false;

            // Defaults come from _A, whose first two entries index LanCluster and Nodo elsewhere
            // in this class. They stand whenever the panel or cluster combo has no selection.
            int idxCL = _A[1];
            int idxCluster = _A[0];
            // The selection is compared as text: "0" and "255" are handled explicitly, and any
            // other non-null value is parsed with Convert.ToByte. That call throws for text that
            // is not a whole number from 0 to 255.
            if (cmbPanel.SelectedValue?.ToString() == "0")
            { // tutti
                idxCL = 0;
            }
            else if (cmbPanel.SelectedValue?.ToString() == "255")
            { // tutti
                idxCL = 255;
            }
            else { if (cmbPanel.SelectedValue != null) idxCL = Convert.ToByte(cmbPanel.SelectedValue.ToString()); }
            if (cmbCluster.SelectedValue?.ToString() == "0")
            { // tutti
                idxCluster = 0;
            }
            else if (cmbCluster.SelectedValue?.ToString() == "255")
            { // tutti
                idxCluster = 255;
            }
            else { if (cmbCluster.SelectedValue != null) idxCluster = Convert.ToByte(cmbCluster.SelectedValue.ToString()); }
            // A "0" selection is replaced here, so it gives the same indices as no selection. For
            // example, cmbPanel at "0" with _A[1] = 3 gives idxCL 3. A "255" selection is kept and
            // later makes the fillers use generic labels.
            if (idxCL == 0) idxCL = Convert.ToByte(_A[1]);
            if (idxCluster == 0) idxCluster = Convert.ToByte(_A[0]);
            // Only the cluster index is passed through indiceClusterFromCombo; the panel index
            // goes on to the fillers as read.
            idxCluster = indiceClusterFromCombo(Convert.ToByte(idxCluster));

            // This return comes after the resets, so a missing block selection yields -1 and 0
            // with Point disabled.
            if (Block.SelectedValue == null) return;
            // Block values are matched as exact strings; a value that matches none of the branches
            // leaves the reset outputs unchanged.
            if (Block.SelectedValue.ToString() == "GROUP")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
                // GROUP, ZONE, TIMER and EQUATION take the index from the form's cmbCommonLine
                // field, not from the CommonLine parameter, so that combo needs a selection. GROUP
                // and ZONE parse it as UInt16, while TIMER and EQUATION parse it as a byte and
                // throw above 255.
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "ZONE")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }

            else if (Block.SelectedValue.ToString() == "TIMER")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "EQUATION")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "POINT")
            {
                // For POINT the selected value is itself the code, and indexCommonLine stays 0.
                // The code is split into block = value / 2 and nac = value % 2; for example, 5
                // gives block 2 and nac 1.
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                byte block = 0;
                byte nac = 0;
                block = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                nac = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                // The point list is filled for the panel and cluster worked out above, which may
                // be 255 and so give generic labels.
                RiempiComboPoint(ref Point, block, nac, Convert.ToByte(idxCluster), Convert.ToByte(idxCL));
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "NAC")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                // The module index is the selected code minus the family base, so base + 2 gives
                // module 2. A code below the base makes the byte conversion throw
                // OverflowException.
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                // DaNac 0 makes RiempiComboNac list every entry of the module, starting from the
                // first.
                RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(idxCluster), Convert.ToByte(idxCL), 0);
            }
            else if (Block.SelectedValue.ToString() == "PSU")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(idxCluster), Convert.ToByte(idxCL), 0);
            }
            else if (Block.SelectedValue.ToString() == "RELE")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(idxCluster), Convert.ToByte(idxCL), 0);
            }
            else if (Block.SelectedValue.ToString() == "LED")
            {
                // LED sets the code and index but leaves the point combo disabled and unfilled.
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
            }
            else if (Block.SelectedValue.ToString() == "16IO")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(idxCluster), Convert.ToByte(idxCL), 0);
            }
            else if (Block.SelectedValue.ToString() == "EXT")
            {
                // EXT and BESS only enable the point combo. The outputs stay -1 and 0, and the
                // combo keeps whatever rows it already had.
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "BESS")
            {
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "255")
            { // TUTTO IL CLUSTER / TUTTI I Pannelli
                // 255 in the block combo is passed through unchanged as both the code and the
                // index.
                commonlineIvalue = 255;
                indexCommonLine = 255;
            }
        }
        /// <summary>
        /// Fills cb with three fixed rows whose values are the strings "0", "1" and "2", with texts
        /// from StringheFunct.CercaStringa. Unlike the other fillers, it also enables the combo
        /// itself. SetCommnLineBlock uses it for EXT and BESS.
        /// </summary>
        public void RiempiComboExtPointIdx(ref ComboBox cb)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            // Both columns are typed as strings, so any value put in Indice is stored as text.
            // That is why callers set SelectedValue with Convert.ToString rather than a number.
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            
            object[] row;

            row = new object[2];
            row[0] = "0";
            // The third argument selects which localized text is shown; the row values do not
            // depend on it.
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 162, true);
            ds.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = "1";
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 163, true);
            ds.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = "2";
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 164, true);
            ds.Tables[0].Rows.Add(row);

            cb.Enabled = true;
            // A new DataSet is built on every call, so each binding replaces the combo's previous
            // list, and no table is shared between combos.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista delle linee
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice blocco BLOCK_*</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboLine(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            // Same two-column text layout as the other fillers, so values read back from
            // SelectedValue are strings.
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);


            object[] row;
            // A 255 in either index selects the generic branch. Otherwise Cluster and Panel index
            // _Ram_Globale directly and must be in range.
            if (Cluster != 255 && Panel != 255)
            {
                // Terminals 0–70 fall into five bands. Indices 0–10 are always considered. Each
                // following band of 15 (11–25, 26–40, 41–55, 56–70) is considered only when
                // ExpansionPrgs[0], [1], [2] or [3] respectively has a nonzero Type; for example,
                // i = 30 is checked against ExpansionPrgs[1].
                for (byte i = 0; i < 71; i++)
                {
                    bool caricare_flg = false;
                    if (i >= 11 && i <= 25)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        {
                            caricare_flg = true;
                        }
                    }
                    else if (i >= 26 && i <= 40)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            caricare_flg = true;
                        }
                    }
                    else if (i >= 41 && i <= 55)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            caricare_flg = true;
                        }
                    }
                    else if (i >= 56 && i <= 70)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        {
                            caricare_flg = true;
                        }
                    }
                    else if (i < 11)
                    {
                        caricare_flg = true;
                    }

                    if (caricare_flg)
                    {
                        int idx = -1;
                        // IsLine decides whether terminal i is listed and writes the row value
                        // into idx, so the stored value can differ from i. The text is the
                        // terminal's CommonLinePrg label followed by its 1-based number; for
                        // example, i = 12 shows the label and 13.
                        if (AnchiseFunction.IsLine(i, ref idx))
                        {
                            row = new object[2];
                            row[0] = idx;
                            row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(row);
                        }
                    }

                }
            }
            else
            {
                // The generic branch starts at DaNac, which the specific branch ignores, and lists
                // every index up to 70 without asking IsLine, using i itself as the value. For
                // example, DaNac 5 gives 66 rows numbered 6 to 71.
                for (int i = DaNac; i < 71; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista dei terminali
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboTerminali(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;
            // Lists NacPrg entries 0–3 of NacsModule[Block] from DaNac on; a DaNac of 4 or more
            // binds an empty list. Here Block is used as a module index into NacsModule.
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    // Rows show only the stored label, with no number appended.
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista degli input/output
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboIO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;
            // Reads the same NacsModule[Block].NacPrg labels, with the same four-row limit, as
            // RiempiComboNac and RiempiComboTerminali.
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista dei nac
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;

            // Both SelectCommnLineBlock and SetCommnLineBlock pass the module index (code minus
            // BLOCK_NAC_MODULE_BASE) as Block and 0 as DaNac, so all four entries appear.
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista dei psu
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;
            if (Cluster != 255 && Panel != 255)
            {
                // Each PSU module lists three entries, read from PSUModule[Block].NacPrg. The
                // generic labels use a different string id from the NAC list.
                for (int i = DaNac; i < 3; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 3; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista dei rele
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;
            // Four relay entries are listed only when MODELLO is exactly PRAESIDIA or
            // PRAESIDIA-ULTRA; any other model limits the list to the first entry. The model is
            // read before the 255 check, so the limit applies to both branches and indexes
            // _Ram_Globale with the Cluster and Panel passed in.
            int LimiteTo = 4;
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA") LimiteTo = 1;


            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < LimiteTo; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    // Relay texts come from RelePrg labels directly, not from a CommonLinePrg.
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < LimiteTo; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Caircare la lista dei 16IO
        /// </summary>
        /// <param name="cb">Combo box da caricare</param>
        /// <param name="Block">Codice nac</param>
        /// <param name="Cluster">Indice Cluster</param>
        /// <param name="Panel">Indice Pannello</param>
        /// <param name="DaNac">Indice della prima riga da caricare</param>
        
        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcIdx = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcIdx);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;

            if (Cluster != 255 && Panel != 255)
            {
                // Each 16IO module lists sixteen lines, read from IOModule16[Block].LinePrg; DaNac
                // 0 lists all of them.
                for (int i = DaNac; i < 16; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int i = DaNac; i < 16; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119) + " " + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Set del commonLine e del blocco
        /// </summary>
        /// <param name="Block">Combobox del tipo blocco</param>
        /// <param name="CommonLine">Combobox del tipo della common line</param>
        /// <param name="Point">Combobox del indice della commonline</param>
        /// <param name="commonlineIvalue">Codice del commonline</param>
        /// <param name="indexCommonLine">Indice della common line</param>
        /// <param name="Cluster">indice del cluster</param>
        /// <param name="Panel">indice del panel</param>
        public void SetCommnLineBlock(ref ComboBox Block, ref ComboBox CommonLine, ref ComboBox Point, int commonlineIvalue, int indexCommonLine, int Cluster, int Panel)
        {
            // Point starts disabled, and only branches that fill it enable it again. A code that
            // matches no branch leaves Block and CommonLine as they were.
            Point.Enabled = false;
            // Branches are tested in order: the four exact codes first, then any value below
            // BLOCK_NAC_MODULE_BASE is taken as POINT, then the half-open ranges between bases. If
            // one of the exact codes is below the NAC base, this order keeps it from being read as
            // POINT.
            if (commonlineIvalue == AnchiseFunction.BLOCK_GROUP)
            {
                Block.SelectedValue = "GROUP";
                // CaricaCommonLine reloads cmbCommonLine for the value now in cmbBlock. The block
                // is therefore selected first, and the common line is set only once the list holds
                // matching rows; it is passed as a string to match the text column.
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                // Only GROUP calls the handler by hand. Setting SelectedValue from code does not
                // raise SelectionChangeCommitted, which fires only on user changes.
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_ZONE)
            {
                Block.SelectedValue = "ZONE";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_TIMER)
            {
                Block.SelectedValue = "TIMER";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_EQUATION)
            {
                Block.SelectedValue = "EQUATION";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
            }
            else if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
            {
                Block.SelectedValue = "POINT";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                // For POINT the code itself is the common-line value. It is split as in
                // SelectCommnLineBlock, so code 5 fills Point for block 2 and nac 1.
                CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                byte block = 0;
                byte nac = 0;
                block = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                nac = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                
                RiempiComboPoint(ref Point, block, nac, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
            {
                // A panel whose MODELLO is exactly PRAESIDIA-MICRO gets the IO block instead of
                // NAC. Its common line is BLOCK_NAC_MODULE_BASE plus the passed indexCommonLine,
                // and Point stays disabled.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    Block.SelectedValue = "NAC";
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                    // indexCommonLine is a by-value parameter, so this reassignment, and the later
                    // ones, only change the local copy used to fill Point; the caller's variable
                    // is untouched.
                    indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                    RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                    Point.Enabled = true;
                }
                else
                {
                    Block.SelectedValue = "IO";
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                    cmbCommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_NAC_MODULE_BASE + indexCommonLine);
                }
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
            {
                Block.SelectedValue = "PSU";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                // PSU and RELE pass the caller's indexCommonLine as the module index without
                // deriving it from the code, unlike NAC and 16IO.
                RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
            {
                Block.SelectedValue = "EXT";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                // EXT fills Point with the three fixed entries from RiempiComboExtPointIdx.
                RiempiComboExtPointIdx(ref Point);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    Block.SelectedValue = "RELE";
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                    CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                    RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                    Point.Enabled = true;
                }
                else
                {
                    Block.SelectedValue = "RELE-M";
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                    // On PRAESIDIA-MICRO panels the relay code selects the RELE-M block, and the
                    // common line becomes BLOCK_RELE_MODULE_BASE plus the passed index, with Point
                    // left disabled.
                    cmbCommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_RELE_MODULE_BASE + indexCommonLine);
                }
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_L_TERM)
            {
                Block.SelectedValue = "16IO";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                // The module index is derived from the code, so BLOCK_16_IO_MODULE_BASE + 1 fills
                // Point with module 1's sixteen lines.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
                Point.Enabled = true;
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
            {
                // LINE and TERMINALI select the common line as the range base plus the passed
                // indexCommonLine, not commonlineIvalue, and leave Point disabled.
                Block.SelectedValue = "LINE";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                cmbCommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_L_TERM + indexCommonLine);
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM && commonlineIvalue < AnchiseFunction.BLOCK_CONV_EXP_BASE)
            {
                Block.SelectedValue = "TERMINALI";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                cmbCommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_T_TERM + indexCommonLine);
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_DIALLER)
            {
                // DIALER selects the code as the common line and enables Point without filling it.
                Block.SelectedValue = "DIALER";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                Point.Enabled = true;
            }
            else if (commonlineIvalue == AnchiseFunction.BLOCK_BESS)
            {
                Block.SelectedValue = "BESS";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                // BESS packs module and point into indexCommonLine as module * 20 + point. For
                // example, 42 gives module 2 and point 2, so the common line is BLOCK_BESS + 2 and
                // Point is set to "2" only after the combo has been filled.
                int block = indexCommonLine / 20;
                int point = indexCommonLine % 20;
                CommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_BESS + block);
                RiempiComboExtPointIdx(ref Point);
                Point.Enabled = true;
                Point.SelectedValue = Convert.ToString(point);
            }
        }
        #endregion
        #region EVENTS

        /// <summary>
        /// Cambio la selezione di for ed abilito o disabilito nud del for
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // When cmbWhat is "14" or "15", cmbFor holds a protocol name, and its value refills
            // cmbEventCode. Otherwise "FFFF" disables and zeroes nudFor, "0" enables it, and any
            // other value leaves it unchanged. Both combos need a selection, or ToString on null
            // throws.
            if ((cmbWhat.SelectedValue.ToString()) != "14" && (cmbWhat.SelectedValue.ToString()) != "15")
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
                string val = cmbFor.SelectedValue.ToString();
                RiempiComboEventCode(ref cmbEventCode, val);
            }
        }

        /// <summary>
        /// Builds the event-code list for a protocol name. Only "CONTACTID" and "SIA-IP" add rows,
        /// and each reads exactly 307 entries from its table in _Ram_Globale; any other name binds
        /// an empty table.
        /// </summary>
        private void RiempiComboEventCode(ref ComboBox cmb, string protocollo)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dcVal = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dcDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dcVal);
            ds.Tables[0].Columns.Add(dcDes);
            object[] row;
            if (protocollo == "CONTACTID")
            {
                for (int i = 0; i < 307; i++)
                {
                    row = new object[2];
                    // ContactID values get a one-character prefix: "3" when the lowered label
                    // contains "restor", otherwise "1". For example, code "123" becomes "3123" for
                    // a label containing Restore and "1123" otherwise, while the text shows the
                    // bare code and label.
                    if (_Ram_Globale.ContactID[i].LABEL.ToLower().Contains("restor")) row[0] = "3" + _Ram_Globale.ContactID[i].CODE;
                    else row[0] = "1" + _Ram_Globale.ContactID[i].CODE;
                    row[1] = _Ram_Globale.ContactID[i].CODE + " - " + _Ram_Globale.ContactID[i].LABEL;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else if (protocollo == "SIA-IP")
            {
                for (int i = 0; i < 307; i++)
                {
                    row = new object[2];
                    // SIA-IP values are the code as is, with no prefix.
                    row[0] = _Ram_Globale.SIAIP[i].CODE;
                    row[1] = _Ram_Globale.SIAIP[i].CODE + " - " + _Ram_Globale.SIAIP[i].LABEL;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            // This list uses "Valore" as its value member, not "Indice" as the other fillers do.
            cmb.ValueMember = "Valore";
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The form is written into the structure for oldRow first, so edits are not lost when
            // StructToForm reloads the row at the end.
            FormToStruct(oldRow);
            int idNextAction;

            idNextAction = FindFreeNextAction2();
            // Nothing changes when the chosen slot is the current row, which would link the action
            // to itself, or when it is 65535. FindFreeNextAction also treats 65535 as "no next
            // action".
            if (idNextAction == oldRow||idNextAction==65535) return;
            // The link is written into the action list of the node at
            // LanCluster[_A[0]].Nodo[_A[1]] for IndexRepeater. Convert.ToUInt16 throws for values
            // outside 0–65535.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction = Convert.ToUInt16(idNextAction);
            StructToForm(oldRow);
        }

        /// <summary>
        /// Find first action that already has a next action
        /// </summary>
        /// <returns>action index</returns>
        public int FindFreeNextAction()
        {
            // Scans the 100 actions of the current repeater and returns the first index whose
            // NextAction is not 65535, that is, one already linked. It returns -1 when every
            // action holds 65535.
            int result = -1;
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].NextAction != 65535)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Find first empty slave witch do not target by other action (Not replace next action of other action)
        /// </summary>
        /// <returns>slave index</returns>
        public int FindFreeAction()
        {
            int result = -1;
            List<int> emptyActions = new List<int>();
            for (int i = 0; i < 100; i++)
            {
                // An action counts as empty when its ActionElement.What is 255; indices are
                // collected in ascending order.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].ActionElement.What == 255)
                {
                    emptyActions.Add(i);
                }
            }

            // An empty action counts as targeted when any of the 100 actions names it as
            // NextAction. The first match is enough, so each index is added at most once.
            List<int> targettedSlaves = new List<int>();

            foreach (int index in emptyActions)
            {
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].NextAction == index)
                    {
                        targettedSlaves.Add(index);
                        break;
                    }
                }
            }
            // The result is the lowest empty index that no action points to. For example, with
            // empty {3, 7} and action 0 having NextAction 3, targeted is {3} and the result is 7.
            // With no empty actions, or all of them targeted, it returns -1.
            if (targettedSlaves.Count == 0)
            {
                if (emptyActions.Count > 0) result = emptyActions[0];
            }
            else
            {
                // Empty indices are taken in ascending order, and the scan stops at the first one
                // not in targettedSlaves.
                foreach (int index in emptyActions)
                {
                    foreach (int index2 in targettedSlaves)
                    {
                        if (!targettedSlaves.Contains(index))
                        {
                            result = index;
                            break;
                        }
                    }
                    if (result != -1)
                    {
                        break;
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
