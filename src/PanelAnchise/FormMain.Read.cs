/*
 * Reads one block of panel programming into the shared global state for whichever view is docked
 * in panelMainDock, then refreshes that view. Leggi first decides between loading the map from
 * file and contacting the panel. For a panel read, it copies one channel record from _Ram_Globale
 * into _Comm._myCanale, builds a new AnchiseChannel from it, opens it, and switches on the panel's
 * Tag to pick a _Comm.Read command and its module indices. It calls AggiornaContenuto only when
 * the read succeeds. The form fields A, IndexRepeater and ModalitaIAS, and the list
 * _Ram_Globale.ReadWriteByFTP, are shared with the rest of the form. The ucPanelUltra case calls
 * Leggi again, so a complete select, open, read and close sequence can run nested inside the outer
 * one before the outer close.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using System.Security.Cryptography;

using Microsoft.Win32;
using System.Net.Http;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Reads from the panel the settings shown in the view docked in panelMainDock, then
        /// refreshes that view. NumSezione picks a subsection for ucImpianto, ucPanelUltra and
        /// ucIFAMEVAC. ucPanelUltra calls this method again with 201 or 202.
        /// </summary>
        public void Leggi(int NumSezione = 0)
        {
            // The progress bar is reset and repainted at once, because the reads below block the
            // form thread until they finish.
            pbbReW.Value = 0;
            // The bar is made visible before any channel work starts, so it also shows during the
            // map-file branch. Every exit path, including the catch, hides it again.
            pbbReW.Visible = true;
            // Read later receives both pbbReW and lblReW by ref, so anything they show during the
            // read depends on Read. This method only resets the bar and hides both controls at the
            // end.
            pbbReW.Refresh();

            // Letto stays false unless a read sets it, and a false value brings up the failure
            // warning at the end.
            Boolean Letto = false;

            // Everything from the map check to the final messages sits inside this try. An
            // exception anywhere skips the remaining steps and jumps to the catch at the end,
            // which re-enables the panels and closes the channel.
            try
            {

                // Every view except a ucMapsCam whose pnlS is visible goes down the panel-read
                // path.
                Boolean MODOMap = false;

                // In map mode, when the map control's pnlS is visible, the map is loaded from file
                // and the panel is not contacted. Any error while checking is ignored, which
                // leaves MODOMap false so the panel read goes ahead.
                if (panelMainDock.Tag.ToString() == "ucMapsCam")
                {
                    // Find returns an empty array when no control of that name exists, so the [0]
                    // index throws. A failed cast also throws. Either way MODOMap stays false.
                    try
                    {
                        // Find with searchAllChildren set to true looks for a control whose Name
                        // equals the Tag string, so the docked control's Name must match the Tag
                        // that panelMainDock carries.
                        ucMapsCam uc = (ucMapsCam)panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true)[0];
                        // The visibility of pnlS is the only thing that switches this call into
                        // map mode.
                        MODOMap = uc.pnlS.Visible;
                    }
                    catch (Exception)
                    {
                    }
                }

                // The true branch contacts the panel. The else branch only reads the map file and
                // never touches _Comm.
                if (!MODOMap)
                {
                    // The channel values are saved before the ucIFAMEVAC section 60 override below
                    // can change them, and the ucIFAMEVAC case writes them back after its read.
                    // For PRAESIDIA-ULTRA the copy is taken from CanaleNodoIAS, otherwise from
                    // CanaleNodo, and the restore writes to the same one.
                    string ipiasRieimp = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    // The port is kept as a string, the same type as SerialeLocale.NumPorta, so
                    // the restore at the end can write it back unchanged.
                    string Portiasrieimp = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    int TipiasrieimpComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    // The IAS channel values are always saved separately. For a model other than
                    // PRAESIDIA-ULTRA, the restore writes them back into CanaleNodoIAS as well as
                    // putting the first three values back into CanaleNodo.
                    string ipiasNodoIAS = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
                    string PortiasNodoIAS = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
                    int TipiasNodoIASComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
                    // MODELLO is compared as an exact, case-sensitive string. Any other spelling
                    // takes the CanaleNodo path both here and in the restore.
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // For PRAESIDIA-ULTRA, the first three locals end up holding the same
                        // values as the three IAS locals, and the restore writes only to
                        // CanaleNodoIAS.
                        ipiasRieimp = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
                        Portiasrieimp = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
                        TipiasrieimpComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
                    }

                    // This must run before the channel selection below, so that _myCanale picks up
                    // the address and port typed in the ucIFAMEVAC control. It writes straight
                    // into the node's IAS channel record, which stays changed until the restore in
                    // the ucIFAMEVAC case.
                    if (panelMainDock.Tag.ToString() == "ucIFAMEVAC" && NumSezione == YS.CMD_PRG_AUDIO_FILES)
                    {
                        // The text box contents are copied as typed, with no parsing or
                        // validation. An empty or malformed address reaches the channel unchanged.
                        ucIFAMEVAC uc = (ucIFAMEVAC)panelMainDock.Controls.Find("ucIFAMEVAC", true)[0];
                        _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = uc.txtIp.Text;
                        _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta = uc.txtCommPort.Text;
                        // The communication type is forced to Tcp whatever it was before, so this
                        // section always connects over TCP to the typed address.
                        _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                    }

                    //Forzatura UsaIas
                    if ((!UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione)) && _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway)
                    {

                        // UsaCanaleIAS is given both the Tag and NumSezione, so the same view can
                        // use a different channel for different sections. For example, the nested
                        // ucPanelUltra call with 201 can choose a different channel from the outer
                        // call with 0.
                        if (UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
                        {
                            if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                            _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer; //[ADD][03-10-2019]
                        }
                        else
                        {
                            // When the view does not use the IAS channel but the node channel is a
                            // hornet gateway, the address, port, type, serial settings and
                            // firmware come from the cluster's indexCanaleNodo entry, not from
                            // node A[1]. Only hornetGateway is taken from A[1].
                            if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
                            // In every branch, NumPorta is first written into _myCanale's existing
                            // SerialeLocale, and then SerialeLocale is assigned whole from the
                            // same record. The port _myCanale ends up with is therefore the one in
                            // that record's SerialeLocale.
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                            // Assigning SerialeLocale after NumPorta means any other serial
                            // settings in _myCanale come entirely from the chosen record. None of
                            // the values _myCanale held before are kept.
                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                            _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer; //[ADD][03-10-2019]
                        }
                    }
                    else
                    {


                        //Modifica Letture con CCOM 06/10/2017
                        if (panelMainDock.Tag.ToString() != "ucImpianto")
                        {
                            // For views other than ucImpianto, a non-gateway IAS channel uses node
                            // A[1]'s entry. A gateway IAS channel uses the cluster's
                            // indexCanaleNodoIAS entry.
                            if (UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
                            {
                                #region [AGGIUNTA 26 04 2021 USO CANALE IAS]
                                // For example, with A[1] = 3 and indexCanaleNodoIAS = 1: if
                                // CanaleNodoIAS[3] is not a gateway, every field comes from entry
                                // 3. If it is a gateway, the address, port, type, serial settings
                                // and firmware come from entry 1, while hornetGateway is still
                                // true from entry 3.
                                if (!_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway)
                                {
                                    if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = "0.0.0.0";
                                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress;
                                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta;
                                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm;
                                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale;
                                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].FirmwareVer; //[ADD][03-10-2019]
                                }
                                else
                                {
                                    if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].IPAddress = "0.0.0.0";
                                    // indexCanaleNodoIAS is a cluster-wide index, so every gateway
                                    // node in the cluster reads through the same IAS entry.
                                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].IPAddress;
                                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].TipoComm;
                                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].SerialeLocale;
                                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].FirmwareVer; //[ADD][03-10-2019]
                                }
                                #endregion
                            }
                            else
                            {

                                // This is the plain case for views other than ucImpianto. Every
                                // field, including hornetGateway, comes from node A[1]'s own
                                // CanaleNodo entry.
                                if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress = "0.0.0.0";
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                                _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                                _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].FirmwareVer; //[ADD][03-10-2019]
                            }
                        }
                        else
                        {
                            // ucImpianto always takes its parameters from the cluster's
                            // indexCanaleNodo entry, in either the IAS or the node channel table.
                            if (UsaCanaleIAS(panelMainDock.Tag.ToString(), NumSezione))
                            {
                                // In this branch, CanaleNodoIAS is indexed with indexCanaleNodo,
                                // the same index the node-table branch below uses, not with
                                // indexCanaleNodoIAS.
                                if (_Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                                _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                                _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer; //[ADD][03-10-2019]
                            }
                            else
                            {
                                if (_Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress == null) _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].TipoComm;
                                _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale;
                                _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].FirmwareVer; //[ADD][03-10-2019]
                            }
                        }
                    }

                    // The retry count always comes from node A[1]'s CanaleNodo entry, even when an
                    // IAS or cluster-level channel was chosen above.
                    _Comm._myCanale.MaxTent = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].MaxTent;


                    // indexModuloGate becomes the first node in 0..48 that is present and has
                    // HornetGateway == 1. For example, if nodes 0, 3 and 5 are present and only
                    // node 5 is a gateway, the value is 5. If no node qualifies it stays 1,
                    // whether or not node 1 is present. Nodo and NetworkPrg must have at least 49
                    // entries.
                    Byte indexModuloGate = 1;
                    // The scan stops at the first match, so when several nodes are gateways, the
                    // lowest index wins.
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {

                        // Both conditions must hold. A node marked HornetGateway == 1 in
                        // NetworkPrg but not present is skipped.
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[i].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].NetworkPrg[i].HornetGateway == 1)
                            {
                                // The loop index is converted to a byte because Read takes the
                                // gate index as a byte. The conversion only fits while
                                // MAX_NUM_PANELS stays at or below 256.
                                indexModuloGate = Convert.ToByte(i);
                                break;
                            }
                        }
                    }
                    // The channel object is built only after _myCanale is fully set, so the branch
                    // chosen above decides how it connects. Token, client, panel and tunnelling
                    // settings are copied from the global state for every read.
                    _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                    // A new AnchiseChannel replaces any earlier channel object on every call,
                    // including the nested ucPanelUltra call. The settings below are always
                    // applied to the fresh object.
                    _Comm.channel.Token = _Ram_Globale.Token;
                    _Comm.channel.ClientID = _Ram_Globale.ClientID;
                    _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                    // These four values come from _Ram_Globale, so a change there takes effect on
                    // the next read without reconfiguring the channel.
                    _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                    // The list is cleared so that the summary after the read reports only markers
                    // added during this call. The ucLan and ucLanCcom cases add "falseOnvif" or
                    // "falseBacnet" to it.
                    _Ram_Globale.ReadWriteByFTP.Clear();

                    // A negative result from open() skips every read. Letto then stays false, and
                    // the failure warning is shown after close.
                    if (_Comm.open() >= 0)
                    {
                        // The timeouts are applied to the channel object only after open() has
                        // succeeded.
                        _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                        // The two timeouts are copied at each successful open, so changing
                        // TimeOutIP or TimeOUTSeriale in _Ram_Globale affects the next read.
                        _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                        try
                        {
                            // Both panels are disabled so the user cannot switch views while the
                            // blocking read runs. They are enabled again after the switch or in
                            // the catch.
                            panelMainDock.Enabled = false;
                        }
                        catch (Exception)
                        {
                        }

                        // This assignment is outside the try, so an exception here goes straight
                        // to the outer catch, which re-enables both panels.
                        panelButtonMenu.Enabled = false;

                        // _DatiGlobali is handed to _Comm before any Read call.
                        _Comm._DatiGlobali = _DatiGlobali;

                        // The docked view's Tag chooses the block to read. A[0] indexes LanCluster
                        // and A[1] indexes Nodo. Where a case passes A[3] and A[2], A[3] is also
                        // the index into that view's module array. A Tag with no case here leaves
                        // Letto false.
                        switch (panelMainDock.Tag.ToString())
                        {
                            case "ucTerminaliPrg":
                                // Read takes the command, the global state and the progress bar by
                                // ref, then three bytes, the cluster byte, the node byte, the gate
                                // index and the label by ref. The three bytes vary by view: (A[3],
                                // 0, A[2]) for module views, (IndexRepeater, 0, 0) for repeater
                                // reads, (loop module, 0, 0) for reports, (Seri, Pann, 0) for
                                // ucImpianto sections, and (A[3], A[3] + 1, 0) for the IFAM views.
                                // Convert.ToByte throws when A[0] or A[1] is negative or above
                                // 255, and the outer catch takes over.
                                Letto = _Comm.Read(101, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucTerminaliPrg");
                                break;
                            case "ucPanelMicro":
                                // ucPanelMicro sends the same command, 101, as ucTerminaliPrg and
                                // differs only in the view it refreshes.
                                Letto = _Comm.Read(101, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucPanelMicro");
                                break;
                            case "ucImpianto":
                                // Only section 0 refreshes the ucImpianto view. Any other value
                                // falls to the default case.
                                switch (NumSezione)
                                {
                                    case 0:
                                        // If the cloud check fails, no read is made and Letto
                                        // stays false, so the failure warning is shown.
                                        // ModalitaIAS selects command 501 instead of 0.
                                        if (_Comm.ControllaConnessioneCloud(ref _Ram_Globale, 0, 0)) //solo test
                                        {
                                            // The last argument given to ControllaConnessioneCloud
                                            // is 0 here and 9 in the ucCluster case. In each case
                                            // it matches the non-IAS command that follows.
                                            if (!this.ModalitaIAS) Letto = _Comm.Read(0, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                            else Letto = _Comm.Read(501, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);

                                            if (Letto) AggiornaContenuto("ucImpianto");
                                        }
                                        break;

                                    default:
                                        // Seri and Pann start at 0, so a section number other than
                                        // 65000 or 65001 still sends command 65000, with both
                                        // flags cleared.
                                        Byte Seri = 0, Pann = 0;
                                        // Any other section number leaves both Seri and Pann at 0.
                                        // The read always uses command 65000, and this branch
                                        // never refreshes the view.
                                        if (NumSezione == 65000)
                                        {
                                            // For example, NumSezione 65000 sends Seri 1 and Pann
                                            // 0.
                                            Seri = 1;
                                            Pann = 0;
                                        }

                                        else if (NumSezione == 65001)
                                        {
                                            Seri = 0;
                                            // For example, NumSezione 65001 sends Seri 0 and Pann
                                            // 1, still under command 65000.
                                            Pann = 1;
                                        }

                                        // Command 65000 is hard-coded. The section number reaches
                                        // the panel only through the Seri and Pann bytes.
                                        Letto = _Comm.Read(65000, ref _Ram_Globale, ref pbbReW, Seri, Pann, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);

                                        break;
                                }
                                break;
                            case "ucPanel":
                                // ucPanel and ucPanelCompact both send command 4 with no module
                                // indices and differ only in the view refreshed.
                                Letto = _Comm.Read(4, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucPanel");
                                break;
                            case "ucCpuFPAMIAS":
                                // Command 200 is shared by ucCpuFPAMIAS, ucPanelUltra,
                                // ucRepeaterIAS and the IAS module views. Those views differ only
                                // in the index bytes they pass and in the view they refresh.
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucCpuFPAMIAS");
                                break;
                            case "ucPanelUltra":
                                if (NumSezione == 0)
                                {

                                    // FPMCPU_present is checked after this read returns, so it
                                    // sees whatever _Ram_Globale holds after Read has run with it
                                    // by ref.
                                    Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_present)
                                    {
                                        // -1 means no channel has been chosen for the FPM CPU yet.
                                        // The user's answer is stored as 1 or 2, so the question
                                        // is asked only once per node. Yes also runs Setting()
                                        // before the value is stored.
                                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == -1)
                                        {
                                            // The question text is three looked-up strings joined
                                            // with line breaks. Closing the box any way other than
                                            // Yes is stored as 2.
                                            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 121, true) + Environment.NewLine + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 122, true) + Environment.NewLine + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 123, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                            {
                                                // Setting() runs before FPMCPU_canale is set to 1,
                                                // so any exception there leaves the value at -1, and
                                                // the question is asked again on the next read.
                                                Setting();
                                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale = 1;
                                            }
                                            else
                                            {
                                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale = 2;
                                            }
                                        }
                                        // The nested Leggi call selects and opens the channel
                                        // again, then ends with its own _Comm.close(), error
                                        // messages and progress bar hiding. When it returns, only
                                        // AggiornaContenuto and the outer tail run, and Letto
                                        // still holds the result of the 200 read.
                                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == 1)
                                            Leggi(201);
                                        else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].FPMCPU_canale == 2)
                                            Leggi(202);
                                    }
                                    // The refresh depends only on the outer command 200 result. It
                                    // runs after the nested read has already closed its own
                                    // channel.
                                    if (Letto) AggiornaContenuto("ucPanelUltra");
                                }
                                else if (NumSezione == 201)
                                {
                                    // Sections 201 and 202 do not refresh any view themselves. The
                                    // outer call with section 0 refreshes ucPanelUltra once they
                                    // return.
                                    Letto = _Comm.Read(201, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                }
                                else if (NumSezione == 202)
                                {
                                    Letto = _Comm.Read(202, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                }
                                break;
                            case "ucPsu1000":
                                // Unlike the other module views, the PSU 1000 read is always made
                                // through command 73, with no Arbitraggio check.
                                Letto = _Comm.Read(73, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucPsu1000");
                                break;
                            case "ucGruppiIAS":
                                // The IAS module views ucGruppiIAS, ucIASAudioSector,
                                // ucEquationIAS, ucActionIAS and ucTimerIAS all send command 200
                                // with (A[3], 0, A[2]). Only the refreshed view tells them apart.
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucGruppiIAS");
                                break;
                            case "ucIASAudioSector":
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucIASAudioSector");
                                break;
                            case "ucEquationIAS":
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucEquationIAS");
                                break;
                            case "ucActionIAS":
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucActionIAS");
                                break;
                            case "ucTimerIAS":
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucTimerIAS");
                                break;
                            //NATO PER LEGGERE COMPLETA PRGMAP, PER ORA LEGGE SOLO LE ZONE AUDIO
                            case "ucZoneAudio":
                                // Command 72 is sent with no module indices, whatever zone or
                                // module the view currently shows.
                                Letto = _Comm.Read(72, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucZoneAudio");
                                break;
                            case "ucRepeaterIAS":
                                // Unlike the other IAS views that use command 200, ucRepeaterIAS
                                // passes zeros for all three index bytes.
                                Letto = _Comm.Read(200, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucRepeaterIAS");
                                break;
                            case "ucIasEvac":
                                // ucIasEvac sends command 11, the same command ucGruppi uses.
                                Letto = _Comm.Read(11, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucIasEvac");
                                break;
                            case "ucZone":
                                // ucZone, ucCpu and the views below with fixed zeros read a whole
                                // block for the node, not a single module.
                                Letto = _Comm.Read(1, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucZone");
                                break;
                            case "ucCpu":
                                Letto = _Comm.Read(2, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucCpu");
                                break;
                            case "ucModuleLoop":
                            // ucModuleLoop and ucLoop share command 3. The refresh uses the Tag so
                            // that whichever of the two is docked gets updated.
                            case "ucLoop":
                                Letto = _Comm.Read(3, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto(panelMainDock.Tag.ToString());
                                break;
                            case "ucPanelCompact":
                                Letto = _Comm.Read(4, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucPanelCompact");
                                break;
                            case "ucNac":
                                // Modules with Arbitraggio 0 use the view's own block. Any other
                                // value reads through command 203.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[A[3]].Arbitraggio == 0)
                                    Letto = _Comm.Read(5, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else
                                    Letto = _Comm.Read(203, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucNac");
                                break;
                            case "ucTimer":
                                // ucTimer and ucFestivita pass the same (A[3], 0, A[2]) indices as
                                // the module views, with commands 6 and 7.
                                Letto = _Comm.Read(6, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucTimer");
                                break;
                            case "ucFestivita":
                                Letto = _Comm.Read(7, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucFestivita");
                                break;
                            case "ucRele":
                                // This follows the same Arbitraggio rule as ucNac, using
                                // RelayModule[A[3]] with command 8 or 203.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[A[3]].Arbitraggio == 0)
                                    Letto = _Comm.Read(8, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else
                                    Letto = _Comm.Read(203, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucRele");
                                break;
                            case "ucCluster":
                                // If the cloud check fails, AssegnaCanaleLetturaTotale is not
                                // called, no read is made, and Letto stays false.
                                if (_Comm.ControllaConnessioneCloud(ref _Ram_Globale, 0, 9))
                                {
                                    #region [4.0.0.5 - MODIFICA COMANDO LETTURA ALTERNATIVO IAS]
                                    // AssegnaCanaleLetturaTotale can replace indexModuloGate
                                    // through ref before the cluster read.
                                    AssegnaCanaleLetturaTotale(ref indexModuloGate);
                                    #endregion
                                    if (!this.ModalitaIAS)
                                        Letto = _Comm.Read(9, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                    else
                                        Letto = _Comm.Read(9, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);

                                    if (Letto) AggiornaContenuto("ucCluster");
                                }
                                break;
                            case "ucFiltroEventi":
                                // The control is found through the Tag string, so its Name must
                                // equal "ucFiltroEventi". Otherwise Find returns nothing and the
                                // [0] index throws.
                                ucFiltroEventi ucFiltroEvent = (ucFiltroEventi)panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true)[0];
                                // Only filter types 0 and 2 are read. Any other type leaves Letto
                                // false and brings up the failure warning.
                                if (ucFiltroEvent.tipoFiltro == 0 || ucFiltroEvent.tipoFiltro == 2)
                                {
                                    // IndexRepeater 0 reads the node's own event filter with
                                    // command 10. Any other value reads command 26 for that
                                    // repeater, with the repeater index as the first byte.
                                    if (IndexRepeater == 0)
                                        Letto = _Comm.Read(10, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                    else
                                        Letto = _Comm.Read(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);

                                    if (Letto) AggiornaContenuto("ucFiltroEventi");
                                }
                                break;
                            case "ucGruppi":
                                Letto = _Comm.Read(11, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucGruppi");
                                break;
                            case "ucEquation":
                                Letto = _Comm.Read(12, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucEquation");
                                break;
                            case "ucLogger":
                                Letto = _Comm.Read(13, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucLogger");
                                break;
                            case "ucLoggerIAS":
                                Letto = _Comm.Read(113, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucLoggerIAS");
                                break;
                            case "ucMatrixEv":
                                Letto = _Comm.Read(14, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucMatrixEv");
                                break;
                            case "ucTrigger":
                                Letto = _Comm.Read(15, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucTrigger");
                                break;
                            case "ucCode":
                                if (IndexRepeater == 0)
                                    Letto = _Comm.Read(16, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else
                                    Letto = _Comm.Read(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucCode");
                                break;
                            case "ucCodeIAS":
                                // While a repeater is selected, this view does no read, so Letto
                                // stays false.
                                if (IndexRepeater == 0)
                                    Letto = _Comm.Read(116, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucCodeIAS");
                                break;
                            case "ucAction":
                                if (IndexRepeater == 0)
                                    Letto = _Comm.Read(17, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else
                                    Letto = _Comm.Read(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucAction");
                                break;
                            case "ucDialer":
                            case "ucDialerCompact":
                                // The dialog below is shown whether or not the command 18 read
                                // succeeded. A later block 25 read overwrites Letto.
                                Letto = _Comm.Read(18, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                string message = (StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 170, true)) + Environment.NewLine + (StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 188, true)) + Environment.NewLine + (StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 189, true)) + Environment.NewLine + (StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 192, true));
                                string CenderName = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 111, true);
                                string LocalName = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 112, true);
                                string cancel = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 113, true);

                                // The dialog is built from one multi-line message and three button
                                // captions. Its result is read from dialogBox.DialogResult after
                                // ShowDialog returns.
                                FormDialogOptions dialogBox = new FormDialogOptions(message, CenderName, LocalName, cancel);
                                dialogBox.ShowDialog();
                                DialogResult dialogResult = dialogBox.DialogResult;

                                // Yes switches _myCanale to the dialer's own channel and opens it
                                // again before reading block 25. No reads block 25 on the channel
                                // already open. Any other result does no second read, so Letto
                                // keeps the result of the block 18 read.
                                if (System.Windows.Forms.DialogResult.Yes == dialogResult)
                                {
                                    // ImpostaCanaleMemoriaDialer(0) runs before the dialer channel
                                    // fields are copied, so _myCanale receives the values as that
                                    // call leaves them.
                                    ImpostaCanaleMemoriaDialer(0);
                                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.IPAddress;
                                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.SerialeLocale.NumPorta;
                                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.hornetGateway;
                                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.TipoComm;
                                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.SerialeLocale;
                                    // If this second open() returns a negative value, no block 25
                                    // read is made, and Letto keeps the block 18 result.
                                    if (_Comm.open() >= 0)
                                    {
                                        // This pause of 100 ms comes between reopening on the
                                        // dialer channel and the first read on it.
                                        System.Threading.Thread.Sleep(100);
                                        Letto = _Comm.Read(25, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                    }
                                }
                                else if (System.Windows.Forms.DialogResult.No == dialogResult)
                                {
                                    // The No path reads block 25 on the channel opened at the
                                    // start, without reopening it.
                                    Letto = _Comm.Read(25, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                }



                                // By default the docked Tag is refreshed, so ucDialer and
                                // ucDialerCompact each refresh themselves unless the version test
                                // below applies.
                                string panelName = panelMainDock.Tag.ToString();
                                // When repeater 0's PrgMapVersion is 12 or higher, the view
                                // refreshed is ucDialer4G instead of the docked dialer view.
                                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12) ||
                                    (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12) ||
                                    ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)))
                                    panelName = "ucDialer4G";

                                // The refresh depends on the last read made: block 18 when the
                                // dialog was dismissed, and block 25 otherwise.
                                if (Letto) AggiornaContenuto(panelName);

                                break;
                            case "ucIO16":
                                // Only Arbitraggio values 0 and 1 start a read here. Any other
                                // value leaves Letto false.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[A[3]].Arbitraggio == 0)
                                    Letto = _Comm.Read(19, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[A[3]].Arbitraggio == 1)
                                    Letto = _Comm.Read(203, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucIO16");
                                break;
                            case "ucPsu":
                                // For PSUModule[A[3]], Arbitraggio 0 sends command 20, 1 sends
                                // command 203, and any other value makes no read and leaves Letto
                                // false.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio == 0)
                                    Letto = _Comm.Read(20, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio == 1)
                                    Letto = _Comm.Read(203, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucPsu");
                                break;
                            case "ucHornet":
                                // ucHornet always sends command 21, with no Arbitraggio check.
                                Letto = _Comm.Read(21, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucHornet");
                                break;
                            case "ucLed":
                                // ucLed indexes LedModule with A[2] and passes A[2] as both the
                                // first and the third byte, while the other module views use A[3]
                                // for the first byte and the array index.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[A[2]].Arbitraggio == 0)
                                    Letto = _Comm.Read(22, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[2]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[A[2]].Arbitraggio == 1)
                                    Letto = _Comm.Read(203, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[2]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucLed");
                                break;
                            case "ucEstinzione":
                                // ucEstinzione always sends command 23 with the usual module
                                // indices.
                                Letto = _Comm.Read(23, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), 0, Convert.ToByte(A[2]), Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucEstinzione");
                                break;
                            case "ucLan":
                                Letto = _Comm.Read(24, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                // The control is looked up after the read, so if it is missing,
                                // the Find()[0] exception comes after Read has already run.
                                ucLan uc = (ucLan)panelMainDock.Controls.Find("ucLan", true)[0];
                                // Except for channel type 4, the control reads the Onvif camera
                                // data and then BACnet, and each failure adds a marker for the
                                // summary. BACnet is tried only if Onvif succeeded. With type 4
                                // the Onvif and BACnet panels are only loaded from the read data,
                                // and only when the read succeeded.
                                if (_Comm._myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud)
                                {
                                    // The Onvif and BACnet reads run even when the command 24 read
                                    // failed, and their results never change Letto.
                                    if (uc.LeggiOnvifCamera())
                                    {
                                        if (!uc.LeggiBacnet()) _Ram_Globale.ReadWriteByFTP.Add("falseBacnet");
                                    }
                                    else _Ram_Globale.ReadWriteByFTP.Add("falseOnvif");
                                }
                                else
                                {
                                    if (Letto)
                                    {
                                        // With a cloud channel, both sub-panels are filled from
                                        // the data the command 24 read left in the global state.
                                        uc.pnl_onvif.StructToForm();
                                        uc.pnl_bacnet.StructToForm();
                                    }
                                }
                                if (Letto) AggiornaContenuto("ucLan");
                                break;
                            case "ucLanCcom":
                                // With a cloud channel, ucLanCcom loads neither the Onvif nor the
                                // BACnet panel, unlike ucLan.
                                Letto = _Comm.Read(32, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                ucLanCcom ucCcom = (ucLanCcom)panelMainDock.Controls.Find("ucLanCcom", true)[0];
                                if (_Comm._myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud)
                                {
                                    // The Onvif and BACnet reads run only when
                                    // CCOMLocalPrg.Presence is 3.
                                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                                    {
                                        if (ucCcom.LeggiOnvifCamera())
                                        {
                                            if (!ucCcom.LeggiBacnet()) _Ram_Globale.ReadWriteByFTP.Add("falseBacnet");
                                        }
                                        else _Ram_Globale.ReadWriteByFTP.Add("falseOnvif");
                                    }
                                }

                                if (Letto) AggiornaContenuto("ucLanCcom");
                                break;
                            case "ucCloud":
                                // The structure is updated before the read, and the view is
                                // refreshed again afterwards only if the read succeeded.
                                AggiornaStrutturaContenuto("ucCloud");
                                // Command 41 is sent with no module indices.
                                Letto = _Comm.Read(41, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucCloud");
                                break;
                            case "ucRepeater":
                                // The control is found by the fixed name "ucRepeater", so the
                                // docked control must carry that Name.
                                ucRepeater ucR = (ucRepeater)panelMainDock.Controls.Find("ucRepeater", true)[0];
                                // IndexRepeater is kept on the form after this read. While it is
                                // nonzero, ucFiltroEventi, ucCode and ucAction read block 26 for
                                // that repeater instead of their own block, and ucCodeIAS does no
                                // read at all.
                                IndexRepeater = ucR.indexRepeater;
                                // The repeater index is converted to a byte, so a value above 255
                                // or below 0 throws and the outer catch takes over.
                                Letto = _Comm.Read(26, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucRepeater");
                                break;
                            case "ucRepeaterDisplay":
                                // ucRepeaterDisplay looks for a control named "ucRepeater", not
                                // "ucRepeaterDisplay", so such a control must exist inside
                                // panelMainDock while this view is docked.
                                ucRepeater ucRR = (ucRepeater)panelMainDock.Controls.Find("ucRepeater", true)[0];
                                IndexRepeater = ucRR.indexRepeater;
                                // This sends command 2, the command ucCpu uses, but with the
                                // repeater index as the first byte instead of 0.
                                Letto = _Comm.Read(2, ref _Ram_Globale, ref pbbReW, Convert.ToByte(IndexRepeater), 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucRepeaterDisplay");
                                break;
                            case "ucReport":
                                ucReport ucReport = (ucReport)panelMainDock.Controls.Find("ucReport", true)[0];
                                // The selected tab is identified by its Tag string. A tab whose
                                // Tag is neither "_EmergencyLight" nor "_Diagnostica" makes no
                                // read, and Letto stays false.
                                if (ucReport.mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
                                {
                                    // An empty combo has a null SelectedValue. Then nothing is
                                    // read or refreshed, and the failure warning appears.
                                    if (ucReport.cmbModulo.SelectedValue != null)
                                    {
                                        if (ucReport.cmbModulo.SelectedValue.ToString() != "-1")
                                        {
                                            Byte indMod;
                                            Byte startMod = 0, endMod = 0;
                                            // SelectedValue is converted through its string form.
                                            // A value above 255 throws OverflowException, which
                                            // ends in the outer catch.
                                            indMod = Convert.ToByte(ucReport.cmbModulo.SelectedValue.ToString()); ;

                                            if (indMod != 255)
                                            {
                                                // Halving the selected value gives the loop module
                                                // index. For example, 5 gives startMod 2 and endMod
                                                // 3, so only module 2 is read. 255 means all modules
                                                // 0..7. "-1" is rejected before the conversion
                                                // because Convert.ToByte throws on it.
                                                startMod = Convert.ToByte(Convert.ToByte(indMod) / 2);
                                                // endMod is one past startMod, so the loop below
                                                // runs exactly once for a single selection.
                                                endMod = Convert.ToByte(startMod + 1);
                                            }
                                            else
                                            {
                                                startMod = 0;
                                                // endMod 8 makes the loop cover modules 0 through 7,
                                                // so LoopModulePrg must have at least 8 entries.
                                                endMod = Convert.ToByte(8);
                                            }
                                            // Only enrolled modules are read, and Letto holds the
                                            // result of the last one read. If none is enrolled,
                                            // Letto stays false and the failure warning is shown.
                                            for (int ind = startMod; ind < endMod; ind++)
                                            {
                                                // Enrolled is compared with 1 exactly. Modules whose
                                                // flag holds any other value are skipped, and this
                                                // does not count as a failure.
                                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[ind].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                                    Letto = _Comm.Read(27, ref _Ram_Globale, ref pbbReW, (Byte)ind, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                            }
                                            // The report view is refreshed whether or not a read
                                            // succeeded.
                                            if (Letto)
                                                AggiornaContenuto("ucReport");
                                            else AggiornaContenuto("ucReport");
                                        }
                                    }
                                }
                                else if (ucReport.mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
                                {
                                    if (ucReport.cmbModuloD.SelectedValue != null)
                                    {
                                        if (ucReport.cmbModuloD.SelectedValue.ToString() != "-1")
                                        {
                                            Byte indMod;
                                            Byte startMod = 0, endMod = 0;
                                            // The diagnostics tab uses cmbModuloD but otherwise
                                            // repeats the emergency-light logic: halving, 255 for
                                            // all modules, and reading only enrolled modules with
                                            // command 27.
                                            indMod = Convert.ToByte(ucReport.cmbModuloD.SelectedValue.ToString()); ;

                                            if (indMod != 255)
                                            {
                                                startMod = Convert.ToByte(Convert.ToByte(indMod) / 2);
                                                endMod = Convert.ToByte(startMod + 1);
                                            }
                                            else
                                            {
                                                startMod = 0;
                                                endMod = Convert.ToByte(8);
                                            }
                                            for (int ind = startMod; ind < endMod; ind++)
                                            {
                                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[ind].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                                    Letto = _Comm.Read(27, ref _Ram_Globale, ref pbbReW, (Byte)ind, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                            }
                                            if (Letto)
                                                AggiornaContenuto("ucReport");
                                            else AggiornaContenuto("ucReport");
                                        }
                                    }

                                }
                                break;
                            case "ucReportLamp":
                                ucReportLamp ucReportL = (ucReportLamp)panelMainDock.Controls.Find("ucReportLamp", true)[0];
                                if (ucReportL.cmbModulo.SelectedValue != null)
                                {
                                    if (ucReportL.cmbModulo.SelectedValue.ToString() != "-1")
                                    {
                                        Byte indMod;
                                        Byte startMod = 0, endMod = 0;
                                        // ucReportLamp uses the same selection rules as ucReport,
                                        // but it refreshes only when the last read succeeded.
                                        indMod = Convert.ToByte(ucReportL.cmbModulo.SelectedValue.ToString()); ;

                                        if (indMod != 255)
                                        {
                                            startMod = Convert.ToByte(Convert.ToByte(indMod) / 2);
                                            endMod = Convert.ToByte(startMod + 1);
                                        }
                                        else
                                        {
                                            startMod = 0;
                                            endMod = Convert.ToByte(8);
                                        }
                                        for (int ind = startMod; ind < endMod; ind++)
                                        {
                                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[ind].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                                Letto = _Comm.Read(27, ref _Ram_Globale, ref pbbReW, (Byte)ind, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                        }
                                        if (Letto)
                                            AggiornaContenuto("ucReportLamp");
                                    }
                                }
                                break;
                            case "ucReportDiag":
                                ucReportDiag ucDiag = (ucReportDiag)panelMainDock.Controls.Find("ucReportDiag", true)[0];
                                if (ucDiag.cmbLoop.SelectedValue != null)
                                {
                                    if (ucDiag.cmbLoop.SelectedValue.ToString() != "-1")
                                    {
                                        Byte indMod;
                                        Byte startMod = 0, endMod = 0;
                                        // The loop selection maps two values to one module. For
                                        // example, values 4 and 5 both give startMod 2, so module
                                        // 2 is read for either choice.
                                        indMod = Convert.ToByte(ucDiag.cmbLoop.SelectedValue.ToString()); ;

                                        if (indMod != 255)
                                        {
                                            startMod = Convert.ToByte(Convert.ToByte(indMod) / 2);
                                            endMod = Convert.ToByte(startMod + 1);
                                        }
                                        else
                                        {
                                            startMod = 0;
                                            endMod = Convert.ToByte(8);
                                        }
                                        for (int ind = startMod; ind < endMod; ind++)
                                        {
                                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[ind].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                                Letto = _Comm.Read(27, ref _Ram_Globale, ref pbbReW, (Byte)ind, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                        }
                                        // As in ucReportLamp, a failed or skipped read leaves the
                                        // view unrefreshed and shows the failure warning.
                                        if (Letto)
                                            AggiornaContenuto("ucReportDiag");
                                    }
                                }
                                break;
                            case "ucMapsCam":
                                // This case runs only when pnlS was not visible or the map-mode
                                // check threw. Otherwise the map comes from file and the panel is
                                // never contacted.
                                Letto = _Comm.Read(28, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucMapsCam");
                                break;

                            case "ucDataOra":
                                // ucDataOra sends command 31 with no module indices.
                                Letto = _Comm.Read(31, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucDataOra");
                                break;
                            case "ucIFAMEVAC":
                                // Section 0 reads block 65 and refreshes the whole view. Any other
                                // number is passed to Read as the command itself, and then only
                                // the audio file and SD file tables are filled.
                                if (NumSezione == 0)
                                    Letto = _Comm.Read(65, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                else
                                    Letto = _Comm.Read(NumSezione, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto)
                                {
                                    if (NumSezione == 0)
                                        AggiornaContenuto("ucIFAMEVAC");
                                    else
                                    {
                                        // The control is found again by the fixed name
                                        // "ucIFAMEVAC". Only the two audio file grids are
                                        // refilled, and the rest of the view keeps its current
                                        // contents.
                                        ucIFAMEVAC ucEvac = (ucIFAMEVAC)panelMainDock.Controls.Find("ucIFAMEVAC", true)[0];
                                        ucEvac.RiempiTableAudioFile(ref ucEvac.dgAudioFile);
                                        ucEvac.RiempiTableSDFile(ref ucEvac.dgSdAudioFile);
                                    }
                                }

                                // This writes back the channel values saved at the start. It runs
                                // whether or not the read succeeded.
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    // The restore sits inside the switch case, so an exception
                                    // earlier in this case skips it, and the typed address stays
                                    // in CanaleNodoIAS.
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = ipiasRieimp;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta = Portiasrieimp;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm = TipiasrieimpComm;
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress = ipiasRieimp;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta = Portiasrieimp;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm = TipiasrieimpComm;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].IPAddress = ipiasNodoIAS;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].SerialeLocale.NumPorta = PortiasNodoIAS;
                                    _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].TipoComm = TipiasNodoIASComm;
                                }
                                break;
                            case "ucIFAMAMP":
                                // The second byte is A[3] + 1. When A[3] is 255, Convert.ToByte
                                // throws, and the exception ends in the outer catch.
                                Letto = _Comm.Read(70, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucIFAMAMP");
                                break;
                            case "ucIFAMFFT":
                                // ucIFAMFFT follows the same index rule as ucIFAMAMP, with command
                                // 71.
                                Letto = _Comm.Read(71, ref _Ram_Globale, ref pbbReW, Convert.ToByte(A[3]), Convert.ToByte(A[3] + 1), 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), indexModuloGate, ref lblReW);
                                if (Letto) AggiornaContenuto("ucIFAMFFT");
                                break;
                        }


                        #region AggiornaNumZoneDopoLettura
                        // Audio zone numbers are recalculated after every read that got past
                        // open(), whether or not it succeeded.
                        AssegnaNumAudioZone(A[0]);
                        #endregion

                        // The panels are enabled again here only on the normal path. An exception
                        // thrown inside the switch goes to the catch, which enables them instead.
                        panelMainDock.Enabled = true;
                        panelButtonMenu.Enabled = true;


                    }
                    // close() is called even when open() failed.
                    _Comm.close();

                    // Messages are chosen by substring, so one marker can add text for more than
                    // one check. "falseOnvif" matches "Onvif" only. The Onvif text is the only one
                    // added without a leading line break.
                    if (_Ram_Globale.ReadWriteByFTP.Count > 0)
                    {
                        // The text is built by appending, so each marker adds its lines in list
                        // order, and two markers of the same kind add the same text twice.
                        string MessageReadWriteError = "";
                        foreach (string message in _Ram_Globale.ReadWriteByFTP)
                        {
                            if (message.Contains("Onvif"))
                            {
                                MessageReadWriteError += (StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 169, true));
                            }
                            if (message.Contains("Bacnet"))
                            {
                                // Every message except Onvif is preceded by a space, a line break
                                // and another space.
                                MessageReadWriteError += " " + Environment.NewLine + " " + (StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 136, true));
                            }
                            if (message.Contains("SD"))
                            {
                                // Only "falseOnvif" and "falseBacnet" are added within this
                                // method. The "SD", "Map" and "CCom" texts appear only if
                                // something else during the read put matching entries in the list.
                                MessageReadWriteError += " " + Environment.NewLine + " " + (StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 140, true));
                            }
                            if (message.Contains("Map"))
                            {
                                MessageReadWriteError += " " + Environment.NewLine + " " + (StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 143, true));
                            }
                            if (message.Contains("CCom"))
                            {
                                MessageReadWriteError += " " + Environment.NewLine + " " + (StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 410, true));
                            }
                        }
                        // The summary is shown before the failure warning and does not depend on
                        // Letto, so a successful read with a failed Onvif or BACnet step shows
                        // only this warning.
                        MessageBox.Show(MessageReadWriteError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                    // Letto is false when open() failed, when a guard skipped the read, when the
                    // view has no case, or when the read itself failed. All of these show the same
                    // message.
                    if (!Letto)
                        MessageBox.Show((StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true)), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The nested ucPanelUltra call also reaches this point, so the bar is hidden
                    // before the outer call's refresh and its own final hiding.
                    pbbReW.Visible = false;
                    pbbReW.Refresh();
                    // lblReW is hidden here without ever being made visible in this method. It is
                    // passed by ref to each Read call.
                    lblReW.Visible = false;
                }
                else
                {
                    // Map mode shows no warning when LeggiFileMap fails. It only skips the
                    // refresh.
                    if (LeggiFileMap())
                        AggiornaContenuto("ucMapsCam");
                    // The bar shown at the start is hidden here, even though nothing drove it
                    // during the file load.
                    pbbReW.Visible = false;
                    pbbReW.Refresh();
                    lblReW.Visible = false;
                }
            }
            catch (Exception)
            {
                // Any exception ends here, including a missing control from Find()[0], a failed
                // conversion, or a null Tag. No message is shown. The panels are enabled again,
                // the channel is closed, and the progress indicators are hidden.
                panelMainDock.Enabled = true;
                panelButtonMenu.Enabled = true;
                // close() runs here even when the exception came before any open() in this call.
                _Comm.close();
                pbbReW.Visible = false;
                pbbReW.Refresh();
                // No warning is shown from the catch, so a failure that throws appears to the user
                // only as the view not changing.
                lblReW.Visible = false;
            }
        }
    }
}
