/*
 * Helpers that build the cluster layout of a global RAM image, which has 20 LanCluster slots.
 * PopolaNetwork places a panel's network program in a cluster slot. ListaGatewayPunto3 collects
 * the cluster entries seen by gateway panels into a list. leggiNuoviCluster drops from such a list
 * every entry whose IP already belongs to a gateway in a RAM image, and may fill in empty gateway
 * IPs while it does. The two Hornet methods set node addresses as index plus one from the
 * PanelConfig bitmask held by node 0 of a cluster.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using NLog;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region METODI DI SUPPORTO PER CREARE CLUSTER
        //####################################################
        //
        //metodi di supporto per il metodo di sopra
        /// <summary>
        /// Ritorna l'indice del cluster in cui inserire la centrale leggendolo da LanCluster[i].NetworkPrg[0].MyCluster  
        /// </summary>
        /// <param name="RamSorgente"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="SP_RAM"></param>
        /// <returns></returns>
        private byte PopolaNetwork(AnchiseGeneral.Tag_RAM_Globale RamSorgente, int Cluster, int Panel, ref AnchiseGeneral.Tag_RAM_Globale SP_RAM)
        {
            byte ritorno = 0;

            //Padre
            int indicepadre = Convert.ToInt32(RamSorgente.LanCluster[Cluster].NetworkPrg[Panel].MyCluster - 1);
            
            // A MyCluster of 0 would give -1. That case, and slot 0 itself, both resolve to slot
            // 0.
            if (indicepadre <= 0)
                indicepadre =0;

            // The preferred slot is free, so the panel's program goes into that slot's
            // NetworkPrg[0] and the slot is marked as taken.
            if (SP_RAM.LanCluster[indicepadre].IsPresente != true)
            {
                SP_RAM.LanCluster[indicepadre].IsPresente = true;
                SP_RAM.LanCluster[indicepadre].NetworkPrg[0] = RamSorgente.LanCluster[Cluster].NetworkPrg[Panel];
                ritorno = Convert.ToByte(indicepadre);
            }
            else
            {
                // The preferred slot is taken, so the search moves up to the first free slot from
                // there. For example, with slot 2 taken and slot 3 free, MyCluster 3 lands in slot
                // 3. The search never wraps below the preferred slot.
                for (byte ii = Convert.ToByte(indicepadre); ii < 20; ii++)
                {
                    if (SP_RAM.LanCluster[ii].IsPresente != true)
                    {
                        SP_RAM.LanCluster[ii].IsPresente = true;
                        SP_RAM.LanCluster[ii].NetworkPrg[0] = RamSorgente.LanCluster[Cluster].NetworkPrg[Panel];
                        ritorno = ii;
                        break;
                    }
                }
            }
            // If every slot from the preferred one to 19 is taken, nothing is written and the
            // method returns 0, the same value as a real placement in slot 0.
            return ritorno;
        }

        /// <summary>
        /// Legge le centrali indicate come gateway e accoda all'elenco tutte le altre centrali presenti sulla rete nella label
        /// </summary>
        /// <param name="Ramlocale"></param>
        /// <param name="listnet"></param>
        /// <returns></returns>
        private byte ListaGatewayPunto3(AnchiseGeneral.Tag_RAM_Globale Ramlocale, ref List<AnchiseGeneral.T_ClusterPrg> listnet)
        {
            // The returned byte is always 0; the result is the entries appended to listnet.
            byte ritorno = 0;

            for (byte _i = 0; _i < 20; _i++)
            {
                if (Ramlocale.LanCluster[_i].IsPresente == true)
                {
                    for (byte ii = 0; ii < 20; ii++)
                    {
                        if (Ramlocale.LanCluster[_i].Nodo[ii].IsPresente == true)
                        {
                            // Only the first present gateway node of each cluster is read, because
                            // the break after the kk loop leaves the node loop.
                            if (Ramlocale.LanCluster[_i].NetworkPrg[ii].HornetGateway == 1)
                            { 
                                //se il panel è un gateway aggiunge alla lista l'IP del cluster 
                                //(se nella centrale è indicato in modo errato l'indirizzo di una centrale gateway che non ha ip anch'esso errato esce)
                                for (byte kk = 0; kk < 20; kk++)
                                {
                                    // An entry with a non-zero IP is copied with its cluster slot
                                    // index in IndexOfStruttura. Entries with a zero IP are not
                                    // dropped, since they can still be added through the fallback
                                    // below.
                                    if (Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].IP != 0)
                                    {
                                        //non mi aggiunge i panel che ha nel cluster presente che sono da spostare
                                        AnchiseGeneral.T_ClusterPrg _clu;
                                        _clu = new AnchiseGeneral.T_ClusterPrg();
                                        _clu.IP = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].IP;
                                        _clu.Label = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Label;
                                        _clu.Port = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Port;
                                        _clu.RepeaterOf.Cluster = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].RepeaterOf.Cluster;
                                        _clu.RepeaterOf.Panels = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].RepeaterOf.Panels;
                                        // Panels gets a fresh array filled element by element, so
                                        // later edits to the listed panels do not touch Ramlocale.
                                        _clu.Panels = new byte[Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels.Length];
                                        _clu.IndexOfStruttura = _i;
                                        for (byte jj = 0; jj < Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels.Length; jj++)
                                            _clu.Panels[jj] = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels[jj];

                                        listnet.Add(_clu);
                                    }
                                    else
                                    {
                                        //aggiunge quelli presenti sul ram locale che non sono stati letti dalla configurazione
                                        if(Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].IP == 0)
                                        {
                                            //se ho il canale IP allora posso creare il canale
                                            if (Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress != null)
                                            {
                                                if (Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress != "")
                                                {
                                                    // The gateway's own channel address is compared with
                                                    // this instance's _myCanale.IPAddress, so the local
                                                    // panel is never listed as a remote gateway.
                                                    if (_myCanale.IPAddress != Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress)  //la gateway non può essere sé stessa
                                                    {
                                                        // The broadcast address and the all-zero address are
                                                        // not usable channel addresses, so they are
                                                        // rejected.
                                                        if (Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress != "255.255.255.255" && Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress != "0.0.0.0")
                                                        {
                                                            AnchiseGeneral.T_ClusterPrg _clu;
                                                            _clu = new AnchiseGeneral.T_ClusterPrg();
                                                            _clu.IndexOfStruttura = _i;
                                                            _clu.IP = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].IP;
                                                            _clu.Label = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Label;
                                                            _clu.Port = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Port;
                                                            _clu.RepeaterOf.Cluster = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].RepeaterOf.Cluster;
                                                            _clu.RepeaterOf.Panels = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].RepeaterOf.Panels;
                                                            _clu.Panels = new byte[Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels.Length];
                                                            _clu.IndexOfStruttura = _i;
                                                            for (byte jj = 0; jj < Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels.Length; jj++)
                                                                _clu.Panels[jj] = Ramlocale.LanCluster[_i].NetworkPrg[ii].ClusterPrg[kk].Panels[jj];

                                                            int IP = 0;
                                                            // The entry's own IP is 0, so the address is
                                                            // replaced with the integer form of the gateway
                                                            // node's channel IP.
                                                            AnchiseFunction.IpToInt(ref IP, Ramlocale.LanCluster[_i].CanaleNodo[ii].IPAddress);
                                                            _clu.IP = IP;


                                                            listnet.Add(_clu);
                                                            // At most one fallback entry is added per gateway.
                                                            // The first zero-IP slot that qualifies also ends
                                                            // the scan of the remaining ClusterPrg entries.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return ritorno;
        }

        /// <summary>
        /// Scrive un nuovo cluster per ogni centrale aggiunta a uno già esistente
        /// </summary>
        /// <param name="Ramlocale"></param>
        /// <param name="listnet"></param>
        /// <returns></returns>
        private byte leggiNuoviCluster(ref AnchiseGeneral.Tag_RAM_Globale Ramlocale, ref List<AnchiseGeneral.T_ClusterPrg> listnet)
        {
            // Entries that survive the filter are collected here, and the caller's list reference
            // is replaced at the end. Ramlocale is passed by ref because gateway MyIP values may
            // be written into it.
            List<AnchiseGeneral.T_ClusterPrg> listnetmodificata = new List<AnchiseGeneral.T_ClusterPrg>();
            byte ritorno = 0;
            foreach (AnchiseGeneral.T_ClusterPrg _net in listnet)
            {
                bool NuovaGateWay = false;
                for (byte index = 0; index < 20; index++)
                {
                    if (Ramlocale.LanCluster[index].IsPresente == true)
                    {
                        for (byte jj = 0; jj < 20; jj++)
                        {
                            if (Ramlocale.LanCluster[index].Nodo[jj].IsPresente == true)
                            {
                                //se il panel è gateway aggingo l'IP del cluster come possibile struttura dove inserire la lista
                                if (Ramlocale.LanCluster[index].NetworkPrg[jj].HornetGateway == 1)//se è una centrale gateway
                                {
                                    string _ip = "";
                                    AnchiseFunction.IntToIp(Ramlocale.LanCluster[index].NetworkPrg[jj].MyIP, ref _ip);
                                    string _ipnewcentrale = "";
                                    AnchiseFunction.IntToIp(_net.IP, ref _ipnewcentrale);
                                    // A gateway with no MyIP takes the channel IP of the first
                                    // present node whose IPAddress is not empty. That value is
                                    // stored back in Ramlocale and used for this comparison and
                                    // for every later entry in the list.
                                    if (Ramlocale.LanCluster[index].NetworkPrg[jj].MyIP == 0)
                                    {
                                        for (int canalenodo = 0; canalenodo < 49; canalenodo++)
                                        {
                                            if (Ramlocale.LanCluster[index].Nodo[canalenodo].IsPresente)
                                            {
                                                if (Ramlocale.LanCluster[index].CanaleNodo[canalenodo].IPAddress != "")
                                                {
                                                    AnchiseFunction.IpToInt(ref Ramlocale.LanCluster[index].NetworkPrg[jj].MyIP, Ramlocale.LanCluster[index].CanaleNodo[canalenodo].IPAddress);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // An entry whose IP equals a gateway's MyIP describes a
                                    // gateway already present in Ramlocale, so the search for this
                                    // entry stops.
                                    if (_net.IP == Ramlocale.LanCluster[index].NetworkPrg[jj].MyIP)
                                    {
                                        NuovaGateWay = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (NuovaGateWay)
                            break;
                    }
                    if (NuovaGateWay)
                        break;
                }
                // Only entries that match no gateway are kept, and they keep their original order.
                if (!NuovaGateWay)
                {
                    AnchiseGeneral.T_ClusterPrg _copia = _net;
                    listnetmodificata.Add(_net);
                }
            }
            // The reference passed in now points to the new, filtered list. The old list object is
            // left unchanged.
            listnet = listnetmodificata;
            return ritorno;
        }


        #endregion

        #region METODI PER CREARE I CLUSTER
        /// <summary>
        /// Assegna l'address all'Hornet Bus, passando un cluster sul quale cercare quali Hornet Bus sono presenti.
        /// Gli Hornet Bus sono N in un cluster.
        /// 
        /// Data la posizione dell'hornet bus e letto nell'eeprom se è bifrequenza o no si calcola l'indirizzo per gli hornet bus 
        /// </summary>
        /// <param name="_RamLocale"></param>
        /// <param name="indice"></param>
        /// <param name="cluster"></param>
        private void AssegnaHornetAddress2(ref AnchiseGeneral.Tag_RAM_Globale _RamLocale, byte indice, byte cluster)
        {
            byte byteinteresse = 0;
            // The node index selects a byte of PanelConfig and a bit within it. For example,
            // indice 10 gives byte 1 and bit 2.
            byteinteresse = Convert.ToByte(indice / 8);

            //padre
            if (AnchiseFunction.IsBitSet(_RamLocale.LanCluster[cluster].Nodo[0].Hornet.PanelConfig[byteinteresse], Convert.ToByte(indice - byteinteresse * 8)))
            {
                // The address is one more than the node index, so node 10 gets address 11. A
                // cleared bit leaves the address unchanged, and IsPresente is not modified.
                _RamLocale.LanCluster[cluster].Nodo[indice].Hornet.Address = Convert.ToByte((indice + 1));
            }
        }
        private void AssegnaHornetAddress(ref AnchiseGeneral.Tag_RAM_Globale _RamLocale, byte indice, byte cluster)
        {
            byte byteinteresse = 0;
            // This method scans every node from 1 to 48 instead of using the indice argument. Node
            // 0, which holds the bitmask, is never changed here.
            for (byte indexHornet = 1; indexHornet < 49; indexHornet++)
            {

                // Each node index maps to bit index%8 of byte index/8. For example, node 17 reads
                // byte 2, bit 1.
                byteinteresse = Convert.ToByte(indexHornet / 8);
                //padre
                if (AnchiseFunction.IsBitSet(_RamLocale.LanCluster[cluster].Nodo[0].Hornet.PanelConfig[byteinteresse], Convert.ToByte(indexHornet - byteinteresse * 8)))
                {
                    // A set bit marks the node present and gives it the address index plus one. A
                    // cleared bit leaves the node's existing flags and address as they were.
                    _RamLocale.LanCluster[cluster].Nodo[indexHornet].IsPresente = true;
                    _RamLocale.LanCluster[cluster].Nodo[indexHornet].Hornet.Address = Convert.ToByte((indexHornet + 1));
                }
            }
        }

        #endregion
    }

}
