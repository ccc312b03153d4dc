/*
 * Drives which settings panels of the LAN control are visible and keeps panel edits written back
 * into the shared configuration structures. ShowAdvanced mirrors the per-section *_visible flags
 * onto the expander buttons and their panels. SwitchToPanel resets every tab button and panel,
 * saves the sub-panels' form data, then shows only the requested tab with its own action buttons.
 * When the handle is destroyed, or the parent form closes, the whole form is written back if
 * AggiornaStruttura is set. The license buttons pass straight through to pnl_bacnet.
 */
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.AnchiseGraphics;
using InimOnvifCTRL_2010;
using Ionic.Zip;
using MetroFramework;
using NLog;
using PanelAnchise.Properties;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace PanelAnchise
{
    public partial class ucLan : UserControl
    {

        /// <summary>
        /// Recomputes the advanced-section layout from the flags alone, so call it after changing
        /// any *_visible field; it has no side effects beyond images and visibility.
        /// </summary>
        private void ShowAdvanced()
        {
            // Each expander button shows the open or closed splitter image matching its flag.
            this.btnAdvBacnet.BackgroundImage = (this.bacnet_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvMail.BackgroundImage = (this.mail_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvDNS.BackgroundImage = (this.dns_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvNtp.BackgroundImage = (this.ntp_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvSia.BackgroundImage = (this.sia_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvServer.BackgroundImage = (this.server_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvEspa.BackgroundImage = (this.espa_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvSmart.BackgroundImage = (this.Smart_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            this.btnAdvLogOn.BackgroundImage = (this.LogOn_visible ? Resources.splitter__settings_open : Resources.splitter__settings_closed);
            // network_visible drives only its panel here, because no expander button is set for
            // it.
            this.pnlNetwork.Visible = this.network_visible;
            this.pnlBacnet.Visible = this.bacnet_visible;
            this.pnlMail.Visible = this.mail_visible;
            this.pnlDns.Visible = this.dns_visible;
            this.pnlNtp.Visible = this.ntp_visible;
            this.pnlSia.Visible = this.sia_visible;
            this.pnlServer.Visible = this.server_visible;
            this.pnlEspa.Visible = this.espa_visible;
            this.pnlSmart.Visible = this.Smart_visible;
            this.pnlLogOnUartFormat.Visible = this.LogOn_visible;
        }

        /// <summary>
        /// Accepts tab keys such as "_front" or "_map"; an unrecognised key leaves every tab panel
        /// hidden and every tab button in its default style.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            // All tab buttons revert to default style first, so exactly one selected style can be
            // applied below; the cloud button keeps its own default style.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnOnvifTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnBacnetTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnEvacTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnMapTab);
            AnchiseGraphics.SetDefaultCloudButtonStyle(this.btnCloudTab);
            // Hiding every panel and tab-specific button up front means each case only has to turn
            // on what its tab needs.
            this.pnlFrontTab.Visible = false;
            this.pnlCloudTab.Visible = false;
            this.pnlAddressTab.Visible = false;
            this.pnlActionTab.Visible = false;
            this.pnlOnvifTab.Visible = false;
            this.pnlBacnetTab.Visible = false;
            this.btnClear.Visible = false;
            this.btnOnvifAdd.Visible = false;
            this.btnOnvifDel.Visible = false;
            this.pnlEvacTab.Visible = false;
            this.pnlMapTab.Visible = false;
            this.btnGmail.Visible = false;
            this.btnClearEspa444.Visible = false;
            this.btnActionAdd.Visible = false;
            this.btnActionDel.Visible = false;
            this.btnReadOnvif.Visible = false;
            this.btnNewMap.Visible = false;
            this.btnChangeImage.Visible = false;
            this.btnDeleteMaps.Visible = false;
            this.btnAddMarker.Visible = false;
            this.btnAddLink.Visible = false;
            this.btnAddAction.Visible = false;
            this.btnCaricaFileLic.Visible = false;
            this.btnActive.Visible = false;
            // Sub-panel edits are pulled into their structures before the switch so nothing typed
            // on the old tab is lost. Any exception is only logged as a warning and the switch
            // still goes ahead, but a throw skips the save calls that follow it.
            try
            {
                this.pnl_bacnet.formTostruct();
                this.pnl_evac.FormToStruct();
                this.pnl_onvif.FormToStruct();
                this.pnl_cloud.FormToStruct();
            }
            catch (Exception ex)
            {
                ucLan.logger.Warn(ex.Message);
            }
            switch (type)
            {
                case "_front":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnFrontTab);
                    this.pnlFrontTab.Visible = true;
                    this.btnGmail.Visible = true;
                    this.btnGmail.Enabled = true;
                    this.btnClearEspa444.Visible = true;
                    break;
                // The cloud tab becomes visible without any tab button being given the selected
                // style.
                case "_cloud":
                    this.pnlCloudTab.Visible = true;
                    break;
                case "_address":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnAddressTab);
                    this.pnlAddressTab.Visible = true;
                    break;
                case "_action":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnActionTab);
                    // The address book is saved from the form first so the action grid headers
                    // below use the latest recipient labels; _A[0] and _A[1] pick the cluster and
                    // node entries being edited.
                    this.FormToStructAddressBook(ref this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan);
                    // Recipient i labels grid column i + 1. For example, a non-empty label on
                    // recipient 0 renames column 1, while an empty label leaves that column's
                    // header as it was.
                    for (int i = 0; i < 32; i++)
                    {
                        if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.AddressBook.Recipient[i].Label != "")
                        {
                            this.dgAzioni.Columns[i + 1].HeaderText = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.AddressBook.Recipient[i].Label;
                        }
                    }
                    // Commits any cell still being edited before redrawing, so the header change
                    // and pending values appear together.
                    this.dgAzioni.EndEdit();
                    this.dgAzioni.Refresh();
                    this.dgAzioni.Update();
                    this.btnActionAdd.Visible = true;
                    this.btnActionDel.Visible = true;
                    this.pnlActionTab.Visible = true;
                    break;
                case "_onvif":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnOnvifTab);
                    this.pnlOnvifTab.Visible = true;
                    this.btnOnvifAdd.Visible = true;
                    this.btnOnvifDel.Visible = true;
                    break;
                case "_bacnet":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnBacnetTab);
                    this.pnlBacnetTab.Visible = true;
                    this.btnCaricaFileLic.Visible = true;
                    this.btnActive.Visible = true;
                    break;
                case "_evac":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnEvacTab);
                    this.pnlEvacTab.Visible = true;
                    break;
                case "_map":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnMapTab);
                    this.pnlMapTab.Visible = true;
                    this.btnNewMap.Visible = true;
                    this.btnChangeImage.Visible = true;
                    this.btnDeleteMaps.Visible = true;
                    this.btnAddMarker.Visible = true;
                    this.btnAddLink.Visible = true;
                    this.btnAddAction.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Form data reaches the structure on teardown only while AggiornaStruttura is true; the
        /// base call comes after so the controls still exist during FormToStruct.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (this.AggiornaStruttura)
            {
                this.FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same teardown save when the parent form closes, so FormToStruct can execute
        /// both here and again at real handle destruction if the flag is still set.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// After the license dialog, Activate is enabled only if the expected license file now
        /// exists under the application's startup folder.
        /// </summary>
        private void btnCaricaFileLic_Click(object sender, EventArgs e)
        {
            this.pnl_bacnet.OpenLicense();
            string path = Application.StartupPath + "\\appLicenza\\blf_new";
            this.btnActive.Enabled = File.Exists(path);
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            this.pnl_bacnet.ActivateLicense();
        }

        /// <summary>
        /// The server password label and box are shown or hidden together with the enable checkbox.
        /// </summary>
        private void ckbAbilitaServer_CheckedChanged(object sender, EventArgs e)
        {
            this.lblServerPass.Visible = this.ckbAbilitaServer.Checked;
            this.txtServerPass.Visible = this.ckbAbilitaServer.Checked;
        }

        /// <summary>
        /// Releases the designer components container when disposing managed resources, then lets
        /// the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
