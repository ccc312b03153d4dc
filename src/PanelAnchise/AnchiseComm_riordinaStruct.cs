/*
 * Rebuilds the cluster and node table SP_RAM from the source table RamSorgente, moving each
 * cluster and node into a slot of the target. riordinaStruct clears presence flags in the chosen
 * cluster range. It first places each source cluster at the slot its nodes program as MyCluster,
 * falling back to a free slot, then puts clusters with no usable MyCluster in the first free slot
 * of the range. Source presence flags are cleared as entries are placed, and at the end the
 * current user's panel PIN is stamped on every present node. copiaStruct instead wipes every node
 * slot and places nodes by their Hornet address. AggiornaLabelCluster renames a cluster inside
 * every present node's network program.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;


namespace PanelAnchise
{
    using static PanelAnchise.AnchiseGeneral;
    public partial class AnchiseComm
    {
        /// <summary>
        /// Only clusters start to stop-1 are cleared and read from RamSorgente, but a target slot
        /// anywhere in 0..19 can be chosen when the programmed one is taken or out of range. With
        /// SoloCentraliPresenti true, a slot that was present before keeps its own data, and only
        /// model, Hornet data, panel and presence come from the source. With it false, each placed
        /// node is replaced by the source node. Within the call, a source presence flag means "not
        /// yet placed".
        /// </summary>
        public void riordinaStruct(Tag_RAM_Globale RamSorgente, ref Tag_RAM_Globale SP_RAM, byte start, byte stop, bool SoloCentraliPresenti)
        {
            try
            {
                int APP_CLUSTER = 0;
                int APP_NODE = 0;
                // nodeFT records which target cluster and node slots were present before the wipe
                // below, so the SoloCentraliPresenti path can keep their data instead of
                // reinitializing them. Slot 0 of a cluster is also marked when the cluster itself
                // was present. Only clusters in start..stop are recorded.
                bool[,] nodeFT = new bool[20, 49];
                for (byte AppCluster = start; AppCluster < stop; AppCluster++)
                {
                    if (SP_RAM.LanCluster[AppCluster].IsPresente)
                        nodeFT[AppCluster, 0] = true;
                    for (byte AppNode = 0; AppNode < 49; AppNode++)
                    {
                        if (SP_RAM.LanCluster[AppCluster].Nodo[AppNode].IsPresente) nodeFT[AppCluster, AppNode] = true;
                        // Only the presence and repeater flags are cleared; node contents stay in
                        // place so the SoloCentraliPresenti path can reuse them.
                        SP_RAM.LanCluster[AppCluster].Nodo[AppNode].IsPresente = false;
                    }
                    SP_RAM.LanCluster[AppCluster].IsPresente = false;
                    SP_RAM.LanCluster[AppCluster].IsRepeater = false;
                }
                SP_RAM.TimeOutIP = RamSorgente.TimeOutIP;
                SP_RAM.TimeOUTSeriale = RamSorgente.TimeOUTSeriale;
                // First placement pass. MyCluster is one-based, so a source cluster whose node has
                // MyCluster 3 goes to slot 2.
                for (byte n_clusterSP = start; n_clusterSP < stop; n_clusterSP++)
                {
                    if (RamSorgente.LanCluster[n_clusterSP].IsPresente)
                    {
                        // nodouse is the target slot for this source cluster and stays -1 until
                        // one is found. nomaster turns true once a node qualifying for the search
                        // has been seen.
                        int nodouse = -1;
                        bool nomaster = false;
                        // Gateway nodes (HornetGateway == 1) are consulted first. The first one
                        // with MyCluster above 0 decides the slot.
                        for (byte AppNode = 0; AppNode < 49; AppNode++)
                        {
                            if (RamSorgente.LanCluster[n_clusterSP].Nodo[AppNode].IsPresente)
                            {
                                if (RamSorgente.LanCluster[n_clusterSP].Nodo[AppNode].IsPresente)
                                {
                                    if (RamSorgente.LanCluster[n_clusterSP].NetworkPrg[AppNode].HornetGateway == 1)
                                    {
                                        nomaster = true;
                                        if (RamSorgente.LanCluster[n_clusterSP].NetworkPrg[AppNode].MyCluster > 0)
                                        {
                                            nodouse = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[AppNode].MyCluster - 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Any present node's MyCluster is tried only when no gateway node was seen
                        // at all. If gateway nodes exist but none has MyCluster above 0, nodouse
                        // stays -1 and the cluster is left for the leftover pass after this loop.
                        if (nodouse < 0)
                        {
                            if (!nomaster)
                            {
                                for (byte AppNode = 0; AppNode < 49; AppNode++)
                                {
                                    if (RamSorgente.LanCluster[n_clusterSP].Nodo[AppNode].IsPresente)
                                    {
                                        if (RamSorgente.LanCluster[n_clusterSP].Nodo[AppNode].IsPresente)
                                        {
                                            nomaster = true;
                                            if (RamSorgente.LanCluster[n_clusterSP].NetworkPrg[AppNode].MyCluster > 0)
                                            {
                                                nodouse = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[AppNode].MyCluster - 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (nodouse >= 0)
                        {
                            // A MyCluster above 20 gives a slot beyond the table, so the first
                            // free slot among 0..19 is taken instead.
                            if (nodouse >= 20)
                            {
                                for (byte APP_CLUSTER2 = 0; APP_CLUSTER2 < 20; APP_CLUSTER2++)
                                {
                                    if (!SP_RAM.LanCluster[APP_CLUSTER2].IsPresente)
                                    {
                                        nodouse = APP_CLUSTER2;
                                        break;
                                    }
                                }
                            }
                            // A slot already filled earlier in this pass is not overwritten; the
                            // first free slot in 0..19 is used instead. So two source clusters
                            // programmed with the same MyCluster end up in different slots.
                            if (SP_RAM.LanCluster[nodouse].IsPresente)
                            {
                                for (byte APP_CLUSTER2 = 0; APP_CLUSTER2 < 20; APP_CLUSTER2++)
                                {
                                    if (!SP_RAM.LanCluster[APP_CLUSTER2].IsPresente)
                                    {
                                        nodouse = APP_CLUSTER2;
                                        break;
                                    }
                                }
                            }
                            // Cluster-level data is copied before the nodes; the label may still
                            // be replaced by the program entry below.
                            SP_RAM.LanCluster[nodouse].IsPresente = true;
                            SP_RAM.LanCluster[nodouse].indexCanaleNodo = RamSorgente.LanCluster[n_clusterSP].indexCanaleNodo;
                            SP_RAM.LanCluster[nodouse].indexCanaleNodoIAS = RamSorgente.LanCluster[n_clusterSP].indexCanaleNodoIAS;
                            SP_RAM.LanCluster[nodouse].Label = RamSorgente.LanCluster[n_clusterSP].Label;
                            SP_RAM.LanCluster[nodouse].WarningCluster = RamSorgente.LanCluster[n_clusterSP].WarningCluster;
                            SP_RAM.LanCluster[nodouse].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                            SP_RAM.LanCluster[nodouse].Label = RamSorgente.LanCluster[n_clusterSP].Label;
                            // APP_NODE is the first present source node, or 0 if none is present.
                            // Its network program's entry for the target slot supplies the cluster
                            // label when that entry is not null.
                            APP_NODE = 0;
                            for (byte AppNode = 0; AppNode < 49; AppNode++)
                            {
                                if (RamSorgente.LanCluster[n_clusterSP].Nodo[AppNode].IsPresente)
                                {
                                    APP_NODE = AppNode;
                                    break;
                                }
                            }
                            if (RamSorgente.LanCluster[n_clusterSP].NetworkPrg[APP_NODE].ClusterPrg[nodouse].Label != null)
                                SP_RAM.LanCluster[nodouse].Label = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[APP_NODE].ClusterPrg[nodouse].Label;
                            // Each placed source node is marked absent, so the leftover pass does
                            // not place it again.
                            for (byte n_node = 0; n_node < 49; n_node++)
                            {
                                if (RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente)
                                {
                                    // A node whose Hornet address lies within 0..48 keeps its own
                                    // index n_node in the target cluster. Here the address only
                                    // gates this branch and is not used as the index, unlike in
                                    // copiaStruct.
                                    if ((RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address >= 0) && (RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address < 49))
                                    {
                                        // Full copy: the slot is reinitialized, then the whole
                                        // source node is written over it.
                                        if (!SoloCentraliPresenti)
                                        {
                                            AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[nodouse].Nodo[n_node], _DatiGlobali, "PRAESIDIA");
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node] = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node];
                                        }
                                        else
                                        {
                                            SP_RAM.LanCluster[nodouse].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                                            // Partial copy: a slot that was present before the
                                            // wipe keeps its other data, and a slot that was not
                                            // is initialized first. Then only model, Hornet data,
                                            // panel and presence are taken from the source.
                                            if (!nodeFT[nodouse, n_node])
                                            {
                                                AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[nodouse].Nodo[n_node], _DatiGlobali, "PRAESIDIA");
                                            }
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node].MODELLO = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].MODELLO;
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node].Hornet = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet;
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node].Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Panel;
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node].IsPresente = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente;
                                        }
                                        // PIN, network program and channel settings are copied in
                                        // both modes. The PIN is overwritten again at the end of
                                        // the method.
                                        SP_RAM.LanCluster[nodouse].Nodo[n_node].Pin_Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Pin_Panel;
                                        SP_RAM.LanCluster[nodouse].NetworkPrg[n_node] = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[n_node];
                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].IPAddress = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].IPAddress;
                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].hornetGateway = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].hornetGateway;
                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].FirmwareVer = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].FirmwareVer;

                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].SerialeLocale.NumPorta = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale.NumPorta;
                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].SerialeLocale = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale;

                                        SP_RAM.LanCluster[nodouse].CanaleNodo[n_node].TipoComm = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].TipoComm;
                                        if (!SoloCentraliPresenti)
                                        {
                                            SP_RAM.LanCluster[nodouse].Nodo[n_node] = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node];
                                        }
                                        // NodeCfg follows the source in both modes, even where
                                        // partial copy kept the old node data.
                                        SP_RAM.LanCluster[nodouse].Nodo[n_node].NodeCfg = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].NodeCfg;
                                        SP_RAM.LanCluster[nodouse].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;

                                        RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente = false;
                                    }
                                    else
                                    {
                                        // A node with an address outside 0..48 goes to the first
                                        // free index from 1 to 48 in the target cluster; index 0
                                        // is never chosen here. If none is free, the node is not
                                        // copied. Because the source cluster is marked absent
                                        // below, the leftover pass does not place it either.
                                        for (byte n_node2 = 1; n_node2 < 49; n_node2++)
                                        {
                                            if (!SP_RAM.LanCluster[nodouse].Nodo[n_node2].IsPresente)
                                            {
                                                if (!SoloCentraliPresenti)
                                                {
                                                    AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[nodouse].Nodo[n_node2], _DatiGlobali, "PRAESIDIA");
                                                    SP_RAM.LanCluster[nodouse].Nodo[n_node2] = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node];
                                                }
                                                else
                                                {
                                                    SP_RAM.LanCluster[nodouse].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                                                    // Same partial-copy rule as above, but nodeFT is
                                                    // checked at the new index n_node2, and presence is
                                                    // set to true outright.
                                                    if (!nodeFT[nodouse, n_node2])
                                                    {
                                                        AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[nodouse].Nodo[n_node2], _DatiGlobali, "PRAESIDIA");
                                                    }
                                                    SP_RAM.LanCluster[nodouse].Nodo[n_node2].MODELLO = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].MODELLO;
                                                    SP_RAM.LanCluster[nodouse].Nodo[n_node2].Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Panel;
                                                    SP_RAM.LanCluster[nodouse].Nodo[n_node2].Hornet = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet;
                                                    SP_RAM.LanCluster[nodouse].Nodo[n_node2].IsPresente = true;
                                                }
                                                // Program, channel and PIN data are read from source
                                                // index n_node but stored at target index n_node2.
                                                SP_RAM.LanCluster[nodouse].Nodo[n_node2].Pin_Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Pin_Panel;
                                                SP_RAM.LanCluster[nodouse].NetworkPrg[n_node2] = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[n_node];
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].IPAddress = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].IPAddress;
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].hornetGateway = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].hornetGateway;
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].FirmwareVer = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].FirmwareVer;

                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].SerialeLocale.NumPorta = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale.NumPorta;
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].SerialeLocale = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale;
                                                SP_RAM.LanCluster[nodouse].CanaleNodo[n_node2].TipoComm = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].TipoComm;
                                                SP_RAM.LanCluster[nodouse].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                                                RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente = false;
                                                // Stops at the first free index so the node is
                                                // written only once.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The cluster is marked placed even if some of its nodes found no
                            // slot. The leftover pass therefore handles only clusters whose
                            // nodouse stayed below 0.
                            RamSorgente.LanCluster[n_clusterSP].IsPresente = false;
                        }
                    }
                }

                // Leftover pass: each remaining source cluster goes to the first free slot within
                // start..stop, not 0..19, taking its label, warning, repeater flag and channel
                // indexes.
                for (byte n_clusterSP = start; n_clusterSP < stop; n_clusterSP++)
                {
                    if (RamSorgente.LanCluster[n_clusterSP].IsPresente)
                    {
                        for (byte n_cluster = start; n_cluster < stop; n_cluster++)
                        {
                            if (!SP_RAM.LanCluster[n_cluster].IsPresente)
                            {
                                APP_CLUSTER = n_cluster;
                                break;
                            }
                        }
                        SP_RAM.LanCluster[APP_CLUSTER].IsPresente = true;
                        SP_RAM.LanCluster[APP_CLUSTER].WarningCluster = RamSorgente.LanCluster[n_clusterSP].WarningCluster;
                        SP_RAM.LanCluster[APP_CLUSTER].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                        SP_RAM.LanCluster[APP_CLUSTER].Label = RamSorgente.LanCluster[n_clusterSP].Label;
                        SP_RAM.LanCluster[APP_CLUSTER].indexCanaleNodo = RamSorgente.LanCluster[n_clusterSP].indexCanaleNodo;
                        SP_RAM.LanCluster[APP_CLUSTER].indexCanaleNodoIAS = RamSorgente.LanCluster[n_clusterSP].indexCanaleNodoIAS;
                        for (byte n_node = 0; n_node < 49; n_node++)
                        {
                            if (RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente)
                            {
                                // A node keeps its own index when that slot is free; otherwise it
                                // takes the first free index from 1 to 48. If none is free,
                                // APP_NODE2 remains 0.
                                int APP_NODE2 = 0;
                                if (!SP_RAM.LanCluster[APP_CLUSTER].Nodo[n_node].IsPresente)
                                {
                                    APP_NODE2 = n_node;
                                }
                                else
                                {
                                    for (byte n_node2 = 1; n_node2 < 49; n_node2++)
                                    {
                                        if (!SP_RAM.LanCluster[APP_CLUSTER].Nodo[n_node2].IsPresente)
                                        {
                                            APP_NODE2 = n_node2;
                                            break;
                                        }
                                    }
                                }
                                // Same full or partial copy rule as the first pass, with nodeFT
                                // checked at the chosen target index.
                                if (!SoloCentraliPresenti)
                                {
                                    AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2], _DatiGlobali, "PRAESIDIA");
                                    SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2] = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node];
                                }
                                else
                                {
                                    SP_RAM.LanCluster[APP_CLUSTER].IsRepeater = RamSorgente.LanCluster[n_clusterSP].IsRepeater;
                                    if (!nodeFT[APP_CLUSTER, APP_NODE2])
                                    {
                                        AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2], _DatiGlobali, "PRAESIDIA");
                                    }
                                    SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2].MODELLO = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].MODELLO;
                                    SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2].Hornet = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet;
                                    SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2].Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Panel;
                                    SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2].IsPresente = true;
                                }
                                SP_RAM.LanCluster[APP_CLUSTER].Nodo[APP_NODE2].Pin_Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Pin_Panel;
                                SP_RAM.LanCluster[APP_CLUSTER].NetworkPrg[APP_NODE2] = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[n_node];

                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].IPAddress = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].IPAddress;
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].hornetGateway = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].hornetGateway;
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].FirmwareVer = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].FirmwareVer;
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].SerialeLocale.NumPorta = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale.NumPorta;
                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].SerialeLocale = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale;

                                SP_RAM.LanCluster[APP_CLUSTER].CanaleNodo[APP_NODE2].TipoComm = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].TipoComm;
                                RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente = false;
                            }
                        }
                    }
                }
                // Every present node in all 20 clusters, not just the reordered range, gets the
                // current user's panel PIN. This replaces the Pin_Panel values copied above.
                for (int n_cluster__ = 0; n_cluster__ < 20; n_cluster__++)
                {
                    if (SP_RAM.LanCluster[n_cluster__].IsPresente)
                    {
                        for (int n_node__ = 0; n_node__ < 49; n_node__++)
                        {
                            if (SP_RAM.LanCluster[n_cluster__].Nodo[n_node__].IsPresente)
                            {
                                SP_RAM.LanCluster[n_cluster__].Nodo[n_node__].Pin_Panel = SP_RAM.CurrentUser.Pin_Panel;
                            }
                        }
                    }
                }
                // Forces a full garbage collection and waits for pending finalizers before
                // returning.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user. Since the method is void, the caller gets no
                // failure signal, and SP_RAM may be left partly reordered.
                MessageBox.Show("riordinaStruct " + ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds all 20 clusters' 49 node slots from RamSorgente by Hornet address. Every slot
        /// is first reinitialized, given the current user's PIN and marked absent. Then each
        /// present source node with address 1..48 is written to index address - 1, so address 5
        /// goes to slot 4. Nodes with address 0 or 49 and above are not copied, and when two nodes
        /// share an address the later one in index order wins. Cluster presence is only set, never
        /// cleared, so clusters absent in the source keep their previous flag.
        /// </summary>
        public void copiaStruct(Tag_RAM_Globale RamSorgente, ref Tag_RAM_Globale SP_RAM)
        {
            for (byte n_clusterp = 0; n_clusterp < 20; n_clusterp++)
            {
                for (byte AppNode = 0; AppNode < 49; AppNode++)
                {
                    AnchiseGeneral.inizailizzaNodo(ref SP_RAM.LanCluster[n_clusterp].Nodo[AppNode], _DatiGlobali, "PRAESIDIA");
                    SP_RAM.LanCluster[n_clusterp].Nodo[AppNode].Pin_Panel = SP_RAM.CurrentUser.Pin_Panel;
                    SP_RAM.LanCluster[n_clusterp].Nodo[AppNode].IsPresente = false;
                }
            }
            for (byte n_clusterSP = 0; n_clusterSP < 20; n_clusterSP++)
            {
                if (RamSorgente.LanCluster[n_clusterSP].IsPresente)
                {
                    SP_RAM.LanCluster[n_clusterSP].IsPresente = true;
                    for (byte n_node = 0; n_node < 49; n_node++)
                    {
                        if (RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].IsPresente)
                        {
                            if ((RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address > 0) && (RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address < 49))
                            {
                                SP_RAM.LanCluster[n_clusterSP].Nodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1] = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node];
                                SP_RAM.LanCluster[n_clusterSP].Nodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].Pin_Panel = RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Pin_Panel;
                                // NetworkPrg and CanaleNodo move with the node to the same
                                // address-derived index, so the node, program and channel tables
                                // stay aligned slot by slot.
                                SP_RAM.LanCluster[n_clusterSP].NetworkPrg[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1] = RamSorgente.LanCluster[n_clusterSP].NetworkPrg[n_node];
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1] = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node];
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].IPAddress = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].IPAddress;
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].hornetGateway = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].hornetGateway;
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].SerialeLocale.NumPorta = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].SerialeLocale.NumPorta;
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].TipoComm = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].TipoComm;
                                SP_RAM.LanCluster[n_clusterSP].CanaleNodo[RamSorgente.LanCluster[n_clusterSP].Nodo[n_node].Hornet.Address - 1].FirmwareVer = RamSorgente.LanCluster[n_clusterSP].CanaleNodo[n_node].FirmwareVer;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets the label of the first ClusterPrg entry whose IP equals IPcurrentClusterName, in
        /// the network program of each present node of each present cluster. Later matching entries
        /// in the same node are left unchanged, and a node with no match is left as it is. Absent
        /// clusters and nodes are skipped.
        /// </summary>
        public void AggiornaLabelCluster(int IPcurrentClusterName, string label, ref Tag_RAM_Globale _Ram_Globale)
        {
            for (int n_cluster = 0; n_cluster < 20; n_cluster++)
            {
                if (_Ram_Globale.LanCluster[n_cluster].IsPresente)
                {
                    for (int n_node = 0; n_node < 49; n_node++)
                    {
                        if (_Ram_Globale.LanCluster[n_cluster].Nodo[n_node].IsPresente)
                        {
                            for (int n_cluster2 = 0; n_cluster2 < 20; n_cluster2++)
                            {
                                if (_Ram_Globale.LanCluster[n_cluster].NetworkPrg[n_node].ClusterPrg[n_cluster2].IP == IPcurrentClusterName)
                                {
                                    _Ram_Globale.LanCluster[n_cluster].NetworkPrg[n_node].ClusterPrg[n_cluster2].Label = label;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
