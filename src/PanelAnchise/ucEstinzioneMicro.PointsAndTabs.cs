#pragma warning disable CA1416

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucEstinzioneMicro : UserControl
    {
        public int numBlock(string tipo, byte commonlineIvalue)
        {
            int c = 0;

            if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
            {
                c = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
            {
                c = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_L_TERM);
            }

            else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM && commonlineIvalue < AnchiseFunction.BLOCK_CONV_EXP_BASE)
            {
                c = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_T_TERM);
            }

            return c;
        }

        public string tipoBlock(int block, byte commonlineIvalue)
        {
            string c = "";

            if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
            {
                c = "NAC";
            }
            else if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
            {
                c = "LINE";
            }

            else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM)
            {
                c = "TERMINALI";
            }

            return c;
        }

        //------------------------------------------------------------
        //AGGIUNGGI PUNTO ALLA GRIGLIA
        //------------------------------------------------------------
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            if ((cmbCommonLine.SelectedIndex <= 0 || cmbAzione.SelectedIndex <= 0) || cmbCommonLine.SelectedIndex <= 0)
            {
                lblErrorPoint.Visible = true;
                lblMaxPoint.Visible = false;
            }
            else if (dgPointToExt.RowCount == 20)
            {
                lblMaxPoint.Visible = true;
                lblErrorPoint.Visible = false;
            }
            else
            {
                lblErrorPoint.Visible = false;
                lblMaxPoint.Visible = false;

                if (cmbCommonLine.SelectedValue != null && Convert.ToInt32(cmbAzione.SelectedValue) >= 0)
                {
                    if (cmbCommonLine.SelectedValue != null)
                    {
                        if (dgPointToExt.RowCount <= 20)
                        {
                            byte bPresente = 0;
                            int iComm = 0, iPoint = 0;
                            if (!byte.TryParse(Convert.ToString(cmbCommonLine.SelectedValue), out var temp))
                            {
                                return;
                            }
                            bPresente = temp;

                            if (!int.TryParse(Convert.ToString(cmbNum.SelectedValue), out var temp1))
                            {
                                return;
                            }
                            iPoint = temp1;

                            if (!int.TryParse(Convert.ToString(cmbAzione.SelectedValue), out var temp2))
                            {
                                return;
                            }
                            iComm = temp2;

                            dgPointToExt.Rows.Add(1);

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value =
                                cmbCommonLine.SelectedValue;

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["CommonLine"].Value =
                                numBlock(cmbOperandi.SelectedValue.ToString(), Convert.ToByte(cmbCommonLine.SelectedValue));

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Block"].Value =
                                Convert.ToInt32(cmbCommonLine.SelectedValue);

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Indice"].Value =
                                Convert.ToInt32(cmbNum.SelectedValue);

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Azione"].Value =
                                Convert.ToInt32(cmbAzione.SelectedValue);

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescAzione"].Value =
                                Convert.ToString(cmbAzione.Text);

                            string desccommon = "";
                            string descIndex = "";
                            DescCommonline(cmbOperandi.SelectedValue.ToString(), Convert.ToByte(cmbCommonLine.SelectedValue),
                                Convert.ToByte(cmbNum.SelectedValue), ref desccommon, ref descIndex);

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescCommon"].Value =
                                desccommon;

                            dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescIndice"].Value =
                                descIndex;
                        }
                    }
                }
            }
        }

        //------------------------------------------------------------
        //CANCELLA PUNTO DALLA GRIGLIA
        //------------------------------------------------------------
        private void btnDelPoint_Click(object sender, EventArgs e)
        {
            int irow = -1;
            foreach (DataGridViewRow row in dgPointToExt.SelectedRows)
            {
                irow = row.Index;
                break;
            }
            if (irow >= 0) dgPointToExt.Rows.Remove(dgPointToExt.Rows[irow]);

            dgPointToExt.ClearSelection();
        }

        // GESTIONE ESTINZIONE UNA IO
        //------------------------------------------------------------
        //SALVA DATI IN RAM RAS
        //------------------------------------------------------------
        public void FormToUnaIO()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.Flag.UseConfirm =
                Convert.ToByte(ckbUseConfirm.Checked);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime =
                Convert.ToUInt16(nudAfterCheckWaitTime.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterExtWaitTime =
                Convert.ToUInt16(nudAfterExtWaitTime.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime =
                Convert.ToUInt16(nudValveTime.Value);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG4);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG5);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG6);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG7);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG8);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExternalStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByFault);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupToExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExt);

            AnchiseGraphics.SetDefaultTable(dgPat, false, false);
            AnchiseGraphics.SetDefaultTable(dgPointToExt, false, false);
            dgPointToExt.BackgroundColor = Color.White;

            this.Refresh();
            this.Invalidate();
        }

        private void ckbValveTime_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbValveTime.Checked == false)
            {
                nudValveTime.Maximum = 65535;
                nudValveTime.Value = 65535;
            }
            else
            {
                nudValveTime.Maximum = 300;
                nudValveTime.Value = 30;
            }

            nudValveTime.Visible = ckbValveTime.Checked;
        }

        private void btnSwitchTab_Click(object sender, EventArgs e)
        {
            try
            {
                Button senderButton = (Button)sender;
                string type = senderButton.Tag.ToString();
    
                SwitchToPanel(type);
            }
            catch (Exception ex)
            {
            }
        }

        private void SwitchToPanel(string type)
        {
            btnAddPoint.Visible = false;
            btnDelPoint.Visible = false;

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);

            switch (type)
            {
                case "_front":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnFrontTab);

                    pnlFront.Visible = true;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = false;
                    break;
                case "_zone":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnZoneTab);

                    pnlFront.Visible = false;
                    pnlZone.Visible = true;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = false;
                    break;
                case "_point":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnPointTab);
                    pnlFront.Visible = false;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = true;
                    pnlGroupAction.Visible = false;

                    btnAddPoint.Visible = true;
                    btnDelPoint.Visible = true;

                    cmbOperandi_SelectionChangeCommitted(cmbOperandi, EventArgs.Empty);
                    break;
                case "_group":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnGroupTab);

                    pnlFront.Visible = false;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = true;
                    break;
            }
        }
        

        //ZONE
        public void dgSET_ZONE(ref DataGridView dg)
        {
            try
            {
                dg.Rows.Clear();

                dg.Columns.Clear();

                dg.Columns.Add("Index", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 107, true));
                dg.Columns.Add("N°", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 108, true));
                dg.Columns.Add("ZONE", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 109, true));
                dg.Columns.Add("Label", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 110, true));

                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.HeaderText = @" ";
                img.Width = 40;
                img.Image = imgButton.Images[0];
                img.Tag = "false";
                dg.Columns.Add(img);

                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;

                dg.Columns[0].Visible = false;
                dg.Columns[2].Visible = false;

                for (byte i = 0; i < 71; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 3)
                    {
                        var stampa = false;

                        if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                            stampa = true;
                        else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                            stampa = true;
                        else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                            stampa = true;
                        else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                            stampa = true;
                        else if (i < 11)
                            stampa = true;

                        if (stampa)
                        {
                            object[] appoggio = new object[5];
                            appoggio[0] = i;
                            if (i < 10)
                            {
                                appoggio[1] = i + 1;
                            }
                            else
                            {
                                appoggio[1] = i;
                            }

                            appoggio[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;

                            //qui occorre traslare il bit e leggere il bit desiderato e aggiorngere dg.rows.add
                            byte offset = 0;
                            offset = Convert.ToByte(i / 8);
                            bool isMemorizzato =
                                AnchiseFunction.IsBitSet(
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZonaToExtMicro
                                        .ZonaMask[offset], Convert.ToByte(i - (offset * 8)));

                            if (isMemorizzato)
                                appoggio[4] = imgButton.Images[1]; /*imgChk1*/
                            else
                                appoggio[4] = imgButton.Images[0]; /*imgChk0*/

                            dg.Rows.Add(appoggio);

                            dg.Rows[dg.RowCount - 1].Cells[4].Tag = isMemorizzato.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgPat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (e.ColumnIndex > 3)
            {
                dg.CommitEdit(DataGridViewDataErrorContexts.Commit);

                if (dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                {
                    bool bal = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
                    bal = !bal;
                    if (bal)
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1]; /*imgChk1*/
                    else
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0]; /*imgChk0*/

                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = bal.ToString();
                }
            }
        }

        //END ZONE

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
#pragma warning restore CA1416
