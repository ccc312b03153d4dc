/*
 * Handles the buttons and check boxes of a user control that edits one node's network and
 * communication settings, held in _Ram_Globale at LanCluster[_A[0]].Nodo[_A[1]]. Toggle buttons
 * flip per-section visibility flags and then redraw through ShowAdvanced or ShowAdvancedSerial.
 * Two action grids share the add and delete buttons: dgAzioni lists LAN actions taken from up to
 * 100 LanActionPrg slots, and dgAzioniCentrale lists up to 32 dialer actions. Before a new row
 * becomes current, oldRow or oldRowActionCentrale tells which entry to save from the editor.
 * Onvif, map and Bacnet work is passed on to child panels, and ShowPrg fills the whole form from a
 * T_LanPrg and the node's CCCom data.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise.Properties;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucLanCcom : UserControl
    {
      
        /// <summary>
        /// Unchecking zeroes the period and locks the spinner. Checking only unlocks it, so the
        /// value stays 0 until the user edits it.
        /// </summary>
        private void ckbPeriodKE_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbPeriodKE.Checked)

            {
                nudPeriodKE.Value = 0;
                nudPeriodKE.Enabled = false;

            }
            else
            {
                nudPeriodKE.Enabled = true;
            }

        }

        /// <summary>
        /// Both web flag check boxes make the same call. The node's Lan record is passed by
        /// reference, so the call works on the stored element in _Ram_Globale rather than on a
        /// copy.
        /// </summary>
        private void ckbWebResetEnabled_CheckedChanged(object sender, EventArgs e)
        {


            setLanConfigFlag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
        }

        private void ckbWebSilenceEnabled_CheckedChanged(object sender, EventArgs e)
        {


            setLanConfigFlag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
        }

        /// <summary>
        /// Fills the mail fields with a preset for a public SMTP service on submission port 587.
        /// Both combos are set to index 1, and the server, user and sender fields get fixed text
        /// that the user is expected to overwrite.
        /// </summary>
        private void btnGmail_Click(object sender, EventArgs e)
        {

            cmbSSL.SelectedIndex = 1;
            cmbAuthentication.SelectedIndex = 1;
            txtSmtpPort.Text = "587";
            txtMailUser.Text = "user@gmail.com";
            txtMittente.Text = "user@gmail.com";
            txtSmtpServer.Text = "smtp.gmail.com";

        }

        /// <summary>
        /// The Tag of the clicked button picks which advanced section's visibility flag to flip. A
        /// tag matching no case flips nothing, but the view is still redrawn.
        /// </summary>
        private void btnAdvancedView1_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a Button, or a button with a null Tag, throws here. The
                // catch below logs the message and leaves every visibility flag as it was.
                Button btn = (Button)sender;
                string tag = btn.Tag.ToString();
                switch (tag)
                {
                    case "_network":
                        network_visible = !network_visible;
                        break;
                    case "_bacnet":
                        bacnet_visible = !bacnet_visible;
                        break;
                    case "_mail":
                        mail_visible = !mail_visible;
                        break;
                    case "_dns":
                        dns_visible = !dns_visible;
                        break;
                    case "_ntp":
                        ntp_visible = !ntp_visible;
                        break;
                    case "_sia":
                        sia_visible = !sia_visible;
                        break;
                    case "_server":
                        server_visible = !server_visible;
                        break;
                }

                ShowAdvanced();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }





        /// <summary>
        /// Works like btnAdvancedView1_Click for the serial-port sections: the Tag picks one of
        /// four flags to flip, and ShowAdvancedSerial then applies all four.
        /// </summary>
        private void btnAdvancedSerial_Click(object sender, EventArgs e)
        {
            try
            {
                Button bn = (Button)sender;
                string tag = bn.Tag.ToString();
                switch (tag)
                {
                    case "_485InGroups":
                        in485_visible = !in485_visible;
                        break;
                    case "_LogPrinter":
                        logPrinter_visible = !logPrinter_visible;
                        break;
                    case "_espa":
                        espa_visible = !espa_visible;
                        break;
                    case "_smartlevel":
                        smartlevel_visible = !smartlevel_visible;
                        break;

                }
                ShowAdvancedSerial();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sets each serial section's splitter image to open or closed and its panel's visibility
        /// from the same flag. This keeps the button image and the panel state in step.
        /// </summary>
        private void ShowAdvancedSerial()
        {
            btnAdv485InGroups.BackgroundImage = in485_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvLogPrinter.BackgroundImage = logPrinter_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvEspa.BackgroundImage = espa_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;
            btnAdvSmart.BackgroundImage = smartlevel_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed;



            pnl485InGroups.Visible = in485_visible;
            pnlLogPrinter.Visible = logPrinter_visible;
            pnlEspa.Visible = espa_visible;
            pnlSmartLevelAdd.Visible = smartlevel_visible;

        }

        /// <summary>
        /// Stores the button's Tag in _Tab before switching panels, so _Tab always names the panel
        /// last requested by a tab button.
        /// </summary>
        private void btnChangeTab_Click(object sender, EventArgs e)
        {
            try
            {
                Button bt = (Button)sender;
                String tag = bt.Tag.ToString();
                _Tab = tag;
                SwitchToPanel(tag);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        #region Azioni

        /// <summary>
        /// One add button serves both grids. The LAN action grid is tested first, so if both grids
        /// were visible the LAN list would get the new entry.
        /// </summary>
        private void btnActionAdd_Click(object sender, EventArgs e)
        {

            if (dgAzioni.Visible)
                AddActionLan();
            else
            if (dgAzioniCentrale.Visible)
                AddAction();
        }

        /*
        Aggiunge una azione alla lista di quelle già definite.
         */
        public void AddAction()
        {
            /*
            Effettua lo store delle impostazioni della azione prima di passare ad un altra 
            */
            if (oldRowActionCentrale >= 0)
            {
                // Saves the editor's contents into the dialer action currently shown before
                // another row takes its place. Without this step, unsaved edits to that action
                // would be lost.
                UnBodyActionToStruct(0, oldRowActionCentrale);
            }

            int index = 0;
            // Looks for the lowest index from 0 to 31 that no row's IndiceAction cell uses. For
            // example, with rows for 0, 1 and 3, index 2 is added. If all 32 are listed, no row is
            // added and index stays 0, so the steps below act on the last existing row.
            for (int i = 0; i < 32; i++)//moduli
            {
                bool presente = false;
                for (int j = 0; j < dgAzioniCentrale.RowCount; j++)
                {
                    if (Convert.ToInt32(dgAzioniCentrale.Rows[j].Cells["IndiceAction"].Value) == i)
                    {
                        presente = true;
                        break;
                    }
                }
                if (!presente)
                {
                    index = i;
                    dgAzioniCentrale.Rows.Add(false);
                    // The first cell shows the action's label. The hidden IndiceAction cell keeps
                    // the struct index, because row order and action index can differ once rows
                    // are deleted.
                    dgAzioniCentrale.Rows[dgAzioniCentrale.RowCount - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.ActionLabel[i];
                    dgAzioniCentrale.Rows[dgAzioniCentrale.RowCount - 1].Cells["IndiceAction"].Value = i;

                    break;
                }
            }
            // Fills the voice message and SMS cells of the new row, selects it, and makes it
            // current. StructToUnBodyActionCen then loads its settings into the editor.
            InizilizzaAction(index, dgAzioniCentrale.RowCount - 1);
            onLoad = false;
            dgAzioniCentrale.Rows[dgAzioniCentrale.RowCount - 1].Selected = true;
            oldRowActionCentrale = index;
            StructToUnBodyActionCen(0, oldRowActionCentrale);
        }

        /// <summary>
        /// Cells 33 to 36 hold the four voice message numbers and cell 37 the SMS index, copied as
        /// text from Action[index]. ShowPrg writes the same columns with the same layout.
        /// </summary>
        private void InizilizzaAction(int index, int row)
        {
            dgAzioniCentrale.Rows[row].Cells[33].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[0].ToString();
            dgAzioniCentrale.Rows[row].Cells[34].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[1].ToString();
            dgAzioniCentrale.Rows[row].Cells[35].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[2].ToString();
            dgAzioniCentrale.Rows[row].Cells[36].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[3].ToString();
            dgAzioniCentrale.Rows[row].Cells[37].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].IdxSms.ToString();
        }

        /*
* Elimina una azione della lista di quelle definite, per eliminare la azione selezionata occorre premere il tasto 
* elimina azione
*/
        private void btnActionDel_Click(object sender, EventArgs e)
        {
            // Sends the delete to whichever action grid is visible. The LAN grid is checked first
            // and is given oldRow, the index of its current action.
            if (dgAzioni.Visible)
                EliminaAction(oldRow);
            else
            if (dgAzioniCentrale.Visible)
                EliminaActionCentrale();
        }

        /// <summary>
        /// Deletes the first selected row of the dialer grid and resets that action in the global
        /// struct, so the slot reads as free. Does nothing when no row is selected.
        /// </summary>
        public void EliminaActionCentrale()
        {
            DataGridView table = dgAzioniCentrale;
            int row = -1;
            foreach (DataGridViewRow r in table.Rows)
            {
                if (r.Selected)
                {
                    row = Convert.ToByte(r.Index);
                    break;
                }
            }
            if (row >= 0)
            {
                // The struct index is read from IndiceAction before the row is removed, since the
                // row and its cells are gone afterwards.
                int index = Convert.ToInt32(dgAzioniCentrale.Rows[row].Cells["IndiceAction"].Value.ToString());
                dgAzioniCentrale.Rows.RemoveAt(row);
                // Resetting clears every number bit in MaskNumeri and sets the four voice messages
                // and the SMS index to 0xff. InizilizzaAction would then show 255 in those cells
                // if the slot is added again.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MaskNumeri = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[0] = 0xff;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[1] = 0xff;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[2] = 0xff;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].MessaggiVocali[3] = 0xff;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].IdxSms = 0xff;
               

                // When the last row goes, the editor left in pnlActionList is cleared and
                // disposed, but only if it is the panel's single control. The cast to ucBodyAction
                // assumes that control is an action editor.
                if (dgAzioniCentrale.RowCount == 0)
                {
                    if (pnlActionList.Controls.Count == 1)
                    {
                        ucBodyAction body = (ucBodyAction)pnlActionList.Controls[0];
                        body.ClearCombo();
                        body.Dispose();
                    }

                }
            }
        }

        #endregion
        #region Onvif
        private void btnOnvifAdd_Click(object sender, EventArgs e)
        {
            AddOnvifCamera();
        }


        private void btnOnvifDel_Click(object sender, EventArgs e)
        {
            DelOnvifCamera();
        }

        private void btnWriteOnvif_Click(object sender, EventArgs e)
        {
            ScriviOnvifCamera();
        }

        private void btnReadOnvif_Click(object sender, EventArgs e)
        {
            // The title bar is disabled during the read so no other tab can be chosen while it
            // runs. LeggiOnvifCamera catches and logs its own exceptions, so the bar is enabled
            // again even after a failed read.
            flpTitle.Enabled = false;
            LeggiOnvifCamera();
            flpTitle.Enabled = true;
        }
        #endregion
        #region Gestione Mappe

        private void btnNewMap_Click(object sender, EventArgs e)
        {
            // The map buttons below pass their sender and event arguments straight to the matching
            // handlers of pnl_map.
            pnl_map.tsNewMap_Click(sender, e);
        }
        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            pnl_map.tsImage_Click(sender, e);
        }

        private void btnDeleteMaps_Click(object sender, EventArgs e)
        {
            pnl_map.txEliminaMenu_Click(sender, e);
        }
        private void bntAddLink_Click(object sender, EventArgs e)
        {
            pnl_map.onAddLink(sender, e);
        }


        private void btnAddAction_Click(object sender, EventArgs e)
        {
            pnl_map.addActionBtn_Click(sender, e);
        }

        private void btnAddMarker_Click(object sender, EventArgs e)
        {
            pnl_map.btnAddPoint_Click(sender, e);
        }

        #endregion

        #region routine Onvif

        public void AddOnvifCamera()
        {
            pnl_onvif.NewCamera();
        }

        public void DelOnvifCamera()
        {

            pnl_onvif.DelCamera();
        }

        /// <summary>
        /// Returns the result of the Onvif panel's read. If the read throws, the message is logged
        /// as a warning and true is returned.
        /// </summary>
        public bool LeggiOnvifCamera()
        {
            bool result = true;

            try
            {
                result = pnl_onvif.LeggiOnvifCam();
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Scrive le impostazioni di OnvifCam quando la funzione viene chiamata direttamente dalla funzione,
        /// si differenzia quindi da quella effettuata dai pulsanti e quindi dai parametri passati
        /// </summary>
        /// <returns></returns>
        public bool ScriviOnvifCamera()
        {
            // Passes on the Onvif panel's write result. Unlike LeggiOnvifCamera, exceptions are
            // not caught here and reach the caller.
            return pnl_onvif.ScriviOnvifCam();
        }

        public bool ScriviBacnet()
        {
            return pnl_bacnet.ScriviBacnet();
        }

        /// <summary>
        /// The Bacnet panel's read result is not used. This method returns true whether the read
        /// succeeds or is logged as a warning after an exception.
        /// </summary>
        public bool LeggiBacnet()
        {
            bool result = true;
            try
            {
                pnl_bacnet.LeggiBacnet();

            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
            return result;
        }
        #endregion

        /*
Aggiunge una action alla struttura di quelle definite.
*/
        public void AddActionLan()
        {
            // Saves the editor and the form into the current LAN action before a new one is added,
            // in that order, so no pending edits are dropped.
            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);
                FormToAction(oldRow);
            }

            int moff = 0;
            // A slot is free only when its MaskIP is 0 and no grid row's Index cell names it. The
            // first such slot in 0 to 99 is added. Rows with a null Index are skipped in the
            // comparison.
            for (int i = 0; i < 100; i++)//moduli
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].MaskIP != 0)
                    continue;

                bool presente = false;
                foreach (DataGridViewRow r in dgAzioni.Rows)
                {
                    if (r.Cells["Index"].Value == null) continue;
                    if (i == Convert.ToByte(r.Cells["Index"].Value))
                    {
                        presente = true;
                        break;
                    }
                }
                if (presente)
                    continue;
                dgAzioni.Rows.Add(false);
                dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["Index"].Value = i;
                dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Label;

                moff = i;
                break;
            }

            // onLoad is raised while the new row is selected and its stored settings are loaded
            // into the editor and form, then lowered at the end.
            if (!onLoad) onLoad = true;
            dgAzioni.Rows[dgAzioni.Rows.Count - 1].Selected = true;

            // If no free slot was found, moff stays 0 and the last existing row is selected, so
            // slot 0's settings are loaded.
            oldRow = moff;

            StructToUnBodyAction(oldRow);

            StructToAction(oldRow);

            /*Occorre mettere onLoad a false poichè non si è verificata alcuna NON ci sono modifiche*/
            onLoad = false;
        }

        /*
Mostra le impostazioni precedentemente lette da una centrale
*/
        public void ShowPrg(T_LanPrg LanPrg)
        {
            try
            {
                // The ten group text boxes are filled from the first Smart485InGroups entry before
                // ShowIndexGroup runs, because ShowIndexGroup reads their text.
                txtSilenceInGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups);
                txtOffDIalerInGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups);
                txtResetInGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups);
                txtTestDialerInGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups);
                txtExtinguishmentOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups);
                txtSilenceOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups);
                txtOffDialerOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups);
                txtDialerOnOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups);
                txtFaultOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups);
                txtResetOutGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups);

                for (int i = 1; i < 11; i++)
                    ShowIndexGroup(i);

                // The four serial port combos are bound by value to the four ComServices.Service
                // entries, in the order RS232 1, RS232 2, RS485 1, RS485 2.
                cmbRS232_1.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[0];
                cmbRS232_2.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[1];
                cmbRS485_1.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[2];
                cmbRS485_2.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[3];

                // Counts the set bits among bits 0 to 14 of the 16-bit AddressMask. For example, a
                // mask of 0x0007 gives 3 devices. Bit 15 is not counted.
                int tempcntDev = 0;
                for (byte i = 0; i < 15; i++)
                {
                    if (IsBitSet16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask, i))
                        tempcntDev++;
                }
                nudNum485.Value = tempcntDev;

                ckbRts.Checked = IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.LogService_Prg.Rts, 0);

                // The Ethernet values are copied from the node's CCCom data into LanPrg.LanConfig,
                // so the text boxes below show the panel's own network settings.
                LanPrg.LanConfig.ip = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.ip;
                LanPrg.LanConfig.subnet_mask = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.netmask;
                LanPrg.LanConfig.gateway = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.gateway;
                LanPrg.LanConfig.dns = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.dns;
                LanPrg.LanConfig.com_port = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.com_port;
                LanPrg.LanConfig.web_port = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EthernetPrg.web_port;

                // IPAddress(long) takes the first octet from the lowest byte. For example, an ip
                // of 0x0101A8C0 is shown as 192.168.1.1. The same value is kept as Old_ip in the
                // global Lan config.
                IPAddress address = new IPAddress(LanPrg.LanConfig.ip);
                txtIp.Text = address.ToString();
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanConfig.Old_ip = LanPrg.LanConfig.ip;

                address = new IPAddress(LanPrg.LanConfig.subnet_mask);
                txtNetMask.Text = address.ToString();

                address = new IPAddress(LanPrg.LanConfig.gateway);
                txtGateway.Text = address.ToString();

                address = new IPAddress(LanPrg.LanConfig.dns);
                txtDnsServer.Text = address.ToString();

                txtCommPort.Text = LanPrg.LanConfig.com_port.ToString();
                // SSL is shown as on whenever ssl_port is non-zero, whatever its value.
                if (LanPrg.LanConfig.ssl_port != 0)
                    ckbSSL.Checked = true;
                else
                    ckbSSL.Checked = false;
                txtWebPort.Text = LanPrg.LanConfig.web_port.ToString();

                // Each check box tracks one bit of Flags. For example, Flags 0x0A sets DHCP (0x02)
                // and web reset (0x08) and clears the others.
                ckbUPNP.Checked = (LanPrg.LanConfig.Flags & 0x01) > 0;
                ckbDhcp.Checked = (LanPrg.LanConfig.Flags & 0x02) > 0;
                ckbBacnet.Checked = (LanPrg.LanConfig.Flags & 0x04) > 0;
                ckbWebResetEnabled.Checked = (LanPrg.LanConfig.Flags & 0x08) > 0;
                ckbWebSilenceEnabled.Checked = (LanPrg.LanConfig.Flags & 0x10) > 0;
                ckbNtpToPanelEnabled.Checked = (LanPrg.LanConfig.Flags & 0x20) > 0;
                ckbModBusDaIP.Checked = (LanPrg.LanConfig.Flags & 0x40) > 0;

                Encoding enc = Encoding.UTF8;

                // The UTF-8 byte arrays are turned into text as they are. Any padding bytes in the
                // arrays stay in the strings.
                txtServerUser.Text = new string(enc.GetChars(LanPrg.LanServices.auth.user));
                txtServerPass.Text = new string(enc.GetChars(LanPrg.LanServices.auth.pass));

                // Compares the first six bytes of the server user with "admin" plus a terminating
                // zero. Any other user checks the enable box. This code only ever sets the box and
                // never clears it.
                if (enc.GetString(LanPrg.LanServices.auth.user, 0, 6) != "admin\0")
                    ckbAbilitaServer.Checked = true;


                txtSmtpPort.Text = LanPrg.LanServices.email.smtp_port.ToString();
                txtSmtpServer.Text = new string(enc.GetChars(LanPrg.LanServices.email.smtp));
                txtMailUser.Text = new string(enc.GetChars(LanPrg.LanServices.email.user));
                txtMailPass.Text = new string(enc.GetChars(LanPrg.LanServices.email.pass));
                txtMittente.Text = new string(enc.GetChars(LanPrg.LanServices.email.sender));
                txtSubject.Text = new string(enc.GetChars(LanPrg.LanServices.email.subject));

                // SSL modes above 2 are forced to STARTTLS so the combo index stays within 0 to 2.
                // The enum's byte value is used directly as the combo index.
                if (Convert.ToByte(LanPrg.LanServices.email.ssl) > 2)
                    LanPrg.LanServices.email.ssl = AnchiseGeneral.T_SSL_Mode.STARTTLS;
                cmbSSL.SelectedIndex = Convert.ToByte(LanPrg.LanServices.email.ssl);
                // Authentication modes above 3 are forced to PLAIN so the combo index stays within
                // 0 to 3.
                if (Convert.ToByte(LanPrg.LanServices.email.auth) > 3)
                    LanPrg.LanServices.email.auth = AnchiseGeneral.T_AutenticationMode.PLAIN;
                cmbAuthentication.SelectedIndex = Convert.ToByte(LanPrg.LanServices.email.auth);

                txtRefresh.Text = LanPrg.LanServices.ddns.refresh.ToString();
                txtDomain.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.domain));
                txtDnsUser.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.user));
                txtDnsPass.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.pass));
                // A DDNS protocol above 3 falls back to TALMENEX_DDNS so the combo index stays
                // within 0 to 3.
                if (Convert.ToByte(LanPrg.LanServices.ddns.proto) > 3)
                    LanPrg.LanServices.ddns.proto = AnchiseGeneral.ddns_proto_t.TALMENEX_DDNS;
                cmbDns.SelectedIndex = Convert.ToByte(LanPrg.LanServices.ddns.proto);

                txtNtpRefresh.Text = LanPrg.LanServices.ntp.refresh.ToString();
                txtNtpServer.Text = new string(enc.GetChars(LanPrg.LanServices.ntp.server));

                // SIA
                ckbSiaEventLabel.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0001) > 0;
                ckbSiaPanelLabel.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0002) > 0;
                ckbSiaZoneLabel.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0004) > 0;
                ckbSiaPointlabel.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0008) > 0;
                ckbSiaPointSet.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0010) > 0;
                ckbSiaBlockSet.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0020) > 0;
                ckbSIA_IP2RX_compatible.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0040) > 0;
                ckbSIA_ZoneSet.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & 0x0080) > 0;

                // The spinner value is set before the check box. When Period is 0, unchecking the
                // box runs ckbPeriodKE_CheckedChanged, which keeps the value at 0 and disables the
                // spinner.
                nudPeriodKE.Value = Convert.ToDecimal(LanPrg.LanServices.SIAFlag.Period);
                if (LanPrg.LanServices.SIAFlag.Period == 0)
                    ckbPeriodKE.Checked = false;
                else
                    ckbPeriodKE.Checked = true;

                int row = -1;

                //Mail
                for (int j = 0; j < 100; j++)
                {
                    if (LanPrg.LanActionPrg[j].MaskIP != 0)
                    {
                        row = -1;
                        foreach (DataGridViewRow r in dgAzioni.Rows)
                        {
                            if (r.Cells["Index"].Value != null)
                                if (Convert.ToByte(r.Cells["Index"].Value) == j)
                                {
                                    row = Convert.ToByte(r.Index);
                                    break;
                                }
                        }
                        if (row >= 0)
                        {
                            for (byte x = 0; x < 32; x++)
                            {
                                if ((LanPrg.LanActionPrg[j].MaskIP & (1 << x)) != 0)
                                {
                                    dgAzioni.Rows[row].Cells[x + 1].Value = true;
                                }
                                else
                                {
                                    dgAzioni.Rows[row].Cells[x + 1].Value = false;
                                }
                            }
                        }
                    }
                }
                // The time zone combo is selected by the text decoded from LanPrg.TimeZone.
                cmbTimeZone.SelectedValue = new string(enc.GetChars(LanPrg.TimeZone));

                //Bacnet
                txtDeviceID.Text = Convert.ToString(LanPrg.device_id);
                txtDeviceName.Text = LanPrg.device_name;
                txtPassBacnet.Text = LanPrg.bacnet_pass;

                // Every dialer grid row is refreshed from the action named by its IndiceAction
                // cell. Cells 1 to 32 hold the 32 bits of MaskNumeri, and cells 33 to 37 use the
                // layout set by InizilizzaAction.
                for (int j = 0; j < dgAzioniCentrale.RowCount; j++)
                {
                    int idx = Convert.ToInt32(dgAzioniCentrale.Rows[j].Cells["IndiceAction"].Value);

                    for (byte x = 0; x < 32; x++)
                    {
                        if (IsBitSet32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].MaskNumeri, x))
                        {
                            dgAzioniCentrale.Rows[j].Cells[x + 1].Value = true;
                        }
                        else
                        {
                            dgAzioniCentrale.Rows[j].Cells[x + 1].Value = false;
                        }
                    }
                    dgAzioniCentrale.Rows[j].Cells[33].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].MessaggiVocali[0].ToString();
                    dgAzioniCentrale.Rows[j].Cells[34].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].MessaggiVocali[1].ToString();
                    dgAzioniCentrale.Rows[j].Cells[35].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].MessaggiVocali[2].ToString();
                    dgAzioniCentrale.Rows[j].Cells[36].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].MessaggiVocali[3].ToString();
                    dgAzioniCentrale.Rows[j].Cells[37].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[idx].IdxSms.ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception stops the fill where it happened, so fields after that point keep
                // their old values. Only the message is logged.
                logger.Warn(ex.Message);
            }

        }

        /*
        Mostra in tag di controlli nascosti il numero di gruppi per ogni indice
        */

        private void ShowIndexGroup(int tags)
        {
            // Tags 1 to 4 map to the input group text boxes and their view buttons, and tags 5 to
            // 10 to the output ones. ShowPrg calls this for tags 1 to 10.
            TextBox txt = new TextBox();
            Button btn = new Button();
            switch (tags)
            {
                case 1:
                    txt = txtSilenceInGroups;
                    btn = btnViewInG;
                    break;
                case 2:
                    txt = txtOffDIalerInGroups;
                    btn = btnViewInG2;
                    break;
                case 3:
                    txt = txtResetInGroups;
                    btn = btnViewInG3;
                    break;
                case 4:
                    txt = txtTestDialerInGroups;
                    btn = btnViewInG4;
                    break;
                case 5:
                    txt = txtExtinguishmentOutGroups;
                    btn = btnViewOutG;
                    break;
                case 6:
                    txt = txtSilenceOutGroups;
                    btn = btnViewOutG2;
                    break;
                case 7:
                    txt = txtOffDialerOutGroups;
                    btn = btnViewOutG3;
                    break;
                case 8:
                    txt = txtDialerOnOutGroups;
                    btn = btnViewOutG4;
                    break;
                case 9:
                    txt = txtFaultOutGroups;
                    btn = btnViewOutG5;
                    break;
                case 10:
                    txt = txtResetOutGroups;
                    btn = btnViewOutG6;
                    break;
            }
            // The group count is shown as a button image only when ControllaLivelloUser returns
            // false for level 0. Otherwise the text box stays as it was.
            if (!ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                txt.Visible = false;
                btn.Visible = false;
                btn.Visible = true;
                btn.BringToFront();

                // The text box text is parsed as a 16-bit number, and non-numeric or out-of-range
                // text throws into ShowPrg's catch. A count of 0 gives image 0, 1 gives image 1,
                // and anything higher gives image 2.
                int groups = CaricaNumGruppi(Convert.ToUInt16(txt.Text));
                if (groups == 0)
                {
                    btn.ImageIndex = 0;
                }
                else if (groups == 1)
                {
                    btn.ImageIndex = 1;
                }
                else if (groups > 0)
                {
                    btn.ImageIndex = 2;
                }

                btn.Refresh();
            }
        }



    }
}
