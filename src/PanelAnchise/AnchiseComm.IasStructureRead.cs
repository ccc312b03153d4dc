/*
 * Reads the configuration of every present node in one cluster into RamFinale, taking already
 * known channel data from RamIniziale. It works in three phases. First it seeds the channel
 * indexes and gateway flags. Then, for each node, it picks a channel by loading _myCanale through
 * AssegnaCanale or AssegnaCanaleIAS, probing candidates with a single-attempt open and a signature
 * read of that node. Finally it loads the memory map with CaricaAddress and runs a chain of table
 * reads chosen by the model string. The fields _myCanale, channel and MappaRam are shared by every
 * step, so for each node the channel must be chosen and the map loaded before any table read.
 * Nodes are handled one at a time in slot order, with a pause between them, and the first node
 * that fails ends the cluster read.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Reads one cluster node by node into RamFinale. Channel data already known is taken from
        /// RamIniziale. Returns false at the first node whose reads fail or whose memory map cannot
        /// be loaded, and also on any exception. When no node is present it returns false, because
        /// retVal is only set inside the node loop.
        /// </summary>
        public bool LeggiStrutturaIAS(byte cluster, ref AnchiseGeneral.Tag_RAM_Globale RamFinale, bool SoloCentraliPresenti, ref AnchiseGeneral.Tag_RAM_Globale RamIniziale)
        {
            // retVal first becomes true once a node's map has loaded. Most later reads overwrite
            // it, so at the end of a node it holds that node's last result.
            bool retVal = false;
            // An exception from any step leaves the node loop at once. The catch below then
            // returns false and makes no further channel calls.
            try
            {
                bool IPNotValid = false;

                byte NumFPMCPU = 0;


                // One signature buffer serves every CaricaAddress call in this method. Each call
                // site overwrites all four version fields before the call, except the FPMCPU
                // reload of a plain PRAESIDIA, which reuses the values already in the buffer.
                AnchiseGeneral.T_FirmaRom FirmaRom;
                FirmaRom = new AnchiseGeneral.T_FirmaRom();

                // The flag picks how channel data is seeded before the read loop. False copies
                // channel settings from RamIniziale node by node. True only adjusts gateway flags
                // and copies the channel of the first node known to RamIniziale.
                if(!SoloCentraliPresenti)
                {
                    // Without SoloCentraliPresenti, the channel indexes and the per-node channels
                    // are carried over from RamIniziale, but only where the model has not changed.
                    // ULTRA nodes keep two channels, IAS and normal, plus the FPMCPU channel.
                    RamFinale.LanCluster[cluster].indexCanaleNodoIAS = RamIniziale.LanCluster[cluster].indexCanaleNodoIAS;
                    // indexCanaleNodo is copied along with the IAS index, so the probes in the
                    // read loop start from the initial snapshot's normal slot.
                    RamFinale.LanCluster[cluster].indexCanaleNodo = RamIniziale.LanCluster[cluster].indexCanaleNodo;
                    // Slots 0 to 48 are walked. The same bound of 49 is used by every node loop in
                    // this method.
                    for (byte i = 0; i < 49; i++)
                    {
                        if (RamIniziale.LanCluster[cluster].Nodo[i].IsPresente  && RamIniziale.LanCluster[cluster].Nodo[i].IsPresente)
                        {
                            // Example: a node that was PRAESIDIA in RamIniziale and is
                            // PRAESIDIA-ULTRA in RamFinale keeps its RamFinale channels, because
                            // the two model strings differ.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == RamIniziale.LanCluster[cluster].Nodo[i].MODELLO)
                            {
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    // For ULTRA nodes the IAS and normal channel entries are
                                    // assigned whole from RamIniziale, together with the FPMCPU
                                    // channel. Other models take only the normal entry.
                                    RamFinale.LanCluster[cluster].CanaleNodoIAS[i] = RamIniziale.LanCluster[cluster].CanaleNodoIAS[i];
                                    RamFinale.LanCluster[cluster].CanaleNodo[i] = RamIniziale.LanCluster[cluster].CanaleNodo[i];
                                    RamFinale.LanCluster[cluster].Nodo[i].FPMCPU_canale = RamIniziale.LanCluster[cluster].Nodo[i].FPMCPU_canale;
                                }
                                else
                                    RamFinale.LanCluster[cluster].CanaleNodo[i] = RamIniziale.LanCluster[cluster].CanaleNodo[i];
                            }
                        }
                    }
                }
                else//in this case we want inizializzate just nodes present (fra, xa, xb), not fpam or fpmcpu condition
                {
                    // This loop sets gateway flags only and copies no addresses. The loop after it
                    // clears the flag again on one slot.
                    for (byte i = 0; i < 49; i++)
                    {
                        // For cluster 0 every node present in RamFinale is flagged as reached via
                        // gateway. For other clusters the node must be present in both snapshots.
                        if (cluster == 0)
                        {
                            // Cluster 0 does not consult RamIniziale here, so a node that is
                            // present only in RamFinale is still flagged as a gateway.
                            if (RamFinale.LanCluster[cluster].Nodo[i].IsPresente)
                            {
                                // The normal channel is flagged for every present node. The IAS
                                // channel is flagged as well only when the model is
                                // PRAESIDIA-ULTRA.
                                RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway = true;
                                }
                            }
                        }
                        else
                        {
                            // Example: in cluster 2, a node present in RamFinale but absent from
                            // RamIniziale keeps its gateway flags unchanged.
                            if (RamFinale.LanCluster[cluster].Nodo[i].IsPresente && RamIniziale.LanCluster[cluster].Nodo[i].IsPresente)
                            {
                                RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway = true;
                                }
                            }
                        }
                    }
                    // Only the first node present in RamIniziale is used, because of the break.
                    // Its channels are copied into the slot at the initial stored index, and that
                    // slot is marked as a direct connection, not a gateway.
                    for (byte i = 0; i < 49; i++)
                    {
                        // Example: node 4 is the first present node in RamIniziale and
                        // RamIniziale.indexCanaleNodoIAS is 2. The tests below then look at
                        // RamFinale node 2 and, for an ULTRA, copy RamIniziale's IAS channel of
                        // node 4 into slot 2.
                        if (RamIniziale.LanCluster[cluster].Nodo[i].IsPresente)
                        {
                            // The slot tested is chosen by the stored IAS index, not by i. The
                            // node found by this loop only supplies the channel data that is
                            // copied.
                            if (RamFinale.LanCluster[cluster].Nodo[RamIniziale.LanCluster[cluster].indexCanaleNodoIAS].IsPresente)
                            {
                                if (RamFinale.LanCluster[cluster].Nodo[RamIniziale.LanCluster[cluster].indexCanaleNodoIAS].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    // The normal channel at the IAS index is set to direct before
                                    // the IAS entry at that index is replaced from RamIniziale.
                                    RamFinale.LanCluster[cluster].CanaleNodo[RamIniziale.LanCluster[cluster].indexCanaleNodoIAS].hornetGateway = false;
                                    RamFinale.LanCluster[cluster].CanaleNodoIAS[RamIniziale.LanCluster[cluster].indexCanaleNodoIAS] = RamIniziale.LanCluster[cluster].CanaleNodoIAS[i];


                                    // The normal channel is carried over only when that slot's
                                    // node has FPMCPU_present. It is written at the stored normal
                                    // index, which may differ from the IAS index used above.
                                    if (RamFinale.LanCluster[cluster].Nodo[RamIniziale.LanCluster[cluster].indexCanaleNodoIAS].FPMCPU_present)
                                    {
                                        RamFinale.LanCluster[cluster].CanaleNodo[RamIniziale.LanCluster[cluster].indexCanaleNodo].hornetGateway = RamIniziale.LanCluster[cluster].CanaleNodo[i].hornetGateway;
                                        RamFinale.LanCluster[cluster].CanaleNodo[RamIniziale.LanCluster[cluster].indexCanaleNodo] = RamIniziale.LanCluster[cluster].CanaleNodo[i];
                                    }
                                    // The initial index is adopted only while the final one is
                                    // still 0, so an index already set is kept.
                                    if(RamFinale.LanCluster[cluster].indexCanaleNodoIAS == 0)
                                        RamFinale.LanCluster[cluster].indexCanaleNodoIAS = RamIniziale.LanCluster[cluster].indexCanaleNodoIAS;
                                }
                                else
                                {
                                    // For non-ULTRA models the slot written is the one at the
                                    // stored normal index, while the presence and model tests
                                    // above used the IAS index.
                                    RamFinale.LanCluster[cluster].CanaleNodo[RamIniziale.LanCluster[cluster].indexCanaleNodo].hornetGateway = false;
                                    RamFinale.LanCluster[cluster].CanaleNodo[RamIniziale.LanCluster[cluster].indexCanaleNodo] = RamIniziale.LanCluster[cluster].CanaleNodo[i];
                                    // Example: a final indexCanaleNodo of 0 with an initial one of
                                    // 3 becomes 3, while a final value of 5 stays 5.
                                    if (RamFinale.LanCluster[cluster].indexCanaleNodo == 0)
                                        RamFinale.LanCluster[cluster].indexCanaleNodo = RamIniziale.LanCluster[cluster].indexCanaleNodo;
                                }
                            }
                            // The break sits outside the presence test on RamFinale, so the loop
                            // stops at the first node present in RamIniziale even when nothing was
                            // copied for it.
                            break;
                        }
                    }
                }
                // Main loop. Nodes are read in slot order, and every iteration reuses the shared
                // _myCanale and channel. Indexes stored in RamFinale by one node's probes become
                // the starting slots for the probes of later nodes.
                for (byte i = 0; i < 49; i++)
                {
                    // Absent slots are skipped entirely. They get no channel choice, no map load
                    // and no pause.
                    if (RamFinale.LanCluster[cluster].Nodo[i].IsPresente)
                    {
                        string tmpPinPanel = RamFinale.LanCluster[cluster].Nodo[i].Pin_Panel;
                        RamFinale.LanCluster[cluster].Nodo[i].Pin_Panel = tmpPinPanel;

                        // PanelConfig is allocated with 6 bytes when missing, so that later reads
                        // of it find an array.
                        if (RamFinale.LanCluster[cluster].Nodo[i].Hornet.PanelConfig == null)
                            RamFinale.LanCluster[cluster].Nodo[i].Hornet.PanelConfig = new byte[6];

                        // Channel choice depends on the model. ULTRA nodes start from IAS channels
                        // and fall back to the normal channel. Other models start from normal
                        // channels and fall back to IAS channels.
                        if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // If no probe below succeeds, tmpCanale stays 0, so the gateway branch
                            // after the loop assigns the IAS channel of slot 0.
                            int tmpCanale = 0;
                            bool tmpTrovato = false;
                            // Probes the IAS channel of every present node, in index order, with a
                            // single attempt each. The first channel on which a signature read of
                            // node i succeeds becomes indexCanaleNodoIAS. MaxTent is lowered to 1
                            // only for the probe so that dead channels fail fast, and it is put
                            // back on every path.
                            for (byte j = 0; j < 49; j++)
                            {
                                // Only present slots with an IAS address are probed. Because slots
                                // are tried in order, the lowest slot that answers wins.
                                if (RamFinale.LanCluster[cluster].Nodo[j].IsPresente)
                                {
                                    if (RamFinale.LanCluster[cluster].CanaleNodoIAS[j].IPAddress != null)
                                    {
                                        // The checks that follow read _myCanale, so the candidate
                                        // channel for slot j is taken from there after this call.
                                        AssegnaCanaleIAS(cluster, j, RamFinale);
                                        // A slot whose channel has no address after assignment is
                                        // passed over without an open.
                                        if (_myCanale.IPAddress != null)
                                        {
                                            int tmpTent = _myCanale.MaxTent;
                                            // The open passes 1 where the full open later passes
                                            // MaxTent. A negative result skips the signature read
                                            // for this slot and moves on to the next one.
                                            if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, 1, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                            {
                                                // MaxTent is saved before the open and lowered only
                                                // after the open succeeded. This keeps the signature
                                                // read to a single try.
                                                _myCanale.MaxTent = 1;
                                                // The signature read targets node i over slot j's
                                                // channel. Success means node i answers through that
                                                // channel, not that node j does.
                                                if (LeggiFirmaRom(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, 0, 0))
                                                {
                                                    // Example: nodes 2 and 5 are present, the read over
                                                    // slot 2 fails and the read over slot 5 succeeds.
                                                    // indexCanaleNodoIAS and tmpCanale then both become
                                                    // 5.
                                                    RamFinale.LanCluster[cluster].indexCanaleNodoIAS = j;
                                                    // The probe connection is closed here. The channel
                                                    // is opened again further down, after the final
                                                    // choice, before any table is read.
                                                    channel.close();
                                                    tmpCanale = j;
                                                    // MaxTent is restored before the break, so later
                                                    // opens of this channel use the full retry count
                                                    // again.
                                                    _myCanale.MaxTent = tmpTent;
                                                    tmpTrovato = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    // A null IPAddress marks the probe as failed, so the
                                                    // fallbacks below know that no usable IAS channel
                                                    // was found.
                                                    _myCanale.IPAddress = null;
                                                    _myCanale.MaxTent = tmpTent;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // When the node is reached through a gateway, the channel found by the
                            // probe is used. If that channel belongs to another node, both the
                            // node's flag and the current channel are set to go through the
                            // gateway.
                            if (RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway) // used to attempt to read node information via hornet, int this case, via IAS gateway so - farlo in tutti i casi ?
                            {
                                AssegnaCanaleIAS(cluster, tmpCanale, RamFinale); //prima lwggo con il canale iniziale poi passo a quello successivo con hornet abilitato.
                                // Example: the probe found slot 5 and i is 3, so node 3's IAS
                                // entry and the current channel are flagged as gateway. When i is
                                // 5 no flag changes.
                                if (RamFinale.LanCluster[cluster].indexCanaleNodoIAS != i)
                                {
                                    RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway = true;
                                    _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway;
                                }
                            }
                            else
                            {
                                // Without the gateway flag the node's own IAS channel is used. The
                                // probe result then matters only through the fallback on
                                // indexCanaleNodoIAS below.
                                AssegnaCanaleIAS(cluster, i, RamFinale);
                            }

                            // Fallback order for ULTRA: the node's own or probed IAS channel, then
                            // the cluster's stored IAS channel, then the cluster's normal channel.
                            // Each step runs only while no address has been found yet.
                            if (_myCanale.IPAddress == null)
                            {
                                // indexCanaleNodoIAS holds the probed slot when a probe succeeded,
                                // and otherwise the value seeded before the loop.
                                AssegnaCanaleIAS(cluster, RamFinale.LanCluster[cluster].indexCanaleNodoIAS, RamFinale);
                            }//mi connetto al totalline per leggere cse di info dal primo canale reale.

                            if (_myCanale.IPAddress == null)
                            {
                                AssegnaCanale(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                                // Unlike the IAS fallback just above, this one flags the gateway
                                // whenever the stored normal slot is not the node itself.
                                if(RamFinale.LanCluster[cluster].indexCanaleNodo !=  i)
                                {
                                    RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;
                                    _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway;
                                }
                            }//mi connetto al totalline per leggere cse di info dal primo canale reale.
                        }
                        else
                        {
                            // FPAM_present is cleared for non-ULTRA nodes. It becomes true again
                            // only if the CAN status read below lists a uFPMCPU module.
                            RamFinale.LanCluster[cluster].Nodo[i].FPAM_present = false;
                            if (RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway) // used to attempt to read node information via hornet, int this case, via IAS gateway so - farlo in tutti i casi ?
                            {
                                AssegnaCanale(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                                if (RamFinale.LanCluster[cluster].indexCanaleNodo != i)
                                {
                                    // The gateway flag is written to the node's stored entry in
                                    // RamFinale and to the current channel alike.
                                    RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;
                                    _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway;
                                }
                                // With TipoComm 2 and no usable address, the normal channels are
                                // probed first. The probe starts at indexCanaleNodo and stops at
                                // the first one on which node i answers. Any channel that belongs
                                // to another node is marked as a gateway.
                                if((_myCanale.IPAddress == null || _myCanale.IPAddress == "0.0.0.0") && _myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                                { //AVOID discovery repeater first
                                    // ip starts at the stored normal index, so slots below it are
                                    // never probed here. Example: with indexCanaleNodo 3, slots 3
                                    // to 48 are tried in order.
                                    for (byte ip = (byte)(RamFinale.LanCluster[cluster].indexCanaleNodo); ip < 49; ip++)
                                    {
                                        if (RamFinale.LanCluster[cluster].Nodo[ip].IsPresente)
                                        {
                                            AssegnaCanale(cluster, ip, RamFinale);
                                            if (i != ip)
                                            {
                                                // Only the current channel is flagged as gateway
                                                // here. Node i's CanaleNodo entry in RamFinale keeps
                                                // its previous flag.
                                                _myCanale.hornetGateway = true;
                                            }
                                            if (_myCanale.IPAddress != null && _myCanale.IPAddress != "0.0.0.0" && _myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                                            {
                                                int tmpTent = _myCanale.MaxTent;
                                                // A failed open neither clears the address nor stops
                                                // the loop. If it happens on the last slot tried,
                                                // the address stays set and the IAS probe below does
                                                // not start.
                                                if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, 1, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                                {
                                                    _myCanale.MaxTent = 1;
                                                    if (LeggiFirmaRom(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, 0, 0))
                                                    {
                                                        // On success only indexCanaleNodo is updated.
                                                        // _myCanale keeps slot ip's channel for the
                                                        // full-retry open that follows the probes.
                                                        RamFinale.LanCluster[cluster].indexCanaleNodo = ip;
                                                        channel.close();
                                                        _myCanale.MaxTent = tmpTent;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _myCanale.IPAddress = null;
                                                        _myCanale.MaxTent = tmpTent;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // If no normal channel answered, the IAS channels of all present
                                // nodes are tried from index 0. On success only indexCanaleNodoIAS
                                // is updated.
                                if ((_myCanale.IPAddress == null || _myCanale.IPAddress == "0.0.0.0") && _myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                                { //search FPMCPU is the was not found among repeater
                                    // This probe always starts from slot 0, whatever IAS index is
                                    // stored.
                                    for(byte ip = 0; ip < 49; ip++)
                                    {
                                        if (RamFinale.LanCluster[cluster].Nodo[ip].IsPresente)
                                        {
                                            AssegnaCanaleIAS(cluster, ip, RamFinale);
                                            if (i != ip)
                                            {
                                                _myCanale.hornetGateway = true;
                                            }
                                            if (_myCanale.IPAddress != null && _myCanale.IPAddress != "0.0.0.0" && _myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                                            {
                                                int tmpTent = _myCanale.MaxTent;
                                                if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, 1, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                                {
                                                    _myCanale.MaxTent = 1;
                                                    if (LeggiFirmaRom(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, 0, 0))
                                                    {
                                                        RamFinale.LanCluster[cluster].indexCanaleNodoIAS = ip;
                                                        channel.close();
                                                        _myCanale.MaxTent = tmpTent;
                                                        break;
                                                    }
                                                    // A failed signature read here restores MaxTent but
                                                    // leaves the address set. After an unsuccessful
                                                    // loop, _myCanale holds the last IAS channel
                                                    // assigned.
                                                    _myCanale.MaxTent = tmpTent;
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                            else
                            {
                                AssegnaCanale(cluster, i, RamFinale);//Assegno il canale per leggere la uFPAM
                            }
                            // The chosen channel is tried with full retries. If it cannot be
                            // opened, the IAS channel is used instead, through a gateway when the
                            // node's IAS entry says so.
                            if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                channel.close();
                            else
                            {
                                // This fallback runs only when the full-retry open of the chosen
                                // channel failed. With the gateway flag it takes the IAS channel
                                // at the stored normal index. Without it, it takes the node's own
                                // IAS channel.
                                if (RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway) // used to attempt to read node information via hornet, int this case, via IAS gateway so - farlo in tutti i casi ?
                                {
                                    AssegnaCanaleIAS(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                                    if (RamFinale.LanCluster[cluster].indexCanaleNodo != i)
                                    {
                                        RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway = true;
                                        _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway;
                                    }
                                }
                                else
                                {
                                    AssegnaCanaleIAS(cluster, i, RamFinale);
                                }
                            }
                        }

                        // The channel is opened and closed once after being chosen. Only with
                        // TipoComm 1 is it reopened and kept open for the table reads that follow.
                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                        //Anche se trova i canali di trasmissione, chiudo
                        channel.close();

                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale) //La verifica fatta sul canale e' sempre TCP/IP?
                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);


                        // Cluster on the current channel is set to 0 for every node, whatever the
                        // cluster argument is.
                        _myCanale.Cluster = 0;

                        // The signature comes from FirmaRomIAS for ULTRA and from Repeater[0]
                        // otherwise. It selects the memory map that CaricaAddress loads.
                        if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // All four version fields are overwritten, so no value left by a
                            // previous node reaches CaricaAddress.
                            FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                            FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                            FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                            FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                        }
                        else
                        {
                            // For non-ULTRA models the versions come from the node's first
                            // Repeater entry.
                            FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                            FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion;
                            FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion;
                            FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion;
                        }

                        // Every table address depends on this map, so a failure stops the whole
                        // cluster read at once.
                        if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                        {
                            // This return also skips the channel close and the 2 second pause at
                            // the end of the node.
                            return false;
                        }
                        // Timeouts depend on the node's Hornet bit rate and are copied into
                        // RamFinale for later use.
                        calcolaTimeOut(cluster, RamFinale.LanCluster[cluster].Nodo[i].Hornet.BitRate, RamFinale);
                        RamFinale.TimeOutIP = channel.TimeOutIP;
                        RamFinale.TimeOUTSeriale = channel.TimeOUTSeriale;

                        // The map has loaded, so the node counts as reached. The configuration
                        // read below replaces this value, except in the old-firmware case, where
                        // it stays true.
                        retVal = true;
                        // A node that is not a panel marks the cluster as a repeater cluster when
                        // its model is PRAESIDIA. For other models it is renamed REPEATER-HORNET
                        // if at least one other node is present, and otherwise it also marks the
                        // cluster as a repeater cluster.
                        if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 0) // se non è centrale
                        {
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                RamFinale.LanCluster[cluster].IsRepeater = true;
                            else
                            {
                                // Example: nodes 1, 3 and 7 are present and i is 3, so panelNumber
                                // is 2 and the node becomes REPEATER-HORNET. With only node 3
                                // present, panelNumber is 0 and IsRepeater is set instead.
                                byte panelNumber = 0; 
                                for (byte j = 0; j < 49; j++)
                                {
                                    if (RamFinale.LanCluster[cluster].Nodo[j].IsPresente)
                                    {
                                        if (j != i)
                                            panelNumber++;
                                    }
                                }
                                // After the rename the model is neither PRAESIDIA nor
                                // PRAESIDIA-ULTRA, so the node takes the repeater branches further
                                // down.
                                if (panelNumber >= 1)
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "REPEATER-HORNET";
                                else
                                    RamFinale.LanCluster[cluster].IsRepeater = true;
                            }
                        }

                        // tmpReapeater marks the old-firmware case. In that case LeggiNodeCfg is
                        // skipped and this node's NodeCfg is later copied into the repeater nodes.
                        bool tmpReapeater = false;
                        

                        //FPA -> FPMCPU ; REPEATER -> SLAVE
                        if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA" || RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            retVal = LeggiNodeCfg(ref RamFinale, 0, 44, cluster, i, false, _myCanale.hornetGateway, i); // PANEL SLAVE NODE CONFIGURATION // 44 for not reading OC VIRTUAL nodes
                        else //Configurazioni speciali per firmware non aggiornato
                        {
                            //Per il rapporto adatto tra versioni hw e sw fw deve essere(hw > sw) - else { FIRMWARE TROPPO VECCHIO } || eccezione repeter 2.10.52 (sw maggiore hw) || Zliner caso speciale hw va letto esclusivamente con alti valori
                            if (
                                RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion <= 4
                                &&
                                RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion <= 5
                                &&
                                RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion <= 4
                                &&
                                !(RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion > 5))
                            {
                                // Example: versions 4, 5, 4 and 5 meet all four limits, so no node
                                // configuration is read. An RtMapVersion of 6 fails the last test
                                // and LeggiNodeCfg runs.
                                tmpReapeater = true;
                            }
                            else
                                retVal = LeggiNodeCfg(ref RamFinale, 0, 44, cluster, i, false, _myCanale.hornetGateway, i); // PANEL SLAVE NODE CONFIGURATION // 44 for not reading OC VIRTUAL nodes
                        }

                        
                        // In the old-firmware case retVal is still the true set after the map
                        // loaded, so the copy below always runs there.
                        if (retVal)
                        {
                            if(tmpReapeater)
                            {
                                // Copies the first 48 NodeCfg entries of this node into every node
                                // whose model is set but is not PRAESIDIA or PRAESIDIA-ULTRA.
                                // Because of this, all repeaters in the cluster share the network
                                // view of the old-firmware node.
                                for (byte j = 0; j < 49; j++)
                                {
                                    // Slots with a null model are skipped, and models PRAESIDIA
                                    // and PRAESIDIA-ULTRA are left alone.
                                    if (RamFinale.LanCluster[cluster].Nodo[j].MODELLO != null)
                                    {
                                        if (RamFinale.LanCluster[cluster].Nodo[j].MODELLO != "PRAESIDIA" && RamFinale.LanCluster[cluster].Nodo[j].MODELLO != "PRAESIDIA-ULTRA")
                                        {
                                            // Only entries 0 to 47 are copied, and only the six
                                            // flags listed for each entry.
                                            for (int ind = 0; ind < 48; ind++)
                                            {
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].HasIdanet = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].HasIdanet;
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].HasHornet = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].HasHornet;
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].HasFPMCPU = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].HasFPMCPU;
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].HasFPAM = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].HasFPAM;
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].IsGateway = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].IsGateway;
                                                RamFinale.LanCluster[cluster].Nodo[j].NodeCfg[ind].Presence = RamFinale.LanCluster[cluster].Nodo[i].NodeCfg[ind].Presence;
                                            }
                                        }
                                    }
                                }
                            }
                        }



                        // FPAM block. Here a CaricaAddress failure does not stop the read.
                        if (RamFinale.LanCluster[cluster].Nodo[i].FPAM_present)
                        {
                            // FPAM_present was cleared above for every model other than
                            // PRAESIDIA-ULTRA, so only ULTRA nodes enter this block. The result of
                            // this signature read decides whether the network table is read.
                            retVal = LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, 0, 0);
                            // For an ULTRA the map is reloaded from the IAS signature that was
                            // just read.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                            }
                            else
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }
                            if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                            {
                                // caso total line: si prosegue comunque
                            }
                            // LeggiNetworkIAS runs only after a successful signature read.
                            if (retVal)
                                retVal = LeggiNetworkIAS(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                            // The result of LeggiCanStatusIAS replaces the earlier retVal,
                            // whatever the network read returned.
                            retVal = LeggiCanStatusIAS(ref RamFinale, 0, 44, cluster, i, false, _myCanale.hornetGateway, i);
                            //ciclo per settar fpmcpu in ram global come presente                                
                            for (int j = 0; j < 44; j++)
                            {
                                // Among the first 44 modules, a present Centrale records the panel
                                // cabinet and slot and marks the FPMCPU as present. This enables
                                // the FPMCPU block below.
                                if (RamFinale.LanCluster[cluster].Nodo[i].CanStatusIAS.Modules[j].ModuleFlag.Presence == 1)
                                {
                                    // Only the Centrale type is handled. When several Centrale
                                    // modules are present, the last one in slot order sets Cabinet
                                    // and Slot.
                                    switch (RamFinale.LanCluster[cluster].Nodo[i].CanStatusIAS.Modules[j].Tipo)
                                    {
                                        case (byte)AnchiseGeneral.TipoModulo.Centrale:
                                            RamFinale.LanCluster[cluster].Nodo[i].Panel.Info.Cabinet = RamFinale.LanCluster[cluster].Nodo[i].CanStatusIAS.Modules[j].Cabinet;
                                            RamFinale.LanCluster[cluster].Nodo[i].Panel.Info.Slot = RamFinale.LanCluster[cluster].Nodo[i].CanStatusIAS.Modules[j].Position;
                                            // Setting FPMCPU_present here enables both FPMCPU
                                            // blocks further down: the first one below, and the
                                            // second one that runs only when SoloCentraliPresenti
                                            // is false.
                                            RamFinale.LanCluster[cluster].Nodo[i].FPMCPU_present = true;
                                            break;
                                    }
                                }
                            }
                        }

                        // This block runs for any model that has FPMCPU_present, plain PRAESIDIA
                        // included.
                        if (RamFinale.LanCluster[cluster].Nodo[i].FPMCPU_present) //sia hornet che idanet
                        {

                            bool tmpUl = false;
                            // The ULTRA model is renamed PRAESIDIA for the whole FPMCPU read, so
                            // the PRAESIDIA code paths and memory map are used. Every exit from
                            // this block, including the CaricaAddress failure, must restore
                            // PRAESIDIA-ULTRA. Otherwise the node keeps the wrong model for the
                            // rest of the read.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA") //praesidia NON ULTRA va comunque in idanet
                                 tmpUl = true;
                            if(tmpUl) // praesidiaè riconosciuta y tutti i cicli adibiti a praesidia
                                RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA";
                            // This signature result decides whether LeggiNetwork and LeggiPanel
                            // run below.
                            retVal = LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, 0, 0);
                            // After the rename above the model is PRAESIDIA, so the signature
                            // comes from Repeater[0].
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                            }
                            else
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }
                            // The model is restored before the return, which also skips the close
                            // and pause at the end of the node.
                            if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                            {
                                if (tmpUl)
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA-ULTRA";
                                return false;
                            }
                            if (retVal)
                                retVal = LeggiNetwork(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);

							if (retVal)
				                retVal = LeggiPanel(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                            // PRAESIDIA-MICRO nodes skip the CAN status read, so FPAM_present is
                            // not set for them here.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-MICRO")
                            {
                                // LeggiCanStatus replaces retVal whatever the network and panel
                                // reads returned.
                                retVal = LeggiCanStatus(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                //ciclo per settar fpam in ram global come presente                                
                                for (int j = 0; j < 44; j++)
                                {
                                    // Only uFPMCPU modules are handled. The last one found in
                                    // slots 0 to 43 sets the PanelFPAMIAS Cabinet and Slot.
                                    if (RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].ModuleFlag.Presence == 1)
                                    {
                                        switch (RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Tipo)
                                        {
                                            case (byte)AnchiseGeneral.TipoModulo.uFPMCPU:
                                                RamFinale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Info.Cabinet = RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Cabinet;
                                                RamFinale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Info.Slot = RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Position;
                                                RamFinale.LanCluster[cluster].Nodo[i].FPAM_present = true;
                                                break;
                                        }
                                    }
                                }
                                // With tmpUl set the model is PRAESIDIA at this point, so the
                                // MICRO test above passes and this restore always runs for an
                                // ULTRA.
                                if (tmpUl)
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA-ULTRA";
                            }
                        }
                        else if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA" && RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-ULTRA") //repeater
                        {
                            // This branch covers nodes without FPMCPU whose model is neither
                            // PRAESIDIA nor PRAESIDIA-ULTRA, such as a node renamed
                            // REPEATER-HORNET above. A PRAESIDIA or ULTRA without FPMCPU reads
                            // neither block.
                            retVal = LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, 0, 0);
                            // For the models that reach this branch, the signature is taken from
                            // Repeater[0].
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                            }
                            else
                            {
                                FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion;
                                FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion;
                                FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }
                            if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                            {
                                // A map failure for a repeater ends the cluster read here and
                                // skips the close and pause.
                                return false;
                            }
                            if (retVal)
                                retVal = LeggiNetwork(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-MICRO")
                            {
                                // As in the FPMCPU block, the CAN status result replaces retVal
                                // whatever the network read returned.
                                retVal = LeggiCanStatus(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                //ciclo per settar fpam in ram global come presente                                
                                for (int j = 0; j < 44; j++)
                                {
                                    if (RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].ModuleFlag.Presence == 1)
                                    {
                                        switch (RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Tipo)
                                        {
                                            case (byte)AnchiseGeneral.TipoModulo.uFPMCPU:
                                                RamFinale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Info.Cabinet = RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Cabinet;
                                                RamFinale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Info.Slot = RamFinale.LanCluster[cluster].Nodo[i].CanStatus.Modules[j].Position;
                                                RamFinale.LanCluster[cluster].Nodo[i].FPAM_present = true;
                                                break;
                                        }
                                    }
                                }
                            }
                        }

						// The full table reads run only when not limited to present panels.
						if (!SoloCentraliPresenti)
                        {

                            // If the first FPMCPU block renamed the model, it has been restored by
                            // now. An ULTRA with FPMCPU therefore reads its IAS tables here and
                            // its FPMCPU tables in the block below.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                // ULTRA IAS tables are read in this order. Each read runs only
                                // while every read before it has succeeded. The result of
                                // LeggiDeviceInCanStatusIAS is not kept.
                                retVal = LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, 0, 0);
                                // Inside this branch the model is PRAESIDIA-ULTRA, so the IAS
                                // signature is the one loaded.
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                                    FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                                    FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                                    FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                                }
                                if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                                {
                                    // A failed IAS map load returns at once. The node's FPMCPU
                                    // part is not read, and the close and pause are skipped.
                                    return false;
                                }
                                // The signature result is replaced here, so a failed signature
                                // read alone does not stop the IAS chain.
                                retVal = LeggiCanStatusIAS(ref RamFinale, 0, 44, cluster, i, false, _myCanale.hornetGateway, i);
                                //legge l'elenco dei dispositivi presenti
                                if (retVal)
                                    LeggiDeviceInCanStatusIAS(ref RamFinale, cluster, i, false, _myCanale.hornetGateway, i, true, true, true);

                                if (retVal)
                                    retVal = LeggiZoneAudio(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiAudioFileDescrittore(ref RamFinale, 0, 60, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiSDAudioFileDescrittore(ref RamFinale, 0, 40, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiPagers(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiManEmergPrg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiPanelFPAM(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiActionIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiEquationIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiTimerIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiPeriodicTimerIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiGruppiIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiGruppiListIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiAudioSector(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiPanelCpuIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiCodeIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                if (retVal)
                                    retVal = LeggiMODBUSADD_IAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                // AggiornaMyGruopList runs only when every earlier IAS read
                                // succeeded. Its result is not stored, so it cannot end the chain.
                                if (retVal)
                                    AggiornaMyGruopList(ref RamFinale, cluster, i);
                                // In the IAS path the last argument is 100, while the FPMCPU paths
                                // below pass 0.
                                if (retVal)
                                    retVal = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, _myCanale.hornetGateway, i, 100); //image priority 25 before refactoring
                                if (retVal)
                                    retVal = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 100);
                                if (retVal)
                                    retVal = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 100);
                                if (retVal)
                                    retVal = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 100);
                                if (retVal)
                                    retVal = LeggiCodeIAS(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);

                            }


                            // The FPMCPU part of an ULTRA is read with the model temporarily set
                            // to PRAESIDIA. Its channel is searched again, first among the normal
                            // channels from indexCanaleNodo, then among the IAS channels from 0.
                            if (RamFinale.LanCluster[cluster].Nodo[i].FPMCPU_present)
                            {
                                // tmpUl is a new local for this block. The model is restored
                                // either on a map failure or at the end of the block.
                                bool tmpUl = false;
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA") //panelencoding viene impostato in LeggiFirmaRom
                                {
                                    tmpUl = true;
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA";
                                }
                                // The channel search and signature refresh run only for an ULTRA.
                                // A plain PRAESIDIA keeps the channel chosen at the top of the
                                // node. FirmaRom still holds the Repeater[0] versions set in the
                                // first FPMCPU block, so CaricaAddress reloads that same map.
                                if (tmpUl)
                                {
                                    // Channel choice follows the non-ULTRA path at the top of the
                                    // node: the stored normal slot when the gateway flag is set,
                                    // or the node's own normal channel without it.
                                    if (RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway) // used to attempt to read node information via hornet, int this case, via IAS gateway so - farlo in tutti i casi ?
                                    {
                                        AssegnaCanale(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                                        if (RamFinale.LanCluster[cluster].indexCanaleNodo != i)
                                        {
                                            RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;
                                            _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway;
                                        }
                                    }
                                    else
                                    {
                                        AssegnaCanale(cluster, i, RamFinale);
                                    }
                                    if (_myCanale.IPAddress == null)
                                    {
                                        // Example: with indexCanaleNodo 4, slots 4 to 48 are tried
                                        // in order and slots 0 to 3 are never probed.
                                        for (byte nn = (byte)(RamFinale.LanCluster[cluster].indexCanaleNodo); nn < 49; nn++)
                                        {
                                            if (RamFinale.LanCluster[cluster].Nodo[nn].IsPresente)
                                            {
                                                AssegnaCanale(cluster, nn, RamFinale);
                                                if (i != nn)
                                                {
                                                    _myCanale.hornetGateway = true;
                                                }
                                                if (_myCanale.IPAddress != null)
                                                {
                                                    int tmpTent = _myCanale.MaxTent;
                                                    // Same single-attempt probe as above. MaxTent is
                                                    // restored whether the probe succeeds or fails.
                                                    if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, 1, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                                    {
                                                        _myCanale.MaxTent = 1;
                                                        if (LeggiFirmaRom(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, 0, 0))
                                                        {
                                                            // A success moves indexCanaleNodo to slot nn, which
                                                            // later nodes then use as the starting slot for
                                                            // their normal-channel probes.
                                                            RamFinale.LanCluster[cluster].indexCanaleNodo = nn;
                                                            channel.close();
                                                            _myCanale.MaxTent = tmpTent;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // A failed signature read clears the address. The
                                                            // IAS probe below then starts only if the address is
                                                            // still null after this loop.
                                                            _myCanale.IPAddress = null;
                                                            _myCanale.MaxTent = tmpTent;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (_myCanale.IPAddress == null)
                                    {
                                        // The IAS probe scans from slot 0. On success it stores
                                        // the slot in indexCanaleNodoIAS and leaves
                                        // indexCanaleNodo unchanged.
                                        for(byte nn = 0; nn < 49; nn++)
                                        {
                                            if (RamFinale.LanCluster[cluster].Nodo[nn].IsPresente)
                                            {
                                                AssegnaCanaleIAS(cluster, nn, RamFinale);
                                                if (i != nn)
                                                {
                                                    _myCanale.hornetGateway = true;
                                                }
                                                
                                                if (_myCanale.IPAddress != null)
                                                {
                                                    int tmpTent = _myCanale.MaxTent;
                                                    if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, 1, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                                    {
                                                        _myCanale.MaxTent = 1;
                                                        if (LeggiFirmaRom(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, 0, 0))
                                                        {
                                                            RamFinale.LanCluster[cluster].indexCanaleNodoIAS = nn;
                                                            channel.close();
                                                            _myCanale.MaxTent = tmpTent;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // A failed signature read here keeps the address, so
                                                            // after an unsuccessful loop _myCanale holds the
                                                            // last IAS channel assigned.
                                                            _myCanale.MaxTent = tmpTent;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // If the chosen channel cannot be opened, the IAS channel is
                                    // used as a fallback.
                                    if (channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate) >= 0)
                                        channel.close();
                                    else
                                    {
                                        // With the gateway flag the fallback takes the IAS channel
                                        // at the stored normal index, as the non-ULTRA path does
                                        // at the top of the node.
                                        if (RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway) // used to attempt to read node information via hornet, int this case, via IAS gateway so - farlo in tutti i casi ?
                                        {
                                            AssegnaCanaleIAS(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                                            if (RamFinale.LanCluster[cluster].indexCanaleNodo != i)
                                            {
                                                RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway = true;
                                                _myCanale.hornetGateway = RamFinale.LanCluster[cluster].CanaleNodoIAS[i].hornetGateway;
                                            }
                                        }
                                        else
                                        {
                                            AssegnaCanaleIAS(cluster, i, RamFinale);
                                        }
                                    }
                                    // As at the top of the node, only a serial channel is opened
                                    // again and left open for the reads that follow.
                                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale) //La verifica fatta sul canale e' sempre TCP/IP?
                                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                                    // The signature is read again over the channel just chosen,
                                    // and its result decides whether the reads below run.
                                    retVal = LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, 0, 0);
                                    // Because of the rename above, the model is PRAESIDIA here, so
                                    // the Repeater[0] versions are taken.
                                    if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.PrgMapVersion;
                                        FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.StructVersion;
                                        FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.CmdVersion;
                                        FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].FirmaRomIAS.RtMapVersion;

                                    }
                                    else
                                    {
                                        FirmaRom.PrgMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                        FirmaRom.StructVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.StructVersion;
                                        FirmaRom.CmdVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.CmdVersion;
                                        FirmaRom.RtMapVersion = RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                    }
                                }
                                // Here a failure sets retVal to false instead of returning, so the
                                // channel close and the pause below still run before the method
                                // exits.
                                if (!CaricaAddress(FirmaRom.PrgMapVersion, FirmaRom.StructVersion, FirmaRom.CmdVersion, FirmaRom.RtMapVersion, cluster, i, ref RamFinale, false, ref MappaRam))
                                {
                                    // Execution goes on to the end of the node after this failure,
                                    // so the model must be restored here, not only at the end of
                                    // the block.
                                    if (tmpUl)
                                        RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA-ULTRA";
                                    retVal = false;
                                }
                                else if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO") // NOT INCLUDED AS NODE AT ALL - ALL MODELS HERE FPMCPU
                                {
                                    // LeggiTerminalCfg is called whatever retVal held, so the
                                    // MICRO chain starts from its own result. Each later read runs
                                    // only while all reads before it succeeded.
                                    retVal = LeggiTerminalCfg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiExpansionPrg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiTerminalsPrg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiRelePrg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiGruppiList(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiAction(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiTrigger(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiEquation(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiFiltroEventi(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiPanel(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiPsu(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiInimEvac(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCCCom_MICRO(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiLed(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiEstinzioneMicro(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, _myCanale.hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiTimer(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCloud(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCode(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiTimer(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiGruppiMatrix(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiFestivita(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiPeriodicTimer(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiDialer(ref RamFinale, 0, 1, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiLabelAction(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiLabelContact(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                }
                                else
                                {
                                    // The IsPanel test below reads Panel.Flag after this call, and
                                    // non-panel nodes go on only if this read succeeded.
                                    if (retVal)
                                        retVal = LeggiPanel(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    // Panels read the full CAN and logic tables. Other nodes read
                                    // only Hornet, evacuation and groups.
                                    if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == (byte)AnchiseGeneral.Tipo_Panel.IsPanel)
                                    {
                                        // LeggiCanStatus is assigned without checking retVal, so
                                        // it runs even when LeggiPanel failed.
                                        retVal = LeggiCanStatus(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        // Unlike the IAS device read, the result of
                                        // LeggiDeviceInCanStatus is kept here and can stop the
                                        // chain.
                                        if (retVal)
                                            retVal = LeggiDeviceInCanStatus(ref RamFinale, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, true, true, true);//Legge i moduli installati e prende la notifica dal phantom

                                        if (retVal)
                                            retVal = LeggiEquation(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiZona(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiPanelCpu(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiDaylightSaving(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiTrigger(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiFestivita(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                                        // LeggiRepeater runs only for PRAESIDIA.
                                        if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                            if (retVal)
                                                retVal = LeggiRepeater(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiGruppiMatrix(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiPeriodicTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiGruppiList(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiSnapshot(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiCode(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);

                                    }
                                    else
                                    {
                                        // For nodes that are not panels, the Hornet read runs only
                                        // if LeggiPanel succeeded.
                                        if (retVal)
                                            retVal = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (retVal)
                                            retVal = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    }
                                }
                                // This tail runs for every non-MICRO node after either table set.
                                // Each read in it still needs all earlier reads to have succeeded.
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-MICRO")
                                {
                                    if (retVal)
                                        retVal = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                    if (retVal)
                                        retVal = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0); //image priority 25 before refactoring (put 50 due to X type plate un line matrix plate)
                                    if (retVal)
                                        retVal = LeggiFiltroEventi(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiCode(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (retVal)
                                        retVal = LeggiAction(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                                    // LeggiInimEvac runs only when the Repeater[0] signature and
                                    // the model identify the new common line.
                                    bool IsNewCommonLine = AnchiseFunction.IsNewCommonLine(RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom, RamFinale.LanCluster[cluster].Nodo[i].MODELLO);
                                    if (IsNewCommonLine)
                                    {
                                        if (retVal)
                                            retVal = LeggiInimEvac(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    }
                                    if (retVal)
                                        retVal = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                }

                                // Group data is updated only after every read of this FPMCPU pass
                                // succeeded. The call's result is not stored.
                                if (retVal)
                                    AggiornaMyGruopList(ref RamFinale, cluster, i);

                                // Restores the ULTRA model that was renamed above.
                                if (tmpUl)
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "PRAESIDIA-ULTRA";
                            }
                        }

                        // Each node's channel is closed, followed by a 2 second pause, before the
                        // next node is read. The existing comment asks that the pause stay.
                        channel.close();
                        System.Threading.Thread.Sleep(2000); // NON RIMUOVERE PER CASO TOTALINE

                        // The loop stops at the first node that fails, and the remaining nodes are
                        // not read.
                        if (!retVal)
                            return retVal;
                    }
                }

                // Reaching this line after at least one node means every node returned true,
                // because a false result leaves the loop early.
                return retVal;
            }
            catch(Exception ex)
            {
                // Any exception ends the read and returns false.
                return false;
            }

        }
    }
}
