/*
 * Sets the display texts of the ucLan control from the global string tables and applies the
 * standard styles to its buttons and tables. It also moves the ESPA 4.4.4 serial settings between
 * the combo boxes and checkboxes and the node's T_Espa444Prg. FormToStruct collects the whole page
 * in a fixed order: the LAN program, then ESPA, the cloud panel, the action row now open (oldRow),
 * and last the evacuation panel. Some combos are read and written through SelectedValue, which
 * comes from a bound table such as the one RiempiComboSupervisionType builds. Others use
 * SelectedIndex, so for those the item order must match the stored codes.
 */
using System;
using System.Windows.Forms;

using static PanelAnchise.AnchiseGeneral;
using NLog;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Runtime.Remoting.Channels;
using System.CodeDom;
using System.Diagnostics.Eventing.Reader;

namespace PanelAnchise
{
		public partial class ucLan
		{
				/// <summary>
				/// Each text comes from StringheFunct.CercaStringa, given a _DatiGlobali.Maschere
				/// group, the global string collection and a number. Labels that share a number get
				/// the same text: 116 and 117 serve the mail, DNS and web-server user and password
				/// labels, and 121 serves both refresh labels.
				/// </summary>
				private void ImpostaLingua()
				{
						lblSupervisionType.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_SUPERVISIONE, _DatiGlobali.StringheGlobali, 104, true);
						lblMit.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA3, _DatiGlobali.StringheGlobali, 104, true);
						lblSubjct.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA3, _DatiGlobali.StringheGlobali, 103, true);
						lblSn.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 100, true);
						lblIp.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 101, true);
						lblNetMask.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 102, true);
						lblGateway.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 103, true);
						lblDnsServer.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 104, true);
						lblCommPort.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 105, true);
						lblWebPort.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 106, true);
						lblSSLport.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 107, true);
						lblUpnc.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 108, true);
						lblDhcp.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 109, true);
						lblTimezone.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 110, true);
										
						lblMailSetting.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 111, true);
						lblSender.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 112, true);
						lblSmtpServer.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 113, true);
						lblSmtpServer.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 114, true);
						lblSmtPort.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 115, true);
						lblMailUser.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 116, true);
						lblMailPass.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 117, true);
						lblSSL.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 118, true);
						lblAutentication.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 119, true);
												
						// The DNS, NTP, SIA, BACnet, ESPA and web-server labels follow. Several of
						// them take their numbers from groups other than LAN.
						lblDnsSetting.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 120, true);
						lblDnsUser.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 116, true);
						lblDnsPass.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 117, true);
						lblRefresh.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 121, true);
						lblDomain.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 122, true);
						lblDns.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 123, true);
						lblNtpSetting.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 124, true);
						lblNtpRefresh.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 121, true);
						lblNtpServer.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 125, true);
						lblSIAIPSETTING.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 126, true);
						lblBacnetTitle.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA3, _DatiGlobali.StringheGlobali, 100, true);
						lblEspaSetting.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 193, true);
						lblWebServerSetting.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 157, true);
						lblServerUser.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 116, true);
						lblServerPass.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 117, true);
						lblCamera.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 163, true);
						lblPreset1.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 164, true);
						lblPreset2.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 165, true);
						lblComm.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 167, true);
						lblParita.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 168, true);
						lblStopBit.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 174, true);
						lblDataBit.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 180, true);
						lblBaudRate.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 179, true);
						lblMyAddress.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 187, true);
						lblPagerAddress.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 188, true);
						lblHandShake.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 189, true);
						lblAppendZoneLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 190, true);
						lblAppendPanelLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 191, true);
						lblIsMaster.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 192, true);
						lblDiscardEventLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 197, true);
						lblBacnet.Text=StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 195, true);
						lblDeviceName.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 198, true);
						lblDeviceID.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 199, true);
						lblPassBacnet.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA4, _DatiGlobali.StringheGlobali, 134, true);

						// These labels use numbers in the 400 range of the LAN group.
						lblWebResetEnabled.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 400, true);
						lblWebSilenceEnabled.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 401, true);
						lblNtpToPanelEnabled.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 405, true);
						lblUmKe.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 407, true);

						// The SIA option checkboxes take their captions from the same LAN group.
						ckbSiaEventLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 127, true);
						ckbSiaPanelLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 129, true);
						ckbSiaZoneLabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 131, true);
						ckbSiaPointlabel.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 128, true);
						ckbSiaPointSet.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 130, true);
						ckbSiaBlockSet.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 132, true);
						ckbSIA_IP2RX_compatible.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 403, true);
						ckbSIA_ZoneSet.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 404, true);
						ckbSnpshotSD.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 166, true);
						ckbPeriodKE.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 406, true);



						// The combos are emptied before items are added, so a repeated call does
						// not duplicate entries.
						cmbSSL.Items.Clear();
						cmbAuthentication.Items.Clear();

						// The order of the Add calls fixes the index that each SSL and
						// authentication option gets in its combo.
						cmbSSL.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 133, true));
						cmbSSL.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 134, true));
						cmbSSL.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 135, true));

						cmbAuthentication.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 136, true));
						cmbAuthentication.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 137, true));
						cmbAuthentication.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 138, true));
						cmbAuthentication.Items.Add(StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 139, true));
						
						// The tab buttons take their captions from the same lookup. The evacuation
						// tab uses the LAN_EVAC group and the map tab number 409.
						btnFrontTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 140, true);
						btnActionTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 141, true);
						btnAddressTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 142, true);
						btnOnvifTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 143, true);
						btnBacnetTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 144, true);
						btnEvacTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_EVAC, _DatiGlobali.StringheGlobali, 101, true);
						btnMapTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 409, true);

						// These two labels take their texts from the LAN_AUTOMAZIONI group.
						lblEmpty.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_AUTOMAZIONI, _DatiGlobali.StringheGlobali, 103, true);
						lblAddNew.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_AUTOMAZIONI, _DatiGlobali.StringheGlobali, 104, true);

						// All tooltips share the one ttMenuButton component. Only the text differs
						// per button.
						ttMenuButton.SetToolTip(btnGmail, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 408, true));
						ttMenuButton.SetToolTip(btnClearEspa444, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 194, true));
						ttMenuButton.SetToolTip(btnNewMap, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 104, true));
						ttMenuButton.SetToolTip(btnChangeImage, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 105, true));
						ttMenuButton.SetToolTip(btnDeleteMaps, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 106, true));

						// The marker, link and action buttons read their tooltips from the
						// LAN_MAPPE group, numbers 112 to 114.
						ttMenuButton.SetToolTip(btnAddMarker, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 112, true));
						ttMenuButton.SetToolTip(btnAddLink, StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 113, true));
						ttMenuButton.SetToolTip(btnAddAction,StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_MAPPE, _DatiGlobali.StringheGlobali, 114, true));

						ttMenuButton.SetToolTip(btnCaricaFileLic, StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA4, _DatiGlobali.StringheGlobali, 131, true));
						ttMenuButton.SetToolTip(btnActive, StringheFunct.CercaStringa(_DatiGlobali.Maschere.RISERVATA4, _DatiGlobali.StringheGlobali, 132, true));
						
						// The cloud tab caption comes from the MENUPRINCIPALE_PANEL group, not
						// from LAN.
						btnCloudTab.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.MENUPRINCIPALE_PANEL, _DatiGlobali.StringheGlobali, 140, true);
						lblModBusDaIP.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 412, true);
						lblAbilitaServer.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 414, true);
						lblVersionFrom.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 415, true);
						lblSmart485Option.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 131, true);
						lblLogOnUartFormat.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 129, true);
						lblLogOn.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN, _DatiGlobali.StringheGlobali, 416, true);

						// The four smart labels share ASSETS string 131. Only the appended " 1" to
						// " 4" tells them apart.
						lblSmart.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 131, true)+" 1";
						lblSmart1.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 131, true) + " 2";
						lblSmart2.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 131, true) + " 3";
						lblSmart3.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.ASSETS, _DatiGlobali.StringheGlobali, 131, true) + " 4";

						// These captions come from the CERCA_DISP and CERCA_DISP2 groups.
						lblAppendPointAddress.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.CERCA_DISP, _DatiGlobali.StringheGlobali, 112, true);
						lblLangCode.Text = StringheFunct.CercaStringa(_DatiGlobali.Maschere.CERCA_DISP, _DatiGlobali.StringheGlobali, 135, true);
						lblSiaType.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.CERCA_DISP2, _DatiGlobali.StringheGlobali, 155, true);

						ckbSIA_SendMac.Text= StringheFunct.CercaStringa(_DatiGlobali.Maschere.CERCA_DISP2, _DatiGlobali.StringheGlobali, 160, true);


}

				/// <summary>
				/// Applies the shared colours and button styles. The cloud tab alone gets the cloud
				/// button style, and every other button listed gets the primary style.
				/// </summary>
				private void ImpostaGrafica()
				{
						AnchiseGraphics.SetDefaultColor(this);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBacnetTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEvacTab);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMapTab);
						AnchiseGraphics.SetDefaultCloudButtonStyle(btnCloudTab);

						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddActionEmpty);
						
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionFake);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRefreshFake);

						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnShow);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifAdd);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifDel);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGmail);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClearEspa444);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnReadOnvif);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnWriteOnvif);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle( btnActionAdd);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionDel);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDeleteMaps);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNewMap);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddMarker);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChangeImage);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddLink);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddAction);

						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCaricaFileLic);
						AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActive);

						// The actions grid gets the default table look with both options passed as
						// false.
						AnchiseGraphics.SetDefaultTable(dgAzioni, false, false);

						// Refresh repaints at once and Invalidate queues one more repaint, so the
						// new styles show without waiting for the next paint.
						Refresh();
						Invalidate();
				}

				/// <summary>
				/// Writes the whole LAN page back into the node picked by _A[0] and _A[1]. The LAN
				/// program and ESPA settings are passed by ref, so they are written in place.
				/// Espa444ToStruct runs after ExtractPrg, so its values are the last written to
				/// Lan.Espa444.
				/// </summary>
				public void FormToStruct()
				{
						ExtractPrg(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
						Espa444ToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Espa444);
						pnl_cloud.FormToStruct();

						// An oldRow of zero or more means an action row is open. Its edits are
						// written to the structure before the method returns.
						if (oldRow >= 0)
						{
								UnBodyActionToStruct(0, oldRow);
								FormToAction(oldRow);
						}
						// A failure in the evacuation panel is only logged as a warning.
						// Everything written before it stays in the structure, and the exception
						// never reaches the caller.
						try
						{
								pnl_evac.FormToStruct();
								// The evacuation zone open in that panel, if any, is written as
								// well.
								if (pnl_evac.oldRow >= 0)
								{
										pnl_evac.UnaZonaToStruct(0, pnl_evac.oldRow);
								}
						}
						catch (Exception ex)
						{
								logger.Warn(ex.Message);
						}
				}

				/// <summary>
				/// After a write, reloads the open action row from the structure. It does nothing
				/// when no row is open.
				/// </summary>
				public void StructToForm_Afterwrite()
				{
						if (oldRow < 0) return;
						StructToUnBodyAction(oldRow);
						StructToAction(oldRow);
				}

				/// <summary>
				/// Fills the ESPA controls from the structure. The first failure outside the two
				/// inner try blocks is logged as an error, and the controls after that point keep
				/// their old values.
				/// </summary>
				private void StructToEspa444(T_Espa444Prg Espa444)
				{
						try
						{
								cmbSeriale.SelectedValue = Espa444.Port;
								
								cmbParita.SelectedValue = Espa444.Flag.Parity;
								cmbStopBit.SelectedValue = Espa444.Flag.Stop;
								cmbBaudRate.SelectedIndex = Espa444.BitRate;
								try
								{
										// Espa444ToStruct stores the address combo's Text, so this
										// read assumes the item at index n-1 shows n: "5" selects
										// index 4. "0" and "" select index 0, which also avoids
										// converting -1 to a byte.
										if (Espa444.MyAddress != "0" && Espa444.MyAddress != "")
												cmbMyAddress.SelectedIndex = Convert.ToByte(Convert.ToByte(Espa444.MyAddress) - 1);
										else
												cmbMyAddress.SelectedIndex = 0;
								}
								catch (Exception ex)
								{
										logger.Warn(ex.Message);
										cmbMyAddress.SelectedIndex = 0;
								}
								cmbDataBit.SelectedIndex = Espa444.Flag.DataBit;
								try
								{
										// The pager address uses the same rule as MyAddress: n
										// selects index n-1, and "0" or "" selects index 0.
										if (Espa444.PagerAddress != "0" && Espa444.PagerAddress != "")
												cmbPagerAddress.SelectedIndex = Convert.ToByte(Convert.ToByte(Espa444.PagerAddress) - 1);
										else
												cmbPagerAddress.SelectedIndex = 0;
								}
								catch (Exception ex)
								{
										logger.Warn(ex.Message);
										cmbPagerAddress.SelectedIndex = 0;
								}
								// Each of these options is held in bit 0 of its own byte, the bit
								// Espa444ToStruct sets.
								ckbIsMaster.Checked = AnchiseFunction.IsBitSet(Espa444.Flag.IsMaster, 0);
								ckbAppendPanelLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.AppendPanelLabel, 0);
								ckbAppendZoneLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.AppendZoneLabel, 0);
								ckbDiscardEventLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.DiscardEventLabel, 0);
								ckbAppendPointAddress.Checked=AnchiseFunction.IsBitSet(Espa444.Option.AppendPointAddress, 0);
								ckbLangCode.Checked = AnchiseFunction.IsBitSet(Espa444.Option.LangCode, 0);
								cmbHandShake.SelectedIndex = Convert.ToByte(Espa444.Flag.HandShake);
								// The smart options sit in bits B8 to B11 of Future, and the
								// log-on option in bit B0.
								ckbSmart.Checked = AnchiseFunction.IsBitSet16(Espa444.Future, BIT.B8);
								ckbSmart.Checked = AnchiseFunction.IsBitSet16(Espa444.Future,BIT.B8);
								ckbSmartBit1.Checked = AnchiseFunction.IsBitSet16(Espa444.Future, BIT.B9);
								ckbSmartBit2.Checked = AnchiseFunction.IsBitSet16(Espa444.Future, BIT.B10);
								ckbSmartBit3.Checked = AnchiseFunction.IsBitSet16(Espa444.Future, BIT.B11);
								ckbLogOn.Checked = AnchiseFunction.IsBitSet16(Espa444.Future, BIT.B0);
								// SupervisionType is matched against the values bound by
								// RiempiComboSupervisionType.
								cmbSupervisionType.SelectedValue = Espa444.Option.SupervisionType;
						}
						catch (Exception ex)
						{
								logger.Error(ex.Message);
						}


				}

				/// <summary>
				/// Builds a two-column table in which "Indice" holds the codes 0 to 3 and
				/// "Descrizione" holds the LAN_SUPERVISIONE texts 100 to 103. It then binds the
				/// table to the combo, which shows the text and returns the code as SelectedValue.
				/// The codes go into a string column, so they are stored as the text "0" to "3".
				/// </summary>
				public void RiempiComboSupervisionType(ref ComboBox cmb)
				{
						var tzCurrent = TimeZoneInfo.Local;
						DataSet ds = new DataSet();
						ds.Tables.Add();
						DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
						DataColumn DescriptionColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
						ds.Tables[0].Columns.Add(IndexColumn);
						ds.Tables[0].Columns.Add(DescriptionColumn);

						object[] Objects = new object[2];
						Objects = new object[2];
						Objects[0] = 0;
						Objects[1] = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_SUPERVISIONE, _DatiGlobali.StringheGlobali, 100, true); ;
						ds.Tables[0].Rows.Add(Objects);

						Objects = new object[2];
						Objects[0] = 1;
						Objects[1] = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_SUPERVISIONE, _DatiGlobali.StringheGlobali, 101, true); ;
						ds.Tables[0].Rows.Add(Objects);

						Objects = new object[2];
						Objects[0] = 2;
						Objects[1] = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_SUPERVISIONE, _DatiGlobali.StringheGlobali, 102, true); ;
						ds.Tables[0].Rows.Add(Objects);

						Objects = new object[2];
						Objects[0] = 3;
						Objects[1] = StringheFunct.CercaStringa(_DatiGlobali.Maschere.LAN_SUPERVISIONE, _DatiGlobali.StringheGlobali, 103, true); ;
						ds.Tables[0].Rows.Add(Objects);
						
						// DisplayMember and ValueMember are set after DataSource, so both name
						// columns of the bound table.
						cmb.DataSource = ds.Tables[0];
						cmb.DisplayMember = "Descrizione";
						cmb.ValueMember = "Indice";
				}

				/// <summary>
				/// Reads the ESPA controls into the structure. Any exception is logged as an error,
				/// and every field after the failing line keeps its old value.
				/// </summary>
				private void Espa444ToStruct(ref T_Espa444Prg Espa444)
				{
						try
						{
								// Port has no null check. An empty cmbSeriale selection throws
								// here, the exception is caught below, and none of the other
								// fields is written.
								Espa444.Port = Convert.ToByte(cmbSeriale.SelectedValue.ToString());
								// A null SelectedValue, or an index of -1, leaves the stored value
								// as it was.
								if (cmbParita.SelectedValue != null) Espa444.Flag.Parity = Convert.ToByte(cmbParita.SelectedValue.ToString());
								if (cmbStopBit.SelectedValue != null) Espa444.Flag.Stop = Convert.ToByte(cmbStopBit.SelectedValue.ToString());
								if (cmbBaudRate.SelectedIndex >= 0) Espa444.BitRate = Convert.ToByte(cmbBaudRate.SelectedIndex);
								if (cmbDataBit.SelectedIndex >= 0) Espa444.Flag.DataBit = Convert.ToByte(cmbDataBit.SelectedIndex);
								if (cmbHandShake.SelectedIndex >= 0) Espa444.Flag.HandShake = Convert.ToByte(cmbHandShake.SelectedIndex);
								// The addresses are stored as the combo text, which
								// StructToEspa444 turns back into index n-1.
								if (cmbMyAddress.SelectedIndex >= 0) Espa444.MyAddress = Convert.ToString(cmbMyAddress.Text);
								if (cmbPagerAddress.SelectedIndex >= 0) Espa444.PagerAddress = Convert.ToString(cmbPagerAddress.Text);
								// Each checkbox sets bit 0 of its byte through
								// AnchiseFunction.SetBit, the same bit StructToEspa444 tests with
								// IsBitSet.
								Espa444.Flag.IsMaster = AnchiseFunction.SetBit(Espa444.Flag.IsMaster, 0, ckbIsMaster.Checked);
								Espa444.Option.AppendPanelLabel = AnchiseFunction.SetBit(Espa444.Option.AppendPanelLabel, 0, ckbAppendPanelLabel.Checked);
								Espa444.Option.AppendZoneLabel = AnchiseFunction.SetBit(Espa444.Option.AppendZoneLabel, 0, ckbAppendZoneLabel.Checked);
								Espa444.Option.DiscardEventLabel = AnchiseFunction.SetBit(Espa444.Option.DiscardEventLabel, 0, ckbDiscardEventLabel.Checked);
								Espa444.Option.AppendPointAddress=AnchiseFunction.SetBit(Espa444.Option.AppendPointAddress,0,ckbAppendPointAddress.Checked);
								Espa444.Option.LangCode=AnchiseFunction.SetBit(Espa444.Option.LangCode,0,ckbLangCode.Checked);
								// These are the same Future bits that StructToEspa444 reads: B8
								// for ckbSmart, B9 to B11 for ckbSmartBit1 to ckbSmartBit3, and B0
								// for ckbLogOn.
								Espa444.Future = AnchiseFunction.SetBit16(Espa444.Future, BIT.B8, ckbSmart.Checked);
								Espa444.Future = AnchiseFunction.SetBit16(Espa444.Future, BIT.B9, ckbSmartBit1.Checked);
								Espa444.Future = AnchiseFunction.SetBit16(Espa444.Future, BIT.B10, ckbSmartBit2.Checked);
								Espa444.Future = AnchiseFunction.SetBit16(Espa444.Future, BIT.B11, ckbSmartBit3.Checked);

								Espa444.Future = AnchiseFunction.SetBit16(Espa444.Future, BIT.B0, ckbLogOn.Checked);

								// The bound value is the stored text "0" to "3", which
								// Convert.ToByte parses back into the code.
								Espa444.Option.SupervisionType = Convert.ToByte(cmbSupervisionType.SelectedValue);
						}
						catch (Exception ex)
						{
								logger.Error(ex.Message);
						}

				}
		}
}
