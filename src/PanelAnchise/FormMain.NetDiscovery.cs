/*
 * Reads the configuration of a selected panel node over a communication channel and then refreshes
 * the plant view with it. NetDiscovery copies the channel settings of node A[1] in cluster A[0]
 * into _Comm._myCanale. It builds an AnchiseChannel with the session credentials, picks the master
 * node, then opens the link and runs _Comm.Read, which drives the progress bar and label.
 * Afterwards the panels are re-enabled, the link is closed and the progress controls are hidden,
 * even if opening the link or the read failed.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using static PanelAnchise.FormMain;
using System.Security.Cryptography;
using System.Security.Policy;
using NLog;
using NLog.Layouts;
using NLog.Targets;
using System.Net.Http;
using System.Speech.Synthesis;
using System.Data.SqlTypes;
using Microsoft.Win32;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Works directly on form controls and waits for the read to return before restoring them;
        /// A must hold valid cluster and node indices.
        /// </summary>
        public void NetDiscovery()
        {
            pbbReW.Value = 0;
            pbbReW.Visible = true;
            // Refresh repaints the bar immediately instead of waiting for a queued paint.
            pbbReW.Refresh();
            bool b = false; //caso comincazione solo rete
            // Channel settings are copied only when the plant view is shown; otherwise _myCanale
            // keeps whatever it already holds.
            if (panelMainDock.Tag.ToString() == "ucImpianto")
            {
                // PRAESIDIA-ULTRA nodes take their settings from CanaleNodoIAS and other models
                // from CanaleNodo. In both cases the entry is chosen by the cluster's
                // indexCanaleNodo, while hornetGateway comes from the entry at node index A[1].
                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer;
                }
            }
            // The retry count always comes from CanaleNodo at index A[1], whatever the model or
            // view.
            _Comm._myCanale.MaxTent = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].MaxTent;
            // A new channel is built on each call from the communication type and settings copied
            // above, then given the global token, client ID, panel ID and tunneling flag.
            _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);

            _Comm.channel.Token = _Ram_Globale.Token;
            _Comm.channel.ClientID = _Ram_Globale.ClientID;
            _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
            _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

            _Ram_Globale.ReadWriteByFTP.Clear();

            // The master defaults to node 1. The loop picks the first present node whose
            // HornetGateway is 1: with nodes 0 and 3 present and only node 3 flagged, NodoMaster
            // becomes 3. If no node qualifies, it stays 1 even when node 1 is absent.
            byte NodoMaster = 1;
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
            {
                if (_Ram_Globale.LanCluster[A[0]].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].NetworkPrg[i].HornetGateway == 1)
                    {
                        NodoMaster = Convert.ToByte(i);
                        break;
                    }
                }

            }

            // A negative result from open skips both the read and the error message.
            if (_Comm.open() >= 0)
            {
                //prima di inlare una lettura disattivo i pannelli sotanti ed eventuale menu spostamento(sistema il problema del mouse sul menu sotante)
                panelMainDock.Enabled = false;
                panelButtonMenu.Enabled = false;
                _Comm._DatiGlobali = _DatiGlobali;

                
                _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                // The first Read argument is 500 for PRAESIDIA-ULTRA or in IAS mode, and -1 for
                // other models outside IAS mode; the progress bar and label are passed by
                // reference so Read can update them.
                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    b = _Comm.Read(500, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), NodoMaster, ref lblReW);
                }
                else
                {
                    if (!ModalitaIAS)
                        b = _Comm.Read(-1, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), NodoMaster, ref lblReW);
                    else
                        b = _Comm.Read(500, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), NodoMaster, ref lblReW);
                }

                // On success the plant view is rebuilt from the updated data; on failure a warning
                // text looked up in the global string table is shown.
                if (b)
                    AggiornaContenuto("ucImpianto");
                else
                {
                    MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // Runs whether or not the link opened, so the controls disabled before the read never
            // stay disabled.
            panelMainDock.Enabled = true;
            panelButtonMenu.Enabled = true;
           
            // close is called even when open returned a negative result.
            _Comm.close();
            
            pbbReW.Visible = false;
            pbbReW.Refresh();
            lblReW.Visible = false;
        }
    }
}
