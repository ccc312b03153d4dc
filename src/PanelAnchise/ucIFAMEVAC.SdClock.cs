/*
 * Reads or writes one byte-valued setting on a panel through a new AnchiseComm link built on each
 * call. Both methods set up the link the same way: when the selected channel slot is flagged
 * hornetGateway, the endpoint comes from the cluster's indexCanaleNodoIAS slot and the target
 * panel from the node's Hornet address; otherwise the endpoint comes from the selected slot. They
 * then copy credentials from _Ram_Globale, open the link, hand over timeouts and the progress
 * widgets, run the transfer, close the link and hide the widgets. Failure becomes false for the
 * write and 255 for the read. Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        /// <summary>
        /// Returns true only when the link opens and the AnchiseComm write reports success. It
        /// returns false if open is negative or anything throws. Val is passed through as the value
        /// to write.
        /// </summary>
        public bool ScriviSDclock(Byte Val)
        {
            // Stays false when open fails, so the method reports failure without trying the write.
            Boolean esito = false;
            try
            {
                Byte NodoIAS = 0;
                // Each call replaces _Comm with a new instance built from _Canale, and the fields
                // set next override its endpoint details.
                _Comm = new PanelAnchise.AnchiseComm(_Canale);
                // The gateway flag is read from the selected slot at _A[1], but in the gateway
                // case the address, port, type and firmware are taken from the slot at
                // indexCanaleNodoIAS. The panel address comes from Nodo[_A[1]].
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    NodoIAS = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    // Without a gateway no Panel is assigned, so _myCanale keeps whatever Panel
                    // value it already holds.
                    NodoIAS = 0;
                }
                _Comm._myCanale.MaxTent = 3;
                // The channel is built only after _myCanale is fully configured, MaxTent included,
                // because the constructor receives that object.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                // A negative return from open counts as failure, and zero or above lets the
                // transfer run.
                if (_Comm.open() >= 0)
                {
                    // Timeouts and the progress bar and label are handed over only after open
                    // succeeds, just before the transfer.
                    _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                    _Comm._DatiGlobali = this._DatiGlobali;
                    _Comm.pb = this._Main.pbbReW;
                    _Comm.lblRW = _Main.lblReW;
                    // The first two entries of _A are passed as bytes. A value outside the byte
                    // range makes Convert.ToByte throw, and the catch then returns false.
                    esito = _Comm.ScriviSDclock(ref _Ram_Globale, Val, 0xFF, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 1);
                    _Comm.close();
                }
                // The progress bar and label are hidden on both the success path and the
                // failed-open path.
                _Main.pbbReW.Visible = false;
                _Main.lblReW.Visible = false;
                return esito;
            }
            catch (Exception)
            {
                // On any exception the link is closed and failure is returned.
                _Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Returns the byte read from the panel, or 255 when the link cannot be opened or an
        /// exception occurs. A genuine read of 255 therefore looks the same as a failure.
        /// </summary>
        public byte LeggiSDclock()
        {
            // 255 is the value returned when open fails.
            Byte esito = 255;
            try
            {
                Byte NodoIAS = 0;
                _Comm = new PanelAnchise.AnchiseComm(_Canale);
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    NodoIAS = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    NodoIAS = 0;
                }
                _Comm._myCanale.MaxTent = 3;
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                if (_Comm.open() >= 0)
                {
                    _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                    _Comm._DatiGlobali = this._DatiGlobali;
                    _Comm.pb = this._Main.pbbReW;
                    _Comm.lblRW = _Main.lblReW;
                    // Same call as the write, with 0 in place of the value to write.
                    esito = _Comm.LeggiSDclock(ref _Ram_Globale, 0, 0xFF, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 1);
                    // The read value becomes the SelectedValue of frm.cmbVal1 before the link is
                    // closed.
                    frm.cmbVal1.SelectedValue = esito;
                    _Comm.close();
                }
                _Main.pbbReW.Visible = false;
                _Main.lblReW.Visible = false;
                return esito;
            }
            catch (Exception)
            {
                _Comm.close();
                // Returns the same 255 failure value used when open fails.
                return 255;
            }
        }

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not during finalization, and
            // only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
