/*
 * Rebuilds the cluster table of SP_RAM for the cluster indexes from start up to stop, moving each
 * source cluster to the cluster number that its nodes are programmed with. The passes run in a
 * fixed order: record and clear the presence flags of the target block, place clusters that name a
 * destination, set each placed cluster's IAS channel index to its first PRAESIDIA-ULTRA node,
 * append the remaining source clusters into free slots of the block, then apply the current user's
 * panel PIN to every present node. Source nodes and clusters are marked absent as they are placed,
 * so each later pass only sees what earlier passes left behind. With SoloCentraliPresenti set,
 * only chosen fields are copied onto slots the target already held, instead of whole node
 * structures.
 */
namespace PanelAnchise
{
    using System;
    using System.Windows.Forms;

    using static PanelAnchise.AnchiseGeneral;

    /// <summary>Classe contenente il CANALE in comunicazione con il CLUSTER.</summary>
    public partial class AnchiseComm
    {

        /// <summary>
        /// RamSorgente is read and also written, because its IsPresente flags are cleared as
        /// entries are consumed; SP_RAM is rebuilt in place. Only cluster indexes start..stop-1 are
        /// cleared, so clusters outside that block keep their state and count as occupied when a
        /// destination is chosen. With start &gt;= stop nothing is moved, though the timeout copy
        /// and the final PIN pass still run. hornNodoPresent is sized for 20 clusters of 49 nodes,
        /// so a range reaching past 19 can index outside it.
        /// </summary>
        public void riordinaStructIAS(AnchiseGeneral.Tag_RAM_Globale RamSorgente, ref AnchiseGeneral.Tag_RAM_Globale SP_RAM, byte start, byte stop, bool SoloCentraliPresenti)
        {
            // Any exception outside the per-node try further down ends the whole method at the
            // outer catch, which only shows a message box; SP_RAM is then left partly rebuilt and
            // the caller sees no exception.
            try
            {
                // Declared outside the promotion loop, so when that loop finds no free cluster it
                // keeps the slot chosen for the previous source cluster, or 0 on the first, and
                // that slot is written over.
                int clusterLibero = 0;

                // Snapshot of which cluster and node slots of SP_RAM were present before clearing,
                // indexed by target slot; in SoloCentraliPresenti mode it decides whether a slot
                // is reinitialized or keeps its earlier data while selected fields are
                // overwritten.
                bool[,] hornNodoPresent = new bool[20, 49];

                // pulisco necessariamente al DS originale i valori di SP_RAM
                for (byte cl = start; cl < stop; cl++)
                {
                    if (SP_RAM.LanCluster[cl].IsPresente)
                    {
                        // Column 0 is also set when the cluster itself was present, so in
                        // SoloCentraliPresenti mode node slot 0 of a previously present cluster is
                        // never reinitialized, even if that node was absent.
                        hornNodoPresent[cl, 0] = true;
                    }

                    // cancello tutte le istanze di DS per le stazioni correnti solo del blocco di cluster da passare dopo
                    for (byte n = 0; n < 49; n++)
                    {
                        if (SP_RAM.LanCluster[cl].Nodo[n].IsPresente)
                        {
                            hornNodoPresent[cl, n] = true;
                        }

                        // Only presence flags are cleared; the node data stays in place, which
                        // lets the SoloCentraliPresenti branches below lay fields over old content
                        // instead of starting from an initialized node.
                        SP_RAM.LanCluster[cl].Nodo[n].IsPresente = false;
                    }

                    // Clearing the cluster flags frees the block's slots for the destination
                    // search and for the promotion loop.
                    SP_RAM.LanCluster[cl].IsPresente = false;
                    SP_RAM.LanCluster[cl].IsRepeater = false;
                }

                // copia dati comuni
                SP_RAM.TimeOutIP = RamSorgente.TimeOutIP;
                // The timeouts are copied once for the whole table, whatever the range.
                SP_RAM.TimeOUTSeriale = RamSorgente.TimeOUTSeriale;

                // loop iniziale per le stazioni ad address precedentemente inizilizzato
                for (byte i = start; i < stop; i++)
                {
                    // se il cluster esiste
                    // e Address è positivo nel suo insieme recupero l'address di quel cluster
                    // Se è una stazione di bordo salto al successivo
                    if (RamSorgente.LanCluster[i].IsPresente)
                    {
                        // -1 means no destination yet; a cluster still at -1 after both searches
                        // is left for the final promotion loop.
                        int clusterDest = -1;
                        bool trovato = false;

                        // First search: the first present node flagged as Hornet gateway with
                        // MyCluster above 0 decides the destination, MyCluster being 1-based, so
                        // MyCluster 3 gives clusterDest 2. trovato is set as soon as any gateway
                        // node is seen, even one whose MyCluster is 0.
                        for (byte n = 0; n < 49; n++)
                        {
                            if (RamSorgente.LanCluster[i].Nodo[n].IsPresente)
                            {
                                if (RamSorgente.LanCluster[i].Nodo[n].IsPresente)
                                {
                                    if (RamSorgente.LanCluster[i].NetworkPrg[n].HornetGateway == 1)
                                    {
                                        trovato = true;
                                        if (RamSorgente.LanCluster[i].NetworkPrg[n].MyCluster > 0)
                                        {
                                            clusterDest = RamSorgente.LanCluster[i].NetworkPrg[n].MyCluster - 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (clusterDest < 0)
                        {
                            // If a gateway node was found but none had MyCluster above 0, this
                            // fallback is skipped and the cluster stays at -1, so it is promoted
                            // later rather than placed by a non-gateway node.
                            if (!trovato)
                            {
                                // Fallback search over any present node: the first with MyCluster
                                // above 0 wins, again converting the 1-based value to an index.
                                for (byte n = 0; n < 49; n++)
                                {
                                    if (RamSorgente.LanCluster[i].Nodo[n].IsPresente)
                                    {
                                        if (RamSorgente.LanCluster[i].Nodo[n].IsPresente)
                                        {
                                            trovato = true;
                                            if (RamSorgente.LanCluster[i].NetworkPrg[n].MyCluster > 0)
                                            {
                                                clusterDest = RamSorgente.LanCluster[i].NetworkPrg[n].MyCluster - 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Nothing happens here: the source cluster keeps IsPresente true and is
                        // handled by the promotion loop after all clusters with a destination have
                        // been placed.
                        if (clusterDest < 0)
                        {
                            // trovata una stazione di bordo
                        }
                        else
                        {
                            int isNodoAddress;
                            // A destination beyond the 20 cluster slots is replaced by the first
                            // absent cluster in 0..19; if all 20 are present, clusterDest keeps
                            // the out-of-range value.
                            if (clusterDest >= 20)
                            {
                                for (byte k = 0; k < 20; k ++)
                                {
                                    if (!SP_RAM.LanCluster[k].IsPresente)
                                    {
                                        clusterDest = k;
                                        break;
                                    }
                                }
                            }

                            // A destination already taken, by an earlier source cluster in this
                            // call or by a cluster outside the cleared block, moves to the first
                            // absent slot in 0..19. This search covers all 20 slots, not only
                            // start..stop, so a cluster can land outside the block. Example: two
                            // source clusters both with MyCluster 4; the first takes slot 3, the
                            // second the lowest-numbered absent slot.
                            if (SP_RAM.LanCluster[clusterDest].IsPresente)
                            {
                                for (byte k = 0; k < 20; k ++)
                                {
                                    if (!SP_RAM.LanCluster[k].IsPresente)
                                    {
                                        clusterDest = k;
                                        break;
                                    }
                                }
                            }

                            // The slot is claimed before its nodes are copied, so later source
                            // clusters in this loop see it as occupied.
                            SP_RAM.LanCluster[clusterDest].IsPresente = true;
                            SP_RAM.LanCluster[clusterDest].indexCanaleNodo = RamSorgente.LanCluster[i].indexCanaleNodo;
                            SP_RAM.LanCluster[clusterDest].indexCanaleNodoIAS = RamSorgente.LanCluster[i].indexCanaleNodoIAS;
                            SP_RAM.LanCluster[clusterDest].Label = RamSorgente.LanCluster[i].Label;

                            SP_RAM.LanCluster[clusterDest].WarningCluster = RamSorgente.LanCluster[i].WarningCluster;
                            SP_RAM.LanCluster[clusterDest].IsRepeater = RamSorgente.LanCluster[i].IsRepeater;
                            SP_RAM.LanCluster[clusterDest].Label = RamSorgente.LanCluster[i].Label;
                            // isNodoAddress becomes the first present source node, whose
                            // per-cluster program supplies the label override below; a present
                            // node exists here because clusterDest came from one.
                            isNodoAddress = 0;
                            for (byte n = 0; n < 49; n ++)
                            {
                                if (RamSorgente.LanCluster[i].Nodo[n].IsPresente)
                                {
                                    isNodoAddress = n;
                                    break;
                                }
                            }

                            // The lookup uses the final clusterDest, after any reassignment, so a
                            // moved cluster takes the non-null ClusterPrg label of the slot it
                            // actually ended up in.
                            if (RamSorgente.LanCluster[i].NetworkPrg[isNodoAddress].ClusterPrg[clusterDest].Label != null)
                                SP_RAM.LanCluster[clusterDest].Label = RamSorgente.LanCluster[i].NetworkPrg[isNodoAddress].ClusterPrg[clusterDest].Label;
                            // ELENCO DELLE STAZIONI DEL CLUSTER ALLO STESSO address
                            for (byte nodo = 0; nodo < 49; nodo ++)
                            {
                                // Each present source node is placed in one of two ways: a node
                                // whose Hornet.Address lies in 0..48 keeps its own index nodo in
                                // the destination (the address value is not used as the index),
                                // while any other node is packed into a free slot in the else
                                // branch.
                                if (RamSorgente.LanCluster[i].Nodo[nodo].IsPresente)
                                {
                                    // BASE CENTRALI HO STAZIONE CENTRALE INIZIALIZZATA INIZIALIZZO N 49 CLUSTER
                                    // FAC SIMILE CENTRALI
                                    if (RamSorgente.LanCluster[i].Nodo[nodo].Hornet.Address >= 0 && RamSorgente.LanCluster[i].Nodo[nodo].Hornet.Address < 49)
                                    {
                                        // Full mode: the slot is initialized for the node's model
                                        // and then replaced by the whole source node structure.
                                        if (!SoloCentraliPresenti)
                                        {
                                            AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterDest].Nodo[nodo], _DatiGlobali, RamSorgente.LanCluster[i].Nodo[nodo].MODELLO);

                                            // COPIA STRUTTURA NODO DI CAMPO IN DS RAM
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo] = RamSorgente.LanCluster[i].Nodo[nodo];
                                        }
                                        else
                                        {
                                            // Central-only mode: a slot that held no node before
                                            // the call is initialized first; a slot that did keeps
                                            // its old data, and only model, Hornet, panel,
                                            // presence and the FPAM/FPMCPU flags are taken from
                                            // the source, with FPAM_present forced to false for an
                                            // empty model.
                                            SP_RAM.LanCluster[clusterDest].IsRepeater = RamSorgente.LanCluster[i].IsRepeater;

                                            // INIZIALIZZO TUTTI NODI CON ADDRESS 0
                                            if (!hornNodoPresent[clusterDest, nodo])
                                            {
                                                AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterDest].Nodo[nodo], _DatiGlobali, RamSorgente.LanCluster[i].Nodo[nodo].MODELLO);
                                            }

                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].MODELLO = RamSorgente.LanCluster[i].Nodo[nodo].MODELLO;
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].Hornet = RamSorgente.LanCluster[i].Nodo[nodo].Hornet;
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].Panel = RamSorgente.LanCluster[i].Nodo[nodo].Panel;
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].IsPresente = RamSorgente.LanCluster[i].Nodo[nodo].IsPresente;

                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPAM_present = RamSorgente.LanCluster[i].Nodo[nodo].FPAM_present;
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPMCPU_present = RamSorgente.LanCluster[i].Nodo[nodo].FPMCPU_present;
                                            if (RamSorgente.LanCluster[i].Nodo[nodo].MODELLO == "")
                                                SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPAM_present = false;
                                        }

                                        // elementi comuni
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].Pin_Panel = RamSorgente.LanCluster[i].Nodo[nodo].Pin_Panel;
                                        // These fields are copied in both modes. CanaleNodo is
                                        // assigned whole and then field by field from the same
                                        // source entry.
                                        SP_RAM.LanCluster[clusterDest].NetworkPrg[nodo] = RamSorgente.LanCluster[i].NetworkPrg[nodo];
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].NetWorkIASPrg = RamSorgente.LanCluster[i].Nodo[nodo].NetWorkIASPrg;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo] = RamSorgente.LanCluster[i].CanaleNodo[nodo];
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].IPAddress = RamSorgente.LanCluster[i].CanaleNodo[nodo].IPAddress;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].hornetGateway = RamSorgente.LanCluster[i].CanaleNodo[nodo].hornetGateway;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].FirmwareVer = RamSorgente.LanCluster[i].CanaleNodo[nodo].FirmwareVer;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].SerialeLocale.NumPorta = RamSorgente.LanCluster[i].CanaleNodo[nodo].SerialeLocale.NumPorta;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].SerialeLocale = RamSorgente.LanCluster[i].CanaleNodo[nodo].SerialeLocale;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodo[nodo].TipoComm = RamSorgente.LanCluster[i].CanaleNodo[nodo].TipoComm;

                                        // The IAS channel object is created on demand with a
                                        // default local serial setting before its fields are set;
                                        // the source's CanaleNodoIAS entry is read without a null
                                        // check, and a failure there ends the whole method at the
                                        // outer catch.
                                        if (SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo] == null)
                                        {
                                            SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo] = new AnchiseSerialTcpSetting();
                                            SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].SerialeLocale = default(AnchiseSerialTcpSetting.Locale);
                                        }

                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].IPAddress = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].IPAddress;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].hornetGateway = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].hornetGateway;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].FirmwareVer = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].FirmwareVer;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].SerialeLocale.NumPorta = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].SerialeLocale.NumPorta;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].SerialeLocale = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].SerialeLocale;
                                        SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[nodo].TipoComm = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].TipoComm;

                                        // In full mode the whole node is copied a second time
                                        // here, after the common fields, together with its
                                        // Repeater value.
                                        if (!SoloCentraliPresenti)
                                        {
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo] = RamSorgente.LanCluster[i].Nodo[nodo];
                                            SP_RAM.LanCluster[clusterDest].Nodo[nodo].Repeater = RamSorgente.LanCluster[i].Nodo[nodo].Repeater;
                                        }

                                        // Configuration, the FPAM/FPMCPU state and channel, and
                                        // the cabinet and slot of both panel records are written
                                        // last in both modes, so in this branch these values come
                                        // from the source node; an empty model gets FPAM_present
                                        // cleared again in the final pass.
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].NodeCfg = RamSorgente.LanCluster[i].Nodo[nodo].NodeCfg;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPAM_present = RamSorgente.LanCluster[i].Nodo[nodo].FPAM_present;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPMCPU_present = RamSorgente.LanCluster[i].Nodo[nodo].FPMCPU_present;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].FPMCPU_canale = RamSorgente.LanCluster[i].Nodo[nodo].FPMCPU_canale;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].PanelFPAMIAS.Info.Cabinet = RamSorgente.LanCluster[i].Nodo[nodo].PanelFPAMIAS.Info.Cabinet;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].PanelFPAMIAS.Info.Slot = RamSorgente.LanCluster[i].Nodo[nodo].PanelFPAMIAS.Info.Slot;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].Panel.Info.Cabinet = RamSorgente.LanCluster[i].Nodo[nodo].Panel.Info.Cabinet;
                                        SP_RAM.LanCluster[clusterDest].Nodo[nodo].Panel.Info.Slot = RamSorgente.LanCluster[i].Nodo[nodo].Panel.Info.Slot;
                                        SP_RAM.LanCluster[clusterDest].IsRepeater = RamSorgente.LanCluster[i].IsRepeater;

                                        // Marking the source node absent keeps the promotion loop
                                        // from copying it a second time.
                                        RamSorgente.LanCluster[i].Nodo[nodo].IsPresente = false; // faccio l'accodamento di stazioni di campo aggiornate
                                    }
                                    else
                                    {
                                        // TASTIERE
                                        for (byte libero = 1; libero < 49; libero++)
                                        {
                                            // Slot 0 is never used here. The first free slot from
                                            // 1 not kept for a later addressed source node takes the
                                            // node, and only one slot is used per node because of
                                            // the break below.
                                            if (!SP_RAM.LanCluster[clusterDest].Nodo[libero].IsPresente && !(libero > nodo && RamSorgente.LanCluster[i].Nodo[libero].IsPresente && RamSorgente.LanCluster[i].Nodo[libero].Hornet.Address >= 0 && RamSorgente.LanCluster[i].Nodo[libero].Hornet.Address < 49))
                                            {
                                                // Full mode for a packed node: the chosen free slot
                                                // gets a generic PRAESIDIA initialization, and then
                                                // the whole source node replaces it.
                                                if (!SoloCentraliPresenti)
                                                {
                                                    AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterDest].Nodo[libero], _DatiGlobali, "PRAESIDIA");

                                                    // COPIA STRUTTURA NODO DI CAMPO IN DS RAM
                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero] = RamSorgente.LanCluster[i].Nodo[nodo];
                                                }
                                                else
                                                {
                                                    // Central-only mode for a packed node: the free slot
                                                    // is initialized with the PRAESIDIA model only if it
                                                    // held no node before the call, then model, panel,
                                                    // Hornet and FPAM/FPMCPU values are taken from the
                                                    // source and the slot is marked present.
                                                    SP_RAM.LanCluster[clusterDest].IsRepeater = RamSorgente.LanCluster[i].IsRepeater;

                                                    // INIZIALIZZO TUTTI NODI CON ADDRESS 0
                                                    if (!hornNodoPresent[clusterDest, libero])
                                                    {
                                                        AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterDest].Nodo[libero], _DatiGlobali, "PRAESIDIA");
                                                    }

                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].MODELLO = RamSorgente.LanCluster[i].Nodo[nodo].MODELLO;
                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].Panel = RamSorgente.LanCluster[i].Nodo[nodo].Panel;

                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].Hornet = RamSorgente.LanCluster[i].Nodo[nodo].Hornet; // copio anche la struttura comune IAS
                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].IsPresente = true;

                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].FPAM_present = RamSorgente.LanCluster[i].Nodo[nodo].FPAM_present;
                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].FPMCPU_present = RamSorgente.LanCluster[i].Nodo[nodo].FPMCPU_present;
                                                }

                                                // comuni
                                                SP_RAM.LanCluster[clusterDest].Nodo[libero].Pin_Panel = RamSorgente.LanCluster[i].Nodo[nodo].Pin_Panel;
                                                // Common fields for the packed node are read from
                                                // source index nodo and written at slot libero;
                                                // NetWorkIASPrg and NodeCfg are not among them,
                                                // unlike the branch for nodes with an address in
                                                // range.
                                                SP_RAM.LanCluster[clusterDest].NetworkPrg[libero] = RamSorgente.LanCluster[i].NetworkPrg[nodo];
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero] = RamSorgente.LanCluster[i].CanaleNodo[nodo];
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero] = RamSorgente.LanCluster[i].CanaleNodo[nodo];
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].IPAddress = RamSorgente.LanCluster[i].CanaleNodo[nodo].IPAddress;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].hornetGateway = RamSorgente.LanCluster[i].CanaleNodo[nodo].hornetGateway;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].FirmwareVer = RamSorgente.LanCluster[i].CanaleNodo[nodo].FirmwareVer;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].SerialeLocale.NumPorta = RamSorgente.LanCluster[i].CanaleNodo[nodo].SerialeLocale.NumPorta;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].SerialeLocale = RamSorgente.LanCluster[i].CanaleNodo[nodo].SerialeLocale;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodo[libero].TipoComm = RamSorgente.LanCluster[i].CanaleNodo[nodo].TipoComm;

                                                SP_RAM.LanCluster[clusterDest].Nodo[libero].FPAM_present = RamSorgente.LanCluster[i].Nodo[nodo].FPAM_present;
                                                SP_RAM.LanCluster[clusterDest].Nodo[libero].FPMCPU_present = RamSorgente.LanCluster[i].Nodo[nodo].FPMCPU_present;
                                                if (RamSorgente.LanCluster[i].Nodo[nodo].MODELLO == "")
                                                    SP_RAM.LanCluster[clusterDest].Nodo[libero].FPAM_present = false;

                                                // Same on-demand creation of the IAS channel object
                                                // as for nodes kept at their own index.
                                                if (SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero] == null)
                                                {
                                                    SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero] = new AnchiseSerialTcpSetting();
                                                    SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].SerialeLocale = default(AnchiseSerialTcpSetting.Locale);
                                                }

                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].IPAddress = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].IPAddress;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].hornetGateway = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].hornetGateway;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].FirmwareVer = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].FirmwareVer;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].SerialeLocale.NumPorta = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].SerialeLocale.NumPorta;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].SerialeLocale = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].SerialeLocale;
                                                SP_RAM.LanCluster[clusterDest].CanaleNodoIAS[libero].TipoComm = RamSorgente.LanCluster[i].CanaleNodoIAS[nodo].TipoComm;
                                                SP_RAM.LanCluster[clusterDest].IsRepeater = RamSorgente.LanCluster[i].IsRepeater;

                                                // The break after this stops at the first usable
                                                // slot. If no slot from 1 to 48 qualifies, the node
                                                // is not copied and stays present in the source, but
                                                // its cluster is marked absent below, so the
                                                // promotion loop skips it.
                                                RamSorgente.LanCluster[i].Nodo[nodo].IsPresente = false; // faccio l'accodamento di stazioni di campo aggiornate
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Marking the whole source cluster absent removes it from the
                            // promotion loop; only clusters that got a destination reach this
                            // line.
                            RamSorgente.LanCluster[i].IsPresente = false; // faccio l'accodamento dei cluster
                        }
                    }
                }

                // loop per Cluster successivo per address non ancora inserito
                for (byte cl = start; cl < stop; cl ++)
                {
                    // Picks the IAS channel index of each placed cluster in the block: the scan
                    // over nodes 1..48 stops at the first present PRAESIDIA-ULTRA node and stores
                    // its index, and if there is none the index copied from the source stays.
                    // Example: present nodes 2 (PRAESIDIA) and 5 (PRAESIDIA-ULTRA) give index 5.
                    // Node 0 is never chosen.
                    if (SP_RAM.LanCluster[cl].IsPresente)
                    {
                        for (byte n = 1; n < 49; n ++)
                        {
                            if (SP_RAM.LanCluster[cl].Nodo[n].IsPresente)
                            {
                                // The empty branch only skips the current IAS node when it has
                                // another model and lets the scan go on; it changes nothing.
                                if (SP_RAM.LanCluster[cl].Nodo[n].MODELLO != "PRAESIDIA-ULTRA" && SP_RAM.LanCluster[cl].indexCanaleNodoIAS == n)
                                {
                                }
                                else
                                {
                                    if (SP_RAM.LanCluster[cl].Nodo[n].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        SP_RAM.LanCluster[cl].indexCanaleNodoIAS = n;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // promuovo al cluster i nodi delle stazioni di bordo solo in fine di tutto av accodare le stazioni trovate dopo
                for (byte clSorg = start; clSorg < stop; clSorg ++)
                {
                    // Only source clusters that got no destination are still present here. Each is
                    // appended to an absent cluster in start..stop after the placed ones, and
                    // keeps the IAS channel index from the source because the IAS index pass has
                    // already run.
                    if (RamSorgente.LanCluster[clSorg].IsPresente)
                    {
                        // The free-slot search is limited to the block, unlike the 0..19 search
                        // used for clusters with a destination.
                        for (byte k = start; k < stop; k ++)
                        {
                            if (!SP_RAM.LanCluster[k].IsPresente)
                            {
                                clusterLibero = k;
                                break;
                            }
                        }

                        // The slot is claimed before its nodes are copied, so the next source
                        // cluster's search skips it.
                        SP_RAM.LanCluster[clusterLibero].IsPresente = true;
                        SP_RAM.LanCluster[clusterLibero].WarningCluster = RamSorgente.LanCluster[clSorg].WarningCluster;
                        SP_RAM.LanCluster[clusterLibero].IsRepeater = RamSorgente.LanCluster[clSorg].IsRepeater;
                        SP_RAM.LanCluster[clusterLibero].Label = RamSorgente.LanCluster[clSorg].Label;
                        SP_RAM.LanCluster[clusterLibero].indexCanaleNodo = RamSorgente.LanCluster[clSorg].indexCanaleNodo;
                        SP_RAM.LanCluster[clusterLibero].indexCanaleNodoIAS = RamSorgente.LanCluster[clSorg].indexCanaleNodoIAS;

                        for (byte nodo = 0; nodo < 49; nodo ++)
                        {
                            if (RamSorgente.LanCluster[clSorg].Nodo[nodo].IsPresente)
                            {
                                // Each node is copied under its own try; an exception drops only
                                // that node, which then stays present in the source, and the loop
                                // goes on with the next node.
                                try
                                {
                                    // inserisco una stazione del cluster trovato
                                    int nodoAddress = 0;
                                    // A node keeps its index when that slot is free in the
                                    // destination; otherwise it takes the first free slot from 1,
                                    // and if none is free nodoAddress stays 0 and slot 0 is
                                    // written over. Example: source node 3, with slot 3 taken and
                                    // slot 1 free, goes to slot 1.
                                    if (!SP_RAM.LanCluster[clusterLibero].Nodo[nodo].IsPresente)
                                    {
                                        nodoAddress = nodo;
                                    }
                                    else
                                    {
                                        for (byte k = 1; k < 49; k ++)
                                        {
                                            if (!SP_RAM.LanCluster[clusterLibero].Nodo[k].IsPresente)
                                            {
                                                nodoAddress = k;
                                                break;
                                            }
                                        }
                                    }

                                    // Same two modes as above: full mode initializes with
                                    // PRAESIDIA and then copies the whole node, while central-only
                                    // mode initializes only slots that held no node before the
                                    // call.
                                    if (!SoloCentraliPresenti)
                                    {
                                        AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress], _DatiGlobali, "PRAESIDIA");

                                        // COPIA STRUTTURA NODO DI CAMPO IN DS RAM
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress] = RamSorgente.LanCluster[clSorg].Nodo[nodo];
                                    }
                                    else
                                    {
                                        SP_RAM.LanCluster[clusterLibero].IsRepeater = RamSorgente.LanCluster[clSorg].IsRepeater;

                                        // INIZIALIZZO TUTTI NODI CON ADDRESS 0
                                        if (!hornNodoPresent[clusterLibero, nodoAddress])
                                        {
                                            AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress], _DatiGlobali, "PRAESIDIA");
                                        }

                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].MODELLO = RamSorgente.LanCluster[clSorg].Nodo[nodo].MODELLO;
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].Hornet = RamSorgente.LanCluster[clSorg].Nodo[nodo].Hornet;
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].Panel = RamSorgente.LanCluster[clSorg].Nodo[nodo].Panel;
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].IsPresente = true;

                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].FPAM_present = RamSorgente.LanCluster[clSorg].Nodo[nodo].FPAM_present;
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].FPMCPU_present = RamSorgente.LanCluster[clSorg].Nodo[nodo].FPMCPU_present;
                                    }

                                    // elementi comuni
                                    SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].Pin_Panel = RamSorgente.LanCluster[clSorg].Nodo[nodo].Pin_Panel;
                                    // Common fields, including NodeCfg, are copied in both modes.
                                    SP_RAM.LanCluster[clusterLibero].NetworkPrg[nodoAddress] = RamSorgente.LanCluster[clSorg].NetworkPrg[nodo];
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress] = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo];
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].IPAddress = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].IPAddress;
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].hornetGateway = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].hornetGateway;
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].FirmwareVer = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].FirmwareVer;
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].SerialeLocale.NumPorta = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].SerialeLocale.NumPorta;
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].SerialeLocale = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].SerialeLocale;
                                    SP_RAM.LanCluster[clusterLibero].CanaleNodo[nodoAddress].TipoComm = RamSorgente.LanCluster[clSorg].CanaleNodo[nodo].TipoComm;
                                    SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].NodeCfg = RamSorgente.LanCluster[clSorg].Nodo[nodo].NodeCfg;

                                    // IAS panel, network and channel settings are copied only for
                                    // PRAESIDIA-ULTRA nodes. The IAS channel object is created
                                    // when it is missing.
                                    if (SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        if (SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress] == null)
                                        {
                                            SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress] = new AnchiseSerialTcpSetting();
                                            SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].SerialeLocale = default(AnchiseSerialTcpSetting.Locale);
                                        }
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].PanelFPAMIAS = RamSorgente.LanCluster[clSorg].Nodo[nodo].PanelFPAMIAS;
                                        SP_RAM.LanCluster[clusterLibero].Nodo[nodoAddress].NetWorkIASPrg = RamSorgente.LanCluster[clSorg].Nodo[nodo].NetWorkIASPrg;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].IPAddress = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].IPAddress;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].hornetGateway = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].hornetGateway;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].FirmwareVer = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].FirmwareVer;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].SerialeLocale.NumPorta = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].SerialeLocale.NumPorta;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].SerialeLocale = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].SerialeLocale;
                                        SP_RAM.LanCluster[clusterLibero].CanaleNodoIAS[nodoAddress].TipoComm = RamSorgente.LanCluster[clSorg].CanaleNodoIAS[nodo].TipoComm;
                                    }

                                    // Marks the node consumed; reached only when nothing above
                                    // threw.
                                    RamSorgente.LanCluster[clSorg].Nodo[nodo].IsPresente = false;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }

                // Final pass over all 20 clusters, not just the block: every present node with an
                // empty model has FPAM_present cleared, and every present node gets the current
                // user's panel PIN, replacing the Pin_Panel values copied from the source earlier.
                for (int cl = 0; cl < 20; cl ++)
                {
                    if (SP_RAM.LanCluster[cl].IsPresente)
                    {
                        for (int n = 0; n < 49; n ++)
                        {
                            if (SP_RAM.LanCluster[cl].Nodo[n].IsPresente)
                            {
                                if (SP_RAM.LanCluster[cl].Nodo[n].MODELLO == "")
                                    SP_RAM.LanCluster[cl].Nodo[n].FPAM_present = false;
                                SP_RAM.LanCluster[cl].Nodo[n].Pin_Panel = SP_RAM.CurrentUser.Pin_Panel;
                            }
                        }
                    }
                }

                // Forces a full garbage collection and waits for pending finalizers before
                // returning, so the call blocks for that time.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The message carries only the exception text behind a fixed prefix; the error is
                // not rethrown.
                System.Windows.Forms.MessageBox.Show("riordinaStruct " + ex.Message);
            }
        }
    }
}
