/*
 * Part of a user control that edits the programming of the terminals and the relay of one node,
 * the entry `_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]`. The picture-box click handlers do three
 * things in order: they write the form back into the entry for the current `indiceCommonline`
 * (where -1 means the relay), they pick a new index from the clicked box's `Tag`, and they reload
 * the form from that index's structures. The combo fillers build a two-column string `DataTable`
 * ("Indice", "Descrizione") with text from `StringheFunct.CercaStringa`. Which rows they add
 * depends on `indiceCommonline`, the node model or `_A[5]`. `ImpostaLingua` and `ImpostaGrafica`
 * only set label text and styling.
 */
using ColorSlider;
using InimOnvifCTRL_2010;
using NAudio.Wave;
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO.Ports;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using DataColumn = System.Data.DataColumn;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        /// <summary>
        /// Fills `cb` with signal choices. Row "0" comes first and row "3" last in every case; rows
        /// "1" and "2" sit between them. The result is "0","1","2","3" for the two listed models or
        /// when `_A[5]` is not 3, and only "0","3" when the model is another one and `_A[5]` is 3.
        /// </summary>
        private void RiempiComboSegnaliNac(ref ComboBox cb)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            objX = new Object[2]; objX[0] = "0"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 161, true); dsX.Tables[0].Rows.Add(objX);
            // The model test is checked first, so for these two models the `_A[5]` value plays no
            // part.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {
                objX = new Object[2]; objX[0] = "1"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 163, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = "2"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 164, true); dsX.Tables[0].Rows.Add(objX);
            }
            else
            if (_A[5] != 3)
            {
                objX = new Object[2]; objX[0] = "1"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 163, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = "2"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 164, true); dsX.Tables[0].Rows.Add(objX);
            }
            // Text id 162 goes with key "3" and ids 163/164 with keys "1"/"2", so the display
            // order does not follow the id order.
            objX = new Object[2]; objX[0] = "3"; objX[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 162, true); dsX.Tables[0].Rows.Add(objX);
            cb.DataSource = dsX.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the node's audio zones for `cb`. A leading selection row comes first, then one row
        /// per zone up to `SystemZonesNum`. With `SystemZonesNum` 0 only the leading row exists.
        /// </summary>
        public void RiempiComboAudioZone(ref ComboBox cb)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            // The leading row's key is 65535 (`UInt16.MaxValue`), which keeps it apart from every
            // zone index. The "_<SELECT>" text is overwritten at once by the looked-up string, so
            // only the lookup is shown.
            objX = new Object[2]; objX[0] = UInt16.MaxValue; objX[1] = "_<SELECT>"; objX[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true); dsX.Tables[0].Rows.Add(objX);
            // Keys are zero-based zone indexes and the shown number is one-based. For example, i =
            // 2 with label "Hall" gives key 2 and text "Hall (3)".
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; i++)
            {
                objX = new Object[2]; objX[0] = i; objX[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label + " (" + System.Convert.ToString(i + 1) + ")"; dsX.Tables[0].Rows.Add(objX);
            }
            cb.DataSource = dsX.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Rebuilds `cmbType` for the current `indiceCommonline`. Indexes 0-3 and the blocks 11-18,
        /// 26-33, 41-48 and 56-63 get not-used/input/zone with no output. Index 10 gets
        /// not-used/input/output with no zone. Every other index, for example 4-9, 19-25 or 64,
        /// gets all four rows.
        /// </summary>
        public void SetComboType()
        {
            // The upper blocks are 15 apart, matching the `15 * indiceExp + 11` step in
            // `pcbExL1_Click`. So in each expansion block the first eight slots are the ones that
            // allow a zone.
            if ((indiceCommonline <= 3 && indiceCommonline >= 0) || (indiceCommonline <= 18 && indiceCommonline >= 11) || (indiceCommonline <= 33 && indiceCommonline >= 26) || (indiceCommonline <= 48 && indiceCommonline >= 41) || (indiceCommonline <= 63 && indiceCommonline >= 56))
                RiempiComboType(ref cmbType, true, true, false, true);
            else
            if (indiceCommonline == 10)
                RiempiComboType(ref cmbType, false, true, true, true);
            else
                RiempiComboType(ref cmbType, true, true, true, true);
        }
        /// <summary>
        /// Handles a click on a main-board picture box. The box's `Tag` is "R" for the relay or an
        /// integer terminal index.
        /// </summary>
        private void pcbL1_Click(object sender, EventArgs e)
        {
            // Any exception ends the handler without a message, and the steps after the failing
            // one are skipped. The form can then be left half reloaded.
            try
            {
                // The outgoing selection is written back first, using the index still held from
                // the previous click. The selected type byte is stored only for terminals, because
                // the relay keeps no entry in `TerminalCfg.type`.
                if (indiceCommonline != -1)
                {
                    FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline] = Convert.ToByte(cmbType.SelectedValue);
                }
                else
                {
                    FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg);
                }
                PictureBox SelPictBox = (PictureBox)sender;

                // Only the `PictureBox` children of `pnlMainBoard` are cleared. Any highlight left
                // in `pnlExp` by `pcbExL1_Click` stays as it was.
                foreach (Control ctl in pnlMainBoard.Controls)
                {
                    if (ctl is PictureBox)
                        ctl.BackColor = Color.Transparent;
                }
                SelPictBox.BackColor = Color.Crimson;

                // Relay branch: index -1 routes later saves to `RelePrg`. The type combo is fixed
                // to not-used/output and then set to output.
                if (SelPictBox.Tag.ToString() == "R")
                {

                    indiceCommonline = -1;
                    // The arguments map to `IsZona`=false, `IsInput`=false, `IsOut`=true and
                    // `IsNotUsed`=true, giving rows 0 and 2. This makes the "2" chosen next a
                    // value that exists.
                    RiempiComboType(ref cmbType, false, false, true, true);
                    cmbType.SelectedValue = "2";
                    LoadT = true;
                    SetTypeTerminal(true);
                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Zone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg);

                    // The threshold and real-time controls are hidden for both branches. The input
                    // panel is restored to width 341 with `pnlSoglie` at 680, which undoes the
                    // zero width set for compact index 10.
                    pnlSplitterSoglie.Visible = false;
                    pnlSoglie.Visible = false;
                    lblRealTime.Visible = false;
                    btnRealtime.Visible = false;
                    pnlIn.Visible = true;
                    pnlIn.Width = 341;
                    pnlSoglie.Left = 680;
                }
                else
                {
                    pnlSplitterSoglie.Visible = false;
                    pnlSoglie.Visible = false;
                    lblRealTime.Visible = false;
                    btnRealtime.Visible = false;
                    int Value = 0;
                    // If the `Tag` is not an integer, `indiceCommonline` keeps its previous value
                    // and that slot is reloaded.
                    if (int.TryParse(SelPictBox.Tag.ToString(), out Value))
                    {
                        indiceCommonline = Value;
                    }

                    // The type combo must be refilled for the new index before its value is set.
                    // Otherwise the stored type might not be among the rows.
                    SetComboType();
                    // The stored byte is turned into a string to match the string "Indice" column
                    // the combo binds to.
                    cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline]);
                    LoadT = true;
                    SetTypeTerminal(true);

                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
                    // On compact hardware, index 10 shows no input, signal-mask, status,
                    // command-mode or mode panels, and its type cannot be changed. The threshold
                    // panel moves into the space freed by the zero-width input panel.
                    if (isExtCompact)
                    {
                        if (indiceCommonline == 10)
                        {
                            pnlIn.Visible = false;
                            pnlIn.Width = 0;
                            pnlSoglie.Left = pnlIn.Left;
                            pnlSignalMask.Visible = false;
                            pnlTermianlStatus.Visible = false;
                            pnlZoneStatus.Visible = false;
                            pnlPanelStatus.Visible = false;
                            pnlCmdMode.Visible = false;
                            pnlMode.Visible = false;
                            cmbType.Enabled = false;
                        }
                        else
                        {
                            pnlIn.Width = 341;
                            pnlSoglie.Left = 680;
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Handles a click on an expansion picture box. It works like `pcbL1_Click`, but the index
        /// is taken from the expansion number and the `Tag`. It has no relay case and does not
        /// change panel layout.
        /// </summary>
        private void pcbExL1_Click(object sender, EventArgs e)
        {
            try
            {
                // This save runs before indiceCommonline changes. If the relay (-1) was
                // selected last, the form is saved into RelePrg instead of a terminal slot.
                if (indiceCommonline != -1)
                {
                    FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline] = Convert.ToByte(cmbType.SelectedValue);
                }
                else
                {
                    FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg);
                }
                PictureBox SelPictBox = (PictureBox)sender;

                // Only the boxes inside `pnlExp` are un-highlighted.
                foreach (Control ctl in pnlExp.Controls)
                {
                    if (ctl is PictureBox)
                        ctl.BackColor = Color.Transparent;
                }
                SelPictBox.BackColor = Color.Crimson;
                int Value = 0;
                if (int.TryParse(SelPictBox.Tag.ToString(), out Value))
                {
                    // Each expansion block holds 15 slots, starting after main-board index 10. For
                    // example, `indiceExp` 2 with `Tag` "3" gives 15*2+11+3 = 44, which falls in
                    // 41-48, so `SetComboType` offers a zone but no output.
                    indiceCommonline = (15 * indiceExp) + 11 + Value;
                }

                SetComboType();
                LoadT = true;
                // If the `Tag` did not parse and the previous selection was the relay, the index
                // is still -1. Reading `type[-1]` throws, and the catch below ends the handler.
                cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline]);
                SetTypeTerminal(true);

                StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Applies the shared default colours to `pnlMain` and the primary button style to two
        /// buttons, then forces a repaint so the new styling is drawn at once.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewOutG);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLabel1);

            Refresh();
            Invalidate();
        }
        /// <summary>
        /// Sets every label's text from the global string table. The first argument picks a group
        /// (121, 316, 303, 507, 519) and the third picks an entry in it. When a label is assigned
        /// more than once, the later assignment is the one shown.
        /// </summary>
        private void ImpostaLingua()
        {
            lblType.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 101, true);
            lblMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 102, true);
            lblInputGroups.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 104, true);
            lblOutputGroups.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 105, true);
            lblSigForStdby.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 106, true);
            lblSigForPreal.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 107, true);
            lblSigForEW.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 108, true);
            lblSigForAll.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 109, true);
            lblOnActionID.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 110, true);
            lblOffActionID.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 139, true);
            lblPreactiveMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 112, true);
            lblOutDisableMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 114, true);
            lblPostResetFiltered.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 115, true);
            lblFiltered.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 117, true);
            lblUseVerify.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 119, true);
            lblEvaluateAlert.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 120, true);
            lblNoSupervision.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 121, true);
            lblInverted.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 125, true);
            lblTacitabile.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 126, true);
            lblLogOutActivation.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 128, true);
            lblEndurance.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 131, true);
            lblDelay.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 132, true);
            lblFilterTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 133, true);
            lblVericationOffTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 134, true);
            lblVericationChekTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 135, true);
            lblRepeatitionOutput.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 138, true);
            lblImpulsiva.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 143, true);
            lblNoFiltro.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 149, true);
            lblOutputLatched.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 402, true);

            lblInput.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 107, true);
            lblFilter.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 108, true);
            lblOpt.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            lblOutput.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 110, true);
            // `lblOpt` gets the same text as two lines above, and `lblOutadv` shares that entry.
            lblOpt.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            lblOutadv.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);

            lblRealTime.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 104, true);

            lblAlertToSupervise.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 412, true);
            lblAudioZone.Text = StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali, 100, true);

            lblUnlatching.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 100, true);
            lblUnlatchingPrealarm.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 101, true);
            lblShortAsActive.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 102, true);
            lblDetectMissing.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 103, true);
            lblDetectCallPoint.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 104, true);
            lblSwapAlarm.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 105, true);
            lblCorrelationTypeB.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 106, true);
            lblPreAlarmTime.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 107, true);
            lblRecognizeTime.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 108, true);
            lblResetTime.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 109, true);
            lblStandardOxygen.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 110, true);
            lblUnit.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 111, true);
            lblMaxValue.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 112, true);
            lblMinValue.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 113, true);
            lblCmdMode.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 114, true);
            lblTerminalCommands.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 115, true);
            lblGasScale.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 143, true);
            lblFromOutput.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 144, true);
            lblListActivation.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 156, true);
            lblIntermittenze.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 157, true);
            lblNoPullUp.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 158, true);
            lblOutNoSupervision.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 159, true);
            lblFromPanel.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 160, true);
            
            lblAlarm.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 161, true);
            lblPreAlarm.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 162, true);
            lblEarlyWarning.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 163, true);
            lblFault.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 164, true);
            lblDisabled.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 165, true);
            lblDay.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 166, true);
            lblMonitor.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 167, true);
            lblSupervision.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 168, true);
            lblGasAlarm.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 169, true);
            lblMains.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 170, true);
            lblGasOption.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 171, true);
            lblReleSignal.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 172, true);
            lblDialler.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 173, true);
            lblFaultDialler.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 174, true);
            lblSounder.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 175, true);
            // This replaces the id-144 text set earlier, so `lblFromOutput` shows entry 176.
            lblFromOutput.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 176, true);
            
            // This replaces the id-160 text set earlier, so `lblFromPanel` shows entry 153.
            // Entries 153-155 are also the output choices in
            // `RiempiComboCmdMode_T_TerminalCommandsMode`.
            lblFromPanel.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 153, true);
            lblFromTerminal.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 155, true);
            lblFromZone.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 154, true);
        }
        /// <summary>
        /// Lists the first action list's actions for `cb`, after a leading "none" style row keyed
        /// "65535".
        /// </summary>
        private void RiempiAzione(ref ComboBox cb)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            objX = new Object[2]; objX[0] = "65535"; objX[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true); dsX.Tables[0].Rows.Add(objX);
            // Exactly 100 rows are added (keys 0-99) however many actions are defined. Each text
            // is the label plus its one-based number, so i = 4 shows "(5)".
            for (int i = 0; i < 100; i++)
            {
                objX = new Object[2]; objX[0] = i;
                // Actions whose element `What` equals 255 get an extra string from group 300 in
                // front of the label, followed by a space.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255)
                {
                    objX[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                }
                // When no prefix was set, `objX[1]` is null. String concatenation treats null as
                // empty, so the text is just the label and number.
                objX[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label + " (" + System.Convert.ToString(i + 1) + ")";
                dsX.Tables[0].Rows.Add(objX);
            }
            cb.DataSource = dsX.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Fills the type combo with a subset of four fixed choices, always in key order: 0 not
        /// used, 1 input, 2 output, 3 zone. Each flag adds one row.
        /// </summary>
        private void RiempiComboType(ref ComboBox cb, bool IsZona, bool IsInput, bool IsOut, bool IsNotUsed)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            // The integer keys are stored in a `String` column, so they are held as "0".."3". This
            // is why callers can set `SelectedValue` with a string and read it back with
            // `Convert.ToByte`.
            if (IsNotUsed)
            {
                objX[0] = 0; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 116, true); dsX.Tables[0].Rows.Add(objX);
            }
            if (IsInput)
            {
                objX = new Object[2]; objX[0] = 1; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 117, true); dsX.Tables[0].Rows.Add(objX);
            }
            if (IsOut)
            {
                objX = new Object[2]; objX[0] = 2; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 145, true); dsX.Tables[0].Rows.Add(objX);
            }
            if (IsZona)
            {
                objX = new Object[2]; objX[0] = 3; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 118, true); dsX.Tables[0].Rows.Add(objX);
            }
            cb.DataSource = dsX.Tables[0];
            // Selecting index 0 needs at least one row. Every call in this document passes
            // `IsNotUsed` true, so row 0 is always there.
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Fills the mode combo. Input with zone gives key 0, plus keys 1 and 4 for zone-capable
        /// indexes. Input without zone gives keys 2, 3 and 5-9. Output adds keys 10-16. With
        /// `IsInput` and `IsOut` both false the table is empty, and setting `SelectedIndex` to 0 on
        /// an empty combo throws.
        /// </summary>
        private void RiempiComboMode(ref ComboBox cb, bool IsInput, bool IsOut, bool IsZona)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            if (IsInput)
            {
                if (IsZona)
                {
                    objX = new Object[2]; objX[0] = 0; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 137, true); dsX.Tables[0].Rows.Add(objX);
                    // These ranges are the same zone-capable blocks used in `SetComboType`. For
                    // example, index 12 yields keys 0, 1, 4, while index 20 yields only key 0.
                    if ((indiceCommonline >= 11))
                    {
                        Boolean cond = false;
                        if (indiceCommonline <= 18 && indiceCommonline >= 11)
                        {
                            cond = true;
                        }
                        else if (indiceCommonline <= 33 && indiceCommonline >= 26)
                        {
                            cond = true;
                        }
                        else if (indiceCommonline <= 48 && indiceCommonline >= 41)
                        {
                            cond = true;
                        }
                        else if (indiceCommonline <= 63 && indiceCommonline >= 56)
                        {
                            cond = true;
                        }

                        if (cond)
                        {
                            objX = new Object[2]; objX[0] = 1; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 138, true); dsX.Tables[0].Rows.Add(objX);
                            objX = new Object[2]; objX[0] = 4; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 139, true); dsX.Tables[0].Rows.Add(objX);
                        }
                    }
                    else if ((indiceCommonline <= 7))
                    {
                        // This also covers index -1 and 0-7. Indexes 8-10 fall through both tests
                        // and keep only key 0.
                        objX = new Object[2]; objX[0] = 1; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 138, true); dsX.Tables[0].Rows.Add(objX);
                        objX = new Object[2]; objX[0] = 4; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 139, true); dsX.Tables[0].Rows.Add(objX);
                    }
                }
                else
                {
                    // Keys 4 and 0/1 are never added in this branch, so key 4 appears only with
                    // zone input.
                    objX = new Object[2]; objX[0] = 2; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 119, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 3; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 120, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 5; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 121, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 6; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 122, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 7; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 123, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 8; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 124, true); dsX.Tables[0].Rows.Add(objX);
                    objX = new Object[2]; objX[0] = 9; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 125, true); dsX.Tables[0].Rows.Add(objX);
                }
            }
            // Output keys start at 10 so they never clash with the input keys 0-9 when both flags
            // are set.
            if (IsOut)
            {
                objX = new Object[2]; objX[0] = 10; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 146, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 11; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 147, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 12; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 148, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 13; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 149, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 14; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 150, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 15; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 151, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 16; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 152, true); dsX.Tables[0].Rows.Add(objX);
            }
            cb.DataSource = dsX.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Fills the command-mode combo with three rows keyed 0-2. `DisableInput` takes priority
        /// and uses entries 126-128. Otherwise `IsOut` uses entries 153-155. With both flags false
        /// the table is empty and selecting index 0 throws.
        /// </summary>
        private void RiempiComboCmdMode_T_TerminalCommandsMode(ref ComboBox cb, bool DisableInput, bool IsOut)
        {
            DataSet dsX = new DataSet();
            dsX.Tables.Add();
            DataColumn colKeyX = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colValueX = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsX.Tables[0].Columns.Add(colKeyX);
            dsX.Tables[0].Columns.Add(colValueX);
            Object[] objX = new Object[2];
            if (DisableInput)
            {
                objX = new Object[2]; objX[0] = 0; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 126, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 1; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 127, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 2; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 128, true); dsX.Tables[0].Rows.Add(objX);
            }
            else if (IsOut)
            {
                // These are the same string entries 153, 154 and 155 that label `lblFromPanel`,
                // `lblFromZone` and `lblFromTerminal`.
                objX = new Object[2]; objX[0] = 0; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 153, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 1; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 154, true); dsX.Tables[0].Rows.Add(objX);
                objX = new Object[2]; objX[0] = 2; objX[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 155, true); dsX.Tables[0].Rows.Add(objX);
            }
            cb.DataSource = dsX.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
