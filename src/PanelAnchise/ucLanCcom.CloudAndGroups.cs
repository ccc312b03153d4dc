/*
 * Edits the groups tied to the smart 485 commands, the smart-level outputs, and the map and camera
 * setups kept in the cloud, all for the node picked by _A[0] and _A[1] in _Ram_Globale. Group
 * buttons open a FormGroupList dialog, re-read the group ids it may have changed, and set a view
 * button's image from the chain length that CaricaNumGruppi counts. The smart-level combo, its
 * address checkboxes and the output group button share oldRowOutput, the row shown in the output
 * panel. FormtoOutput saves that row before another row is loaded or the combo is rebuilt. The
 * cloud button checks credentials, asks which action to run and calls LeggiCmMappeCloud or
 * ScriviCmMappeCloud, which both open a fresh channel on _Main._Comm and lock the main dock while
 * they work.
 */
using static PanelAnchise.AnchiseGeneral;
using KnobControl;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucLanCcom : UserControl
	{
		/// <summary>
		/// Each of the ten buttons sharing this handler carries a Tag from 1 to 10. Tags 1 to 4
		/// pick an input group field of Smart485InGroups[0] and tags 5 to 10 pick an output group
		/// field. The chosen field's id seeds the group dialog, and afterwards the matching text
		/// box and view button show the result.
		/// </summary>
		private void btnGroupIn_Click(object sender, EventArgs e)
		{
			// The form's current values go into the structure first, so the dialog reads and
			// changes up-to-date data.
			FormtoStruct485IN();
			Button button = (Button)sender;
			int tagNumber = Convert.ToInt32(button.Tag.ToString());
			// Starts at 1, and a Tag outside 1 to 10 keeps this value.
			int groupID = 1;
			switch (tagNumber)
			{
			case 1:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups;
				break;
			case 2:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups;
				break;
			case 3:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups;
				break;
			case 4:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups;
				break;
			case 5:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups;
				break;
			case 6:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups;
				break;
			case 7:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups;
				break;
			case 8:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups;
				break;
			case 9:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups;
				break;
			case 10:
				groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups;
				break;
			}
			_Main.pubCommnLine.cabinet = 0;
			_Main.pubCommnLine.loopModulo = 0;
			_Main.pubCommnLine.loopOnModulo = 0;
			_Main.pubCommnLine.indice = 0;
			// The command type is offset from the tag, so tag 1 gives 110 and tag 10 gives 119.
			_Main.pubCommnLine.tipo = tagNumber + 109;
			_Main.pubCommnLine.protocollo = 0;
			_Main.pubCommnLine.tipoDevice = 0;
			// Tags 5 to 10 (the output groups) pass zone 1, and tags 1 to 4 pass zone 0.
			int zone = ((tagNumber >= 5) ? 1 : 0);
			FormGroupList formGroupList = new FormGroupList(ref _Ram_Globale, _DatiGlobali, groupID, zone, _Main, 0);
			formGroupList._A = _A;
			formGroupList.indiceCommonline = 0;
			if (sender is Button)
			{
				formGroupList.Location = new Point(button.Left, button.Top);
			}
			formGroupList.ShowDialog();
			// All ten boxes are refreshed from the structure, not only the clicked one, because
			// the dialog writes into the shared node data.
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
			TextBox textBox = new TextBox();
			Button viewButton = new Button();
			// Picks the text box and view button that belong to the clicked Tag, in the same order
			// as the first switch.
			switch (tagNumber)
			{
			case 1:
				textBox = txtSilenceInGroups;
				viewButton = btnViewInG;
				break;
			case 2:
				textBox = txtOffDIalerInGroups;
				viewButton = btnViewInG2;
				break;
			case 3:
				textBox = txtResetInGroups;
				viewButton = btnViewInG3;
				break;
			case 4:
				textBox = txtTestDialerInGroups;
				viewButton = btnViewInG4;
				break;
			case 5:
				textBox = txtExtinguishmentOutGroups;
				viewButton = btnViewOutG;
				break;
			case 6:
				textBox = txtSilenceOutGroups;
				viewButton = btnViewOutG2;
				break;
			case 7:
				textBox = txtOffDialerOutGroups;
				viewButton = btnViewOutG3;
				break;
			case 8:
				textBox = txtDialerOnOutGroups;
				viewButton = btnViewOutG4;
				break;
			case 9:
				textBox = txtFaultOutGroups;
				viewButton = btnViewOutG5;
				break;
			case 10:
				textBox = txtResetOutGroups;
				viewButton = btnViewOutG6;
				break;
			}
			// When ControllaLivelloUser returns true for level 0 and the current user, the method
			// stops here. The text box then stays shown and the view button image is left as it
			// was.
			if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				return;
			}
			// The text box is hidden and the view button is brought to the front in its place.
			textBox.Visible = false;
			viewButton.Visible = false;
			viewButton.Visible = true;
			viewButton.BringToFront();
			// Image 0 marks no groups, 1 a single group and 2 a chain of two or more; a count of
			// 3, for example, selects image 2.
			int groupCount = CaricaNumGruppi(Convert.ToUInt16(textBox.Text));
			if (groupCount == 0)
			{
				viewButton.ImageIndex = 0;
			}
			else if (groupCount == 1)
			{
				viewButton.ImageIndex = 1;
			}
			else if (groupCount > 0)
			{
				viewButton.ImageIndex = 2;
			}
			viewButton.Refresh();
		}

		/// <summary>
		/// Counts the groups in a chain within the node's GrupList. It starts at id and follows
		/// NextGroup until it meets ushort.MaxValue (65535). If GrupList[3].NextGroup is 7 and
		/// GrupList[7].NextGroup is 65535, a call with 3 returns 2, and a call with 65535 returns
		/// 0.
		/// </summary>
		public int CaricaNumGruppi(int id)
		{
			bool searching = true;
			int currentGroup = id;
			int stepCount = 0;
			int groupCount = 0;
			while (searching)
			{
				if (currentGroup != ushort.MaxValue)
				{
					_ = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[currentGroup].GroupId;
					groupCount++;
					currentGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[currentGroup].NextGroup;
				}
				else
				{
					searching = false;
				}
				stepCount++;
				// A cap of 10000 steps ends the walk even if the chain loops back on itself, so
				// the count never exceeds 10000.
				if (stepCount >= 10000)
				{
					searching = false;
				}
			}
			return groupCount;
		}

		private void ckbAbilitaServer_CheckedChanged(object sender, EventArgs e)
		{
			// The server password label and box are shown only while the server checkbox is
			// ticked.
			lblServerPass.Visible = ckbAbilitaServer.Checked;
			txtServerPass.Visible = ckbAbilitaServer.Checked;
		}

		/// <summary>
		/// Cloud access needs ClientID, Token and ID_Panel all non-empty. If any is empty, the
		/// settings dialog opens with the cloud option preselected, and the action runs only if all
		/// three are set when the dialog closes. Otherwise the action runs at once.
		/// </summary>
		private void btnCloud_Click(object sender, EventArgs e)
		{
			if (_Ram_Globale.ClientID == "" || _Ram_Globale.Token == "" || _Ram_Globale.ID_Panel == "")
			{
				FormSetting formSetting = new FormSetting(ref _Main._Canale, ref _Main._Comm, ref _Ram_Globale, _DatiGlobali, _Main);
				formSetting.rdbCloud.Checked = true;
				// Setting Checked in code is followed by a direct call to the radio handler, so
				// the dialog lays itself out for the cloud channel before it is shown.
				formSetting.rdbSeriale_CheckedChanged(formSetting.rdbCloud, EventArgs.Empty);
				formSetting.ShowDialog();
				if (_Ram_Globale.ClientID != "" && _Ram_Globale.Token != "" && _Ram_Globale.ID_Panel != "")
				{
					string titleSuffix = "";
					// When ID_Panel matches the string form of an IdCentrale in
					// CentraliAssociateCloud, that panel's name is appended in brackets to the
					// dialog title. With no match the title gets no suffix.
					for (int i = 0; i < _Ram_Globale.CentraliAssociateCloud.Length; i++)
					{
						if (_Ram_Globale.CentraliAssociateCloud[i].IdCentrale.ToString() == _Ram_Globale.ID_Panel)
						{
							titleSuffix = " (" + _Ram_Globale.CentraliAssociateCloud[i].Name + ") ";
							break;
						}
					}
					string selectedTab = _Tab;
					// Only the "_onvif" and "_map" tabs offer an action, and on any other tab the
					// button does nothing. The two tabs differ only in the option texts shown.
					if (!(selectedTab == "_onvif"))
					{
						if (selectedTab == "_map")
						{
							FormDialogOptions formDialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 139) + titleSuffix, StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 143), StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 144), StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 145));
							formDialogOptions.ShowDialog();
							// Yes reads the setup from the cloud, No writes the local setup, and
							// Ignore writes with Elimina true. Any other result, such as closing
							// the dialog, does nothing.
							if (DialogResult.Yes == formDialogOptions.DialogResult)
							{
								LeggiCmMappeCloud(_Tab);
							}
							else if (DialogResult.No == formDialogOptions.DialogResult)
							{
								ScriviCmMappeCloud(_Tab, Elimina: false);
							}
							else if (DialogResult.Ignore == formDialogOptions.DialogResult)
							{
								ScriviCmMappeCloud(_Tab, Elimina: true);
							}
						}
					}
					else
					{
						FormDialogOptions formDialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 139) + titleSuffix, StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 140), StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 141), StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 142));
						formDialogOptions.ShowDialog();
						if (DialogResult.Yes == formDialogOptions.DialogResult)
						{
							LeggiCmMappeCloud(_Tab);
						}
						else if (DialogResult.No == formDialogOptions.DialogResult)
						{
							ScriviCmMappeCloud(_Tab, Elimina: false);
						}
						else if (DialogResult.Ignore == formDialogOptions.DialogResult)
						{
							ScriviCmMappeCloud(_Tab, Elimina: true);
						}
					}
				}
				return;
			}
			// Same steps as above, for when the credentials were already set at the time of the
			// click.
			if (_Ram_Globale.ClientID != "" && _Ram_Globale.Token != "" && _Ram_Globale.ID_Panel != "")
			{
				string titleSuffix = "";
				for (int j = 0; j < _Ram_Globale.CentraliAssociateCloud.Length; j++)
				{
					if (_Ram_Globale.CentraliAssociateCloud[j].IdCentrale.ToString() == _Ram_Globale.ID_Panel)
					{
						titleSuffix = " (" + _Ram_Globale.CentraliAssociateCloud[j].Name + ") ";
						break;
					}
				}
				string selectedTab = _Tab;
				if (!(selectedTab == "_onvif"))
				{
					if (selectedTab == "_map")
					{
						FormDialogOptions formDialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 139) + titleSuffix, StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 143), StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 144), StringheFunct.CercaStringa(322, this._DatiGlobali.StringheGlobali, 145));
						formDialogOptions.ShowDialog();
						if (DialogResult.Yes == formDialogOptions.DialogResult)
						{
							LeggiCmMappeCloud(_Tab);
						}
						else if (DialogResult.No == formDialogOptions.DialogResult)
						{
							ScriviCmMappeCloud(_Tab, Elimina: false);
						}
						else if (DialogResult.Ignore == formDialogOptions.DialogResult)
						{
							ScriviCmMappeCloud(_Tab, Elimina: true);
						}
					}
				}
				else
				{
					FormDialogOptions formDialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 139) + titleSuffix, StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 140), StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 141), StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 142));
					formDialogOptions.ShowDialog();
					if (DialogResult.Yes == formDialogOptions.DialogResult)
					{
						LeggiCmMappeCloud(_Tab);
					}
					else if (DialogResult.No == formDialogOptions.DialogResult)
					{
						ScriviCmMappeCloud(_Tab, Elimina: false);
					}
					else if (DialogResult.Ignore == formDialogOptions.DialogResult)
					{
						ScriviCmMappeCloud(_Tab, Elimina: true);
					}
				}
			}
		}

		/// <summary>
		/// Downloads the map (mapOrCamera 0) or camera (mapOrCamera 1) setup for the node at _A and rebuilds the
		/// matching panel from the data read.
		/// </summary>
		public void LeggiCmMappeCloud(string _Tab)
		{
			// Only the "_onvif" tab selects the camera setup; every other value, including "_map",
			// selects the map.
			int mapOrCamera = 0;
			if (_Tab == "_onvif")
			{
				mapOrCamera = 1;
			}
			// A new channel is built on every call and given the current Token, ClientID, ID_Panel
			// and Tunneling, so credentials entered in the settings dialog take effect at once.
			_Main._Comm.channel = new AnchiseChannel(_Main._Comm._myCanale.TipoComm, _Main._Comm._myCanale);
			_Main._Comm.channel.Token = _Ram_Globale.Token;
			_Main._Comm.channel.ClientID = _Ram_Globale.ClientID;
			_Main._Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
			_Main._Comm.channel.Tunneling = _Ram_Globale.Tunneling;
			// ReadWriteByFTP is emptied before each transfer, so entries from an earlier read or
			// write do not carry over.
			_Ram_Globale.ReadWriteByFTP.Clear();
			// A negative result from open ends the method with no message and without touching the
			// main dock.
			if (_Main._Comm.open() < 0)
			{
				return;
			}
			// The timeouts are copied onto the channel only after it has opened.
			_Main._Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
			_Main._Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
			try
			{
				// The main dock stays disabled for the whole transfer and is enabled again after
				// the try, whether the call succeeded, failed or threw. Exceptions are caught and
				// not shown to the user.
				_Main.panelMainDock.Enabled = false;
				_Main._Comm._DatiGlobali = _DatiGlobali;
				if (_Main._Comm.LeggiCCOM_MAP_CAM_CLOUD(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), mapOrCamera))
				{
					if (mapOrCamera == 0)
					{
						// The map panel is rebuilt from scratch so it shows the data just read
						// into _Ram_Globale.
						pnl_map = new ucLanMap(ref _Main, ref _Ram_Globale, _A);
						pnl_map.Dock = DockStyle.Fill;
						pnlMapTab.Controls.Clear();
						pnlMapTab.Controls.Add(pnl_map);
					}
					else if (mapOrCamera == 1)
					{
						// AggiornaStruttura is cleared on the old camera panel before it is
						// removed and a new one is built from the data read.
						pnl_onvif.AggiornaStruttura = false;
						pnlOnvifTab.Controls.Clear();
						pnl_onvif = new ucConfOnvif(ref _Ram_Globale, _DatiGlobali, _A);
						pnl_onvif.Dock = DockStyle.Fill;
						pnlOnvifTab.Controls.Add(pnl_onvif);
					}
					// The same success text is used after a write, while failures use different
					// string ids for reading (146) and writing (147).
					FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 138) + Environment.NewLine + StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 103), 2);
					formDialogMessage.ShowDialog();
				}
				else
				{
					FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 146), 0);
					formDialogMessage.ShowDialog();
				}
			}
			catch (Exception)
			{
				_Main.panelMainDock.Enabled = true;
			}
			_Main.panelMainDock.Enabled = true;
		}

		/// <summary>
		/// Uploads the map (mapOrCamera 0) or camera (mapOrCamera 1) setup, or deletes it when Elimina is true.
		/// </summary>
		public void ScriviCmMappeCloud(string _Tab, bool Elimina)
		{
			int mapOrCamera = 0;
			if (_Tab == "_onvif")
			{
				mapOrCamera = 1;
			}
			_Main._Comm.channel = new AnchiseChannel(_Main._Comm._myCanale.TipoComm, _Main._Comm._myCanale);
			_Main._Comm.channel.Token = _Ram_Globale.Token;
			_Main._Comm.channel.ClientID = _Ram_Globale.ClientID;
			_Main._Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
			_Main._Comm.channel.Tunneling = _Ram_Globale.Tunneling;
			_Ram_Globale.ReadWriteByFTP.Clear();
			if (_Main._Comm.open() < 0)
			{
				return;
			}
			_Main._Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
			_Main._Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
			try
			{
				_Main.panelMainDock.Enabled = false;
				_Main._Comm._DatiGlobali = _DatiGlobali;
				// The open panel's on-screen state is pushed into _Ram_Globale first, because
				// ScriviCCOM_MAP_CAM_CLOUD sends what the structure holds. The map panel does this
				// through updateMarkerMap on its current map, the camera panel through
				// FormToStruct.
				if (mapOrCamera == 0)
				{
					pnl_map.updateMarkerMap(pnl_map.CurrentMap);
				}
				else if (mapOrCamera == 1)
				{
					pnl_onvif.FormToStruct();
				}
				// Elimina is passed through unchanged, so the same call either uploads the setup
				// or, with true, deletes it.
				if (_Main._Comm.ScriviCCOM_MAP_CAM_CLOUD(ref _Ram_Globale, Elimina, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), mapOrCamera))
				{
					FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 138) + Environment.NewLine + StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 103), 2);
					formDialogMessage.ShowDialog();
				}
				else
				{
					FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 147), 0);
					formDialogMessage.ShowDialog();
				}
			}
			catch (Exception)
			{
				_Main.panelMainDock.Enabled = true;
			}
			_Main.panelMainDock.Enabled = true;
		}

		/// <summary>
		/// Each address checkbox carries in its Tag the bit of AddressMask it controls. The combo
		/// is rebuilt so it lists only the levels whose bits are set.
		/// </summary>
		private void ckbSmartLAdd1_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, Convert.ToByte(checkBox.Tag.ToString()), checkBox.Checked);
			RiempiComboSmartLevel(ref cmbCurrentSmartLevel);
			if (oldRowOutput >= 0)
			{
				// The form is written back to the current row, so the row's data survives the
				// combo being rebuilt.
				FormtoOutput(oldRowOutput);
				// If no bit is left set, or the open row is no longer in the list because its
				// level was unticked, the combo falls back to 255, the entry with no output.
				// oldRowOutput then becomes -1, so no row counts as open.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask == 0)
				{
					cmbCurrentSmartLevel.SelectedValue = 255;
					FormtoOutput(oldRowOutput);
					oldRowOutput = -1;
				}
				else
				{
					cmbCurrentSmartLevel.SelectedValue = oldRowOutput;
					// SelectedValue reads back null when no item has the requested value.
					if (cmbCurrentSmartLevel.SelectedValue == null)
					{
						cmbCurrentSmartLevel.SelectedValue = 255;
						FormtoOutput(oldRowOutput);
						oldRowOutput = -1;
					}
				}
			}
			// The handler is called directly because WinForms raises SelectionChangeCommitted only
			// for user changes, not when SelectedValue is set in code. The call shows or hides the
			// output panel to match the new selection.
			cmbCurrentSmartLevel_SelectionChangeCommitted(cmbCurrentSmartLevel, EventArgs.Empty);
		}

		/// <summary>
		/// Fills the combo with a first entry valued 255, then three entries for each level whose
		/// bit 0 to 3 is set in AddressMask, valued level*3, level*3+1 and level*3+2. A mask with
		/// bits 0 and 2 set gives 255, 0, 1, 2, 6, 7, 8, and a mask of 0 leaves only 255.
		/// </summary>
		public void RiempiComboSmartLevel(ref ComboBox cmb)
		{
			_ = TimeZoneInfo.Local;
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			// Both columns are string-typed, so the integer values are stored as text, and readers
			// convert SelectedValue through ToString and Convert.ToByte.
			DataColumn indexColumn = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn descriptionColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(indexColumn);
			dataSet.Tables[0].Columns.Add(descriptionColumn);
			object[] values = new object[2];
			values = new object[2] { 255, StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 115) };
			dataSet.Tables[0].Rows.Add(values);
			for (byte b = 0; b < 4; b++)
			{
				if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, b))
				{
					// The level is shown counting from 1, with the output number 1 to 3 in
					// brackets; the second entry for bit 2 reads " 3 (2)" after the level text.
					values = new object[2]
					{
						b * 3,
						StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " " + (b + 1).ToString() + " (1)"
					};
					dataSet.Tables[0].Rows.Add(values);
					values = new object[2]
					{
						b * 3 + 1,
						StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " " + (b + 1).ToString() + " (2)"
					};
					dataSet.Tables[0].Rows.Add(values);
					values = new object[2]
					{
						b * 3 + 2,
						StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " " + (b + 1).ToString() + " (3)"
					};
					dataSet.Tables[0].Rows.Add(values);
				}
			}
			cmb.DataSource = dataSet.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Indice";
		}

		/// <summary>
		/// A null selection is ignored.
		/// </summary>
		private void cmbCurrentSmartLevel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbCurrentSmartLevel.SelectedValue != null)
			{
				// Any value other than 255 opens an output row: the panel is shown, the row being
				// left is saved and the new row's data is loaded into the form. Choosing 255 hides
				// the panel after saving the open row, and oldRowOutput keeps its value.
				if (Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString()) != byte.MaxValue)
				{
					pnlOutput.Visible = true;
					if (oldRowOutput >= 0)
					{
						FormtoOutput(oldRowOutput);
					}
					oldRowOutput = Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString());
					StructoOutput(oldRowOutput);
				}
				else
				{
					pnlOutput.Visible = false;
					if (oldRowOutput >= 0)
					{
						FormtoOutput(oldRowOutput);
					}
				}
			}
		}

		/// <summary>
		/// Loads one smart-level output into the form. Index splits into a level, Index / 3 for 0
		/// to 11, and an output within it, Index % 3, so 7 gives level 2, output 1. Values above 11
		/// still map to level 3. Each flag checkbox shows bit 0 of its flag field.
		/// </summary>
		public void StructoOutput(int Index)
		{
			int levelIndex = 0;
			int outputIndex = 0;
			if (Index < 3)
			{
				levelIndex = 0;
				outputIndex = Index;
			}
			else if (Index > 2 && Index < 6)
			{
				levelIndex = 1;
				outputIndex = Index % 3;
			}
			else if (Index > 5 && Index < 9)
			{
				levelIndex = 2;
				outputIndex = Index % 3;
			}
			else if (Index > 8)
			{
				levelIndex = 3;
				outputIndex = Index % 3;
			}
			txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Label;
			ckbTacitabile.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.Tacitabile, 0);
			ckbLogOutActivation.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.LogOutActivation, 0);
			ckbOutputLatched.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.OutputLatched, 0);
			txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].OutputGroup);
		}

		/// <summary>
		/// Reverses StructoOutput with the same mapping from Index to level and output, so 4 writes
		/// level 1, output 1. Each flag keeps its other bits, and only bit 0 follows its checkbox.
		/// </summary>
		public void FormtoOutput(int Index)
		{
			int levelIndex = 0;
			int outputIndex = 0;
			if (Index < 3)
			{
				levelIndex = 0;
				outputIndex = Index;
			}
			else if (Index >= 3 && Index < 6)
			{
				levelIndex = 1;
				outputIndex = Index % 3;
			}
			else if (Index > 5 && Index < 9)
			{
				levelIndex = 2;
				outputIndex = Index % 3;
			}
			else if (Index > 8)
			{
				levelIndex = 3;
				outputIndex = Index % 3;
			}
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Label = txtLabel.Text;
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.Tacitabile = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.Tacitabile, 0, ckbTacitabile.Checked);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.LogOutActivation = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.LogOutActivation, 0, ckbLogOutActivation.Checked);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.OutputLatched = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].Flags.OutputLatched, 0, ckbOutputLatched.Checked);
			// Convert.ToUInt16 throws if the text is not a whole number from 0 to 65535, and by
			// then the label and flags are already stored.
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].OutputGroup = Convert.ToUInt16(txtOutputGroups.Text);
		}

		/// <summary>
		/// Group button for the smart-level output open in the form. The form is saved into its row
		/// first, so the dialog starts from the output's current OutputGroup. The box and button
		/// are then updated as for the 485 groups.
		/// </summary>
		private void btnViewOutGSmart_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			FormtoOutput(oldRowOutput);
			int index = oldRowOutput;
			int levelIndex = 0;
			int outputIndex = 0;
			if (index < 3)
			{
				levelIndex = 0;
				outputIndex = index;
			}
			else if (index > 2 && index < 6)
			{
				levelIndex = 1;
				outputIndex = index % 3;
			}
			else if (index > 5 && index < 9)
			{
				levelIndex = 2;
				outputIndex = index % 3;
			}
			else if (index > 8)
			{
				levelIndex = 3;
				outputIndex = index % 3;
			}
			int groupID = 1;
			groupID = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].OutputGroup;
			_Main.pubCommnLine.cabinet = 0;
			_Main.pubCommnLine.loopModulo = 0;
			_Main.pubCommnLine.loopOnModulo = 0;
			_Main.pubCommnLine.indice = oldRowOutput;
			// Unlike the 485 buttons, the command type is a fixed 70 and indice carries the open
			// row, e.g. 7 for the entry shown as level 3 (2).
			_Main.pubCommnLine.tipo = 70;
			_Main.pubCommnLine.protocollo = 0;
			_Main.pubCommnLine.tipoDevice = 0;
			// Zone 1, as for the 485 output groups.
			int zone = 1;
			FormGroupList formGroupList = new FormGroupList(ref _Ram_Globale, _DatiGlobali, groupID, zone, _Main, 0);
			formGroupList._A = _A;
			formGroupList.indiceCommonline = oldRowOutput;
			if (sender is Button)
			{
				formGroupList.Location = new Point(button.Left, button.Top);
			}
			formGroupList.ShowDialog();
			txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[levelIndex].Outputs[outputIndex].OutputGroup);
			TextBox textBox = new TextBox();
			Button viewButton = new Button();
			textBox = txtOutputGroups;
			viewButton = btnViewOutGSmart;
			// Same user-level check as in btnGroupIn_Click, with the same early stop.
			if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				return;
			}
			textBox.Visible = false;
			viewButton.Visible = false;
			viewButton.Visible = true;
			viewButton.BringToFront();
			// Same image rule as in btnGroupIn_Click: 0 for no groups, 1 for one group and 2 for
			// more.
			int groupCount = CaricaNumGruppi(Convert.ToUInt16(textBox.Text));
			if (groupCount == 0)
			{
				viewButton.ImageIndex = 0;
			}
			else if (groupCount == 1)
			{
				viewButton.ImageIndex = 1;
			}
			else if (groupCount > 0)
			{
				viewButton.ImageIndex = 2;
			}
			viewButton.Refresh();
		}

		private void ckbDiscardEventLabel_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void lblDiscardEventLabel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When disposing is true, disposes the designer's component container, then lets the base
		/// control release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
