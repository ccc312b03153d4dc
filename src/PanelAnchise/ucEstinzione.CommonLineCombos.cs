/*
 * Edits the common-line settings of one extinguishing module, which is addressed by the indices in
 * _A (LanCluster _A[0], Nodo _A[1], Extinguish _A[3]) inside the shared _Ram_Globale structure.
 * The two button handlers read the current value and load the module's cabinet slot and a type
 * code into _Main.pubCommnLine. They then open a modal group or action picker and, once it closes,
 * re-read _Ram_Globale to refresh the bound control. The RiempiCombo* and CaricaCommonLine methods
 * each build a one-table DataSet with a value column and a "Descrizione" column, usually headed by
 * a placeholder row, and bind it to the combo passed by ref.
 * cmbCommonLine_SelectionChangeCommitted chains these lists: the operand kind in cmbOperandi and
 * the module chosen in cmbCommonLine decide what fills cmbNum.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;
using MetroFramework;
using System.Net.Sockets;
using MetroFramework.Controls;
using System.Management;
using System.Data.SqlClient;
using static PanelAnchise.AnchiseGeneral;
using NAudio.Wave;
using static System.Net.Mime.MediaTypeNames;
using NLog;
using Font = System.Drawing.Font;
using NAudio.Dsp;

namespace PanelAnchise
{
    public partial class ucEstinzione : UserControl
    {

        /// <summary>
        /// Shared by the eight group buttons: the control's Tag (1..8) selects which PanelOnly
        /// group field is edited. It sets up pubCommnLine, opens FormGroupList modally, and
        /// afterwards copies the group value and all seven level combos back into _Ram_Globale
        /// before calling StructToGruppi.
        /// </summary>
        private void btnGroupIn_Click(object sender, EventArgs e)
        {
            // If sender is neither a MetroButton nor a Button, tipo stays 0. In that case no case
            // below matches, val keeps 1, and the dialog opens without an explicit location.
            int tipo = 0;
            MetroButton btn = null;
            Button but = null;
            if (sender is MetroButton)
            {
                btn = (MetroButton)sender;
                tipo = Convert.ToInt32(btn.Tag.ToString());
            }
            else if (sender is Button)
            {
                but = (Button)sender;
                tipo = Convert.ToInt32(but.Tag.ToString());
            }
            // Default passed to the dialog when tipo falls outside 1..8.
            int val = 1;
            switch (tipo)
            {
                case 1:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt;
                    break;
                case 2:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt;
                    break;
                case 3:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt;
                    break;
                case 4:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt;
                    break;
                case 5:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop;
                    break;
                case 6:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop;
                    break;
                case 7:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault;
                    break;
                case 8:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt;
                    break;
            }
            // These pubCommnLine fields must be set before the dialog is created, because _Main is
            // handed to FormGroupList together with them. Only cabinet, loopModulo and tipo depend
            // on this button; the other fields are zeroed.
            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.SLot;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            // The Tag is shifted by 19 to give the common-line type code, e.g. Tag 1 (GroupByExt)
            // gives 20 and Tag 8 (GroupToExt) gives 27.
            _Main.pubCommnLine.tipo = tipo + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;
            // Group kind for the dialog: Tags 1..7 give 0, and only Tag 8 (GroupToExt) gives 1.
            int tipoG = tipo < 8 ? 0 : 1;
            FormGroupList frm = new FormGroupList(ref _Ram_Globale, _DatiGlobali, val, tipoG, _Main, 0);
            frm._A = _A;
            frm.indiceCommonline = 0;
            // The dialog is placed at the clicked button's Left/Top, which are relative to the
            // button's parent and not to the screen.
            if (sender is MetroButton)
            {
                frm.Location = new System.Drawing.Point(btn.Left, btn.Top);
            }
            else if (sender is Button)
            {
                frm.Location = new System.Drawing.Point(but.Left, but.Top);
            }
            // ShowDialog blocks until the picker closes, so the reads below see whatever it stored
            // in _Ram_Globale.
            frm.ShowDialog();
            // Only MetroButton senders refresh a text box. The matching TextBox is found by
            // swapping "btn" for "txt" in the button name, e.g. btnGroupByExt looks for
            // txtGroupByExt anywhere in the control tree. If no such control exists, the refresh
            // is skipped.
            if (sender is MetroButton)
            {
                // Ricarico il campo
                if (Controls.Find("txt" + btn.Name.Replace("btn", ""), true).Length > 0)
                {
                    TextBox txtCtrl = (TextBox)Controls.Find("txt" + btn.Name.Replace("btn", ""), true)[0];
                    switch (tipo)
                    {
                        case 1:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt);
                            break;
                        case 2:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt);
                            break;
                        case 3:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt);
                            break;
                        case 4:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt);
                            break;
                        case 5:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop);
                            break;
                        case 6:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop);
                            break;
                        case 7:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault);
                            break;
                        case 8:
                            txtCtrl.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt);
                            break;
                    }
                }
            }
            // Runs for every sender, whatever its type: each level combo's value is written back
            // as a byte. A value of 255 matches the placeholder row of RiempiComboLevel, and
            // Convert.ToByte throws on anything outside 0..255.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());
            // Called last so that it sees both the group value and the seven levels just stored.
            StructToGruppi();
        }

        /// <summary>
        /// Handles the four action buttons: Tag 1..4 picks ActionOnExt, ActionOnPreExt,
        /// ActionOnAutoExt or ActionOnManualExt. The flow mirrors btnGroupIn_Click, but only
        /// MetroButton senders are accepted, since the cast throws otherwise, and the level combos
        /// are not written back.
        /// </summary>
        private void btnOnActionID_Click(object sender, EventArgs e)
        {
            MetroButton btn = (MetroButton)sender;
            int type = Convert.ToInt32(btn.Tag.ToString());
            // A Tag outside 1..4 leaves val at 1 and later skips the combo refresh.
            int val = 1;
            switch (type)
            {
                case 1:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnExt;
                    break;
                case 2:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnPreExt;
                    break;
                case 3:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnAutoExt;
                    break;
                case 4:
                    val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnManualExt;
                    break;
            }
            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.SLot;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            // Same shift as in btnGroupIn_Click, so Tag 1..4 gives type codes 20..23, the same
            // codes the group buttons use for their Tags 1..4.
            _Main.pubCommnLine.tipo = type + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;
            FormActionList frm = new FormActionList(_Ram_Globale, _DatiGlobali, val, _Main);
            frm._A = _A;
            // OnOff is fixed at 0 for these buttons.
            frm.OnOff = 0;
            frm.Location = new System.Drawing.Point(btn.Left, btn.Top);
            frm.ShowDialog();
            // After the modal dialog closes, the matching action combo is re-selected from the
            // stored value. The value is set as a string because the combo's value column is
            // String.
            switch (type)
            {
                case 1:
                    cmbActionOnExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnExt);
                    break;
                case 2:
                    cmbActionOnPreExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnPreExt);
                    break;
                case 3:
                    cmbActionOnAutoExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnAutoExt);
                    break;
                case 4:
                    cmbActionOnManualExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnManualExt);
                    break;
            }

        }

        /// <summary>
        /// Fills a zone picker with a "-1" placeholder followed by the 1000 zones 0..999 of the
        /// current node, each labelled with its zone Label. Because the Indice column is typed
        /// String, the integer i is stored as text (e.g. "5"). SelectedValue therefore returns a
        /// string, which btnAdd_Click passes through Convert.ToInt32.
        /// </summary>
        public void RiempiComboZona(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            // "-1" marks "nothing selected". btnAdd_Click rejects it with its >= 0 test and resets
            // the combo back to it afterwards.
            lrow[0] = "-1";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            // carico tutte le zone nel comboZona
            for (int i = 0; i < 1000; i++)
            {
                lrow = new object[2];

                lrow[0] = i;
                lrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                dsCommonLine.Tables[0].Rows.Add(lrow);
            }

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills the number picker with a "-1" placeholder and the values 1, 2 and 3, each shown as
        /// its own number.
        /// </summary>
        public void RiempiComboNumero(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            lrow[0] = "-1";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            for (int i = 1; i < 4; i++)
            {
                lrow = new object[2];

                lrow[0] = i;
                lrow[1] = i;
                dsCommonLine.Tables[0].Rows.Add(lrow);
            }

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Adds the zone from cmbZonaToExt together with the number from cmbNumero to dgZoneToExt.
        /// Both combos must hold a real value (&gt;= 0), the grid may hold at most 10 rows, and a
        /// zone ID already in the grid is not added twice.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbZonaToExt.SelectedValue) >= 0 && Convert.ToInt32(cmbNumero.SelectedValue) >= 0)
            {
                // controllo se ho raggiunto il limite massimo delle zone (10)
                if (dgZoneToExt.RowCount < 10)
                {
                    // Verifico se non esiste la zona, altrimenti non aggiungo
                    for (int i = 0; i < dgZoneToExt.RowCount; i++)
                    {
                        // On a duplicate the method returns early, so the combo reset at the end
                        // is skipped and the user's selection stays in place.
                        if (Convert.ToInt32(dgZoneToExt.Rows[i].Cells["ID"].Value) == Convert.ToInt32(cmbZonaToExt.SelectedValue))
                            return; // esiste
                    }
                    // Rows.Add(1) appends one empty row, and the three cells of that last row are
                    // filled next. For example, zone 5 with number 2 gives Zona = label of zone 5,
                    // ID = 5 and Numero = 2.
                    dgZoneToExt.Rows.Add(1);
                    dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Zona"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[Convert.ToInt32(cmbZonaToExt.SelectedValue)].Label;
                    dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["ID"].Value = Convert.ToInt32(cmbZonaToExt.SelectedValue);
                    dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Numero"].Value = Convert.ToInt32(cmbNumero.SelectedValue);
                }
            }
            // Resets both pickers to their "-1" placeholder whether or not a row was added,
            // including when the 10-row limit blocked the add.
            cmbZonaToExt.SelectedValue = "-1";
            cmbNumero.SelectedValue = "-1";
        }

        /// <summary>
        /// Rebuilds cb with the modules of the kind named by tipo ("POINT", "NAC", "PSU", "RELE",
        /// "LED" or "16IO") that are enrolled on the current node. The values stored here are the
        /// ones cmbCommonLine_SelectionChangeCommitted parses and decodes back into module and loop
        /// numbers.
        /// </summary>
        public void CaricaCommonLine(ref System.Windows.Forms.ComboBox cb, string tipo)
        {
            // The old binding is cleared before the new table is built, so the combo does not keep
            // showing the previous list while it is rebuilt.
            cb.DataSource = null;
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            // The placeholder value is the text "<seleziona>" rather than a number, so
            // byte.TryParse in cmbCommonLine_SelectionChangeCommitted fails on it and nothing is
            // loaded into cmbNum.
            lrow[0] = "<seleziona>";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            int Block = 0;
            switch (tipo)
            {
                case "POINT":
                    // Block is assigned here, but the POINT values below do not add it. They
                    // encode module and loop as Indice * 2 + i instead.
                    Block = AnchiseFunction.BLOCK_LOOP_BASE;    // blocco loop;
                    for (int Indice = 0; Indice < 8; Indice++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Indice].BoardCfg.BoardCfg_Flags.Enrolled == 1) // enrollato
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                lrow = new object[2];

                                // Two loops per module: module 3, loop 1 gives 7. The selection
                                // handler splits that back into 7 / 2 = 3 and 7 % 2 = 1.
                                lrow[0] = Indice * 2 + i;
                                lrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Indice].LoopPrg[i].Label;
                                dsCommonLine.Tables[0].Rows.Add(lrow);
                            }
                        }
                    }

                    cb.DataSource = dsCommonLine.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;

                case "NAC":
                    Block = AnchiseFunction.BLOCK_NAC_MODULE_BASE;    // blocco NAC;
                    for (int Indice = 0; Indice < 16; Indice++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Indice].BoardCfg.BoardCfg_Flags.Enrolled == 1) // enrollato
                        {
                            lrow = new object[2];

                            // NAC values are offset by BLOCK_NAC_MODULE_BASE, and the selection
                            // handler subtracts that base again. The label is a localized word
                            // plus the module number counted from 1, so module index 0 is shown as
                            // "... 1".
                            lrow[0] = Indice + Block;
                            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true) + " " + (Indice + 1).ToString();
                            dsCommonLine.Tables[0].Rows.Add(lrow);
                        }
                    }

                    cb.DataSource = dsCommonLine.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;

                case "PSU":
                    Block = AnchiseFunction.BLOCK_PSU_MODULE_BASE;    // blocco PSU;
                    for (int Indice = 0; Indice < 4; Indice++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[Indice].BoardCfg.BoardCfg_Flags.Enrolled == 1) // enrollato
                        {
                            lrow = new object[2];

                            // PSU entries use the same base-offset scheme as NAC, over 4 modules.
                            lrow[0] = Indice + Block;
                            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true) + " " + (Indice + 1).ToString();
                            dsCommonLine.Tables[0].Rows.Add(lrow);
                        }
                    }

                    cb.DataSource = dsCommonLine.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;

                case "RELE":
                    Block = AnchiseFunction.BLOCK_RELE_MODULE_BASE;    // blocco Rele;
                    for (int Indice = 0; Indice < 16; Indice++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[Indice].BoardCfg.BoardCfg_Flags.Enrolled == 1) // enrollato
                        {
                            lrow = new object[2];

                            // Relay entries use the same scheme over 16 modules, offset by
                            // BLOCK_RELE_MODULE_BASE.
                            lrow[0] = Indice + Block;
                            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true) + " " + (Indice + 1).ToString();
                            dsCommonLine.Tables[0].Rows.Add(lrow);
                        }
                    }

                    cb.DataSource = dsCommonLine.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;

                // LED adds no rows, so after the binding below the combo holds only the
                // placeholder.
                case "LED":
                    break;

                case "16IO":
                    Block = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;    // blocco IO16;
                    for (int Indice = 0; Indice < 4; Indice++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Indice].BoardCfg.BoardCfg_Flags.Enrolled == 1) // enrollato
                        {
                            lrow = new object[2];

                            // 16IO entries use the same scheme over 4 modules, offset by
                            // BLOCK_16_IO_MODULE_BASE.
                            lrow[0] = Indice + Block;
                            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true) + " " + (Indice + 1).ToString();
                            dsCommonLine.Tables[0].Rows.Add(lrow);
                        }
                    }

                    cb.DataSource = dsCommonLine.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
            }

            // Binding again after the switch means every tipo ends up bound, including LED and any
            // string not listed, which get only the placeholder row.
            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        /// <summary>
        /// Lists the operand kinds, each with a localized label: a placeholder followed by POINT,
        /// NAC and 16IO. These value strings are the exact keys that CaricaCommonLine and the
        /// selection handler compare against, so they must match those literals character for
        /// character.
        /// </summary>
        public void RiempiComboOperandi(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            lrow[0] = "<seleziona>";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];

            lrow[0] = "POINT";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 160, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];

            lrow[0] = "NAC";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];

            lrow[0] = "16IO";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        /// <summary>
        /// Lists the devices of one loop (Block = loop module, loop = 0 or 1) whose CommonLinePrg
        /// enrolled flags have bit 4 set according to AnchiseFunction.IsBitSet. The scan covers
        /// device indices 0..240, and the value is the device index.
        /// </summary>
        public void RiempiComboPoint(ref System.Windows.Forms.ComboBox cb, byte Block, byte loop)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            // No placeholder row is added here, so a loop with no flagged device yields an empty
            // combo.
            for (int i = 0; i < 241; i++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    lrow = new object[2];
                    lrow[0] = i;
                    lrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
                    dsCommonLine.Tables[0].Rows.Add(lrow);
                }
            }


            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Four fixed local stop modes, "0" to "3", each with a localized label. There is no
        /// placeholder, so the first mode is what the combo shows by default.
        /// </summary>
        public void RiempiComboLocalStopMode(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            lrow[0] = "0";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 165, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];
            lrow[0] = "1";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 166, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];
            lrow[0] = "2";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 167, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];
            lrow[0] = "3";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 168, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Level picker: a placeholder followed by levels 0 to 3.
        /// </summary>
        public void RiempiComboLevel(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            // The placeholder is 255 and not -1 because btnGroupIn_Click stores the level with
            // Convert.ToByte, which accepts 255 but throws an overflow on -1.
            lrow[0] = "255";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];
            lrow[0] = 0;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 177, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 1;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 178, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 2;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 179, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            // The array from the previous row is reused here. This is harmless because Rows.Add
            // copies the values into a new DataRow, so levels 2 and 3 stay separate rows.
            lrow[0] = 3;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 180, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Action picker: a "-1" placeholder and actions 0 to 10. The label string IDs are not
        /// contiguous: actions 0..7 use 126..133, and actions 8..10 use 170..172.
        /// </summary>
        public void RiempiComboAzione(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet dsCommonLine = new DataSet();
            dsCommonLine.Tables.Add();
            System.Data.DataColumn colIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn colName = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsCommonLine.Tables[0].Columns.Add(colIndice);
            dsCommonLine.Tables[0].Columns.Add(colName);
            object[] lrow = new object[2];

            lrow = new object[2];
            lrow[0] = "-1";
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);
            lrow = new object[2];
            lrow[0] = 0;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 1;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 2;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 3;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 4;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 5;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 6;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 7;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 8;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 9;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            lrow = new object[2];
            lrow[0] = 10;
            lrow[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true);
            dsCommonLine.Tables[0].Rows.Add(lrow);

            cb.DataSource = dsCommonLine.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills cmbNum according to the operand kind and the module chosen in cmbCommonLine. For
        /// POINT the value is split into loop module and loop number; for the other kinds the block
        /// base is subtracted to get the module number.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                byte Indice = 255;
                byte Num = 0;
                // The names do not match the usage: lan holds _A[0] and loop holds _A[1], the same
                // indices used for LanCluster and Nodo elsewhere in this class. Both are passed on
                // as given.
                int loop = _A[1];
                int lan = _A[0];
                // cmbNum is shown and enabled before any check runs, so it stays visible even when
                // no branch below refills it.
                cmbNum.Visible = true;
                cmbNum.Enabled = true;
                // SelectedValue is null while the operand combo has no binding or no selection
                // yet. The handler returns before touching cmbCommonLine.
                if (cmbOperandi.SelectedValue == null) return;
                if (cmbOperandi.SelectedValue.ToString() == "POINT")
                {
                    // TryParse filters out the "<seleziona>" placeholder and anything above 255;
                    // in those cases cmbNum keeps its previous contents.
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        byte Block = 0;
                        byte Loop = 0;
                        // Reverses the Indice * 2 + i encoding from CaricaCommonLine, e.g. 7 gives
                        // Block 3 and Loop 1.
                        Block = Convert.ToByte((Convert.ToByte(Indice) / 2));
                        Loop = Convert.ToByte(Convert.ToByte(Indice) % 2);
                        RiempiComboPoint(ref cmbNum, Block, Loop);
                        cmbNum.Visible = true;
                        cmbNum.Enabled = true;
                    }
                }
                else if (cmbOperandi.SelectedValue.ToString() == "NAC")
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        // Module number = value - BLOCK_NAC_MODULE_BASE. If the value lies below
                        // the base, Convert.ToByte throws, and the catch below logs the error.
                        Num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                        this.RiempiComboNac(ref cmbNum, Convert.ToByte(Num), Convert.ToByte(lan), Convert.ToByte(loop), 0);
                    }
                }
                else if (cmbOperandi.SelectedValue.ToString() == "PSU")
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        Num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                        // The PSU and RELE branches follow the NAC pattern with their own bases.
                        // RiempiComboOperandi does not list these kinds, so they are reached only
                        // if cmbOperandi holds those strings.
                        this.RiempiComboPsu(ref cmbNum, Convert.ToByte(Num), Convert.ToByte(lan), Convert.ToByte(loop), 0);
                    }
                }
                else if (cmbOperandi.SelectedValue.ToString() == "RELE")
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        Num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                        this.RiempiComboRele(ref cmbNum, Convert.ToByte(Num), Convert.ToByte(lan), Convert.ToByte(loop), 0);
                    }
                }
                else if (cmbOperandi.SelectedValue.ToString() == "LED")
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        // For LED the module number is computed, but cmbNum is not refilled.
                        Num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                    }
                }
                else if (cmbOperandi.SelectedValue.ToString() == "16IO")
                {
                    if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out Indice))
                    {
                        Indice = Convert.ToByte(cmbCommonLine.SelectedValue);
                        Num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                        // Same pattern as NAC, using the 16IO base and RiempiCombo16IO.
                        this.RiempiCombo16IO(ref cmbNum, Convert.ToByte(Num), Convert.ToByte(lan), Convert.ToByte(loop), 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a Convert.ToByte overflow, is logged with its message
                // only, and the UI is left as it was at that point.
                logger.Error(ex.Message);
            }
        }

    }
}
