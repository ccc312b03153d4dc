/*
 * Writes the settings of the view docked in panelMainDock to a panel node, or only saves the map
 * file when the map view's pnlS panel is open. Scrivi copies one channel entry from _Ram_Globale
 * into _Comm._myCanale, chosen from the view, the node's gateway flags and UsaCanaleIAS. It builds
 * and opens an AnchiseChannel on that entry, then dispatches on the view tag to _Comm.Write with a
 * section number. The field A supplies the cluster, node and module indexes, and pbbReW and lblReW
 * are passed by ref so the writes can show progress. The connection is then closed, side failures
 * and a generic failure are reported in message boxes, and the success flag is returned.
 */
using ColorSlider;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using MetroFramework;
using MetroFramework.Controls;
using NLog;
using System;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
namespace PanelAnchise
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true only when the write for the current view reported success. It returns false
		/// on any exception, on the map-only path and for view tags with no case below. NumSezione
		/// 0 requests the default write for the view. ucPanelUltra reacts to 201 and 202, and
		/// ucIFAMEVAC uses SCRIVI_MESSAGES or passes any other nonzero value on as the section
		/// number. The method calls itself for 201 and 202, and it reads and sets WinForms controls
		/// directly, so it must run on the thread that owns them.
		/// </summary>
		public bool Scrivi(int NumSezione = 0)
		{
			// The progress bar is reset and repainted at once with Refresh, because the writes
			// below run synchronously on this thread and the form would not otherwise repaint
			// until they finish.
			pbbReW.Value = 0;
			pbbReW.Visible = true;
			pbbReW.Refresh();
			// scritto starts false, so any path that skips the write, such as a failed open, a
			// declined check or an unknown view tag, reports failure both to the caller and
			// through the generic message box near the end.
			bool scritto = false;
			bool result;
			try
			{
				bool mapOnly = false;
				// When the map view has its pnlS panel visible, nothing goes to the panel and only
				// the map file is written (see the else branch at the end). Any failure to find or
				// cast the control leaves mapOnly false and the normal write runs.
				if (panelMainDock.Tag.ToString() == "ucMapsCam")
				{
					try
					{
						ucMapsCam ucMapsCam = (ucMapsCam)panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true)[0];
						mapOnly = ucMapsCam.pnlS.Visible;
					}
					catch (Exception)
					{
					}
				}
				if (!mapOnly)
				{
					// The IAS channel's address, port and type are saved here because the
					// ucIFAMEVAC branch just below overwrites them in _Ram_Globale. The ucIFAMEVAC
					// case of the switch writes these three values back after its write. If the
					// IAS entry is null, the saved values stay empty and 0.
					string savedIpAddress = "";
					string savedNumPorta = "";
					int savedTipoComm = 0;
					// Panel is reset to 0 on every call. Only the branches that reach a node
					// through a Hornet gateway set it to that node's Hornet.Address, so a direct
					// connection goes out with Panel 0.
					_Comm._myCanale.Panel = 0;
					if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]] != null)
					{
						savedIpAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
						savedNumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
						savedTipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
					}
					// For audio-file or message writes from ucIFAMEVAC, the node's IAS channel in
					// _Ram_Globale is replaced by the IP and port typed in that view, with TCP
					// forced. The new values only reach _Comm._myCanale through a branch below
					// that copies CanaleNodoIAS[A[1]].
					if (panelMainDock.Tag.ToString() == "ucIFAMEVAC" && (NumSezione == YS.CMD_PRG_AUDIO_FILES || NumSezione == (int)Main_Anchise.ESPerazioni.SCRIVI_MESSAGES))
					{
						ucIFAMEVAC ucIFAMEVAC = (ucIFAMEVAC)panelMainDock.Controls.Find("ucIFAMEVAC", true)[0];
						_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = ucIFAMEVAC.txtIp.Text;
						_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta = ucIFAMEVAC.txtCommPort.Text;
						_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
					}
					bool ultraWithFpam = false;
					// For the cluster view, ultraWithFpam records whether any present node in any present
					// cluster is a PRAESIDIA-ULTRA with FPAM_present. The inner break only leaves
					// the node loop, so every cluster is still scanned. The result only sets
					// ultraWithFpam; it does not pick the channel.
					if (panelMainDock.Tag.ToString() == "ucCluster")
					{
						// The scans use fixed bounds of 20 clusters and 49 nodes per cluster, so
						// LanCluster and each Nodo array must hold at least that many entries.
						int i = 0;
						while (i < 20)
						{
							if (_Ram_Globale.LanCluster[i].IsPresente)
							{
								int j = 0;
								while (j < 49)
								{
									if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente && _Ram_Globale.LanCluster[i].Nodo[j].FPAM_present && _Ram_Globale.LanCluster[i].Nodo[j].MODELLO == "PRAESIDIA-ULTRA")
									{
										ultraWithFpam = true;
										break;
									}
									j++;
								}
							}
							i++;
						}
						// firstCluster is the first present cluster. If none is present, firstCluster stays 0 and
						// cluster 0 is used.
						byte firstCluster = 0;
						int clusterNum = 0;
						while (clusterNum < 20)
						{
							if (!_Ram_Globale.LanCluster[clusterNum].IsPresente)
							{
								clusterNum++;
								continue;
							}
							firstCluster = (byte)clusterNum;
							break;
						}
						// In cluster firstCluster, indexCanaleNodo becomes the first present node that has an
						// FPMCPU or is not a PRAESIDIA-ULTRA. If no node matches, the previous
						// indexCanaleNodo is kept.
						int channelNodeIndex = 0;
						while (channelNodeIndex < 49)
						{
							if (_Ram_Globale.LanCluster[firstCluster].Nodo[channelNodeIndex].IsPresente && (_Ram_Globale.LanCluster[firstCluster].Nodo[channelNodeIndex].FPMCPU_present || _Ram_Globale.LanCluster[firstCluster].Nodo[channelNodeIndex].MODELLO != "PRAESIDIA-ULTRA"))
							{
								_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo = channelNodeIndex;
								break;
							}
							channelNodeIndex++;
						}
						// A null address is replaced by a placeholder string in _Ram_Globale
						// itself before the copy, so _Comm._myCanale.IPAddress is not null on this
						// path. The branches below use the same guard before each copy.
						if (_Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].IPAddress == null)
						{
							_Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].IPAddress = "0.0.00";
						}
						// The cluster view always talks to the channel node of the first present
						// cluster, whichever node A points at.
						_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].IPAddress;
						_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].SerialeLocale.NumPorta;
						_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].hornetGateway;
						_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].TipoComm;
						_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[firstCluster].CanaleNodo[_Ram_Globale.LanCluster[firstCluster].indexCanaleNodo].SerialeLocale;
					}
					else if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway)
					{
						// UsaCanaleIAS decides from the view tag and the section whether the IAS
						// channel set (CanaleNodoIAS) or the standard set (CanaleNodo) is used.
						if (UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
						{
							// When the IAS entry is also a gateway, the connection goes to the
							// cluster's channel node indexCanaleNodo and the target node is
							// addressed by its Hornet.Address. hornetGateway is copied from the
							// node's own entry, so _myCanale keeps the gateway flag while carrying
							// the channel node's address. For example, with indexCanaleNodo 0 and
							// A[1] 5, the IP of IAS entry 0 is used with node 5's Hornet address
							// as Panel.
							if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway)
							{
								if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null)
								{
									_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
								}
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
								_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer;
								_Comm._myCanale.Panel = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.Address;
							}
							else
							{
								// The IAS entry is not a gateway, so the node's own IAS channel is
								// used directly and Panel stays 0, even though the standard
								// channel is a gateway.
								if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress == null)
								{
									_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = "0.0.0.0";
								}
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale;
								_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].FirmwareVer;
							}
						}
						else
						{
							// Standard channel through the gateway: address, port, type, serial
							// settings and firmware version come from the channel node
							// indexCanaleNodo. hornetGateway comes from the target node, and Panel
							// comes from its Hornet address.
							if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null)
							{
								_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
							}
							_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
							_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
							_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
							_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
							_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
							_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer;
							_Comm._myCanale.Panel = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.Address;
						}
					}
					else if (panelMainDock.Tag.ToString() != "ucImpianto")
					{
						if (UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
						{
							if (!_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway)
							{
								if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress == null)
								{
									_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = "0.0.0.0";
								}
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale;
								_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].FirmwareVer;
							}
						}
						else if (!_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway)
						{
							if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress == null)
							{
								_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress = "0.0.0.0";
							}
							_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
							_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
							_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
							_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
							_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
							_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].FirmwareVer;
						}
						else
						{
							if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null)
							{
								_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
							}
							_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
							_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
							_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
							_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
							_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
							_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer;
							_Comm._myCanale.Panel = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.Address;
						}
					}
					else if (!UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
					{
						if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null)
						{
							_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
						}
						_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
						_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
						_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
						_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
						_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
					}
					else
					{
						if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress == null)
						{
							_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = "0.0.0.0";
						}
						_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
						_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
						_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
						_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
						_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale;
						_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].FirmwareVer;
					}
					// gatewayNode is the first present node in the current cluster whose NetworkPrg marks
					// it as a Hornet gateway (value 1). If none exists, gatewayNode stays 0. gatewayNode is passed
					// to every write, and AssegnaCanaleLetturaTotale may change it for the cluster
					// writes.
					byte gatewayNode = 0;
					byte nodeIndex = 0;
					while (nodeIndex < 49)
					{
						if (_Ram_Globale.LanCluster[A[0]].Nodo[nodeIndex].IsPresente && _Ram_Globale.LanCluster[A[0]].NetworkPrg[nodeIndex].HornetGateway == 1)
						{
							gatewayNode = Convert.ToByte(nodeIndex);
							break;
						}
						nodeIndex++;
					}
					// MaxTent always comes from the target node's standard channel entry, even
					// when the IAS channel or the cluster's channel node was chosen above. A new
					// AnchiseChannel is then built from the copied TipoComm and _myCanale on every
					// call. The session values from _Ram_Globale are set on it before open is
					// called.
					_Comm._myCanale.MaxTent = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].MaxTent;
					_Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
					_Comm.channel.Token = _Ram_Globale.Token;
					_Comm.channel.ClientID = _Ram_Globale.ClientID;
					_Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
					_Comm.channel.Tunneling = _Ram_Globale.Tunneling;
					// ReadWriteByFTP collects side failures for the report after the write.
					// Clearing it first means only entries added during this call are shown. The
					// ucLan and ucLanCcom cases add their falseOnvif and falseBacnet entries to
					// it.
					_Ram_Globale.ReadWriteByFTP.Clear();
					// If open fails, no write is attempted and scritto stays false, so the generic
					// failure box is shown. The UI stays enabled in that case.
					if (_Comm.open() >= 0)
					{
						// Both panels are disabled while the write runs. They are re-enabled after
						// the switch, or in the catch block if anything throws.
						panelMainDock.Enabled = false;
						panelButtonMenu.Enabled = false;
						_Comm._DatiGlobali = _DatiGlobali;
						_Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
						_Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
						string viewName;
						string viewTag = panelMainDock.Tag.ToString();
						viewName = viewTag;
						// Each case names the view's section in _Comm.Write: section, ref
						// _Ram_Globale, ref pbbReW, three section arguments, cluster A[0], node
						// A[1], gatewayNode, ref lblReW. Most cases first call
						// AggiornaStrutturaContenuto with the view name. A tag with no case falls
						// to default, leaves scritto false and so shows the generic failure box.
						switch (viewName)
						{
						case "ucTerminaliPrg":
							AggiornaStrutturaContenuto("ucTerminaliPrg");
							scritto = _Comm.Write(101, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucPanelMicro":
							AggiornaStrutturaContenuto("ucPanelMicro");
							scritto = _Comm.Write(101, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucImpianto":
							// ucImpianto asks for confirmation first. Answering No sets scritto
							// true, so no failure is reported. Answering Yes runs the cloud
							// connection check, and a failed check leaves scritto false.
							// ModalitaIAS then selects RiorganizzaNetwork with section 0, or
							// RiorganizzaNetworkULTRAVOX with section 1000; both receive
							// _Canale.IPAddress rather than _Comm._myCanale.
							if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 115), "", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								if (_Comm.ControllaConnessioneCloud(ref _Ram_Globale, 1, 0))
								{
									if (!ModalitaIAS)
									{
										RiorganizzaNetwork(_Canale.IPAddress);
										scritto = _Comm.Write(0, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
									}
									else
									{
										RiorganizzaNetworkULTRAVOX(_Canale.IPAddress);
										scritto = _Comm.Write(1000, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
									}
								}
							}
							else
							{
								scritto = true;
							}
							break;
						case "ucCpuFPAMIAS":
							AggiornaStrutturaContenuto("ucCpuFPAMIAS");
							scritto = _Comm.Write(200, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucPanelUltra":
							AggiornaStrutturaContenuto("ucPanelUltra");
							// A default save writes section 200, then writes the FPMCPU part
							// through a nested Scrivi(201) or Scrivi(202). The first time,
							// FPMCPU_canale is -1 and the user is asked which of the two to use.
							// The answer is stored as 1 or 2, so later saves do not ask again. The
							// nested call's result is ignored, so scritto only reports section 200.
							if (NumSezione == 0)
							{
								scritto = _Comm.Write(200, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
								if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_present)
								{
									if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == -1)
									{
										if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 121) + Environment.NewLine + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 122) + Environment.NewLine + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 123), "", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question))
										{
											// Setting runs only on the Yes answer, before 1 is
											// stored.
											Setting();
											_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale = 1;
										}
										else
										{
											_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale = 2;
										}
									}
									if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == 1)
									{
										// The nested call repeats the whole sequence. It selects
										// and opens its own channel, replaces _Comm.channel,
										// closes _Comm and hides pbbReW and lblReW before
										// returning. The outer call has not yet reached its own
										// close when the nested call starts, and it runs that
										// close afterwards.
										Scrivi(201);
									}
									else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == 2)
									{
										Scrivi(202);
									}
								}
							}
							else if (NumSezione == 201)
							{
								// A one-second pause comes before the write. MODELLO is set to
								// PRAESIDIA only for the Write call and set back to
								// PRAESIDIA-ULTRA after it. The empty catch lets the restore run
								// even when Write throws, and scritto then stays false.
								Thread.Sleep(1000);
								try
								{
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA";
									scritto = _Comm.Write(201, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
								}
								catch (Exception)
								{
								}
								_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-ULTRA";
							}
							else if (NumSezione == 202)
							{
								Thread.Sleep(1000);
								try
								{
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA";
									scritto = _Comm.Write(202, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
								}
								catch (Exception)
								{
								}
								_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-ULTRA";
							}
							break;
						case "ucIFAMEVAC":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIFAMEVAC");
							// SCRIVI_MESSAGES writes the audio-file section for the range A[9] to
							// A[9]+1; for example, A[9] 3 gives the arguments 3 and 4. If A[9]+1
							// exceeds 255, Convert.ToByte throws and the outer catch returns
							// false. Any other nonzero NumSezione is written with the range 0 to
							// 60, and 0 writes section 62.
							if (NumSezione == (int)Main_Anchise.ESPerazioni.SCRIVI_MESSAGES)
							{
								scritto = _Comm.Write(YS.CMD_PRG_AUDIO_FILES, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[9]), Convert.ToByte(A[9] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							}
							else if (NumSezione != 0)
							{
								scritto = _Comm.Write(NumSezione, ref _Ram_Globale, ref pbbReW, 0, 60, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							}
							else
							{
								scritto = _Comm.Write(62, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							}
							// The three IAS values saved before the channel selection are written
							// back after every ucIFAMEVAC write, so the typed IP and port do not
							// stay in _Ram_Globale. This restore is not reached if Write throws.
							_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = savedIpAddress;
							_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta = savedNumPorta;
							_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm = savedTipoComm;
							break;
						case "ucIASAudioSector":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIASAudioSector");
							// The IAS audio sector, IFAMAMP, IFAMFFT and repeater IAS views pass
							// the single module A[3] as the range A[3] to A[3]+1; for example,
							// A[3] 2 gives 2 and 3.
							scritto = _Comm.Write(77, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucIFAMAMP":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIFAMAMP");
							scritto = _Comm.Write(70, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucIFAMFFT":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIFAMFFT");
							scritto = _Comm.Write(71, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucRepeaterIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucRepeaterIAS");
							scritto = _Comm.Write(73, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucEquationIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucEquationIAS");
							// The equation, action and timer IAS views all write section 75 over
							// the full range 0 to 255.
							scritto = _Comm.Write(75, ref _Ram_Globale, ref pbbReW, 0, byte.MaxValue, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucActionIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucActionIAS");
							scritto = _Comm.Write(75, ref _Ram_Globale, ref pbbReW, 0, byte.MaxValue, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucTimerIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucTimerIAS");
							scritto = _Comm.Write(75, ref _Ram_Globale, ref pbbReW, 0, byte.MaxValue, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucZoneAudio":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucZoneAudio");
							scritto = _Comm.Write(72, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							// Only on success is the view's legend hidden and the isWriteModify
							// flag of AudioZone[0] cleared. On failure both stay as they were.
							if (scritto)
							{
								ucZoneAudio ucZoneAudio = (ucZoneAudio)panelMainDock.Controls.Find("ucZoneAudio", true)[0];
								ucZoneAudio.lblLegend.Visible = false;
								_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].AudioZone[0].isWriteModify = 0;
							}
							break;
						case "ucIasEvac":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIasEvac");
							scritto = _Comm.Write(11, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucZone":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucZone");
							scritto = _Comm.Write(1, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucDataOra":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucDataOra");
							scritto = _Comm.Write(31, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucPanel":
						case "ucPanelCompact":
							lblReW.Visible = true;
							lblReW.Refresh();
							// Before the write, PRAESIDIA and PRAESIDIA-ULTRA nodes rebuild both
							// the standard and the IAS group lists, and any other model rebuilds
							// the COMPACT list. Many cases below repeat this choice before their
							// own write.
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(4, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucCpu":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucCpu");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(2, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucModuleLoop":
						case "ucLoop":
							lblReW.Visible = true;
							lblReW.Refresh();
							// The tag itself is passed, so ucModuleLoop and ucLoop each refresh
							// their own structure before the shared section 3.
							AggiornaStrutturaContenuto(panelMainDock.Tag.ToString());
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(3, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucNac":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucNac");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							// Arbitraggio decides the write. 0 writes the NAC section. 1 writes
							// the group section 186 for module A[3]. Any other value writes
							// nothing, and scritto stays false. The Relay, IO16, PSU and LED cases
							// follow the same rule.
							scritto = ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[A[3]].Arbitraggio == 0) ? _Comm.Write(5, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[A[3]].Arbitraggio != 1) ? scritto : _Comm.Write(186, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW)));
							break;
						case "ucTimer":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucTimer");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(6, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucFestivita":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucFestivita");
							scritto = _Comm.Write(7, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucRele":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucRele");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[A[3]].Arbitraggio == 0) ? _Comm.Write(8, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[A[3]].Arbitraggio != 1) ? scritto : _Comm.Write(186, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW)));
							break;
						case "ucCluster":
						{
							lblReW.Visible = true;
							lblReW.Refresh();
							// The cluster write runs only if the cloud connection check passes;
							// otherwise scritto stays false.
							if (_Comm.ControllaConnessioneCloud(ref _Ram_Globale, 1, 9))
							{
								if (ultraWithFpam)
								{
									string cpuIpAddress = "0.0.0.0";
									for (int indiceCluster = 0; indiceCluster < 20; indiceCluster++)
									{
										if (!_Ram_Globale.LanCluster[indiceCluster].IsPresente)
										{
											continue;
										}
										for (int k = 0; k < 49; k++)
										{
											if (_Ram_Globale.LanCluster[indiceCluster].Nodo[k].IsPresente)
											{
												if (_Ram_Globale.LanCluster[indiceCluster].Nodo[k].FPMCPU_present)
												{
													if (_Ram_Globale.LanCluster[indiceCluster].CanaleNodo[k].IPAddress == null)
													{
														_Ram_Globale.LanCluster[indiceCluster].CanaleNodo[k].IPAddress = "0.0.00";
													}
													cpuIpAddress = _Ram_Globale.LanCluster[indiceCluster].CanaleNodo[k].IPAddress;
													_Ram_Globale.LanCluster[indiceCluster].NetworkPrg[k].HornetGateway = 0;
													A[1] = k;
												}
												if (_Ram_Globale.LanCluster[indiceCluster].Nodo[k].FPAM_present && _Ram_Globale.LanCluster[indiceCluster].Nodo[k].MODELLO == "PRAESIDIA-ULTRA")
												{
													_Ram_Globale.LanCluster[indiceCluster].NetworkPrg[k].HornetGateway = 0;
												}
											}
										}
									}
									// The network is reorganized around that address. If the
									// network-programming control is the only control in
									// pnlNetwork, its AggiornaStruttura is cleared and it is
									// disposed before AggiornaStrutturaContenuto runs for the
									// cluster view.
									RiorganizzaNetwork(cpuIpAddress);
									ucCluster ucCluster = (ucCluster)panelMainDock.Controls.Find("ucCluster", true)[0];
									if (ucCluster.pnlNetwork.Controls.Count == 1 && ucCluster.pnlNetwork.Controls[0] is ucPanelNetworkPrg)
									{
										ucPanelNetworkPrg ucPanelNetworkPrg = (ucPanelNetworkPrg)ucCluster.pnlNetwork.Controls[0];
										ucPanelNetworkPrg.AggiornaStruttura = false;
										ucPanelNetworkPrg.Dispose();
									}
									AggiornaStrutturaContenuto("ucCluster");
									// AssegnaCanaleLetturaTotale may replace gatewayNode before
									// the cluster write. The write passes A[3] as the first
									// argument and A[2] as the third, with A[1] as updated by the
									// scan above.
									AssegnaCanaleLetturaTotale(ref gatewayNode);
									scritto = _Comm.Write(9999, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
								}
								else
								{
									// Without such a node, the network is reorganized around
									// _Canale.IPAddress and the standard cluster section 9 is
									// written with the same arguments.
									RiorganizzaNetwork(_Canale.IPAddress);
									AggiornaStrutturaContenuto("ucCluster");
									AssegnaCanaleLetturaTotale(ref gatewayNode);
									scritto = _Comm.Write(9, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
								}
							}
							break;
						}
						case "ucFiltroEventi":
						{
							lblReW.Visible = true;
							lblReW.Refresh();
							ucFiltroEventi ucFiltroEventi = (ucFiltroEventi)panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true)[0];
							// Only filter types 0 and 2 are written; any other type leaves scritto
							// false.
							if (ucFiltroEventi.tipoFiltro == 0 || ucFiltroEventi.tipoFiltro == 2)
							{
								AggiornaStrutturaContenuto("ucFiltroEventi");
								// A nonzero IndexRepeater redirects the write to repeater section
								// 26 for that repeater, passing 1 and A[2]. Zero writes the
								// panel's own filter section 10. For example, IndexRepeater 3
								// gives Write(26, ..., 3, 1, A[2], ...). ucCode and ucAction use
								// the same rule with sections 15 and 16.
								scritto = ((IndexRepeater != 0) ? _Comm.Write(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : _Comm.Write(10, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW));
							}
							break;
						}
						case "ucGruppiIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucGruppiIAS");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(186, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucGruppi":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucGruppi");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(11, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucEquation":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucEquation");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(12, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							// AggiornaContenuto runs after the write whatever its result, here and
							// in the next cases that call it.
							AggiornaContenuto("ucEquation");
							break;
						case "ucMatrixEv":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucMatrixEv");
							scritto = _Comm.Write(13, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							AggiornaContenuto("ucMatrixEv");
							break;
						case "ucTrigger":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucTrigger");
							scritto = _Comm.Write(14, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							AggiornaContenuto("ucTrigger");
							break;
						case "ucCode":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucCode");
							scritto = ((IndexRepeater != 0) ? _Comm.Write(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : _Comm.Write(15, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW));
							AggiornaContenuto("ucCode");
							break;
						case "ucCodeIAS":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucCodeIAS");
							scritto = _Comm.Write(115, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							AggiornaContenuto("ucCodeIAS");
							break;
						case "ucAction":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucAction");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = ((IndexRepeater != 0) ? _Comm.Write(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : _Comm.Write(16, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW));
							AggiornaContenuto("ucAction");
							break;
						case "ucDialer":
						case "ucDialerCompact":
						{
							lblReW.Visible = true;
							lblReW.Refresh();
							string key = panelMainDock.Tag.ToString();
							// The structure name depends on the firmware map version of repeater
							// 0. PrgMapVersion 12 or more selects ucDialer4G, and anything lower
							// keeps the view's own tag. For example, version 11 gives ucDialer or
							// ucDialerCompact, and version 12 gives ucDialer4G.
							AggiornaStrutturaContenuto((!(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12) || !(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12)) ? "ucDialer4G" : key);
							scritto = _Comm.Write(17, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							// ucDialerCompact also writes the action labels and then the contact
							// labels, each only if the previous step succeeded, so scritto is
							// false from the first failed step on.
							if (key == "ucDialerCompact")
							{
								if (scritto)
								{
									scritto = _Comm.ScriviLabelAction(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
								}
								if (scritto)
								{
									scritto = _Comm.ScriviLabelContact(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
								}
							}
							// The messages dialog appears for ucDialer, and for ucDialerCompact
							// only when the dialer is enrolled. Otherwise the answer is Cancel and
							// no message write is attempted. Any answer other than Yes or No also
							// skips the message writes.
							DialogResult messagesAnswer = DialogResult.None;
							if (key == "ucDialer" || (key == "ucDialerCompact" && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].DialerCompact.Enrolled != 0))
							{
								string message = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 168) + Environment.NewLine + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 188) + Environment.NewLine + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 189) + Environment.NewLine + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 192);
								string btnYS = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 111);
								string btnNO = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 112);
								string Text = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 113);
								FormDialogOptions formDialogOptions = new FormDialogOptions(message, btnYS, btnNO, Text);
								formDialogOptions.ShowDialog();
								messagesAnswer = formDialogOptions.DialogResult;
							}
							else
							{
								messagesAnswer = DialogResult.Cancel;
							}
							if (DialogResult.Yes == messagesAnswer)
							{
								// Yes: the messages are written over the dialer's own channel,
								// found by ImpostaCanaleMemoriaDialer. messageStep becomes 1 when the
								// header is written, then 2 when the SMS write also succeeds. Up
								// to 3 tries are made until messageStep is 2. scritto is then set from
								// messageStep.
								if (ImpostaCanaleMemoriaDialer(0))
								{
									// The dialer's own channel replaces _myCanale here. If
									// ImpostaCanaleMemoriaDialer returns false, this block is
									// skipped and scritto keeps its value from the section 17 and
									// label writes.
									_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.IPAddress;
									_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.SerialeLocale.NumPorta;
									_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.hornetGateway;
									_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.TipoComm;
									_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.SerialeLocale;
									int messageStep = 0;
									int messageTries = 0;
									// Each try waits 2 seconds before opening and 2 more before
									// each write, so a try with a successful open takes at least 6
									// seconds, and three such tries at least 18. messageStep is
									// not reset between tries. If the header succeeds on the first
									// try and only the SMS succeeds on the second, messageStep
									// still reaches 2 and the loop stops.
									do
									{
										Thread.Sleep(2000);
										if (_Comm.openSenzaClose() >= 0)
										{
											if (key == "ucDialer")
											{
												Thread.Sleep(2000);
												scritto = _Comm.ScriviMessaggiVocaliHeader(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
												if (scritto)
												{
													messageStep = 1;
												}
												Thread.Sleep(2000);
												scritto = _Comm.ScriviMessaggiSms(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
												if (scritto && messageStep == 1)
												{
													messageStep = 2;
												}
											}
											else if (key == "ucDialerCompact")
											{
												Thread.Sleep(2000);
												scritto = _Comm.ScriviMessaggiVocaliHeaderCompact(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
												if (scritto)
												{
													messageStep = 1;
												}
												Thread.Sleep(2000);
												scritto = _Comm.ScriviMessaggiSmsCompact(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
												if (scritto && messageStep == 1)
												{
													messageStep = 2;
												}
											}
										}
										messageTries++;
									}
									while (messageTries < 3 && messageStep != 2);
									scritto = messageStep == 2;
									// The dialer connection is closed here; the node's normal
									// channel is set up again further down.
									_Comm.close();
								}
							}
							else if (DialogResult.No == messagesAnswer)
							{
								// No: the same header and SMS writes run over the channel already
								// in _myCanale, the SMS only after a successful header. Up to 3
								// tries are made, stopping at the first try where scritto is true.
								// If openSenzaClose fails, scritto keeps its earlier value, so a
								// true result from the section 17 write ends the loop at once.
								int messageRetries = 0;
								do
								{
									Thread.Sleep(2000);
									if (_Comm.openSenzaClose() >= 0)
									{
										if (key == "ucDialer")
										{
											Thread.Sleep(2000);
											scritto = _Comm.ScriviMessaggiVocaliHeader(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
											Thread.Sleep(2000);
											if (scritto)
											{
												scritto = _Comm.ScriviMessaggiSms(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
											}
										}
										else if (key == "ucDialerCompact")
										{
											Thread.Sleep(2000);
											scritto = _Comm.ScriviMessaggiVocaliHeaderCompact(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
											Thread.Sleep(2000);
											if (scritto)
											{
												scritto = _Comm.ScriviMessaggiSmsCompact(ref _Ram_Globale, 0, 100, Convert.ToByte(A[0]), Convert.ToByte(A[1]), false, _Ram_Globale.LanCluster[Convert.ToByte(A[0])].CanaleNodo[Convert.ToByte(A[1])].hornetGateway, gatewayNode);
											}
										}
									}
									if (scritto)
									{
										break;
									}
									messageRetries++;
								}
								while (messageRetries < 3);
							}
							// After the message writes, _myCanale is pointed back at the node's
							// standard channel. When the node sits behind a gateway, that channel
							// is reached through the cluster's channel node. The connection is
							// then opened again, with a 100 ms pause on success.
							if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway)
							{
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
							}
							else if (panelMainDock.Tag.ToString() != "ucImpianto")
							{
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
							}
							else
							{
								_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
								_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
								_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
								_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
								_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
							}
							if (_Comm.openSenzaClose() >= 0)
							{
								Thread.Sleep(100);
							}
							// The Pin_Panel string is split into one byte per character, each
							// parsed as a number; for example "12345" gives 1, 2, 3, 4, 5. A
							// shorter string leaves the remaining bytes 0. More than five
							// characters overrun the 5-byte array, and a non-digit character makes
							// Convert.ToByte throw; both end in the outer catch with false.
							// inOutProgrammazione is called even if the reopen above failed.
							byte[] pinPanel = new byte[5];
							for (int indicePin = 0; indicePin < _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Pin_Panel.Length; indicePin++)
							{
								pinPanel[indicePin] = Convert.ToByte(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Pin_Panel.Substring(indicePin, 1));
							}
							_Comm.inOutProgrammazione(0, 0, pinPanel, 0, 0);
							// The view content is refreshed using the same version threshold as
							// above. ucDialerCompact keeps its own name, PrgMapVersion below 12
							// refreshes ucDialer, and 12 or more refreshes ucDialer4G.
							if (key == "ucDialerCompact")
							{
								AggiornaContenuto("ucDialerCompact");
							}
							else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12)
							{
								AggiornaContenuto("ucDialer");
							}
							else
							{
								AggiornaContenuto("ucDialer4G");
							}
							break;
						}
						case "ucIO16":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucIO16");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[A[3]].Arbitraggio == 0) ? _Comm.Write(18, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[A[3]].Arbitraggio != 1) ? scritto : _Comm.Write(186, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW)));
							break;
						case "ucPsu":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucPsu");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio == 0) ? _Comm.Write(19, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio != 1) ? scritto : _Comm.Write(186, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW)));
							break;
						case "ucPsu1000":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucPsu1000");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							// ucPsu1000 has no Arbitraggio check. It always writes section 74 for
							// module A[3] with 1 as the second argument.
							scritto = _Comm.Write(74, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 1, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucHornet":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucHornet");
							scritto = _Comm.Write(20, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucLed":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucLed");
							// The LED module index is A[2], not A[3] as in the NAC, relay, IO16
							// and PSU cases, and section 21 also receives it as its first
							// argument.
							scritto = ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[A[2]].Arbitraggio == 0) ? _Comm.Write(21, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[2]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW) : ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[A[2]].Arbitraggio != 1) ? scritto : _Comm.Write(186, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[2]), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW)));
							break;
						case "ucEstinzione":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucEstinzione");
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(22, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucLan":
						{
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucLan");
							ucLan ucLan = (ucLan)panelMainDock.Controls.Find("ucLan", true)[0];
							// On non-cloud channels the ONVIF camera settings are written first,
							// and the BACnet settings only if that succeeds. A failure adds
							// falseOnvif or falseBacnet to ReadWriteByFTP, and the section 24
							// write still runs. On the cloud channel the two panels' FormToStruct
							// and formTostruct are called instead, with no separate write.
							if (_Comm._myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud)
							{
								if (ucLan.ScriviOnvifCamera())
								{
									if (!ucLan.ScriviBacnet())
									{
										_Ram_Globale.ReadWriteByFTP.Add("falseBacnet");
									}
								}
								else
								{
									_Ram_Globale.ReadWriteByFTP.Add("falseOnvif");
								}
							}
							else
							{
								ucLan.pnl_onvif.FormToStruct();
								ucLan.pnl_bacnet.formTostruct();
							}
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(24, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							// Old_ip takes the current ip after the write, whether it succeeded or
							// not.
							_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.LanConfig.Old_ip = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.LanConfig.ip;
							break;
						}
						case "ucLanCcom":
						{
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucLanCcom");
							ucLanCcom ucLanCcom = (ucLanCcom)panelMainDock.Controls.Find("ucLanCcom", true)[0];
							// This case makes the same side writes as ucLan, but only on a
							// non-cloud channel and only when the CCOM presence equals CCT_ACLVE.
							// Otherwise they are skipped, with no cloud alternative. Old_ip is
							// then updated from Lan.LanConfig, as in ucLan.
							if (_Comm._myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].CCCom.CCOMLocalPrg.Presence == (byte)GC.CCOM_PRESENCE_TYPE.CCT_ACLVE)
							{
								if (ucLanCcom.ScriviOnvifCamera())
								{
									if (!ucLanCcom.ScriviBacnet())
									{
										_Ram_Globale.ReadWriteByFTP.Add("falseBacnet");
									}
								}
								else
								{
									_Ram_Globale.ReadWriteByFTP.Add("falseOnvif");
								}
							}
							if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
							{
								AnchiseFunction.CreaGrupList(ref _Ram_Globale, A);
								AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, A);
							}
							else
							{
								AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, A);
							}
							scritto = _Comm.Write(32, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.LanConfig.Old_ip = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.LanConfig.ip;
							break;
						}
						// The cloud and repeater views pass IndexRepeater, 1 and A[2], and leave
						// lblReW hidden. ucRepeaterDisplay refreshes the ucRepeater structure and
						// writes section 2 for the selected repeater.
						case "ucCloud":
							AggiornaStrutturaContenuto("ucCloud");
							scritto = _Comm.Write(41, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucRepeater":
							AggiornaStrutturaContenuto("ucRepeater");
							scritto = _Comm.Write(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucRepeaterDisplay":
							AggiornaStrutturaContenuto("ucRepeater");
							scritto = _Comm.Write(2, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 1, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucMapsCam":
							lblReW.Visible = true;
							lblReW.Refresh();
							AggiornaStrutturaContenuto("ucMapsCam");
							scritto = _Comm.Write(28, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
							break;
						case "ucReport":
						{
							ucReport ucReport = (ucReport)panelMainDock.Controls.Find("ucReport", true)[0];
							// AggiornaDataServizio runs first with the selected value and the lamp
							// grid. The item encodes a module and a half: module = item / 2 and
							// half = item % 2, so item 5 gives module 2 (loop range 2 to 3) and
							// half 1. byte.MaxValue selects modules 0 to 7 with half 0. The
							// SelectedValue text must parse as a byte, or Convert.ToByte throws
							// into the outer catch. The break below leaves the switch, so the
							// emergency tab never reaches the diagnostics check.
							if (ucReport.mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
							{
								if (ucReport.cmbModulo.SelectedValue != null)
								{
									ucReport.AggiornaDataServizio(Convert.ToInt32(ucReport.cmbModulo.SelectedValue.ToString()), ucReport.dgLampade);
									byte emergencyItem = Convert.ToByte(ucReport.cmbModulo.SelectedValue.ToString());
									byte emergencyFirstModule = 0;
									byte emergencyEndModule = 0;
									byte emergencyHalf = 0;
									if (emergencyItem != byte.MaxValue)
									{
										emergencyFirstModule = Convert.ToByte(Convert.ToByte(emergencyItem) / 2);
										emergencyEndModule = Convert.ToByte(emergencyFirstModule + 1);
										emergencyHalf = Convert.ToByte(Convert.ToByte(emergencyItem) % 2);
									}
									else
									{
										emergencyFirstModule = 0;
										emergencyEndModule = Convert.ToByte(8);
									}
									byte emergencyModule = emergencyFirstModule;
									while (emergencyModule < emergencyEndModule)
									{
										// Only enrolled modules are written. There is a 1-second
										// pause after each one. scritto holds only the result of the
										// last write; if no module is enrolled, it stays false.
										if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[emergencyModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
										{
											scritto = _Comm.Write(29, ref _Ram_Globale, ref pbbReW, Convert.ToByte(emergencyModule), Convert.ToByte(emergencyHalf), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
											Thread.Sleep(1000);
										}
										emergencyModule++;
									}
								}
								break;
							}
							// The diagnostics tab uses the same item mapping with cmbModuloD and
							// dgPoint. If neither tab matches or no item is selected, nothing is
							// written and scritto stays false.
							if (ucReport.mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica" && ucReport.cmbModuloD.SelectedValue != null)
							{
								ucReport.AggiornaDataServizio(Convert.ToInt32(ucReport.cmbModuloD.SelectedValue.ToString()), ucReport.dgPoint);
								byte diagnosticItem = Convert.ToByte(ucReport.cmbModuloD.SelectedValue.ToString());
								byte diagnosticFirstModule = 0;
								byte diagnosticEndModule = 0;
								byte diagnosticHalf = 0;
								if (diagnosticItem != byte.MaxValue)
								{
									diagnosticFirstModule = Convert.ToByte(Convert.ToByte(diagnosticItem) / 2);
									diagnosticEndModule = Convert.ToByte(diagnosticFirstModule + 1);
									diagnosticHalf = Convert.ToByte(Convert.ToByte(diagnosticItem) % 2);
								}
								else
								{
									diagnosticFirstModule = 0;
									diagnosticEndModule = Convert.ToByte(8);
								}
								byte diagnosticModule = diagnosticFirstModule;
								while (diagnosticModule < diagnosticEndModule)
								{
									if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[diagnosticModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
									{
										scritto = _Comm.Write(29, ref _Ram_Globale, ref pbbReW, Convert.ToByte(diagnosticModule), Convert.ToByte(diagnosticHalf), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
										Thread.Sleep(1000);
									}
									diagnosticModule++;
								}
							}
							break;
						}
						case "ucReportDiag":
						{
							ucReportDiag ucReportDiag = (ucReportDiag)panelMainDock.Controls.Find("ucReportDiag", true)[0];
							if (ucReportDiag.cmbLoop.SelectedValue != null)
							{
								byte reportDiagItem = Convert.ToByte(ucReportDiag.cmbLoop.SelectedValue.ToString());
								byte reportDiagFirstModule = 0;
								byte reportDiagEndModule = 0;
								byte reportDiagHalf = 0;
								if (reportDiagItem != byte.MaxValue)
								{
									reportDiagFirstModule = Convert.ToByte(Convert.ToByte(reportDiagItem) / 2);
									reportDiagEndModule = Convert.ToByte(reportDiagFirstModule + 1);
									reportDiagHalf = Convert.ToByte(Convert.ToByte(reportDiagItem) % 2);
								}
								else
								{
									reportDiagFirstModule = 0;
									reportDiagEndModule = Convert.ToByte(8);
								}
								// For a PRAESIDIA-ULTRA node, MODELLO is set to PRAESIDIA for the
								// module writes and restored afterwards. The empty catch lets the
								// restore run even if a write throws, and other models are left
								// untouched. Unlike ucReport and ucReportLamp, this case makes no
								// AggiornaDataServizio call.
								bool reportDiagWasUltra = false;
								if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
								{
									reportDiagWasUltra = true;
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA";
								}
								try
								{
									byte reportDiagModule = reportDiagFirstModule;
									while (reportDiagModule < reportDiagEndModule)
									{
										if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[reportDiagModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
										{
											scritto = _Comm.Write(29, ref _Ram_Globale, ref pbbReW, Convert.ToByte(reportDiagModule), Convert.ToByte(reportDiagHalf), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
											Thread.Sleep(1000);
										}
										reportDiagModule++;
									}
								}
								catch (Exception)
								{
								}
								if (reportDiagWasUltra)
								{
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-ULTRA";
								}
							}
							break;
						}
						case "ucReportLamp":
						{
							ucReportLamp ucReportLamp = (ucReportLamp)panelMainDock.Controls.Find("ucReportLamp", true)[0];
							if (ucReportLamp.cmbModulo.SelectedValue != null)
							{
								ucReportLamp.AggiornaDataServizio(Convert.ToInt32(ucReportLamp.cmbModulo.SelectedValue.ToString()), ucReportLamp.dgLampade);
								byte reportLampItem = Convert.ToByte(ucReportLamp.cmbModulo.SelectedValue.ToString());
								byte reportLampFirstModule = 0;
								byte reportLampEndModule = 0;
								byte reportLampHalf = 0;
								if (reportLampItem != byte.MaxValue)
								{
									reportLampFirstModule = Convert.ToByte(Convert.ToByte(reportLampItem) / 2);
									reportLampEndModule = Convert.ToByte(reportLampFirstModule + 1);
									reportLampHalf = Convert.ToByte(Convert.ToByte(reportLampItem) % 2);
								}
								else
								{
									reportLampFirstModule = 0;
									reportLampEndModule = Convert.ToByte(8);
								}
								// This case uses the same model switch and restore as
								// ucReportDiag, after the same item mapping and
								// AggiornaDataServizio call as ucReport.
								bool reportLampWasUltra = false;
								if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
								{
									reportLampWasUltra = true;
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA";
								}
								try
								{
									byte reportLampModule = reportLampFirstModule;
									while (reportLampModule < reportLampEndModule)
									{
										if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[reportLampModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
										{
											scritto = _Comm.Write(29, ref _Ram_Globale, ref pbbReW, Convert.ToByte(reportLampModule), Convert.ToByte(reportLampHalf), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), gatewayNode, ref lblReW);
											Thread.Sleep(1000);
										}
										reportLampModule++;
									}
								}
								catch (Exception)
								{
								}
								if (reportLampWasUltra)
								{
									_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-ULTRA";
								}
							}
							break;
						}
						default:
							break;
						}
						// The panels are re-enabled here only on the normal path; the catch block
						// does the same when an exception escapes.
						panelMainDock.Enabled = true;
						panelButtonMenu.Enabled = true;
					}
					// close is called whether or not open succeeded.
					_Comm.close();
					// Every entry is tested against all five substrings, and each match appends
					// one localized text, so a single box shows all side failures. The Onvif text
					// is appended without a line break, while each of the others is preceded by
					// Environment.NewLine. A list that starts with falseBacnet therefore gives a
					// message beginning with an empty line. This box is shown in addition to the
					// generic failure box below, not instead of it.
					if (_Ram_Globale.ReadWriteByFTP.Count > 0)
					{
						string failureMessage = "";
						foreach (string current in _Ram_Globale.ReadWriteByFTP)
						{
							if (current.Contains("Onvif"))
							{
								failureMessage += StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 170);
							}
							if (current.Contains("Bacnet"))
							{
								failureMessage = failureMessage + Environment.NewLine + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 135);
							}
							if (current.Contains("SD"))
							{
								failureMessage = failureMessage + Environment.NewLine + StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 140);
							}
							if (current.Contains("Map"))
							{
								failureMessage = failureMessage + Environment.NewLine + StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 142);
							}
							if (current.Contains("CCom"))
							{
								failureMessage = failureMessage + Environment.NewLine + StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 411);
							}
						}
						System.Windows.Forms.MessageBox.Show(failureMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					// A single generic failure box covers every failed or skipped write, except
					// sections where scritto was set to true on purpose.
					if (!scritto)
					{
						System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 169), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					// The map-only path writes only the map file through ScriviFileMap. scritto
					// stays false, so Scrivi returns false here without showing the failure box.
					ScriviFileMap();
				}
				lblReW.Visible = false;
				pbbReW.Visible = false;
				pbbReW.Refresh();
				result = scritto;
			}
			catch (Exception)
			{
				// Any exception, including the index and conversion failures described above,
				// re-enables the panels, closes the connection, hides the progress controls and
				// returns false. No message box is shown on this path.
				panelMainDock.Enabled = true;
				panelButtonMenu.Enabled = true;
				_Comm.close();
				lblReW.Visible = false;
				pbbReW.Visible = false;
				pbbReW.Refresh();
				result = false;
			}
			return result;
		}
	}
}
