/*
 * Writes one chosen section of the configuration held in a Tag_RAM_Globale record to a panel over
 * the communication channel. Write opens the channel and sets its timeouts, then builds a
 * five-byte PIN and gets programming access, unless the transfer goes through the cloud or the
 * code works on every node. Next it reads the firmware signature and loads the address map into
 * MappaRam. It then dispatches on Address to a chain of Scrivi* calls that stops at the first
 * failure, and at the end it leaves programming and closes the channel. ScriviMicro and
 * ScriviPersonalizzazioni are fixed chains shared by several codes, and ScriviNetworkTuttiNodi
 * repeats the whole session, with its own PIN and map, for every present node. The fields channel,
 * _myCanale, MappaRam, LongBufferCloud, pb and lblRW are shared with the Scrivi* routines, which
 * run only after the map for the node's signature has been loaded.
 */
using System;

namespace PanelAnchise
{
    //****************************************************************************
    //Classe di comunicazione 
    //procedura di scrittura
    //****************************************************************************
    public partial class AnchiseComm
    {
        /// <summary>
        /// Mirror of Read: opens the channel, gets programming access with the PIN (command 253
        /// must answer 4), reads the firmware signature, loads the address map and then writes the
        /// areas of the section chosen by Address with the Scrivi* routines. Write codes are the
        /// ones FormMain.Scrivi passes (for example trigger 14, codes 15, actions 16, dialer 17).
        /// It leaves programming mode and closes the channel at the end.
        /// </summary>
        public bool Write(int Address,                 //Codice della sezione da scrivere
                   ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                   ref MetroFramework.Controls.MetroProgressBar _pb,
                   byte start,
                   byte stop,
                   byte Cabinet,
                   byte Cluster,
                   byte Panel,
                   byte Gateway,
                   ref System.Windows.Forms.Label _label)
        {
            // ReadWrite on the shared RAM record is set to "W" first, before the channel is
            // touched, so anything reading that field sees a write in progress for the whole call.
            _SP_RAM.ReadWrite = "W";
            System.Threading.Thread.Sleep(100);
            // The channel is opened with the type, address, retry count, frame length and baud
            // rate of _myCanale, with a 100 ms pause on each side. The protection failure and map
            // failure paths below close it again before returning false.
            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
            System.Threading.Thread.Sleep(100);
            // Any exception raised while setting the timeouts is swallowed, for example an
            // out-of-range Cluster or Panel index. In that case the channel keeps whatever
            // timeouts it already had, and the write still goes ahead.
            try
            {
                // The channel's Cluster and Panel are reset to 0 so frames address the connected
                // panel itself; ScriviNetworkTuttiNodi sets Panel again per node when a gateway is
                // used.
                _myCanale.Cluster = 0;
                _myCanale.Panel = 0;
                channel.TimeOutIP = _SP_RAM.TimeOutIP;
                channel.TimeOUTSeriale = _SP_RAM.TimeOUTSeriale;
                // calcolaTimeOut is given the target cluster and the Hornet bit rate of the target
                // node, on top of the IP and serial timeouts copied from the RAM record.
                calcolaTimeOut(Cluster, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate, _SP_RAM);
            }
            catch (System.Exception)
            { }

            // The section code, progress bar and label are kept in fields so the Scrivi* routines
            // can report progress; the label starts empty for this operation.
            this._Address = Address;
            pb = _pb;
            lblRW = _label;
            lblRW.Text = "";
            // _scritto starts false and is only set inside the switch, so an Address value with no
            // case returns false after the normal close.
            bool _scritto = false;
            // The model match is an exact string comparison; only "PRAESIDIA-ULTRA" takes the IAS
            // access and signature paths below.
            bool ultra = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA";
            // Codes that work on every node of the plant open their own session per node.
            bool perNodo = Address == 0 || Address == 1000 || Address == 9 || Address == 9999;

            // The PIN buffer always has five bytes prefilled with 0xfe, then gets one byte per
            // character of the current user's Pin_Panel, parsed as a decimal digit. For example,
            // "1234" becomes {1,2,3,4,0xfe}. A PIN longer than five characters, or a character
            // that is not a number, makes this line throw.
            byte[] _DatiPassword = new byte[5];
            int Protezione = 0;
            for (Protezione = 0; Protezione < _DatiPassword.Length; Protezione++) _DatiPassword[Protezione] = 0xfe;
            for (Protezione = 0; Protezione < _SP_RAM.CurrentUser.Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(Protezione, 1));

            bool inProgrammazione = false;
            if (!perNodo && Address != 9898)
            {
                // For single-node codes the node's own Pin_Panel overwrites the leading bytes.
                // Positions past its length keep the user's digits rather than 0xfe: user "12345"
                // with node "99" gives {9,9,3,4,5}.
                for (Protezione = 0; Protezione < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Substring(Protezione, 1));
                Protezione = 0;
                if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud) //Trasferimento da cloud non necessita di protezione
                {
                    // Only this non-ULTRA branch sets inProgrammazione, so only a session opened
                    // here is explicitly closed with inOutProgrammazione(0, ...) at the end.
                    if (!ultra)
                    {
                        // Code 26 (repeater) asks the access of the repeater chosen by start.
                        Protezione = inOutProgrammazione(1, (byte)(Address == 26 ? start : 0), _DatiPassword, 253, 0);
                        inProgrammazione = Protezione == 4;
                    }
                    else if (Address != 60)
                        Protezione = inOutProgrammazioneIAS(1, 253, _DatiPassword, 69);
                    else
                        Protezione = 4;
                }
                else
                {
                    // For a cloud channel, DirectOpen is called with the cloud URL and the
                    // channel's client ID, token and panel ID, and fills channel.Handle through
                    // ref. Any nonzero result ends Write with false at once, and success counts as
                    // access granted.
                    MyCloud objMyCloud = new MyCloud();
                    if (objMyCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), channel.ClientID, channel.Token, channel.ID_Panel, ref channel.Handle) != 0)
                        return false;
                    Protezione = 4;
                }
                // Any answer other than 4 ends the call before any data is sent. Per-node codes
                // and 9898 skip this whole block and never request access here.
                if (Protezione != 4)
                {
                    channel.close();
                    return false;
                }
            }

            // LongBuffer is reset to a single byte before any section is written, and the channel
            // cluster is zeroed again.
            LongBuffer = new byte[1];
            _myCanale.Cluster = 0;

            //Lettura della firma ROM e caricamento della mappa indirizzi
            if (!perNodo)
            {
                // An ULTRA writes its voice side with FirmaRomIAS's map for the codes Read maps from it and the
                // write-only IAS codes (74 as Read 73, by the PSU arbitration); every other code the PRAESIDIA side.
                bool ias = Address == 200 || Address == 60 || Address == 61 || Address == 62 || Address == 65 || Address == 70 || Address == 71 || Address == 72 || Address == 73 || Address == 75 || Address == 77 || Address == 115 || Address == 186
                    || (Address == 74 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[start].Arbitraggio == 1);
                // A non-ULTRA node always takes the PRAESIDIA map. An ULTRA takes the FirmaRomIAS
                // map only for the listed codes, for example 74 when PSUModule[start].Arbitraggio
                // is 1. Because of the && short-circuit, PSUModule[start] is only indexed when
                // Address is 74.
                if (!ultra || !ias)
                {
                    // The original model is read only after this change, so a non-ULTRA node with
                    // FPMCPU_canale 1 stays labelled "PRAESIDIA" after the call as well.
                    if (!ultra && _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_canale == 1)
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                    string modello = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO;
                    // An ULTRA is labelled "PRAESIDIA" only while its signature and map are
                    // loaded. The saved model is put back before the map result is checked, so it
                    // is restored even when the call fails.
                    if (ultra) _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                    LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    // The map is chosen from the four version fields of the signature stored in
                    // Repeater[0].Panel.FirmaRom; a false result closes the channel and aborts the
                    // write.
                    bool mappa = CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = modello;
                    if (!mappa)
                    {
                        channel.close();
                        return false;
                    }
                }
                else if (Address != 60 && Address != 61)
                {
                    LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                    {
                        channel.close();
                        return false;
                    }
                }
            }

            // gw is taken from the channel settings and passed unchanged to every Scrivi* call
            // below; only code 9898 uses the node's CanaleNodo flag instead.
            bool gw = _myCanale.hornetGateway;
            // nuovaLinea and cloud are read from the signature stored in Repeater[0]. For per-node
            // codes no signature is read at this point, so these values come from whatever was
            // stored earlier; they are only used by codes 3, 11, 17, 24, 32 and 41.
            bool nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
            bool cloud = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);

            // In every case the steps are chained with "if (_scritto)", so the first failing area
            // skips all later ones. The areas before it stay written on the panel.
            switch (Address)
            {
                case 0:     //Impianto
                case 1000:  //Impianto IAS
                case 9:     //Network di tutti i nodi presenti
                case 9999:  //Network con FPAM ULTRA
                    // All four per-node codes share one routine, which opens its own session per
                    // node; the IAS network is added only for 1000 and 9999.
                    _scritto = ScriviNetworkTuttiNodi(ref _SP_RAM, Gateway, Address == 1000 || Address == 9999);
                    break;
                case 9898:  //Network VM
                    // Code 9898 passes start as the network entry to write, and uses the gateway
                    // flag of the node's own CanaleNodo rather than gw.
                    _scritto = ScriviNetwork(ref _SP_RAM, start, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    break;
                case 1:     //Zone
                    _scritto = ScriviZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 2:     //Pannello (o display del ripetitore start)
                    // With start 0 the panel record and daylight saving are written first. Any
                    // other start skips them and writes only the display customisations of
                    // repeater start.
                    if (start == 0)
                    {
                        _scritto = ScriviPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                        if (_scritto) _scritto = ScriviDaylightSaving(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    }
                    else _scritto = true;
                    if (_scritto) _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, start);
                    break;
                case 3:     //Moduli loop, dispositivi e zone
                    _scritto = ScriviModuloLoop(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    // The InimEvac area is written only when the stored signature and model count
                    // as the new common line.
                    if (_scritto && nuovaLinea) _scritto = ScriviInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 4:     //Pannello completo
                case 222:   //Pannello completo sulla CPU di backup
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                        _scritto = ScriviMicro(ref _SP_RAM, Cluster, Panel, gw, Gateway);
                    else
                    {
                        // PRAESIDIA and Compact: the program image that Read 4 reads from LoopModulePrg (ScriviLongBuffer
                        // sends LongBufferCloud, built by ScriviToBufferMax or ScriviToBufferCompact), then the boards.
                        // An Ultra's backup CPU: the panel record and the network.
                        bool max = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA";
                        // A non-ULTRA program image is built in a fresh buffer of 700000 bytes for
                        // "PRAESIDIA" or 300000 bytes for other models before it is sent.
                        if (!ultra)
                        {
                            LongBufferCloud = new byte[max ? 700000 : 300000];
                            if (max) ScriviToBufferMax(ref _SP_RAM, Cluster, Panel, ref LongBufferCloud);
                            else ScriviToBufferCompact(ref _SP_RAM, Cluster, Panel, ref LongBufferCloud);
                        }
                        // For an ULTRA, the "ultra ||" short-circuit skips ScriviLongBuffer
                        // entirely and counts that step as done.
                        _scritto = ultra || ScriviLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                        if (_scritto) _scritto = ScriviPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                        if (_scritto) _scritto = ScriviNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, gw, Gateway);
                        // Peripheral boards are written only for non-ULTRA models, with the
                        // original Address (4 or 222) and all the caller's arguments passed
                        // through.
                        if (_scritto && !ultra)
                            _scritto = WritePerifericheCompact(Address, ref _SP_RAM, ref _pb, start, stop, Cabinet, Cluster, Panel, Gateway, ref _label);
                    }
                    break;
                case 101:   //Programmazione completa PRAESIDIA-MICRO
                    _scritto = ScriviMicro(ref _SP_RAM, Cluster, Panel, gw, Gateway);
                    break;
                case 201:   //Componenti Praesidia di un ULTRA
                case 202:   //PanelCpu di un ULTRA
                    // The areas Read 201/202 decode from the long buffer and reads after it.
                    _scritto = ScriviModuloLoop(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviDaylightSaving(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, 0);
                    if (_scritto) _scritto = ScriviFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 5:     //NAC
                    // start selects the single NAC board to write, followed by the whole group
                    // list.
                    _scritto = ScriviNac(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 6:     //Timer
                    _scritto = ScriviTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 7:     //Festivita
                    _scritto = ScriviFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 8:     //Rele
                    // start selects the single relay board, followed by the group list, in the
                    // same way as NAC.
                    _scritto = ScriviRele(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 10:    //Filtro eventi
                    _scritto = ScriviFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    break;
                case 11:    //Gruppi
                    _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto && nuovaLinea) _scritto = ScriviInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 12:    //Equazioni
                    _scritto = ScriviEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 13:    //Matrice gruppi
                    _scritto = ScriviGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 14:    //Trigger
                    _scritto = ScriviTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 15:    //Codici
                    _scritto = ScriviCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 115:   //Codici IAS
                    _scritto = ScriviCodeIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 16:    //Azioni
                    _scritto = ScriviAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 17:    //Combinatore
                    _scritto = ScriviDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    // The cloud configuration follows the dialer only when LeggiSriviCloud
                    // accepted the stored signature and model.
                    if (_scritto && cloud) _scritto = ScriviCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 18:    //IO 16
                    _scritto = Scrivi16IO(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 19:    //Alimentatori
                    _scritto = ScriviPsu(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 20:    //Hornet
                    _scritto = ScriviHornet(ref _SP_RAM, 0, 0, Cluster, Panel, false, gw, Gateway);
                    break;
                case 21:    //Led
                    // start selects the LED board with a count of 1; no group list follows.
                    _scritto = ScriviLed(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    break;
                case 22:    //Estinzione
                    // start selects the extinction board, followed by the group list.
                    _scritto = ScriviEstinzione(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 24:    //Scheda LAN
                    _scritto = ScriviLan(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto && cloud) _scritto = ScriviCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 26:    //Ripetitore
                    _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, start);
                    // The repeater record gets stop as its range end and start as the repeater
                    // index. The action, code, event filter and snapshot writes that follow take
                    // start as their first argument.
                    if (_scritto) _scritto = ScriviPanelRepeater(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway, start);
                    if (_scritto) _scritto = ScriviMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviAction(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviCode(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviFiltroEventiRepeater(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviSnapshot(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 28:    //Snapshot
                    _scritto = ScriviSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 29:    //Test lampade (modulo start, loop stop)
                    // start is the module and stop the loop, as the case comment says; the same
                    // pair is used for passing commands.
                    _scritto = ScriviTestLampade(ref _SP_RAM, start, stop, Cluster, Panel, false, gw, Gateway);
                    break;
                case 30:    //Comandi passanti (modulo start, loop stop)
                    _scritto = ScriviPassingCMD(ref _SP_RAM, start, stop, Cluster, Panel, false, gw, Gateway);
                    break;
                case 31:    //Ora legale
                    _scritto = ScriviDaylightSaving(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 32:    //Comunicatore
                    // A MICRO uses its own communicator routine; every other model uses
                    // ScriviCCCom with range 0 to stop.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                        _scritto = ScriviCCCom(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway);
                    else
                        _scritto = ScriviCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    // Action and contact labels are written for every model except plain
                    // "PRAESIDIA", including MICRO and ULTRA.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        if (_scritto) _scritto = ScriviLabelAction(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway);
                        if (_scritto) _scritto = ScriviLabelContact(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway);
                    }
                    if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    // When CCOMLocalPrg.Presence is 3, the FTP transfer runs as well. Its failure
                    // does not change _scritto; it only adds "falseCCom" to ReadWriteByFTP.
                    if (_scritto && _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                    {
                        if (!ScriviCComFtp(ref _SP_RAM, 0, stop, Cluster, Panel, false, gw, Gateway)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                        // ScriviLanMap runs only if ReadWriteByFTP is empty. An entry from this
                        // call, or one left in the list earlier, skips it.
                        if (_SP_RAM.ReadWriteByFTP.Count == 0) ScriviLanMap(ref _SP_RAM, Cluster, Panel);
                    }
                    break;
                case 41:    //Configurazione cloud
                    // Without cloud support, code 41 leaves _scritto false, so Write returns false
                    // although nothing was attempted.
                    if (cloud) _scritto = ScriviCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 60:    //File audio sul modulo
                case 61:
                    // Codes 60 and 61 write the audio descriptor before the audio file itself,
                    // both for module start and range end stop.
                    _scritto = ScriviAudioFileDescittoreOnModulo(ref _SP_RAM, start, stop, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviAudioFileOnModulo(ref _SP_RAM, start, stop, Cluster, Panel, false, gw, Gateway);
                    break;
                case 62:    //File audio su SD
                    // The SD audio descriptors are always written over the fixed range 0 to 40.
                    _scritto = ScriviSDAudioFileDescrittore(ref _SP_RAM, 0, 40, Cluster, Panel, false, gw, Gateway);
                    break;
                case 65:    //IFAM-EVAC e pager
                    _scritto = ScriviIFAMEVAC(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPagers(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 70:    //IFAM-AMP
                    _scritto = ScriviIFAMAP(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    break;
                case 71:    //IFAM-FFT
                    _scritto = ScriviIFAMFFT(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    break;
                case 72:    //Zone audio
                    _scritto = ScriviZoneAudio(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 73:    //Ripetitore IAS
                    _scritto = ScriviPanelFPAM(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    // IndexRepeater 100 makes Personalizzazioni write the voice side's
                    // customisations.
                    if (_scritto) _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, 100);
                    break;
                case 74:    //Alimentatore (modulo start)
                    // start selects the PSU module. For code 74, the same index decided earlier
                    // whether the IAS map was loaded.
                    _scritto = ScriviPsu(ref _SP_RAM, start, 1, Cluster, Panel, false, gw, Gateway);
                    break;
                case 75:    //Azioni, timer ed equazioni IAS
                    _scritto = ScriviActionIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPeriodicTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviEquationIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 77:    //Settori audio
                    _scritto = ScriviAudioSector(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 186:   //Gruppi IAS
                    _scritto = ScriviGruppiIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiListIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    break;
                case 200:   //Configurazione IAS
                    _scritto = ScriviZoneAudio(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    // Code 200 writes the whole IAS configuration in one chain; the audio
                    // descriptors use the fixed range 0 to 60 and the SD ones 0 to 40.
                    if (_scritto) _scritto = ScriviAudioFileDescrittore(ref _SP_RAM, 0, 60, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviSDAudioFileDescrittore(ref _SP_RAM, 0, 40, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPagers(ref _SP_RAM, start, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviManEmergPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPanelFPAM(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviActionIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPeriodicTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviEquationIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviGruppiListIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviAudioSector(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, 100);
                    if (_scritto) _scritto = ScriviCodeIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviMODBUSADD_IAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
                    // The IAS network is the last area of the chain, so a failure anywhere earlier
                    // leaves it unwritten.
                    if (_scritto) _scritto = ScriviNetworkIAS(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
                    break;
            }

            // Leaves programming mode so the panel takes the new configuration.
            if (inProgrammazione) inOutProgrammazione(0, 0, _DatiPassword, 0, 0);
            // ULTRA IAS access, code 60 and cloud sessions never set inProgrammazione, so no exit
            // command is sent for them before the channel is closed.
            channel.close();
            return _scritto;
        }

        /// <summary>
        /// Full programming of a PRAESIDIA-MICRO, in the order of Read code 101 (expansions have no writer).
        /// </summary>
        private bool ScriviMicro(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, bool gw, byte Gateway)
        {
            // The areas are written in the fixed order of Read code 101, each only if every
            // earlier one succeeded. A false result does not say which area failed, and areas
            // written before the failure stay on the panel.
            bool _scritto = ScriviTerminalCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviTerminalsPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviRelePrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            // The PSU, LED and extinction areas use index 0 with a count of 1, so only the first
            // board of each kind is written on a MICRO.
            if (_scritto) _scritto = ScriviPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviCCCom_MICRO(ref _SP_RAM, 0, 0, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviEstinzioneMicro(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviPersonalizzazioni(ref _SP_RAM, Cluster, Panel, gw, Gateway, 0);
            if (_scritto) _scritto = ScriviTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviNetwork(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviMODBUSADD(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            // Unlike Write code 17, this chain writes the cloud area without checking
            // LeggiSriviCloud.
            if (_scritto) _scritto = ScriviCloud(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviLabelAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            if (_scritto) _scritto = ScriviLabelContact(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway);
            return _scritto;
        }

        /// <summary>
        /// The display's custom buttons, bitmaps, labels and images of one panel (IndexRepeater: 0 the panel,
        /// 100 the voice side, else the repeater).
        /// </summary>
        private bool ScriviPersonalizzazioni(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, bool gw, byte Gateway, int IndexRepeater)
        {
            // The four display areas are written in order for the same IndexRepeater, stopping at
            // the first failure; images use the range 0 to 100.
            bool _scritto = ScriviCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway, IndexRepeater);
            if (_scritto) _scritto = ScriviCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway, IndexRepeater);
            if (_scritto) _scritto = ScriviCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, gw, Gateway, IndexRepeater);
            if (_scritto) _scritto = ScriviIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, gw, Gateway, IndexRepeater);
            return _scritto;
        }

        /// <summary>
        /// Writes the network (and, with ias, the IAS network of ULTRA nodes) of every present
        /// node, one session per node as Read code 9 does: channel, PIN, signature, map, write,
        /// end of programming, close.
        /// </summary>
        private bool ScriviNetworkTuttiNodi(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Gateway, bool ias)
        {
            // _scritto is part of both loop conditions. When a node fails, that node's channel is
            // still closed, and then every later node and cluster is skipped.
            bool _scritto = true;
            for (byte indexCl = 0; indexCl < 20 && _scritto; indexCl++)
            {
                // Up to 20 clusters and 49 nodes per cluster are scanned; only those flagged
                // IsPresente are written.
                if (!_SP_RAM.LanCluster[indexCl].IsPresente) continue;
                for (byte indexNd = 0; indexNd < 49 && _scritto; indexNd++)
                {
                    if (!_SP_RAM.LanCluster[indexCl].Nodo[indexNd].IsPresente) continue;
                    // Behind a Hornet gateway the cluster's gateway channel is assigned and frames
                    // are addressed to the node's Hornet address; otherwise the node's own channel
                    // is used with Panel 0.
                    bool gw = _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway;
                    if (gw)
                        AssegnaCanale(indexCl, _SP_RAM.LanCluster[indexCl].indexCanaleNodo, _SP_RAM);
                    else
                        AssegnaCanale(indexCl, indexNd, _SP_RAM);
                    _myCanale.Panel = gw ? _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Hornet.Address : (byte)0;
                    System.Threading.Thread.Sleep(100);
                    // Each node gets its own open and close, with 100 ms pauses, inside the
                    // session that Write opened; Write closes the channel once more after this
                    // routine returns.
                    channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                    System.Threading.Thread.Sleep(100);
                    // The PIN here comes only from the node's Pin_Panel, with unused positions
                    // left at 0xfe; the user's PIN is not used.
                    byte[] pin = new byte[5];
                    for (int i = 0; i < pin.Length; i++) pin[i] = 0xfe;
                    for (int i = 0; i < _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Pin_Panel.Length; i++) pin[i] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Pin_Panel.Substring(i, 1));
                    // On a cloud channel the access request is not sent at all, and the node is
                    // treated as ready; elsewhere only an answer of 4 lets the node be written.
                    bool programmazione = _myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud && inOutProgrammazione(1, 0, pin, 253, 0) == 4;
                    _scritto = programmazione || _myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud;
                    string modello = _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO;
                    // An ULTRA is labelled "PRAESIDIA" while its signature and map are loaded, and
                    // restored before its network is written.
                    if (modello == "PRAESIDIA-ULTRA") _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA";
                    if (_scritto) LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, gw, Gateway, 0);
                    if (_scritto) _scritto = CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam);
                    _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = modello;
                    // The node's network entry is written at its own index, followed by its Hornet
                    // settings.
                    if (_scritto) _scritto = ScriviNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, gw, Gateway);
                    if (_scritto) _scritto = ScriviHornet(ref _SP_RAM, 0, 0, indexCl, indexNd, false, gw, Gateway);
                    // With ias set, an ULTRA also gets its voice-side network, written with the
                    // map loaded from its FirmaRomIAS versions; the && stops ScriviNetworkIAS when
                    // that map fails.
                    if (_scritto && ias && modello == "PRAESIDIA-ULTRA")
                    {
                        // The voice side's network goes where its own map puts it, as Read 9 reads it back.
                        LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, gw, Gateway, 0);
                        AnchiseGeneral.T_FirmaRom f = _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS;
                        _scritto = CaricaAddress(f.PrgMapVersion, f.StructVersion, f.CmdVersion, f.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam)
                            && ScriviNetworkIAS(ref _SP_RAM, 0, 1, indexCl, indexNd, false, gw, Gateway);
                    }
                    // The exit from programming is sent only to nodes where access was actually
                    // granted, and never on a cloud channel.
                    if (programmazione) inOutProgrammazione(0, 0, pin, 0, 0);
                    channel.close();
                }
            }
            // The result is true only if every present node was written, or if no node was present
            // at all.
            return _scritto;
        }
    }
}
