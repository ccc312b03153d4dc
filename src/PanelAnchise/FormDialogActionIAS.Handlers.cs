/*
 * Reacts to the user's choices in the action-editing dialog and lays out its controls to match.
 * When an action type is committed in cmbWhat, the controls return to a base layout, the cluster
 * and panel combos are resolved to byte indices into _Ram_Globale.LanCluster and its Nodo array,
 * and one branch keyed by the selected value shows, hides and refills the target controls. For the
 * dialer action, a later pick in cmbActionSilence reshapes the controls again from the Tipo of the
 * chosen phone entry. A zone grid maps its rows to bits of the action's ZonesMask and writes them
 * straight back on its own OK button, while the rest of the action is saved by FormToStruct only
 * when btnAvanti is pressed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#region Hardware
#endregion
namespace PanelAnchise
{
    public partial class FormDialogActionIAS : Form
    {
        #region ComboBoxSelectionCommintend

        #region _For_Combo_cmbWhat_SelectionChangeCommitted


        /// <summary>
        /// Runs on every committed cmbWhat change: base layout first, then cluster and panel
        /// resolution, then one if/else chain on SelectedValue.ToString(). A value with no branch
        /// keeps the base layout. The branches compare decimal strings, so the combo's value member
        /// must give exactly "0", "1", … "20" or "255".
        /// </summary>
        private void cmbWhat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The label text is reset on every call because branch 14 may swap it for another
            // string further down; without this reset the swapped text would carry over to other
            // actions.
            lblActionSilence.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true);
            #region Reset_Form

            // This is the base layout. Each branch below only overrides what differs, so any
            // control a branch leaves alone keeps this state. Enabled flags are not part of this
            // reset.
            lblFor.Visible = false;
            cmbFor.Visible = false;
            nudFor.Visible = false;
            pnlZoneMask.Visible = false;
            nudFor.Visible = true;
            cmbEventCode.Visible = false;
            lblEventCode.Visible = false;
            cmbPuntoStart.Visible = true;
            cmbBlock.Visible = true;
            cmbCommonLine.Visible = true;
            lblHow.Visible = true;
            lblPuntoStart.Visible = true;
            #endregion

            // Both start at 0. With no selection in a combo they stay 0, and PANEL is then
            // replaced by _A[1] further down.
            byte CLUSTER = 0; byte PANEL = 0;

            #region Resettaggio_pannello_e_cluster

            // The "?." guards a null SelectedValue: none of the string tests match, the final null
            // check skips the conversion and PANEL stays 0. Convert.ToByte throws for a
            // non-numeric string or for a value above 255.
            if (cmbPanel.SelectedValue?.ToString() == "0") { PANEL = 0; }
            else if (cmbPanel.SelectedValue?.ToString() == "255") { PANEL = 255; }
            else { if (cmbPanel.SelectedValue != null) PANEL = Convert.ToByte(cmbPanel.SelectedValue.ToString()); }


            // Same special values as for the panel, "0" being the current cluster, but any other
            // value is a cluster number from the combo, not an array index.
            if (cmbCluster.SelectedValue?.ToString() == "0") { CLUSTER = Convert.ToByte(_A[0]); }
            else if (cmbCluster.SelectedValue?.ToString() == "255") { CLUSTER = 255; }
            else
            {
                // With a null SelectedValue, CLUSTER stays 0 and indiceClusterFromCombo returns
                // _A[0] through its own null branch.
                if (cmbCluster.SelectedValue != null) CLUSTER = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                // Example: a combo value of "3" gives CLUSTER 3, which becomes the index of the
                // first present LanCluster slot whose MyCluster is 3, for instance slot 1. If no
                // slot matches, the result is 0.
                CLUSTER = indiceClusterFromCombo(CLUSTER);
            }
            #endregion

            // A panel of 0, whether chosen or left from no selection, is replaced by _A[1]. 255 is
            // kept and branch 14 checks for it before indexing Nodo.
            if (PANEL == 0) PANEL = Convert.ToByte(_A[1]);
            if (cmbWhat.SelectedValue.ToString() == "255")
            {
                // Value "255" configures nothing: pnlOnFF(false) is called and only the
                // action-silence pair is hidden.
                pnlOnFF(false);
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;
            }//Non fa niente
            else if (cmbWhat.SelectedValue.ToString() == "0")
            {
                pnlOnFF(true);
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;
                // The block combo must be filled before CaricaCommonLine, because CaricaCommonLine
                // is given cmbBlock.SelectedValue.ToString(). The order of these calls therefore
                // decides which common lines are loaded.
                riempiComboBlock_0(ref cmbBlock, CLUSTER, PANEL);
                riempiComboHow(ref cmbHow, "0");
                riempiComboHow(ref cmbFor, "For");
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), CLUSTER, PANEL);
                lblFor.Visible = true;
                cmbFor.Visible = true;
                nudFor.Visible = true;
                nudFor.Enabled = false;
                // For is pinned to "65535" with the numeric box at 0, and both are disabled so the
                // user cannot change them for this action. The selection only takes if cmbFor
                // holds a "65535" row after the "For" fill.
                cmbFor.SelectedValue = "65535";
                nudFor.Value = 0;
                cmbFor.Enabled = false;
                nudFor.Enabled = false;
                cmbPuntoStart.Visible = true;
            }//Attiva/Disattiva/Inizio/Fine/Locale/Generale
            else if (cmbWhat.SelectedValue.ToString() == "1")
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "1", CLUSTER, PANEL);
            }//Silenzia buzzer
            else if (cmbWhat.SelectedValue.ToString() == "2")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }//Tacita buzzer
            else if (cmbWhat.SelectedValue.ToString() == "3")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }//Disattiva effetto
            else if (cmbWhat.SelectedValue.ToString() == "4")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                riempiComboBlock_0(ref cmbBlock, CLUSTER, PANEL);
                // Block is preselected to "POINT" and locked before the common lines are loaded,
                // so CaricaCommonLine receives "POINT". The selection sticks only if
                // riempiComboBlock_0 supplied that value.
                cmbBlock.SelectedValue = "POINT";
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), CLUSTER, PANEL);
                riempiComboHow(ref cmbHow, "4");
                cmbPuntoStart.Visible = true;
            }//Alimenta uscita
            else if (cmbWhat.SelectedValue.ToString() == "5")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                // The block list comes from riempiComboBlock_5 here, and CaricaCommonLine is not
                // called. cmbCommonLine therefore keeps whatever rows it already held.
                riempiComboBlock_5(ref cmbBlock, CLUSTER, PANEL);
                cmbHow.Enabled = true;
                cmbPuntoStart.Visible = true;
                riempiComboHow(ref cmbHow, "5");
            }//Seleziona modalità
            else if (cmbWhat.SelectedValue.ToString() == "6")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }//Forza pannello non manutenzione
            else if (cmbWhat.SelectedValue.ToString() == "7")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }//Forza pannello in manutenzione
            else if (cmbWhat.SelectedValue.ToString() == "8")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }//Setta pannello in standby
            else if (cmbWhat.SelectedValue.ToString() == "9")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                // The block list comes from riempiComboBlock_9 and the common lines follow its
                // current selection. How is hidden because this action needs no mode.
                riempiComboBlock_9(ref cmbBlock, CLUSTER, PANEL);
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), CLUSTER, PANEL);
                cmbHow.Visible = false;
                lblHow.Visible = false;
                cmbPuntoStart.Visible = true;
            }//Attiva inibizione ricezione eventi
            else if (cmbWhat.SelectedValue.ToString() == "10")
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "10", CLUSTER, PANEL);
            }//Silenzia buzzer di pannello
            else if (cmbWhat.SelectedValue.ToString() == "11")
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "11", CLUSTER, PANEL);
            }//Tacita buzzer di pannello
            else if (cmbWhat.SelectedValue.ToString() == "12")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                riempiComboBlock_0(ref cmbBlock, CLUSTER, PANEL);
                cmbBlock.SelectedValue = "POINT";
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), CLUSTER, PANEL);
                cmbHow.Visible = false;
                lblHow.Visible = false;
                cmbPuntoStart.Visible = true;
            }//Disattiva uscita
            else if (cmbWhat.SelectedValue.ToString() == "13")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                riempiComboBlock_0(ref cmbBlock, CLUSTER, PANEL);
                // Same pattern as the "POINT" branches but locked to "ZONE". The start-point pair
                // is hidden, and How is filled with key "13".
                cmbBlock.SelectedValue = "ZONE";
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), CLUSTER, PANEL);
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                lblPuntoStart.Visible = false;
                riempiComboHow(ref cmbHow, "13");
            }//Attiva On/Off pannello
            else if (cmbWhat.SelectedValue.ToString() == "14")//Dialer
            {
                // Dialer: the action-silence list replaces the block, common line and start point,
                // and For is filled with the code formats.
                pnlOnFF(true);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "14", CLUSTER, PANEL);
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                riempiComboHow(ref cmbHow, "14");
                riempiComboHow(ref cmbFor, "ForCODE");
                cmbFor.SelectedValue = "CONTACTID";
                // In WinForms, setting SelectedValue from code does not raise
                // SelectionChangeCommitted, so the handler is called by hand to update whatever
                // depends on the chosen format.
                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                cmbFor.Visible = true;
                nudFor.Visible = false;
                cmbEventCode.Visible = true;
                lblEventCode.Visible = true;
                // The model lookup runs only when neither byte is 255, since both are used
                // directly as array indices.
                if (CLUSTER != 255 && PANEL != 255)
                {
                    // When the panel's MODELLO is neither "PRAESIDIA" nor "PRAESIDIA-ULTRA", the
                    // format, mode and event-code controls are hidden and the action-silence label
                    // is switched to another string. The reset at the top of the next call undoes
                    // this.
                    if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        lblFor.Visible = false;
                        lblHow.Visible = false;
                        cmbHow.Visible = false;
                        cmbFor.Visible = false;
                        cmbEventCode.Visible = false;
                        lblEventCode.Visible = false;
                        lblActionSilence.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 142, true);//Numero di telefono
                    }
                }
            }
            else if (cmbWhat.SelectedValue.ToString() == "15")
            {
                pnlOnFF(true);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "15", CLUSTER, PANEL);
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                riempiComboHow(ref cmbHow, "15");
                riempiComboHow(ref cmbFor, "ForCODE");
                // Same layout as branch 14 but preselects "SIA-IP". There is no model check here,
                // so the code controls stay visible for every panel model.
                cmbFor.SelectedValue = "SIA-IP";
                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                cmbFor.Visible = true;
                nudFor.Visible = false;
                cmbEventCode.Visible = true;
                lblEventCode.Visible = true;
            }//Dialer test;
            else if (cmbWhat.SelectedValue.ToString() == "16")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                // How and For get the keys "16-IDX" and "16-FOR". Both For controls are re-enabled
                // because Enabled is not part of the base reset and branch 0 may have disabled
                // them earlier.
                riempiComboHow(ref cmbHow, "16-IDX");
                riempiComboHow(ref cmbFor, "16-FOR");
                cmbHow.Visible = true;
                lblHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                cmbEventCode.Visible = false;
                cmbFor.Visible = true;
                lblFor.Visible = true;
                cmbFor.Enabled = true;
                nudFor.Enabled = true;
            }//Centrale CLASSCTRL
            else if (cmbWhat.SelectedValue.ToString() == "17")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                // The block list comes from riempiComboBlock_17 with the resolved indices, and the
                // zone-mask panel is shown in place of the common line and start point.
                riempiComboBlock_17(ref cmbBlock, CLUSTER, PANEL);
                riempiComboHow(ref cmbHow, "17-HOW");
                pnlZoneMask.Visible = true;
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = true;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = true;
                lblLoop.Visible = false;
                cmbEventCode.Visible = false;
                cmbFor.Visible = false;
                cmbFor.Enabled = true;
                nudFor.Visible = false;
            }//Parti
            else if (cmbWhat.SelectedValue.ToString() == "18")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                // riempiComboBlock_18 is given 0 and 0 rather than the resolved CLUSTER and PANEL,
                // so its list does not follow the cluster and panel combos.
                riempiComboBlock_18(ref cmbBlock, 0, 0);
                riempiComboHow(ref cmbHow, "18-HOW");
                pnlZoneMask.Visible = false;
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = true;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = true;
                lblLoop.Visible = false;
                cmbEventCode.Visible = false;
                cmbFor.Visible = true;
                cmbFor.Enabled = true;
                nudFor.Visible = false;
            }//Programmi
            else if (cmbWhat.SelectedValue.ToString() == "19")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
                riempiComboHow(ref cmbHow, "19-HOW");
                riempiComboHow(ref cmbFor, "19-IDX");
                // Like branch 17 it shows the zone-mask panel, but it has no block combo. How and
                // For are filled with the keys "19-HOW" and "19-IDX".
                pnlZoneMask.Visible = true;
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                cmbEventCode.Visible = false;
                cmbFor.Visible = true;
                cmbFor.Enabled = true;
                nudFor.Visible = false;
            }//Panic
            else if (cmbWhat.SelectedValue.ToString() == "20")
            {//Attiva Remoto

                // Only the action-silence list stays visible, filled with key "20". Every target
                // and format control is hidden.
                pnlOnFF(true);
                cmbActionSilence.Visible = true;
                lblActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "20", CLUSTER, PANEL);
                cmbHow.Visible = false;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                cmbEventCode.Visible = false;
                cmbFor.Visible = false;
            }
            // Each label is placed 83 pixels (70 + 13) below the Top of its combo, so a cmbHow at
            // Top 120 puts lblHow at 203. This runs after every branch, including "255".
            lblHow.Top = cmbHow.Top + 70 + 13;
            lblEventCode.Top = cmbEventCode.Top + 70 + 13;
            lblFor.Top = cmbFor.Top + 70 + 13;
        }
        /// <summary>
        /// Two fixed layouts: p = 0 shows the block, common line and start point and hides
        /// everything else, while p = 1 shows only the action-silence pair. Any other value changes
        /// nothing.
        /// </summary>
        public void pnlOnFF_Visibilità(int p)
        {
            if (p == 0)
            {
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;
                cmbBlock.Visible = true;
                lblBlock.Visible = true;
                lblLoop.Visible = true;
                cmbCommonLine.Visible = true;
                cmbPuntoStart.Visible = true;
                lblPuntoStart.Visible = true;
                cmbHow.Visible = false;
                lblHow.Visible = false;
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                lblEventCode.Visible = false;
                cmbEventCode.Visible = false;
            }
            else if (p == 1)
            {
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                cmbBlock.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                cmbCommonLine.Visible = false;
                cmbPuntoStart.Visible = false;
                lblPuntoStart.Visible = false;
                cmbHow.Visible = false;
                lblHow.Visible = false;
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                lblEventCode.Visible = false;
                cmbEventCode.Visible = false;
            }
        }
        /// <summary>
        /// Maps a cluster number to the LanCluster index by scanning up to 20 slots and taking the
        /// first present one whose MyCluster, read from the node RiempiComboCluster used, matches.
        /// 255 stays 255, a combo value of "0" gives _A[0], and no match gives 0.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte CLUSTER = 0;
            // The cluster argument is only compared against MyCluster. The combo's own selection
            // decides between scanning and falling back to _A[0].
            if (cluster != 255)
            {
                if (cmbCluster.SelectedValue != null)
                {
                    if (cmbCluster.SelectedValue.ToString() != "0")
                    {
                        for (byte j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++)
                        {
                            if (_Ram_Globale.LanCluster[j].IsPresente)
                            {

                                // A negative node index skips the slot, so clusters without a
                                // resolvable node are never matched.
                                int indiceNodo = FormDialogAction.IndiceNodoCluster(_Ram_Globale, j);
                                if (indiceNodo >= 0 && cluster == _Ram_Globale.LanCluster[j].NetworkPrg[indiceNodo].MyCluster)
                                {
                                    CLUSTER = j;
                                    break;
                                }
                            }
                        }
                    }
                    else CLUSTER = Convert.ToByte(_A[0]);
                }
                else
                {
                    CLUSTER = Convert.ToByte(_A[0]);
                }
            }
            else CLUSTER = 255;
            return CLUSTER;
        }
        #endregion

        #endregion

        #region Funzioni form e colori
        /// <summary>
        /// The cluster combo is filled first because indiceClusterFromCombo reads
        /// cmbCluster.SelectedValue. cmbWhat is filled with the resolved indices, and only then
        /// does StructToForm load action IndexAction into the controls.
        /// </summary>
        private void FormDialogQuestion_Load(object sender, EventArgs e)
        {
            RiempiComboCluster(ref cmbCluster);
            byte CLUSTER = Convert.ToByte(_A[0]);
            // Here _A[0] itself is the number being looked up. It is matched against MyCluster
            // only when the combo's selection is not "0"; otherwise _A[0] comes back unchanged.
            CLUSTER = indiceClusterFromCombo(CLUSTER);
            byte PANEL = Convert.ToByte(_A[1]);
            riempiComboWhat(ref cmbWhat, CLUSTER, PANEL);
            StructToForm(IndexAction);
        }
        public void ImpostaGrafica()
        {
            // Default colours and styles are applied, then Refresh and Invalidate force a repaint
            // with them.
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAvanti);
            AnchiseGraphics.SetDefaultTable(dgZone,true,false);

            this.Refresh();
            this.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // FormToStruct is not called here, so control edits are dropped. A zone mask already
            // written by btnOk_Click stays in _Ram_Globale, because that handler writes directly
            // into it.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnIndietro_Click(object sender, EventArgs e)
        {
            StatoCurrent--;
        }
        private void btnAvanti_Click(object sender, EventArgs e)
        {
                FormToStruct(IndexAction);//Il ram viene aggiornato solo qua
                Close();
        }
        #endregion

        private void FormDialogQuestion_Shown(object sender, EventArgs e)
        {

        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// Reacts only while action "14" is selected. It resolves cluster and panel the same way as
        /// the cmbWhat handler, then picks a layout from the Tipo of the chosen NumTel entry: 0
        /// gives SIA-IP, 1 gives CONTACTID, 2 a voice-message list, 3 an SMS list, and any other
        /// value hides the format controls.
        /// </summary>
        private void cmbActionSilence_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() == "14")
            {
                
                byte PANEL = 0; byte CLUSTER = 0;
                if (cmbPanel.SelectedValue.ToString() == "0") { PANEL = 0; }
                else if (cmbPanel.SelectedValue.ToString() == "255") { PANEL = 255; }
                else { if (cmbPanel.SelectedValue != null) PANEL = Convert.ToByte(cmbPanel.SelectedValue.ToString()); }


                if (cmbCluster.SelectedValue.ToString() == "0") { CLUSTER = Convert.ToByte(_A[0]); }
                else if (cmbCluster.SelectedValue.ToString() == "255") { CLUSTER = 255; }
                else
                {
                    if (cmbCluster.SelectedValue != null) CLUSTER = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    CLUSTER = indiceClusterFromCombo(CLUSTER);
                }

                if (PANEL == 0) PANEL = Convert.ToByte(_A[1]);
                // The layout changes only for a real cluster and panel whose MODELLO is not
                // "PRAESIDIA". Otherwise the controls are left as the cmbWhat handler set them.
                if (CLUSTER != 255 && PANEL != 255)
                {
                    if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].MODELLO != "PRAESIDIA")
                    {
                        byte Canguretto = 0;
                        // The selected value becomes the index into NumTel. A value that does not
                        // parse as a byte leaves every control unchanged.
                        if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out Canguretto))
                        {
                        if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].DialerCompact.NumTel[Canguretto].Tipo == 0)
                        {
                            riempiComboHow(ref cmbHow, "14");
                            riempiComboHow(ref cmbFor, "ForCODE");
                            cmbFor.SelectedValue = "SIA-IP";
                            // This is called by hand because assigning SelectedValue in code does
                            // not raise SelectionChangeCommitted.
                            cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                            lblHow.Visible = true;
                            cmbHow.Visible = true;
                            cmbFor.Visible = true;
                            // For is disabled because the phone entry's Tipo already fixes the
                            // code format.
                            cmbFor.Enabled = false;
                            cmbEventCode.Visible = true;
                            lblEventCode.Visible = true;
                            lblFor.Visible = false;
                            nudFor.Visible = false;

                        }
                        else if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].DialerCompact.NumTel[Canguretto].Tipo == 1)
                        {
                            riempiComboHow(ref cmbHow, "14");
                            riempiComboHow(ref cmbFor, "ForCODE");
                            cmbFor.SelectedValue = "CONTACTID";
                            cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                            lblHow.Visible = true;
                            cmbHow.Visible = true;
                            cmbFor.Visible = true;
                            cmbFor.Enabled = false;
                            cmbEventCode.Visible = true;
                            lblEventCode.Visible = true;
                            lblFor.Visible = false;
                            nudFor.Visible = false;
                        }
                        else if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].DialerCompact.NumTel[Canguretto].Tipo == 2)
                        {
                            riempiComboHow(ref cmbHow, "14");
                            // For Tipo 2, cmbFor lists the panel's voice messages instead of code
                            // formats. The For label gets its own string, and the event-code
                            // controls are hidden.
                            riempiComboForSmsVoice(ref cmbFor, "VOICE", CLUSTER, PANEL);
                            lblHow.Visible = true;
                            cmbHow.Visible = true;
                            cmbFor.Visible = true;
                            cmbFor.Enabled = true;
                            cmbEventCode.Visible = false;
                            lblEventCode.Visible = false;
                            lblFor.Visible = true;
                            lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 166, true);
                            nudFor.Visible = false;
                        }
                        else if (_Ram_Globale.LanCluster[CLUSTER].Nodo[PANEL].DialerCompact.NumTel[Canguretto].Tipo == 3)
                        {
                            riempiComboHow(ref cmbHow, "14");
                            // For Tipo 3, cmbFor lists the SMS entries in the same way, under a
                            // different label string.
                            riempiComboForSmsVoice(ref cmbFor, "SMS", CLUSTER, PANEL);
                            lblHow.Visible = true;
                            cmbHow.Visible = true;
                            cmbFor.Visible = true;
                            cmbFor.Enabled = true;
                            cmbEventCode.Visible = false;
                            lblEventCode.Visible = false;
                            lblFor.Visible = true;
                            lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 165, true);
                            nudFor.Visible = false;
                        }
                        else
                        {
                            // Any Tipo other than 0 to 3 leaves only the action-silence selection
                            // visible.
                            lblHow.Visible = false;
                            cmbHow.Visible = false;
                            cmbFor.Visible = false;
                            cmbEventCode.Visible = false;
                            lblEventCode.Visible = false;
                            lblFor.Visible = false;
                            nudFor.Visible = false;
                        }
                        }
                        
                        
                    }
                }
            }
        }
        /// <summary>
        /// Builds a two-column table, Valore and Descrizione, with one row per Sms entry or per
        /// Message_Head entry. Each value is the array index and each description is the entry's
        /// Label, so three SMS entries give values "0", "1" and "2". Any other What gives an empty
        /// table.
        /// </summary>
        public void riempiComboForSmsVoice(ref ComboBox cmb, string What, byte Cluster, byte Panel)//SMS  VOICE
        {
            DataSet DV = new DataSet();
            DV.Tables.Add();
            DataColumn DC3 = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn DC2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            DV.Tables[0].Columns.Add(DC3);
            DV.Tables[0].Columns.Add(DC2);
            object[] D = new object[2];
            if(What=="SMS")
            {
                for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms.Length; i++)
                {
                    D = new object[2];
                    // An int goes into a String column; DataTable converts it, so the value member
                    // yields strings such as "0".
                    D[0] = i;
                    D[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[i].Label;
                    DV.Tables[0].Rows.Add(D);
                }
            }
            else if(What=="VOICE")
            {
                for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head.Length; i++)
                {
                    D = new object[2];
                    D[0] = i;
                    D[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].Label;
                    DV.Tables[0].Rows.Add(D);
                }
            }
                // The data source is replaced on each call, so the combo's earlier rows are
                // discarded.
                cmb.DataSource = DV.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
        private void btnEvacZonesMask_Click(object sender, EventArgs e)
        {
            // The grid is loaded from the mask stored in _Ram_Globale, not from the dialog
            // controls, then the zone panel is shown.
            StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[IndexAction].ActionElement.ZonesMask);
            pnlZoneAudio.Visible = true;
        }



        #region AudioZompe

        public void StructToZoneAudio(byte[] ZoneMask)
        {
            // Row i maps to byte i / 8, bit i - 8 * (i / 8); row 13, for example, maps to byte 1,
            // bit 5. ZoneMask must hold at least one byte per eight rows.
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte ArraY = 0;
                ArraY = Convert.ToByte(i / 8);
                // The on/off state lives in the cell Tag as a "True" or "False" string. The image
                // only mirrors it: imageList2 index 1 is shown for on and index 0 for off.
                dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(ZoneMask[ArraY], Convert.ToByte(i - (ArraY * 8))).ToString();
                bool a = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (a) dgZone.Rows[i].Cells[1].Value = imageList2.Images[1];
                else dgZone.Rows[i].Cells[1].Value = imageList2.Images[0];
            }
        }
        public void AudioZoneToStruct(ref byte[] ZoneMask)
        {
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte ArraY = Convert.ToByte(i / 8);
                // This is the inverse of StructToZoneAudio, using the same byte and bit mapping.
                // Bytes past (RowCount - 1) / 8 are not touched.
                ZoneMask[ArraY] = AnchiseFunction.SetBit(ZoneMask[ArraY], Convert.ToByte(i - (ArraY * 8)), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
            }

        }
        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            // Each click flips every row to the opposite of isZoneSelected. The button image index
            // follows it: 1 when selected, 0 when not.
            isZoneSelected = !isZoneSelected;
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();
                bool a = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (a) dgZone.Rows[i].Cells[1].Value = imageList2.Images[1];
                else dgZone.Rows[i].Cells[1].Value = imageList2.Images[0];
            }
        }
        /// <summary>
        /// Sets isZoneSelected to true if any row is on, so the next select-all click clears every
        /// row instead of setting them all. A Tag that does not convert to a bool counts as off,
        /// because the exception is swallowed.
        /// </summary>
        private void CheckSelected()
        {
            isZoneSelected = false;
            foreach (DataGridViewRow row in dgZone.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(row.Cells[1].Tag)) { isZoneSelected = true; break; }
                }
                catch (Exception) { }
            }
        }
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Header clicks (RowIndex -1) and clicks on the label column are ignored.
            // CheckSelected still runs after every click.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                bool isOn = Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells[1].Tag.ToString());
                isOn = !isOn;
                if (isOn) dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList2.Images[1];
                else dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList2.Images[0];
                dgv.Rows[e.RowIndex].Cells[1].Tag = isOn.ToString();
            }
            CheckSelected();
        }
        /// <summary>
        /// Column 0 holds the zone labels. Because i is 1, the loop adds exactly one image column;
        /// its width is first set to 40 and then to 30. numZone rows are added, labelled from
        /// AudioZone of the _A[0], _A[1] node, and every image-cell Tag starts at "false". numZone
        /// must not exceed AudioZone's length.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            dg.Columns.Clear();
            dg.Columns.Add("ZoneAudio", "ZoneAudio");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 205;
            int i = 1;//NumEffects
            for (int e = 0; e < i; e++)
            {
                DataGridViewImageColumn dgc = new DataGridViewImageColumn();
                dgc.HeaderText = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true) + " " + e.ToString();
                dgc.Width = 40;
                dgc.Image = imageList2.Images[0];
                dgc.Tag = "false";
                dg.Columns.Add(dgc);
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }
            dg.ColumnHeadersVisible = false;

            for (int j = 0; j < numZone; j++)
            {
                dg.Rows.Add();
                dg.Rows[j].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[j].Label;
                for (int k = 0; k < i; k++)
                {
                    dg.Rows[j].Cells[k + 1].Tag = "false";
                }
            }
            // Sorting is turned off on both columns so that row order stays equal to zone order,
            // which the bit mapping depends on.
            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1) dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlZoneAudio.Visible = false;
            // The grid is written straight into the stored action's ZonesMask, independently of
            // btnAvanti and FormToStruct.
            AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[IndexAction].ActionElement.ZonesMask);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides the panel without writing. The grid keeps its edits until the next
            // btnEvacZonesMask click reloads it from the mask.
            pnlZoneAudio.Visible = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the container of designer-created components before the base Form
                // cleanup runs.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
