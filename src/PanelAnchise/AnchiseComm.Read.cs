/*
 * Reads data from one panel node, or from every present node for a few codes, into the shared
 * _SP_RAM structure that each Leggi* reader receives by reference. Read works in a fixed order: it
 * opens the channel and sets the timeouts, sends the PIN handshake unless the code is exempt,
 * reads the ROM signature and loads the address map with CaricaAddress, then runs the reader chain
 * that Address selects. Many chains call each reader only while the earlier ones succeeded, and
 * return that flag. MODELLO steers the branches and is switched for a while between PRAESIDIA and
 * PRAESIDIA-ULTRA around some calls. LongBuffer, MappaRam, _myCanale and channel are instance
 * state shared with the readers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Windows.Threading;
using System.Management;
using System.Windows;
using System.Web;
using System.ServiceModel.Configuration;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization.Configuration;
using NAudio.Wave;
using NLog;
using PanelAnchise;
using Ionic.Zip;

namespace PanelAnchise
{
    //****************************************************************************
    //Classe di comunicazione 
    //procedura di lettura
    //****************************************************************************
    public partial class AnchiseComm
    {
        //******************************************************************************
        public bool Read(int Address,				//Indirizzo di partenza globale
                   ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,		//Dati in memoria condivisa
                   ref MetroFramework.Controls.MetroProgressBar _pb, //Barra di progresso
                   byte start,						// Posizione da cui partire in #dati
                   byte stop,						// Posizione a cui fermarsi in #dati               
                   byte Cabinet,
                   byte Cluster,
                   byte Panel,
                   byte Gateway,
                   ref System.Windows.Forms.Label _label)
        {
            ///Messaggio x stato della comunicazione
            _SP_RAM.ReadWrite = "R";

            // The same 100 ms pause comes before every channel.open in this method, including the
            // per-node reopens done by codes 9 and 65000.
            System.Threading.Thread.Sleep(100);
            ///Apri la comunicazione
            int ret = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);

            ///Pausa x comunicazioni satellitari e/o remote
            System.Threading.Thread.Sleep(100);

            // Any exception from the index resets, the timeout copies or calcolaTimeOut is
            // swallowed here. The read then goes on with whatever timeouts the channel held
            // before.
            try
            {
                // The channel's Cluster and Panel start at 0, the direct-link values. Code 65000
                // and the mixed branch of code 9 later set Panel to a node's Hornet address when
                // that node sits behind a gateway.
                _myCanale.Cluster = 0;
                _myCanale.Panel = 0;
                // Timeouts are copied from _SP_RAM on every call, so a change to the shared
                // settings takes effect at the next Read, before its handshake. calcolaTimeOut
                // then works from the Hornet bit rate of the target node at Cluster/Panel.
                channel.TimeOutIP = _SP_RAM.TimeOutIP;
                channel.TimeOUTSeriale = _SP_RAM.TimeOUTSeriale;
                //Assegna il timeout al canale di comunicazione
                calcolaTimeOut(Cluster, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate, _SP_RAM);
            }
            catch (System.Exception /*er*/)
            { }

            //Parametri di funzionamento
            //global
            this._Address = Address;                         //per se stesso -> Settato dall'esterno 
                                                             // Parametri comuni
            byte[] tmpReadBuffer = new byte[1000];
            // The progress bar and label are kept in the instance fields pb and lblRW. None of the
            // reader calls below receives them as an argument.
            pb = _pb;                                       //Barra di progresso
            lblRW = _label;                                   //Stringa di stato della comunicazione circa messaggio su programmazione totale/parziale
            Boolean tmp_flag_protegge = false;               //Esito della lettura della firma ROM
            // _letto starts false. A code with no case in the switch returns false, and so does
            // code 41 with cloud disabled, even though the handshake and signature steps have
            // already run.
            Boolean _letto = false;
            // The status label is cleared at the start of each Read, so the text of an earlier
            // operation is not left showing.
            lblRW.Text = "";

            //Per comodit    
            byte[] _DatiPassword = new byte[5];             //Reminder: _DatiPassword[4] == 0x00 (= Stringa terminata)                

            // Protezione serves two purposes: it is the loop index that copies PIN digits, and it
            // holds the handshake result, which must equal 4 before any read is allowed.
            int Protezione = 0;

            //Password utilizzata per garantire l'accesso
            for (Protezione = 0; Protezione < _DatiPassword.Length; Protezione++) _DatiPassword[Protezione] = 0xfe;

            // Each PIN character is converted on its own with Convert.ToByte(string), so "1234"
            // gives the bytes 1, 2, 3, 4 and not their ASCII codes. Positions past the PIN keep
            // 0xFE from the fill above, so "12" gives 1, 2, 0xFE, 0xFE, 0xFE. A character that is
            // not a digit makes Convert.ToByte throw.
            for (Protezione = 0; Protezione < _SP_RAM.CurrentUser.Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(Protezione, 1)); //+

            // Codes in this list skip both the node PIN and the handshake, and keep the user PIN
            // bytes built above. Every other code must first pass the handshake for Cluster/Panel.
            // That includes -1 and the mixer and amplifier codes 890, 892 and 893.
            if (!(Address == 9 || Address == 0 || Address == 25 || Address == 29 || Address == 500 || Address == 501 || Address == 65000 || Address == 889 || Address == 888 || Address == 891 || Address == 9898 || Address == 894 || Address == 895 || Address == 896))
            {
                // The node's own PIN overwrites the user PIN byte by byte. If the node PIN is
                // shorter than the user PIN, the user's trailing digits stay in the later
                // positions.
                for (Protezione = 0; Protezione < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Substring(Protezione, 1));

                // Reset to 0 so that a branch which assigns nothing ends in the failure return
                // below. One such branch is code 73 on an ULTRA node whose Arbitraggio is neither
                // 0 nor 1.
                Protezione = 0;
                // Code 26 takes its own branch. There the classic handshake receives start, the
                // repeater index also used by case 26, as its second argument, where every other
                // code passes 0.
                if (Address != 26)
                {
                    // A cloud channel runs no panel handshake. MyCloud.DirectOpen must return 0
                    // instead, and Protezione is then set to 4 directly.
                    if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud) //Trasferimento da cloud non necessita di protezione
                    {
                        // Non-ULTRA panels always use the classic inOutProgrammazione handshake.
                        // ULTRA nodes choose between it and the IAS handshake as below.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        {
                            // Arguments 1, 0, the password bytes, 253 and 0 form the standard
                            // opening request. The 65000 loop passes start and stop in the first
                            // and fourth positions instead.
                            Protezione = inOutProgrammazione(1, 0, _DatiPassword, 253, 0); //Protezione ha tre stati :    0 = non necessaria - 1 = errore - 4 = necessaria
                        }
                        else
                        {
                            // For code 73 on an ULTRA node, PSUModule[start].Arbitraggio picks the
                            // handshake: 0 uses the classic one and 1 the IAS one. start is the
                            // PSU module index, the same value later given to LeggiPsu.
                            if (Address == 73)
                            {
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[start].Arbitraggio == 0)
                                {
                                    Protezione = inOutProgrammazione(1, 0, _DatiPassword, 253, 0);
                                }
                                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[start].Arbitraggio == 1)
                                {
                                    // Inside the code-73 branch Address is always 73, so this test
                                    // always chooses the IAS handshake.
                                    if (Address != 60)
                                        Protezione = inOutProgrammazioneIAS(1, 253, _DatiPassword, 69);
                                    else
                                        Protezione = 4;
                                }
                            }
                            else
                            {
                                // Every other ULTRA code uses the IAS handshake with 1, 253 and
                                // 69. The exception is code 60, which skips the handshake by
                                // setting Protezione to 4 directly.
                                if (Address != 60)
                                    Protezione = inOutProgrammazioneIAS(1, 253, _DatiPassword, 69);
                                else
                                    Protezione = 4;
                            }
                        }
                    }
                    else
                    {
                        // A new MyCloud object opens the direct cloud session with the channel's
                        // client ID, token and panel ID. DirectOpen receives channel.Handle by
                        // reference. Any nonzero result aborts the whole Read with false.
                        MyCloud objMyCloud = new MyCloud();
                        if (objMyCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), channel.ClientID, channel.Token, channel.ID_Panel, ref channel.Handle) != 0)
                            return false;
                        // A successful cloud open counts as an accepted handshake.
                        Protezione = 4;
                    }
                }
                else
                {
                    // The code-26 path makes the same split as above. The classic handshake gets
                    // start, and ULTRA nodes always use the IAS handshake, with no exception for
                    // 60 or 73.
                    if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud) //Trasferimento da cloud non necessita di protezione
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        {
                            Protezione = inOutProgrammazione(1, start, _DatiPassword, 253, 0); //Protezione ha tre stati :    0 = non necessaria - 1 = errore - 4 = necessaria
                        }
                        else
                            Protezione = inOutProgrammazioneIAS(1, 253, _DatiPassword, 69);
                    }
                    else
                    {
                        // Same direct cloud open as for the other codes. A failure here also
                        // returns before any signature is read.
                        MyCloud objMyCloud = new MyCloud();
                        if (objMyCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), channel.ClientID, channel.Token, channel.ID_Panel, ref channel.Handle) != 0)
                            return false;
                        Protezione = 4;
                    }
                }
                // Only 4 lets the read continue. A result of 0, 1 or any other value stops here
                // with false, before the ROM signature is touched.
                if (Protezione != 4)
                {
                    return false;
                }
            }


            // letturaPraesidia records that the node's four ROM versions held the all-65535 marker
            // on entry. The end of the method uses it to write the marker back for codes that were
            // not turned into a full read.
            Boolean letturaPraesidia = false;
            // When Repeater is null the marker check is skipped, and letturaPraesidia stays false.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater != null)
            {
                // All four versions must be 65535 for the check to pass. With PrgMapVersion 6 and
                // the other three at 65535 it fails, and Address is used as given.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion == 65535 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion == 65535 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion == 65535 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion == 65535)//Siamo l'inizio dei tempi del programmatore
                {// PER PRAESIDIA
                    letturaPraesidia = true;
                    // The global, installation-wide, network and diagnostic codes keep their own
                    // value here, because they do not work on one panel's address map. So do the
                    // codes that skipped the PIN handshake above, so none becomes a full read.
                    if (Address != -1 && Address != 0 && Address != 9 && Address != 500 && Address != 501 && Address != 65000 && Address != 889 && Address != 888 && Address != 891 && Address != 25 && Address != 29 && Address != 9898 && Address != 894 && Address != 895 && Address != 896)
                    {
                        // ULTRA nodes are never redirected, so their code is kept even when the
                        // marker is present.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        {
                            // Any remaining code on a non-ULTRA node becomes 4, the full panel
                            // read. A request for code 16 on such a node therefore reads the whole
                            // panel instead of the codes alone.
                            Address = 4;
                        }
                    }
                }
            }


            // LongBuffer is shared with the readers. Shrinking it to one byte here drops anything
            // a previous Read left in it, before any reader runs.
            LongBuffer = new byte[1];

            // This test holds for every Address, since no value equals 0 and 9 at once. The
            // channel's Cluster is therefore reset to 0 on each call.
            if (!(Address == 0 && Address == 9 && Address == 500 && Address == 501) || Address != 65000)
            {
                _myCanale.Cluster = 0;
            }

            //Lettura della firma ROM e caricamento della mappa indirizzi
            if (Address != 9 && Address != 0 && Address != -1 && Address != 25 && Address != 500 && Address != 501 && Address != 65000 && Address != 889 && Address != 888 && Address != 891 && Address != 894 && Address != 895 && Address != 896)
            {
                // A non-ULTRA node reads the signature of its main processor and loads the map
                // from Repeater[0].Panel.FirmaRom in the step that follows.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // When FPMCPU_canale is 1 the node is renamed PRAESIDIA before the signature
                    // read, and the new name is kept after Read returns.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_canale == 1)
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                    // LeggiFirmaRom is called with 0, 255, the node indices, the channel's gateway
                    // flag, Gateway and a final 0, the same arguments used at every signature read
                    // for the addressed node.
                    tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                }
                else if (Address == 202 || Address == 201)
                {
                    // For 201 and 202 an ULTRA node is treated as PRAESIDIA during the signature
                    // read. Because MODELLO is then no longer PRAESIDIA-ULTRA, the map load that
                    // follows takes the non-ULTRA path and uses Repeater[0].Panel.FirmaRom.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                    tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                }
                else
                    tmp_flag_protegge = true;

                // MODELLO is read again here, so a node renamed just above follows the non-ULTRA
                // path.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // CaricaAddress receives the four version numbers, the node indices and
                    // MappaRam by reference. A false result ends Read before any reader runs. For
                    // 201 and 202 that early return also comes before the name is restored, so the
                    // node keeps the name PRAESIDIA.
                    if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                    {
                        return false;
                    }
                }
                else
                {
                    // On an ULTRA node only the codes listed here load no map or load the IAS map.
                    // They are the codes for audio, amplifier, FFT, PSU, IAS logger, IAS codes and
                    // the IAS reads 200 and 203. 500 and 501 never get this far, because the
                    // surrounding test excludes them.
                    if (Address == 200 || Address == 60 || Address == 61 || Address == 62 || Address == 65 || Address == 70 || Address == 71 || Address == 72 || Address == 73 || Address == 500 || Address == 501 || Address == 113 || Address == 203 || Address == 116)
                    {
                        // Code 73 branches on PSUModule[start].Arbitraggio, as the handshake did:
                        // 0 loads the PRAESIDIA map, 1 loads the IAS map, and any other value
                        // loads no map at all.
                        if (Address == 73)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[start].Arbitraggio == 0)
                            {
                                // MODELLO is PRAESIDIA only for the signature read and the map
                                // load. It is set back to PRAESIDIA-ULTRA on both the failure path
                                // and the success path, so the caller never sees the temporary
                                // name.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                                tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                                    return false;
                                }
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                            }
                            else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[start].Arbitraggio == 1)
                            {
                                // With Arbitraggio 1 the signature is read while the node keeps
                                // its ULTRA name, and the map comes from FirmaRomIAS, not from the
                                // Repeater[0] signature.
                                LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Code 60 loads no map, matching the handshake it skipped. The other
                            // IAS codes read the signature and load the map from FirmaRomIAS.
                            if (Address != 60)
                            {
                                LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other code on an ULTRA node works on its PRAESIDIA side. It uses the
                        // same temporary switch to PRAESIDIA, and the same restore on failure and
                        // success, as code 73 with Arbitraggio 0.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                        tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                            return false;
                        }
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                    }
                }
                // For 201 and 202 MODELLO ends as PRAESIDIA-ULTRA whatever it was on entry. The
                // readers in those cases therefore see an ULTRA node, and a non-ULTRA panel read
                // with these codes is left named ULTRA.
                if (Address == 202 || Address == 201)
                {
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                }
            }

            // Address, possibly redirected to 4 above, picks the reader chain.
            switch (Address)
            {
                // 65000 sends the handshake with the caller's start and stop to every present node
                // of the 20 clusters by 49 nodes, opening and closing the channel once per node.
                // The case always sets _letto to true, whatever each node answers.
                case 65000:   // per tutta la lettura
                    byte indexCluster, indexNodo;
                    indexCluster = 0;
                    for (; indexCluster < 20; indexCluster++)
                    {
                        indexNodo = 0;
                        for (; indexNodo < 49; indexNodo++)
                        {
                            // Only nodes flagged IsPresente are visited. Unlike code 9, this loop
                            // does not check the cluster's own IsPresente.
                            if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].IsPresente)
                            {
                                // A node with an FPMCPU gets the main channel. Otherwise an ULTRA
                                // node gets the IAS channel and any other model the main channel.
                                // A node behind a gateway is given the cluster's channel at
                                // indexCanaleNodo or indexCanaleNodoIAS, and the node's gateway
                                // flag is then copied onto _myCanale.
                                if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].FPMCPU_present)
                                {
                                    if (_SP_RAM.LanCluster[indexCluster].CanaleNodo[indexNodo].hornetGateway)
                                    {
                                        AssegnaCanale(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodo, _SP_RAM);
                                        _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodo[indexNodo].hornetGateway;
                                    }
                                    else
                                        AssegnaCanale(indexCluster, indexNodo, _SP_RAM);
                                }
                                else
                                {
                                    if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        if (_SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway)
                                        {
                                            AssegnaCanaleIAS(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodoIAS, _SP_RAM);
                                            _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway;
                                        }
                                        else
                                            AssegnaCanaleIAS(indexCluster, indexNodo, _SP_RAM);
                                    }
                                    else
                                    {
                                        if (_SP_RAM.LanCluster[indexCluster].CanaleNodo[indexNodo].hornetGateway)
                                        {
                                            AssegnaCanale(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodo, _SP_RAM);
                                            _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodo[indexNodo].hornetGateway;
                                        }
                                        else
                                            AssegnaCanale(indexCluster, indexNodo, _SP_RAM);
                                    }
                                }

                                // On a direct channel the channel's Panel is 0. The gateway branch
                                // further down sets it to the node's Hornet.Address instead.
                                if (!_myCanale.hornetGateway)
                                {
                                    if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].MODELLO != "PRAESIDIA-ULTRA")
                                    {
                                        _myCanale.Panel = 0;
                                        System.Threading.Thread.Sleep(100);
                                        ///Apri la comunicazione
                                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                        ///Pausa x comunicazioni satellitari e/o remote
                                        System.Threading.Thread.Sleep(100);
                                        // The node's PIN is copied into the password bytes before
                                        // its handshake. Bytes past its length keep whatever the
                                        // user PIN or the previous node left there.
                                        for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                        // The opening handshake passes 1 and 253, but here the
                                        // caller's start and stop go into the first and fourth
                                        // positions for every node. The return value is not
                                        // checked, and the channel is closed right after.
                                        inOutProgrammazione(start, 0, _DatiPassword, stop, 0);
                                        channel.close();
                                    }
                                    else
                                    {
                                        // An ULTRA node with an FPMCPU is handled twice. First
                                        // comes the classic handshake on the main channel. Then
                                        // the IAS channel is assigned and reopened, and
                                        // inOutProgrammazioneIAS runs with start, stop and 69.
                                        if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].FPMCPU_present)
                                        {
                                            _myCanale.Panel = 0;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            inOutProgrammazione(start, 0, _DatiPassword, stop, 0);
                                            channel.close();
                                            if (_SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway)
                                            {
                                                AssegnaCanaleIAS(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodoIAS, _SP_RAM);
                                                _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway;
                                            }
                                            else
                                                AssegnaCanaleIAS(indexCluster, indexNodo, _SP_RAM);
                                            _myCanale.Panel = 0;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            // The IAS handshake receives the caller's start and
                                            // stop, and the same 69 that the opening IAS handshake
                                            // used as its last argument.
                                            inOutProgrammazioneIAS(start, stop, _DatiPassword, 69);
                                            channel.close();
                                        }
                                        else
                                        {
                                            // Without an FPMCPU only the IAS side of the ULTRA
                                            // node is contacted.
                                            if (_SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway)
                                            {
                                                AssegnaCanaleIAS(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodoIAS, _SP_RAM);
                                                _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway;
                                            }
                                            else
                                                AssegnaCanaleIAS(indexCluster, indexNodo, _SP_RAM);
                                            _myCanale.Panel = 0;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            inOutProgrammazioneIAS(start, stop, _DatiPassword, 69);
                                            channel.close();
                                        }
                                    }
                                }
                                else
                                {
                                    // The gateway branch has the same three shapes as the direct
                                    // branch. It differs only in setting the channel's Panel to
                                    // the node's Hornet address before each open.
                                    if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].MODELLO != "PRAESIDIA-ULTRA")
                                    {
                                        _myCanale.Panel = _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Hornet.Address;
                                        System.Threading.Thread.Sleep(100);
                                        ///Apri la comunicazione
                                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                        ///Pausa x comunicazioni satellitari e/o remote
                                        System.Threading.Thread.Sleep(100);
                                        for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                        inOutProgrammazione(start, 0, _DatiPassword, stop, 0);
                                        channel.close();
                                    }
                                    else
                                    {
                                        if (_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].FPMCPU_present)
                                        {
                                            _myCanale.Panel = _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Hornet.Address;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            inOutProgrammazione(start, 0, _DatiPassword, stop, 0);
                                            channel.close();
                                            if (_SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway)
                                            {
                                                AssegnaCanaleIAS(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodoIAS, _SP_RAM);
                                                _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway;
                                            }
                                            else
                                                AssegnaCanaleIAS(indexCluster, indexNodo, _SP_RAM);
                                            _myCanale.Panel = _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Hornet.Address;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            inOutProgrammazioneIAS(start, stop, _DatiPassword, 69);
                                            channel.close();
                                        }
                                        else
                                        {
                                            // This test reads _myCanale.hornetGateway, which is
                                            // true throughout this branch. The IAS channel is
                                            // therefore always taken from the cluster's
                                            // indexCanaleNodoIAS entry.
                                            if (_myCanale.hornetGateway)
                                            {
                                                AssegnaCanaleIAS(indexCluster, _SP_RAM.LanCluster[indexCluster].indexCanaleNodoIAS, _SP_RAM);
                                                _myCanale.hornetGateway = _SP_RAM.LanCluster[indexCluster].CanaleNodoIAS[indexNodo].hornetGateway;
                                            }
                                            else
                                                AssegnaCanaleIAS(indexCluster, indexNodo, _SP_RAM);
                                            _myCanale.Panel = _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Hornet.Address;
                                            System.Threading.Thread.Sleep(100);
                                            ///Apri la comunicazione
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            ///Pausa x comunicazioni satellitari e/o remote
                                            System.Threading.Thread.Sleep(100);
                                            for (Protezione = 0; Protezione < _SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Length; Protezione++) _DatiPassword[Protezione] = System.Convert.ToByte(_SP_RAM.LanCluster[indexCluster].Nodo[indexNodo].Pin_Panel.Substring(Protezione, 1));
                                            inOutProgrammazioneIAS(start, stop, _DatiPassword, 69);
                                            channel.close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    _letto = true;
                    break;
                // 500 and 501 differ only in the last argument given to LeggiImpiantoIAS. Neither
                // one passes on the caller's start or stop.
                case 500:   // PROGRAMMAZIONE IDECA
                    _letto = LeggiImpiantoIAS(ref _SP_RAM, 0, 255, true);
                    break;
                case 501:   // PROGRAMMAZIONE IDECA
                    _letto = LeggiImpiantoIAS(ref _SP_RAM, 0, 255, false);
                    break;
                // The diagnostic and audio-control codes below take start as their first argument
                // (888 passes 0) and mostly a fixed 255 as their second. Only 891 and 892 pass the
                // caller's stop.
                case 888:   // DIAGNOSTICA IDANET
                    _letto = LeggiIDANETDiagnostic(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 889:   // DIAGNOSTICA IFAMAMP
                    _letto = LeggiIFAMAMPDiagnostic(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // 890, 892 and 893 appear in neither skip list. They run after the handshake and
                // the signature read, while 888, 889, 891 and 894 to 896 skip both.
                case 890:   // LETTURA VOLUMI MIXER
                    _letto = LeggiVolumiMIXER(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 891:   // ATTIVA / DISATTIVA STIPA AUDIO PER TONI E VOCE SU MODULI DI ONTON
                    _letto = AttivaStipaAudioZone(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 892:   // ATTIVA / DISATTIVA AMPLIFICATORE CLASSI D SU IFAM-AMP ONTON
                    _letto = AttivaAudioZoneAmp(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 893:   // SCRITTURA VOLUMI MIXER
                    _letto = ScriviVolumiMIXER(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 894:  // LEGGI TALMENEX PSU RT     
                    _letto = leggiStatoPSU_RT(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 895:  // LEGGI TALMENEX PSU     
                    _letto = leggiStatoPSU(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 896:  // SCRIVI TALMENEX PSU     
                    _letto = scriviStatoPSU(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // 9898 passes start and 1. It takes the gateway flag stored for this node in
                // CanaleNodo[Panel], not the one on _myCanale. It skipped the handshake but did
                // read the signature.
                case 9898:  // Legge la configurazione delle network VM-ANCHISE
                    _letto = LeggiNetwork(ref _SP_RAM, start, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    break;
                // 200 reads the IAS configuration as one chain in which each reader runs only
                // while the chain has succeeded.
                case 200:  //Legge la configurazione degli IAS
                    _letto = LeggiCanStatusIAS(ref _SP_RAM, 0, 44, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // LeggiDeviceInCanStatusIAS is called for its effect only. Its result never
                    // reaches _letto, so a failure there does not stop the chain.
                    if (_letto) LeggiDeviceInCanStatusIAS(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, true, true, true);
                    if (_letto) _letto = LeggiZoneAudio(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiAudioFileDescrittore(ref _SP_RAM, 0, 60, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiSDAudioFileDescrittore(ref _SP_RAM, 0, 40, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPagers(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiManEmergPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPanelFPAM(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiActionIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPeriodicTimerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiEquationIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiListIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiAudioSector(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPanelCpuIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // The display readers get 100 as their last argument here. The panel reads
                    // pass 0 and the repeater reads pass the repeater index.
                    if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 100);
                    if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 100);
                    if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 100);
                    if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 100);
                    if (_letto) _letto = LeggiCodeIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiMODBUSADD_IAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiNetworkIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // AggiornaMyGruopList runs only after a fully successful chain, here and in
                    // every other case that ends with it.
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // The signature step always leaves MODELLO at PRAESIDIA-ULTRA for these two codes,
                // so the ULTRA tests in this case hold unless a reader changes MODELLO in the
                // meantime.
                case 201:  //Legge la configurazione dei componenti Praesidia 
                case 202:  //Legge la configurazione dei PanelCpu
                    _letto = true;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // LeggiLongBuffer runs first. For a panel (IsPanel 1) its result is
                        // replaced by the LeggiCanStatus result, so a failed long-buffer read is
                        // not reported in that case.
                        _letto = LeggiLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                        {
                            _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, true, true, true);
                        }
                        // LeggiNetwork receives Panel, the node index, as its first argument and 1
                        // as its second, the same form code 9 uses for each node.
                        if (_letto) _letto = LeggiNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        // A node that is not a panel (IsPanel 0) sets the cluster's IsRepeater
                        // flag when it is ULTRA. Otherwise it counts the other present nodes among
                        // the cluster's 49. More than one makes it REPEATER-HORNET; one or none
                        // clears MODELLO. With nodes 0, 3 and 7 present and Panel 7, the count is
                        // 2, so the node becomes REPEATER-HORNET.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 0)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                _SP_RAM.LanCluster[Cluster].IsRepeater = true;
                            else
                            {
                                byte indexCheck = 0;
                                for (byte i = 0; i < 49; i++)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[i].IsPresente)
                                    {
                                        if (i != Panel)
                                            indexCheck++;
                                    }
                                }
                                if (indexCheck > 1)
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "REPEATER-HORNET";
                                else
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "";
                                // Only this classification path reads the Hornet data of a
                                // non-panel node, with 0 and 0.
                                if (_letto) _letto = LeggiHornet(ref _SP_RAM, System.Convert.ToByte(0), 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            }
                        }
                        // Only a panel reads repeaters (on ULTRA), groups, equations, zones,
                        // holidays, group matrix, timers and triggers. LeggiFestivita is called
                        // twice in this chain, once before the group matrix and once after the
                        // triggers.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                if (_letto) _letto = LeggiRepeater(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        // These readers run for panels and non-panels alike. The display readers
                        // get 0 as their last argument, where the repeater loop below passes 1 to
                        // 14.
                        if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanelCpu(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiDaylightSaving(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0); // "IMPOSTA” DELLE IMMAGINI DEI TASTI di Panel 
                    }

                    // LongBuffer is reset before the repeater reads, so they start from a one-byte
                    // buffer and not from the panel's data.
                    LongBuffer = new byte[1];

                    // Repeater slots 1 to 14 are visited; slot 0 holds the panel's own signature,
                    // which was used above. A slot is read only when bit 0 of Flag.Enrolled is
                    // set: 0x01 and 0x03 are read, 0x02 is skipped.
                    for (byte indRepeater = 1; indRepeater < 15; indRepeater++)
                    {
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[indRepeater].Flag.Enrolled, 0))
                        {
                            // Each enrolled repeater gets the same sequence of readers. The
                            // display readers and LeggiPanelRepeater receive indRepeater as their
                            // last argument. The event-filter, action, code and snapshot readers
                            // receive it as their first.
                            if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                            if (_letto) _letto = LeggiPanelRepeater(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                            if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                            if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                            if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater); // "IMPOSTA” DELLE IMMAGINI DEI TASTI di Panel 
                            if (_letto) _letto = LeggiFiltroEventiRepeater(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiAction(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCode(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);

                    break;
                // 203 passes start, not 0, as the first argument of the IAS readers.
                case 203:   //Legge la configurazione degli IAS di unit master oppure di unit slave
                    _letto = LeggiCanStatusIAS(ref _SP_RAM, start, 44, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) LeggiDeviceInCanStatusIAS(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, true, true, true);
                    if (_letto) _letto = LeggiActionIAS(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // LeggiGruppiIAS runs whatever the earlier results were, and its result
                    // replaces _letto. A failed CAN-status or action read is therefore not
                    // reported if the group read succeeds.
                    _letto = LeggiGruppiIAS(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiListIAS(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                case 205:   //Legge la configurazione della comunicazione di evacuazione                                        
                    _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // -1 and 0 hand the whole installation to LeggiImpianto and differ only in its
                // last argument. -1 still passed the handshake for Cluster/Panel, while 0 skipped
                // it, and neither read a signature.
                case -1:    //Legge l'impianto completo
                    _letto = LeggiImpianto(ref _SP_RAM, 0, 255, true);
                    break;
                case 0:     //Legge l'impianto
                    _letto = LeggiImpianto(ref _SP_RAM, 0, 255, false);
                    break;
                // 1 reads zones before the CAN status and the devices in it. Here
                // LeggiDeviceInCanStatus gets the flags false, false, true, where the full panel
                // reads pass true, true, true.
                case 1:     //Zone e dispositivi
                    _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, false, false, true);
                    break;
                // 101 reads the PRAESIDIA-MICRO programming whatever the node's MODELLO is. It
                // uses the readers of code 2's MICRO branch plus LeggiNetwork, in a slightly
                // different order, and LeggiMODBUSADD gets 0 and 1 here instead of 0 and 255.
                case 101:   //Programmazione completa PRAESIDIA-MICRO
                    _letto = LeggiTerminalCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiExpansionPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiTerminalsPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiRelePrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // LeggiCCCom_MICRO is the only reader in this chain that takes the caller's
                    // stop.
                    if (_letto) _letto = LeggiCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiEstinzioneMicro(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                    if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiNetwork(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiLabelAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiLabelContact(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // 2 branches on MODELLO. PRAESIDIA and ULTRA read the long buffer and continue in
                // the block after this if/else. PRAESIDIA-MICRO runs its own chain. Any other
                // model reads LeggiPanel with 0 and 0, then branches on Panel.Flag.IsPanel.
                case 2:     //Programmazione completa del pannello
                    _letto = true;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        _letto = LeggiLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    else
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                        {
                            _letto = LeggiTerminalCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiExpansionPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTerminalsPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiRelePrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiEstinzioneMicro(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiLabelAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiLabelContact(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        else
                        {
                            // The first result comes from LeggiPanel, and the long-buffer read
                            // below replaces it for a panel.
                            _letto = LeggiPanel(ref _SP_RAM, 0, 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                            {
                                // For a panel the long buffer is read and handed to
                                // LeggiOnBufferCompact, whose result is not kept. LongBuffer is
                                // then reset so that the next readers start from one byte.
                                _letto = LeggiLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                LeggiOnBufferCompact(ref _SP_RAM, Cluster, Panel, LongBuffer);
                                LongBuffer = new byte[1];
                                if (_letto)
                                {
                                    // The FTP reads run only if LeggiSriviCloud accepts the four
                                    // signature versions and the model, the node is a panel, and
                                    // CCOMLocalPrg.Presence is 3.
                                    Boolean cloudFtp = false;
                                    cloudFtp = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                                    if (cloudFtp)
                                    {
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                                        {
                                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                                            {
                                                // Each FTP step after the first runs only while
                                                // ReadWriteByFTP is still empty, and each adds
                                                // falseCCom on failure, so the first failure skips
                                                // the rest. None of these failures changes _letto.
                                                // If the list is already non-empty on entry, every
                                                // step after the first is skipped.
                                                if (!LeggiCComFtp(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                                if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiLanMap(ref _SP_RAM, Cluster, Panel)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                                if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiXmlCamera(ref _SP_RAM, System.Convert.ToByte(Cluster), System.Convert.ToByte(Panel), _DatiGlobali))
                                                    {
                                                        _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                                    }
                                                if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiBacnet(ref _SP_RAM, _DatiGlobali, false, System.Convert.ToByte(Cluster), System.Convert.ToByte(Panel)))
                                                    {
                                                        _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                                    }
                                            }
                                        }
                                    }
                                }
                                // These readers run after the FTP block whether or not it
                                // succeeded, but only while _letto is still true.
                                if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiDaylightSaving(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                // LeggiSriviCloud is evaluated again with the same inputs, this
                                // time to decide whether the cloud configuration is read.
                                Boolean cloudAttivo = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                                if (cloudAttivo)
                                {
                                    if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                                if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                // IsNewCommonLine, given the panel signature and the model,
                                // decides whether node configuration and evacuation data are read.
                                // LongBuffer is reset first on this path.
                                Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                                if (nuovaLinea)
                                {
                                    LongBuffer = new byte[1];
                                    if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                                // Bess and Ontruiming alarm programming need every version at or
                                // above its threshold: program map 6, struct 7, command 5, runtime
                                // map 7. Versions 6, 7, 5, 7 pass. Versions 7, 8, 4, 9 fail on the
                                // command version alone.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                                {
                                    if (_letto) _letto = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiOntruimingAlarmPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                            }
                            else
                            {
                                // A non-panel node of another model reads MODBUS, the display
                                // items, the event filter, codes, actions, Hornet data (0, 0), the
                                // network and the snapshot. It then goes through the same
                                // common-line and version-gated readers as a panel.
                                if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                                if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                                if (nuovaLinea)
                                {
                                    if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                                {
                                    if (_letto) _letto = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiOntruimingAlarmPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                            }
                        }
                    }
                    // After the model-specific part, PRAESIDIA and ULTRA nodes read their full
                    // programming with MODELLO forced to PRAESIDIA. eraUltra remembers that the
                    // node was ULTRA, so the name can be restored at the end of the block.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        Boolean eraUltra = false;
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                            eraUltra = true;
                        }
                        // For a panel, _letto is overwritten by LeggiCanStatus, so a failed
                        // long-buffer read above is not reported. For a non-panel the long-buffer
                        // result still gates the readers that follow.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                        {
                            _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, true, true, true);
                        }
                        if (_letto) _letto = LeggiNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        // MODELLO is forced to PRAESIDIA here, so a non-panel node takes the
                        // IsRepeater branch. The REPEATER-HORNET classification is reached only if
                        // a reader has changed MODELLO.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 0)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                                _SP_RAM.LanCluster[Cluster].IsRepeater = true;
                            else
                            {
                                byte indexCheck = 0;
                                for (byte i = 0; i < 49; i++)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[i].IsPresente)
                                    {
                                        if (i != Panel)
                                            indexCheck++;
                                    }
                                }
                                if (indexCheck > 1)
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "REPEATER-HORNET";
                                else
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "";
                                if (_letto) _letto = LeggiHornet(ref _SP_RAM, System.Convert.ToByte(0), 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            }
                        }
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                        {
                            // LeggiRepeater runs only for PRAESIDIA. As in 201/202, LeggiFestivita
                            // is read twice in this chain.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                                if (_letto) _letto = LeggiRepeater(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanelCpu(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiDaylightSaving(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        // Node configuration and evacuation data follow when IsNewCommonLine
                        // accepts the panel signature. Unlike 201/202 and 4, code 2 reads no
                        // per-repeater data.
                        Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                        if (nuovaLinea)
                        {
                            if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        // The ULTRA name is restored even when a reader failed, because nothing in
                        // this block returns early.
                        if (eraUltra) _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // These seven codes share one chain. It reads CAN status, zones, devices (false,
                // false, true), groups, the group list, equations, both kinds of timer and
                // actions, each only after the previous read succeeded. It adds node configuration
                // and evacuation data when IsNewCommonLine holds.
                case 3:
                case 5:
                case 8:
                case 19:
                case 20:
                case 21:
                case 23:    //Dispositivi, zone e logiche
                    _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, false, false, true);
                    if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    Boolean nuovaLineaComune = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (nuovaLineaComune)
                    {
                        if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // 41 reads the cloud configuration only when LeggiSriviCloud accepts the panel's
                // versions and model. Otherwise _letto keeps its initial false, and Read reports
                // failure.
                case 41:    //Configurazione cloud
                    Boolean cloudAbilitato = false;
                    cloudAbilitato = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (cloudAbilitato)
                    {
                        _letto = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    break;
                // 4 is the panel read, and it is also where non-ULTRA nodes still carrying the
                // 65535 marker end up. PRAESIDIA starts with the long buffer and MICRO runs its
                // own chain. Any other model, ULTRA included, reads LeggiPanel first and then
                // branches on IsPanel.
                case 4:     //Lettura pannello
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        _letto = LeggiLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                    {
                        _letto = LeggiTerminalCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiExpansionPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiTerminalsPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiRelePrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiEstinzioneMicro(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiLabelAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiLabelContact(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiNetwork(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    else
                    {
                        _letto = LeggiPanel(ref _SP_RAM, 0, 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                        {
                            // The long-buffer result replaces the LeggiPanel result, and
                            // LeggiOnBufferCompact gets LongBuffer with its result not kept.
                            // Unlike code 2, LongBuffer is not reset before LeggiIMGPANEL here.
                            _letto = LeggiLongBuffer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            LeggiOnBufferCompact(ref _SP_RAM, Cluster, Panel, LongBuffer);
                            if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto)
                            {
                                Boolean cloudFtp = false;
                                cloudFtp = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                                // Same FTP chain as in code 2, minus the second IsPanel test,
                                // since this branch already requires IsPanel 1. Failures again go
                                // only to ReadWriteByFTP.
                                if (cloudFtp)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                                    {
                                        if (!LeggiCComFtp(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                        if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiLanMap(ref _SP_RAM, Cluster, Panel)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                        if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiXmlCamera(ref _SP_RAM, System.Convert.ToByte(Cluster), System.Convert.ToByte(Panel), _DatiGlobali))
                                            {
                                                _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                            }
                                        if (_SP_RAM.ReadWriteByFTP.Count == 0) if (!LeggiBacnet(ref _SP_RAM, _DatiGlobali, false, System.Convert.ToByte(Cluster), System.Convert.ToByte(Panel)))
                                            {
                                                _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                            }
                                    }
                                }
                            }
                            // When IsNewCommonLine holds, LongBuffer is reset before the node
                            // configuration and evacuation data are read.
                            Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                            if (nuovaLinea)
                            {
                                LongBuffer = new byte[1];
                                if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Panel);
                                if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Panel);
                            }
                            // The Bess and Ontruiming gate here needs command version 6 or more.
                            // Versions 6, 7, 5, 7 pass in code 2 but fail here.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                            {
                                if (_letto) _letto = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiOntruimingAlarmPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            }
                        }
                        else
                        {
                            // A non-panel node reads LeggiOntruimingAlarmPrg in the main chain and
                            // again when the version gate below holds.
                            if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                            if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiOntruimingAlarmPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                            if (nuovaLinea)
                            {
                                if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Panel);
                                if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Panel);
                            }
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                            {
                                if (_letto) _letto = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                if (_letto) _letto = LeggiOntruimingAlarmPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            }
                        }
                    }
                    // A failure in the model-specific part ends case 4 here, skipping the
                    // PRAESIDIA block and the group-list update.
                    if (!_letto) break;
                    // Only a MODELLO of exactly PRAESIDIA enters this block. ULTRA nodes took the
                    // generic path above and get no CAN status, GUI style or repeater reads in
                    // code 4.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, true, true, true);
                        if (_letto) _letto = LeggiNetwork(ref _SP_RAM, Panel, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanelCpu(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiDaylightSaving(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        // LeggiGuiStyle is read only in this PRAESIDIA block of code 4.
                        if (_letto) _letto = LeggiGuiStyle(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        // MODELLO is PRAESIDIA inside this block, so a non-panel node takes the
                        // IsRepeater branch unless a reader has changed MODELLO.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 0)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                                _SP_RAM.LanCluster[Cluster].IsRepeater = true;
                            else
                            {
                                byte indexCheck = 0;
                                for (byte i = 0; i < 49; i++)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[i].IsPresente)
                                    {
                                        if (i != Panel)
                                            indexCheck++;
                                    }
                                }
                                if (indexCheck > 1)
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "REPEATER-HORNET";
                                else
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "";
                                if (_letto) _letto = LeggiHornet(ref _SP_RAM, System.Convert.ToByte(0), 0, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            }
                        }
                        if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                            if (_letto) _letto = LeggiRepeater(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, 0);
                        if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        Boolean nuovaLinea = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                        if (nuovaLinea)
                        {
                            if (_letto) _letto = LeggiNodeCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        // LongBuffer is reset before the repeater loop. As in 201/202, the loop
                        // reads slots 1 to 14 whose Flag.Enrolled has bit 0 set.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                        {
                            LongBuffer = new byte[1];
                            for (byte indRepeater = 1; indRepeater < 15; indRepeater++)
                            {
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[indRepeater].Flag.Enrolled, 0))
                                {
                                    if (_letto) _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                                    if (_letto) _letto = LeggiPanelRepeater(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                                    if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                                    if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                                    if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, indRepeater);
                                    if (_letto) _letto = LeggiFiltroEventiRepeater(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiAction(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiCode(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                    if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, indRepeater, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                                }
                            }
                        }
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // These codes read the panel record with 0 and 1. A panel then reads either the
                // CAN status, zones and devices or, on PRAESIDIA-MICRO, the LeggiTerminalCfg to
                // LeggiHornet group, followed by the shared group, timer and action readers.
                case 6:
                case 11:
                case 12:
                case 17:    //Pannello e logiche
                    _letto = LeggiPanel(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 1)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            if (_letto) _letto = LeggiCanStatus(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiZona(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiDeviceInCanStatus(ref _SP_RAM, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, false, false, true);
                        }
                        else
                        {
                            if (_letto) _letto = LeggiTerminalCfg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiExpansionPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiTerminalsPrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiRelePrg(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiEstinzioneMicro(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                        if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiEquation(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiPeriodicTimer(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        // LeggiFestivita and LeggiInimEvac run whatever the earlier results were,
                        // and each replaces _letto. The case therefore reports only the
                        // LeggiInimEvac result, and AggiornaMyGruopList depends on it alone.
                        _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    else
                    {
                        // A non-panel node reads only actions and evacuation data, and again only
                        // the LeggiInimEvac result is kept.
                        if (_letto) _letto = LeggiAction(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        _letto = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                case 7:     //Festivita
                    _letto = LeggiFestivita(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 88:    //Diagnostica Hornet
                    _letto = LeggiHornetDiagnostic(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // 9 reads the network configuration of every present node in all 20 clusters. For
                // each node it reopens the channel and loads that node's signature and map before
                // calling its network reader.
                case 9:     //Network di tutti i nodi presenti
                    _letto = true;
                    // soloPraesidia stays true when no present node is PRAESIDIA-ULTRA.
                    // messaggioErrore is built only on a failure.
                    Boolean soloPraesidia = true;
                    string messaggioErrore = "";
                    for (byte indexCl = 0; indexCl < 20; indexCl++)
                    {
                        if (_SP_RAM.LanCluster[indexCl].IsPresente)
                        {
                            for (byte indexNd = 0; indexNd < 49; indexNd++)
                            {
                                if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].IsPresente)
                                {
                                    if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        // At the first ULTRA node both loops stop: indexCl is set
                                        // to 20 and break leaves the inner loop. The outer
                                        // increment then makes indexCl 21, which fails the indexCl
                                        // < 20 test. The byte index never goes past 21.
                                        soloPraesidia = false;
                                        indexCl = 20;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // In an installation with no ULTRA nodes, each present node of a present
                    // cluster is read through the main channel. A node behind a gateway is reached
                    // through the cluster's indexCanaleNodo entry.
                    if (soloPraesidia)
                    {
                        for (byte indexCl = 0; indexCl < 20; indexCl++)
                        {
                            if (_SP_RAM.LanCluster[indexCl].IsPresente)
                            {
                                for (byte indexNd = 0; indexNd < 49; indexNd++)
                                {
                                    if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].IsPresente)
                                    {
                                        if (_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                            AssegnaCanale(indexCl, _SP_RAM.LanCluster[indexCl].indexCanaleNodo, _SP_RAM);
                                        else
                                            AssegnaCanale(indexCl, indexNd, _SP_RAM);
                                        // The gateway and direct branches run the same steps here;
                                        // only the channel assignment above differs.
                                        if (!_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                        {
                                            System.Threading.Thread.Sleep(100);
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            // The signature is read, then the map for this node is
                                            // loaded from Repeater[0].Panel.FirmaRom. If the map
                                            // load fails, Read closes the channel, shows a warning
                                            // naming the cluster and node, and returns false,
                                            // leaving the later nodes unread.
                                            tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                            if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                            {
                                                channel.close();
                                                // The message joins three strings looked up by
                                                // StringheFunct.CercaStringa, with the cluster and
                                                // node indices in parentheses. For cluster 2 and
                                                // node 14 it reads "<text>(2) <text>(14) <text>" and
                                                // appears in an exclamation box with an empty
                                                // caption.
                                                messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                messaggioErrore += " ";
                                                messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            // _letto is tested before each node's LeggiNetwork
                                            // call. A failed call on one node is noticed only at
                                            // the next node, after that node's signature read and
                                            // map load, and the warning then shows the next node's
                                            // indices. A failure on the last node shows no message
                                            // and only makes Read return false.
                                            if (_letto)
                                                _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                            else
                                            {
                                                channel.close();
                                                messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                messaggioErrore += " ";
                                                messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(100);
                                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                            tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                            if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                            {
                                                channel.close();
                                                messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                messaggioErrore += " ";
                                                messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            if (_letto)
                                                _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                            else
                                            {
                                                channel.close();
                                                messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                messaggioErrore += " ";
                                                messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                        }
                                        // The channel is closed after each node, so the next node
                                        // reopens it with its own channel settings.
                                        channel.close();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In a mixed installation non-ULTRA nodes follow the same steps as above.
                        // ULTRA nodes read their IAS network on the IAS channel and, when an
                        // FPMCPU is present, their main network on the main channel as well.
                        _letto = true;
                        for (byte indexCl = 0; indexCl < 20; indexCl++)
                        {
                            if (_SP_RAM.LanCluster[indexCl].IsPresente)
                            {
                                for (byte indexNd = 0; indexNd < 49; indexNd++)
                                {
                                    if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].IsPresente)
                                    {
                                        if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO != "PRAESIDIA-ULTRA")
                                        {
                                            if (_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                                AssegnaCanale(indexCl, _SP_RAM.LanCluster[indexCl].indexCanaleNodo, _SP_RAM);
                                            else
                                                AssegnaCanale(indexCl, indexNd, _SP_RAM);
                                            if (!_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                                if (_letto)
                                                    _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                else
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                                if (_letto)
                                                    _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                else
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                            }
                                            channel.close();
                                        }
                                        else
                                        {
                                            // For an ULTRA node the IAS channel is assigned first,
                                            // through indexCanaleNodoIAS when CanaleNodoIAS marks
                                            // a gateway. The test that follows checks CanaleNodo's
                                            // gateway flag, and both of its arms run the same
                                            // steps.
                                            if (_SP_RAM.LanCluster[indexCl].CanaleNodoIAS[indexNd].hornetGateway)
                                                AssegnaCanaleIAS(indexCl, _SP_RAM.LanCluster[indexCl].indexCanaleNodoIAS, _SP_RAM);
                                            else
                                                AssegnaCanaleIAS(indexCl, indexNd, _SP_RAM);
                                            if (!_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                // The IAS side loads its map from FirmaRomIAS and
                                                // reads with LeggiNetworkIAS, under the same
                                                // warn-and-return rule on failure.
                                                if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                                if (_letto)
                                                    _letto = LeggiNetworkIAS(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                else
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].FirmaRomIAS.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                                if (_letto)
                                                    _letto = LeggiNetworkIAS(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                else
                                                {
                                                    channel.close();
                                                    messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                    messaggioErrore += " ";
                                                    messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                    System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                            }
                                            channel.close();
                                            // With an FPMCPU present, the main channel is assigned
                                            // as for any other node and the PRAESIDIA side is read
                                            // as well.
                                            if (_SP_RAM.LanCluster[indexCl].Nodo[indexNd].FPMCPU_present)
                                            {
                                                if (_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                                    AssegnaCanale(indexCl, _SP_RAM.LanCluster[indexCl].indexCanaleNodo, _SP_RAM);
                                                else
                                                    AssegnaCanale(indexCl, indexNd, _SP_RAM);
                                                if (!_SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway)
                                                {
                                                    System.Threading.Thread.Sleep(100);
                                                    channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                    // MODELLO is PRAESIDIA only around the signature
                                                    // read and the map load. It goes back to
                                                    // PRAESIDIA-ULTRA on both failure and success, so
                                                    // LeggiNetwork runs under the ULTRA name.
                                                    _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA";
                                                    tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                    if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                    {
                                                        channel.close();
                                                        messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                        messaggioErrore += " ";
                                                        messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                        System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                        _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA-ULTRA";
                                                        return false;
                                                    }
                                                    _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA-ULTRA";
                                                    if (_letto)
                                                        _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                    else
                                                    {
                                                        channel.close();
                                                        messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                        messaggioErrore += " ";
                                                        messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                        System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    System.Threading.Thread.Sleep(100);
                                                    // Through a gateway the channel's Panel is set to
                                                    // the node's Hornet address before the open. The
                                                    // non-ULTRA paths of code 9 leave Panel as it was.
                                                    _myCanale.Panel = _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Hornet.Address;
                                                    channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, System.Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                                    _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA";
                                                    tmp_flag_protegge = LeggiFirmaRom(ref _SP_RAM, 0, 255, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway, 0);
                                                    if (!CaricaAddress(_SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[indexCl].Nodo[indexNd].Repeater[0].Panel.FirmaRom.RtMapVersion, indexCl, indexNd, ref _SP_RAM, true, ref MappaRam))
                                                    {
                                                        channel.close();
                                                        messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                        messaggioErrore += " ";
                                                        messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                        System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                        _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA-ULTRA";
                                                        return false;
                                                    }
                                                    _SP_RAM.LanCluster[indexCl].Nodo[indexNd].MODELLO = "PRAESIDIA-ULTRA";
                                                    if (_letto)
                                                        _letto = LeggiNetwork(ref _SP_RAM, indexNd, 1, indexCl, indexNd, false, _SP_RAM.LanCluster[indexCl].CanaleNodo[indexNd].hornetGateway, Gateway);
                                                    else
                                                    {
                                                        channel.close();
                                                        messaggioErrore = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + indexCl.ToString() + ")";
                                                        messaggioErrore += " ";
                                                        messaggioErrore = messaggioErrore + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + indexNd.ToString() + ")";
                                                        System.Windows.Forms.MessageBox.Show(messaggioErrore + " " + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 171, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                        return false;
                                                    }
                                                }
                                                channel.close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // If no failure returned early, code 9's result is that of the last node's
                    // network read. With no present node it stays true.
                    break;
                // The event filter is read with 0 and 1, then the panel record with the caller's
                // stop.
                case 10:    //Filtro eventi
                    _letto = LeggiFiltroEventi(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPanel(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 13:    //Logger
                    _letto = LeggiLogger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // The group matrix is read before the groups themselves.
                case 14:    //Matrice gruppi
                    _letto = LeggiGruppiMatrix(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 15:    //Trigger
                    _letto = LeggiTrigger(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 16:    //Codici
                    _letto = LeggiCode(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 116:   //Codici IAS
                    _letto = LeggiCodeIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // The dialer is always read. The label action and contact lists follow, with the
                // caller's stop, only for models other than PRAESIDIA and PRAESIDIA-ULTRA. The
                // cloud configuration is read when LeggiSriviCloud accepts the panel.
                case 18:    //Combinatore
                    _letto = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        if (_letto) _letto = LeggiLabelAction(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiLabelContact(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    Boolean cloudDialer = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (cloudDialer)
                    {
                        if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    break;
                case 22:    //Led
                    _letto = LeggiLed(ref _SP_RAM, start, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // On a cloud channel the LAN board is first read through LeggiSchedaLAN_CLOUD. A
                // failure adds falseOnvif, falseBacnet and falseMap to ReadWriteByFTP but leaves
                // _letto alone, and LeggiLan still runs.
                case 24:    //Scheda LAN
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                    {
                        if (!LeggiSchedaLAN_CLOUD(ref _SP_RAM, Cluster, Panel))
                        {
                            _SP_RAM.ReadWriteByFTP.Add("falseOnvif");
                            _SP_RAM.ReadWriteByFTP.Add("falseBacnet");
                            _SP_RAM.ReadWriteByFTP.Add("falseMap");
                        }
                    }
                    _letto = LeggiLan(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    Boolean cloudLan = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (cloudLan)
                    {
                        if (_letto) _letto = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    break;
                // Each reader here is preceded by a 100 ms pause. The SMS readers take the gateway
                // flag stored in CanaleNodo[Panel], and their result replaces the voice-header
                // result, so only the SMS read decides the outcome. The compact SMS reader gets 0
                // and 32, the PRAESIDIA one 0 and 100.
                case 25:    //Messaggi vocali e SMS
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        System.Threading.Thread.Sleep(100);
                        _letto = LeggiMessaggiVocaliHeader(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        System.Threading.Thread.Sleep(100);
                        _letto = LeggiMessaggiSms(ref _SP_RAM, 0, 100, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        _letto = LeggiMessaggiVocaliHeaderCompact(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        System.Threading.Thread.Sleep(100);
                        _letto = LeggiMessaggiSmsCompact(ref _SP_RAM, 0, 32, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    }
                    break;
                // 26 reads one repeater, whose index arrives in start. The display readers and
                // LeggiPanelRepeater take it last, and the action, code, event-filter and snapshot
                // readers take it first. LeggiRepeater, with start and stop, runs only on
                // PRAESIDIA.
                case 26:    //Ripetitore
                    _letto = LeggiCustomButton(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, start);
                    if (_letto) _letto = LeggiPanelRepeater(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, start);
                    if (_letto) _letto = LeggiMODBUSADD(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCustomBitmap(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, start);
                    if (_letto) _letto = LeggiCustomLabel(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, start);
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                        if (_letto) _letto = LeggiRepeater(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiIMGPANEL(ref _SP_RAM, 0, 100, Cluster, Panel, false, _myCanale.hornetGateway, Gateway, start);
                    if (_letto) _letto = LeggiAction(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiCode(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiFiltroEventiRepeater(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiSnapshot(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 27:    //Test lampade
                    _letto = LeggiTestLampade(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // After the snapshot, a PRAESIDIA node with an enrolled LAN board also reads its
                // LAN data and groups. The LeggiLan result is not kept, so only the snapshot and
                // group reads can make _letto false.
                case 28:    //Snapshot
                    _letto = LeggiSnapshot(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                            {
                                if (!LeggiSchedaLAN_CLOUD(ref _SP_RAM, Cluster, Panel))
                                {
                                    _SP_RAM.ReadWriteByFTP.Add("falseOnvif");
                                    _SP_RAM.ReadWriteByFTP.Add("falseBacnet");
                                    _SP_RAM.ReadWriteByFTP.Add("falseMap");
                                }
                            }
                            if (_letto) LeggiLan(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                            if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        }
                    }
                    break;
                // 29 skipped the handshake but read the signature, and passes start and stop
                // through unchanged.
                case 29:    //Comandi passanti
                    _letto = LeggiPassingCMD(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 30:    //Contatori errori
                    _letto = LeggiErrorCounter(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 31:    //Ora legale
                    _letto = LeggiDaylightSaving(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // Non-MICRO nodes read the communicator with LeggiCCCom and MICRO nodes with
                // LeggiCCCom_MICRO, both with the caller's stop. The labels are read for every
                // model except PRAESIDIA, ULTRA included.
                case 32:    //Comunicatore
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                        _letto = LeggiCCCom(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    else
                        _letto = LeggiCCCom_MICRO(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        if (_letto) _letto = LeggiLabelAction(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        if (_letto) _letto = LeggiLabelContact(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    }
                    if (_letto) _letto = LeggiGruppi(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiGruppiList(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    // With communicator Presence 3 its FTP data is read. A failure adds falseCCom
                    // and skips LeggiLanMap, whose own result is not checked, and neither changes
                    // _letto.
                    if (_letto)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                        {
                            if (!LeggiCComFtp(ref _SP_RAM, 0, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway)) _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                            if (_SP_RAM.ReadWriteByFTP.Count == 0) LeggiLanMap(ref _SP_RAM, Cluster, Panel);
                        }
                    }
                    if (_letto) AggiornaMyGruopList(ref _SP_RAM, Cluster, Panel);
                    break;
                // 99 and 100 pass the caller's start and stop through unchanged.
                case 99:    //Firmware moduli
                    _letto = LeggiFWModulo(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 100:   //Varie
                    _letto = LeggiVarius(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // On ULTRA nodes, 60 reaches this point with no handshake and no map load. The
                // module files are read only after their descriptors have been read successfully.
                case 60:    //File audio sul modulo
                    _letto = LeggiAudioFileDescrittoreOnModulo(ref _SP_RAM, 0, 60, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiAudioFileOnModulo(ref _SP_RAM, 0, 60, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // The comparison result is not kept, so _letto reflects only the descriptor read.
                case 61:    //Confronto file audio
                    _letto = LeggiAudioFileDescrittoreOnModulo(ref _SP_RAM, 0, 60, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) LeggiAudioFileDescrittoreConfronto(ref _SP_RAM, 0, 60, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 62:    //File audio su SD
                    _letto = LeggiSDAudioFileDescrittore(ref _SP_RAM, 0, 40, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // The pagers are read from the caller's start, after a successful IFAM-EVAC read.
                case 65:    //IFAM-EVAC e pager
                    _letto = LeggiIFAMEVAC(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    if (_letto) _letto = LeggiPagers(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                // Codes 70 to 73 pass start as the first argument. For 73 it is the same PSUModule
                // index that chose the handshake and the map above.
                case 70:    //IFAM-AMP
                    _letto = LeggiIFAMAMP(ref _SP_RAM, start, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 71:    //IFAM-FFT
                    _letto = LeggiIFAMFFT(ref _SP_RAM, start, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 72:    //Zone audio
                    _letto = LeggiZoneAudio(ref _SP_RAM, start, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 73:    //Alimentatore
                    _letto = LeggiPsu(ref _SP_RAM, start, 1, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 113:   //Logger IAS
                    _letto = LeggiLoggerIAS(ref _SP_RAM, 0, 255, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
            }//chiude switch la lettura da Panel

            // For a node that carried the 65535 marker on entry, the marker is written back unless
            // the code was turned into a full read, so the next Read still finds it. Codes 4, 0,
            // 501 and 65000, and ULTRA nodes, keep the versions just read. A non-ULTRA node called
            // with 16 became 4 and keeps them; called with 9 it gets 65535 back.
            if (letturaPraesidia)
            {
                if (Address != 4 && Address != 0 && Address != 501 && Address != 65000)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 65535;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion = 65535;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion = 65535;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 65535;
                    }
                }
            }
            // The returned flag is whatever the selected case left in _letto. Every early return
            // above returns false.
            return _letto;
        }
    }//End Class
}//end Name space
