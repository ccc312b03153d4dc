/*
 * Loads one node's compact-extinguishing configuration from the shared _Ram_Globale structure into
 * this control's numeric boxes, check boxes, grids and combo boxes, and lets the user change its
 * group and action assignments through modal dialogs. The node is always addressed as
 * LanCluster[_A[0]].Nodo[_A[1]]. StructToForm fills the controls and ends by calling
 * StructToGruppi, which lays out the eight group slots according to the current user's level. The
 * group and action buttons store context in _Main.pubCommnLine before opening FormGroupList or
 * FormDialogAction, then re-read the structure or refill the combo afterwards. The combo helpers
 * bind DataTables whose value column holds strings, so values assigned to SelectedValue are first
 * turned into strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEstinzioneCompact : UserControl
    {
        /// <summary>
        /// Copies the node's ExtinguishCompact settings into the controls, in order: module flags
        /// and timers, the zone grid, the point grid, the pre-extinguish timers and action combos,
        /// and finally the group slots through StructToGruppi. It also writes to the structure in
        /// one case: a ValveTime of 0 is replaced by 5.
        /// </summary>
        public void StructToForm()
        {
            // Every exception in the body is caught and discarded. If one step throws, for example
            // a NumericUpDown value outside its Minimum/Maximum or a missing grid column, the
            // later controls are left unfilled and StructToGruppi is not called, with no message
            // shown.
            try
            {
                ckbUseConfirm.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.Flag.UseConfirm);
                nudAfterCheckWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime;
                nudAfterExtWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterExtWaitTime;
                // 65535 in ValveTime acts as the "no valve time" marker. The Maximum is raised
                // first because assigning a Value above the control's Maximum throws, and that
                // would abort the whole method through the catch below.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 65535)
                    nudValveTime.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
                // A stored 0 is replaced by 5 in the structure itself, not only in the control.
                // From here on the node holds 5. Example: ValveTime 0 becomes 5, the check box is
                // ticked and the box shows 5.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 0)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime = 5;
                // The check box is ticked for every value except 65535. Example: ValveTime 65535
                // leaves it unticked, and nudValveTime keeps 65535 but is hidden.
                ckbValveTime.Checked = false;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 65535))
                    ckbValveTime.Checked = true;
                nudValveTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime;
                // The numeric box is shown only while the check box is ticked, so its visibility
                // always follows the 65535 marker.
                nudValveTime.Visible = ckbValveTime.Checked;
                // Column headers come from the string table through CercaStringa, using section
                // 142 and the entry numbers given here. The same lookup pattern is used throughout
                // the control.
                dgZoneToExt.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 105, true);
                dgZoneToExt.Columns["Numero"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 106, true);
                // Scans all 10 ZoneToExt slots. A slot is used only when Number is not 255 and
                // Zona is not 65535, so either value marks an empty slot. Each used slot appends
                // one row, and rows already in the grid are not removed here.
                for (int i = 0, loopTo = 10 - 1; i <= loopTo; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number != 255 & !(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona == 65535))
                    {
                        dgZoneToExt.Rows.Add(1);
                        // Zona is used directly as an index into the node's Zone array to show its
                        // label, while the ID cell keeps the raw index. A Zona beyond the array
                        // bounds throws and ends the method through the catch.
                        dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Zona"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona].Label;
                        dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["ID"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                        dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Numero"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number;
                    }
                }

                // The point grid has its own headers and 20 PointToExt slots. A slot counts as
                // empty when Function or Block is 255.
                dgPointToExt.Columns["DescCommon"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true);
                dgPointToExt.Columns["DescIndice"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 169, true);
                dgPointToExt.Columns["DescAzione"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true);
                for (int i = 0, loopTo1 = 20 - 1; i <= loopTo1; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function != 255 & !(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block == 255))
                    {
                        // The new row is always the last one, so every cell below is reached
                        // through RowCount - 1.
                        dgPointToExt.Rows.Add(1);
                        // The Point cell is filled first because numBlock and DescCommonline read
                        // it back as a string. If tipoBlock yields null, ToString throws and the
                        // rest of the form stays unfilled.
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value = tipoBlock(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block);
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Block"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block;
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Indice"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point;
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Azione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function;
                        // The action number is shown both raw in Azione and as text in DescAzione.
                        // StringToFunction returns an empty string for values above 10.
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescAzione"].Value = StringToFunction(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function);
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["CommonLine"].Value = numBlock(dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block);
                        var strCommon = "";
                        var strIndice = "";
                        // DescCommonline returns its two descriptions through the ref strings,
                        // which start empty for each row and are then copied into the description
                        // cells.
                        DescCommonline(dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point, ref strCommon, ref strIndice);
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescCommon"].Value = strCommon;
                        dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescIndice"].Value = strIndice;
                    }
                }

                // These timers and MissingConfirmationTests go through NumericUpDown.Value like
                // the others, so a stored value outside a control's range stops the method at that
                // point.
                nudAutoPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime;
                nudManualPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime;
                // The action combos are bound to string values, so the stored byte numbers are
                // turned into strings before matching. A value with no matching entry leaves that
                // combo's selection unchanged or cleared.
                cmbActionOnExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt);
                cmbActionOnPreExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt);
                cmbActionOnAutoExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt);
                cmbActionOnManualExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt);
                nudMissingConfirmationTests.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;
                // Called last and only when everything before it succeeded. It is also called at
                // the end of btnGroupIn_Click to refresh the slots after the group dialog.
                StructToGruppi();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets up the eight group slots. Slots 1–7 each have a level combo, a group text box, an
        /// edit button and a view button. Slot 8 has no level combo. Users who pass
        /// ControllaLivelloUser with level 0 see the group number as text. Everyone else gets only
        /// the view button, with an icon based on CaricaNumGruppi. This method has no exception
        /// handling of its own.
        /// </summary>
        public void StructToGruppi()
        {
            {
                var withBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]];
                // The loop and switch together run each of cases 1 to 8 exactly once, in order.
                // The result is the same as eight consecutive blocks.
                for (int i = 1, loopTo = 8; i <= loopTo; i++)
                {
                    switch (i)
                    {
                        case 1:
                            {
                                // The level combo is set from the structure on every call. This is
                                // why btnGroupIn_Click saves the combos to the structure before
                                // calling this method again.
                                cmbLvByExt.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByExt);
                                // The permission check is repeated in each case with the same
                                // arguments, so all eight slots always take the same branch.
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByExt.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByExt);
                                }
                                else
                                {
                                    // Controls are only hidden here and never shown again. Once a
                                    // slot has switched to the view-button layout, later calls do
                                    // not restore the text box even if the check passes.
                                    txtGroupByExt.Visible = false;
                                    btnGroupByExt.Visible = false;
                                    btnViewInG1.Visible = true;
                                    int index;
                                    // The icon follows the CaricaNumGruppi result: 0 selects image
                                    // 0, 1 selects image 1, and 2 or more selects image 2. A
                                    // negative result matches no branch and leaves the current
                                    // image.
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByExt);
                                    if (index == 0)
                                        btnViewInG1.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG1.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG1.ImageIndex = 2;
                                }
                                break;
                            }

                        // Cases 2 to 7 repeat case 1 for pre-extinguish, auto, manual, manual
                        // stop, external stop and fault, each with its own Level, Group and
                        // controls suffixed G2 to G7.
                        case 2:
                            {
                                cmbLvByPreExt.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByPreExt);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByPreExt.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByPreExt);
                                }
                                else
                                {
                                    txtGroupByPreExt.Visible = false;
                                    btnGroupByPreExt.Visible = false;
                                    btnViewInG2.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByPreExt);
                                    if (index == 0)
                                        btnViewInG2.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG2.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG2.ImageIndex = 2;
                                }
                                break;
                            }

                        case 3:
                            {
                                cmbLvByAutoExt.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByAutoExt);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByAutoExt.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByAutoExt);
                                }
                                else
                                {
                                    txtGroupByAutoExt.Visible = false;
                                    btnGroupByAutoExt.Visible = false;
                                    btnViewInG3.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByAutoExt);
                                    if (index == 0)
                                        btnViewInG3.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG3.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG3.ImageIndex = 2;
                                }
                                break;
                            }

                        case 4:
                            {
                                cmbLvByManualExt.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByManualExt);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByManualExt.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByManualExt);
                                }
                                else
                                {
                                    txtGroupByManualExt.Visible = false;
                                    btnGroupByManualExt.Visible = false;
                                    btnViewInG4.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByManualExt);
                                    if (index == 0)
                                        btnViewInG4.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG4.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG4.ImageIndex = 2;
                                }
                                break;
                            }

                        case 5:
                            {
                                cmbLvByManualStop.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByManualStop);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByManualStop.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByManualStop);
                                }
                                else
                                {
                                    txtGroupByManualStop.Visible = false;
                                    btnGroupByManualStop.Visible = false;
                                    btnViewInG5.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByManualStop);
                                    if (index == 0)
                                        btnViewInG5.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG5.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG5.ImageIndex = 2;
                                }
                                break;
                            }

                        case 6:
                            {
                                cmbLvByExternalStop.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByExternalStop);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByExternalStop.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByExternalStop);
                                }
                                else
                                {
                                    txtGroupByExternalStop.Visible = false;
                                    btnGroupByExternalStop.Visible = false;
                                    btnViewInG6.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByExternalStop);
                                    if (index == 0)
                                        btnViewInG6.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG6.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG6.ImageIndex = 2;
                                }
                                break;
                            }

                        case 7:
                            {
                                cmbLvByFault.SelectedValue = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.LevelByFault);
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupByFault.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupByFault);
                                }
                                else
                                {
                                    txtGroupByFault.Visible = false;
                                    btnGroupByFault.Visible = false;
                                    btnViewInG7.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupByFault);
                                    if (index == 0)
                                        btnViewInG7.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG7.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG7.ImageIndex = 2;
                                }
                                break;
                            }

                        case 8:
                            {
                                // Slot 8 follows the same pattern but sets no level combo, because
                                // GroupToExt has no matching level field.
                                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                                {
                                    txtGroupToExt.Text = Convert.ToString(withBlock.ExtinguishCompact.PanelOnly.GroupToExt);
                                }
                                else
                                {
                                    txtGroupToExt.Visible = false;
                                    btnGroupToExt.Visible = false;
                                    btnViewInG8.Visible = true;
                                    int index;
                                    index = CaricaNumGruppi(withBlock.ExtinguishCompact.PanelOnly.GroupToExt);
                                    if (index == 0)
                                        btnViewInG8.ImageIndex = 0;
                                    else if (index == 1)
                                        btnViewInG8.ImageIndex = 1;
                                    else if (index > 0)
                                        btnViewInG8.ImageIndex = 2;
                                }

                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Converts an action number into its display text by looking up a fixed string-table
        /// entry. Values 0–7 use entries 126–133 and values 8–10 use entries 170–172. For example,
        /// 9 returns entry 171. Any other byte falls through the switch and returns an empty
        /// string.
        /// </summary>
        public string StringToFunction(byte p)
        {
            string returnValue = "";
            switch (p)
            {
                case 0:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true);
                        break;
                    }

                case 1:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true);
                        break;
                    }

                case 2:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true);
                        break;
                    }

                case 3:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true);
                        break;
                    }

                case 4:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true);
                        break;
                    }

                case 5:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true);
                        break;
                    }

                case 6:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true);
                        break;
                    }

                case 7:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true);
                        break;
                    }

                case 8:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true);
                        break;
                    }

                case 9:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true);
                        break;
                    }

                case 10:
                    {
                        returnValue = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true);
                        break;
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// Shared Click handler for the eight group buttons. The button's Tag (1–8) selects the
        /// slot. The handler opens FormGroupList modally at the button's position, refreshes the
        /// slot's text box from the structure, saves the seven level combos into the structure and
        /// rebuilds the slots.
        /// </summary>
        private void btnGroupIn_Click(object sender, EventArgs e)
        {
            int index = 0;
            MetroFramework.Controls.MetroButton _Button = null;
            Button _Button2 = null;
            // Both MetroFramework buttons and standard WinForms buttons can raise this handler.
            // For any other sender, index stays 0. A null Tag makes ToString throw here.
            if (sender is MetroFramework.Controls.MetroButton)
            {
                _Button = (MetroFramework.Controls.MetroButton)sender;
                index = Convert.ToInt32(_Button.Tag.ToString());
            }
            else if (sender is Button)
            {
                _Button2 = (Button)sender;
                index = Convert.ToInt32(_Button2.Tag.ToString());
            }

            // IndiceSel is the group currently stored for the chosen slot and is passed to the
            // dialog as its starting value. It stays 1 if the Tag is outside 1–8.
            int IndiceSel = 1;
            switch (index)
            {
                case 1:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt;
                        break;
                    }

                case 2:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt;
                        break;
                    }

                case 3:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt;
                        break;
                    }

                case 4:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt;
                        break;
                    }

                case 5:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop;
                        break;
                    }

                case 6:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop;
                        break;
                    }

                case 7:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault;
                        break;
                    }

                case 8:
                    {
                        IndiceSel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt;
                        break;
                    }
            }

            // Context for the dialog is stored in the shared _Main.pubCommnLine before it opens.
            // Only loopModulo (from _A[3]) and tipo vary, and every other field is reset to 0.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            // tipo is the slot number plus 19. For example, slot 3 gives 22 and slot 8 gives 27.
            // btnOnActionID_Click uses the same offset for its slots 1–4.
            _Main.pubCommnLine.tipo = index + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;

            // Only slot 8 (GroupToExt) opens the dialog with mode 1. Slots 1–7 use mode 0.
            var numMode = index < 8 ? 0 : 1;
            var frmTemp = new FormGroupList(ref _Ram_Globale, _DatiGlobali, IndiceSel, numMode, _Main, 0);
            frmTemp._A = _A;
            frmTemp.indiceCommonline = 0;
            if (sender is MetroFramework.Controls.MetroButton)
            {
                // The dialog is placed at the clicked button's Left/Top. The dialog shares _A with
                // this control.
                frmTemp.Location = new Point(_Button.Left, _Button.Top);
            }
            else if (sender is Button)
            {
                frmTemp.Location = new Point(_Button2.Left, _Button2.Top);
            }

            frmTemp.ShowDialog();
            // The text box refresh runs only for MetroFramework buttons. A standard Button sender
            // skips it and relies on StructToGruppi below.
            if (sender is MetroFramework.Controls.MetroButton)
            {
                // The matching text box is found by name: "btn" is removed from the button name
                // and "txt" is prefixed. For example, btnGroupByFault becomes txtGroupByFault.
                // Every occurrence of "btn" is removed, and the search also covers nested
                // controls.
                if (this.Controls.Find("txt" + _Button.Name.Replace("btn", ""), true).Length != 0)
                {
                    // The value is read from the structure after ShowDialog returns, so the box
                    // shows whatever the structure holds now, not the value from before the dialog
                    // opened.
                    TextBox _TextBox = (TextBox)this.Controls.Find("txt" + _Button.Name.Replace("btn", ""), true)[0];
                    switch (index)
                    {
                        case 1:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt);
                                break;
                            }

                        case 2:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt);
                                break;
                            }

                        case 3:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt);
                                break;
                            }

                        case 4:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt);
                                break;
                            }

                        case 5:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop);
                                break;
                            }

                        case 6:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop);
                                break;
                            }

                        case 7:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault);
                                break;
                            }

                        case 8:
                            {
                                _TextBox.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt);
                                break;
                            }
                    }
                }
            }

            // The level combos are written back before StructToGruppi reloads them from the
            // structure, so unsaved level choices survive the refresh. A combo with no selection
            // makes SelectedValue null, and ToString then throws. A value above 255 makes
            // Convert.ToByte throw.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());
            StructToGruppi();
        }

        private void lblOnActionID_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Click handler for the four action buttons. The Tag (1–4) selects the external,
        /// pre-extinguish, auto or manual action. The handler passes the combo's current action to
        /// FormDialogAction and, after the dialog closes, resets or refills that combo. It changes
        /// only the combo selection, not the ActionOn fields in the structure.
        /// </summary>
        private void btnOnActionID_Click(object sender, EventArgs e)
        {
            // The direct cast assumes a standard WinForms Button, and any other sender throws
            // here.
            var _Button = (Button)sender;
            int index;
            index = Convert.ToInt32(_Button.Tag.ToString());
            int indexOld = 1;
            switch (index)
            {
                case 1:
                    {
                        indexOld = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt;
                        break;
                    }

                case 2:
                    {
                        indexOld = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt;
                        break;
                    }

                case 3:
                    {
                        indexOld = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt;
                        break;
                    }

                case 4:
                    {
                        indexOld = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt;
                        break;
                    }
            }

            // The action id sent to the dialog comes from the combo's bound string value.
            // Convert.ToInt32 turns a null SelectedValue into 0.
            int IDAction = 0;
            switch (index)
            {
                case 1:
                    {
                        IDAction = Convert.ToInt32(cmbActionOnExt.SelectedValue);
                        break;
                    }

                case 2:
                    {
                        IDAction = Convert.ToInt32(cmbActionOnPreExt.SelectedValue);
                        break;
                    }

                case 3:
                    {
                        IDAction = Convert.ToInt32(cmbActionOnAutoExt.SelectedValue);
                        break;
                    }

                case 4:
                    {
                        IDAction = Convert.ToInt32(cmbActionOnManualExt.SelectedValue);
                        break;
                    }
            }

            // Same context reset as in btnGroupIn_Click, with tipo set to the slot number plus 19.
            // For example, slot 4 gives 23.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            _Main.pubCommnLine.tipo = index + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;

            // The dialog receives the node address _A, the current action id and the
            // _Main.ModalitaIAS mode, and exposes the chosen action through IndexAction.
            var dlgTemp = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, IDAction, _Main.ModalitaIAS);
            dlgTemp.ShowDialog();
            // The combo is reset to its first entry only when the dialog is cancelled and the
            // action id lies outside 0–99. For example, cancelling with id 150 selects index 0.
            // Cancelling with id 42, or any result other than Cancel, goes to the refill branch.
            if (dlgTemp.DialogResult == DialogResult.Cancel && (IDAction < 0 || !(IDAction < 100)))
            {
                switch (index)
                {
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
            }
            else
            {
                // RiempiAzione rebuilds the combo's entries before IndexAction is selected,
                // because SelectedValue can only match an entry that is in the list. The value is
                // converted to a string to match the bound strings.
                switch (index)
                {
                    case 1:
                        {
                            RiempiAzione(ref cmbActionOnExt);
                            cmbActionOnExt.SelectedValue = Convert.ToString(dlgTemp.IndexAction);
                            break;
                        }

                    case 2:
                        {
                            RiempiAzione(ref cmbActionOnPreExt);
                            cmbActionOnPreExt.SelectedValue = Convert.ToString(dlgTemp.IndexAction);
                            break;
                        }

                    case 3:
                        {
                            RiempiAzione(ref cmbActionOnAutoExt);
                            cmbActionOnAutoExt.SelectedValue = Convert.ToString(dlgTemp.IndexAction);
                            break;
                        }

                    case 4:
                        {
                            RiempiAzione(ref cmbActionOnManualExt);
                            cmbActionOnManualExt.SelectedValue = Convert.ToString(dlgTemp.IndexAction);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Binds the combo to a new DataTable whose value column holds strings. Row "-1" uses
        /// string entry 158, followed by one row per zone with the zone label as text. Matching
        /// values assigned to SelectedValue must therefore be strings.
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb)
        {
            var dsElenco = new DataSet();
            dsElenco.Tables.Add();
            var dcElenco = new DataColumn("Indice", Type.GetType("System.String"));
            var dcDescElenco = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsElenco.Tables[0].Columns.Add(dcElenco);
            dsElenco.Tables[0].Columns.Add(dcDescElenco);
            object[] dr;
            dr = new object[2];
            // "-1" sits outside the zone index range 0–999, so it cannot be mistaken for a real
            // zone.
            dr[0] = "-1";
            dr[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsElenco.Tables[0].Rows.Add(dr);
            // Always reads 1000 zones (0–999). The node's Zone array must hold at least that many
            // entries, or indexing throws.
            for (int i = 0, loopTo = 1000; i < loopTo; i++)
            {
                dr = new object[2];
                dr[0] = i.ToString();
                dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                dsElenco.Tables[0].Rows.Add(dr);
            }

            // DataSource is assigned before DisplayMember and ValueMember. Assigning a new table
            // replaces any earlier binding on the combo.
            cb.DataSource = dsElenco.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same layout as RiempiComboZona but with fixed choices: the "-1" entry (string 158)
        /// followed by "1", "2" and "3", where each row's value and text are the same.
        /// </summary>
        public void RiempiComboNumero(ref ComboBox cb)
        {
            var dsElenco = new DataSet();
            dsElenco.Tables.Add();
            var dcElenco = new DataColumn("Indice", Type.GetType("System.String"));
            var dcDescElenco = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsElenco.Tables[0].Columns.Add(dcElenco);
            dsElenco.Tables[0].Columns.Add(dcDescElenco);
            object[] dr;
            dr = new object[2];
            dr[0] = "-1";
            dr[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            dsElenco.Tables[0].Rows.Add(dr);
            // The bounds are inclusive, so exactly three numeric rows are added after the "-1"
            // row.
            for (int i = 1, loopTo = 3; i <= loopTo; i++)
            {
                dr = new object[2];
                dr[0] = i.ToString();
                dr[1] = i.ToString();
                dsElenco.Tables[0].Rows.Add(dr);
            }

            cb.DataSource = dsElenco.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void cmbOnActionID_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
