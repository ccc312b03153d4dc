/*
 * Reads the structure of an installation over its communication channels and rebuilds the global
 * RAM from the replies. LeggiImpianto works on two fresh Tag_RAM_Globale instances. SPRAM_temp
 * receives the raw replies of the read helpers, and SPRAM_Scrittura collects the per-cluster
 * result. The caller's SP_RAM is reached near the end through leggiNuoviCluster and
 * riordinaStruct, both taking it by ref. For each present cluster the method opens the channel,
 * checks the panel signature, reads network and Hornet data, turns the PanelConfig bitmap into
 * present nodes and calls LeggiStruttura; after any failed step the user chooses to keep the
 * cluster, drop it or cancel. Gateway endpoints found afterwards are read the same way over TCP
 * into free cluster slots. calcolaTimeOut adds to the shared channel timeouts, so each call is
 * preceded by a reset of those timeouts to the base values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static PanelAnchise.AnchiseFunction;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        /// <summary>
        /// Returns true once the scan has finished and riordinaStruct has merged the result into
        /// SP_RAM. Returns false when the user picks Cancel at any prompt, or when an exception
        /// reaches the outer catch. SoloCentraliPresenti is passed on unchanged to LeggiStruttura
        /// and riordinaStruct.
        /// </summary>
        public bool LeggiImpianto(ref Tag_RAM_Globale SP_RAM, byte FromZona, byte HowManyZone, bool SoloCentraliPresenti)
        {
            // Exceptions that are not caught inside the address loops reach the catch at the
            // bottom, which shows the message and returns false without merging anything into
            // SP_RAM.
            try
            {

                ///ESEGUO UNA COPIA DELLA RAM, FACCIO VEDERE SOLO LA RAM COPIATA
                //sarà la ram VERA a partire la trasmissione 

                //Funzione per leggere la STRUTTURA del sistema. SE va tutto bene ritorna TRUE

                //backup dati utente
                T_User userTemp;
                userTemp = new T_User();
                // The current user is kept aside so it can be put into both working RAMs and
                // restored into SP_RAM at the very end, after riordinaStruct has run.
                userTemp = SP_RAM.CurrentUser;


                //copio la RAM dentro la ram di SERVIZIO (cioè in SPRAM_temp) che è modificabile in ogni parte

                // creo nuova RAM in cui copiare PRESENTI e GATEWAY e impostare tutto il resto con dati vergini. 
                // alla fine di tutti i cicli confronto la ram SP_RAM e SPRAM_temp e modifico indexCanaleNodo e adress


                Tag_RAM_Globale SPRAM_temp = new Tag_RAM_Globale(_DatiGlobali);
                // SPRAM_temp is the scratch RAM that the read helpers fill with replies. It gets
                // the caller's user and both timeouts, so the reads run with the same settings as
                // the caller's RAM.
                SPRAM_temp.CurrentUser = userTemp;
                SPRAM_temp.TimeOutIP = SP_RAM.TimeOutIP;
                SPRAM_temp.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;
                // SPRAM_Scrittura is where the rebuilt structure is assembled, slot by slot, and
                // it is what riordinaStruct finally merges into SP_RAM. It gets the same user and
                // timeouts as the scratch RAM.
                Tag_RAM_Globale SPRAM_Scrittura = new Tag_RAM_Globale(_DatiGlobali);
                SPRAM_Scrittura.CurrentUser = userTemp;
                SPRAM_Scrittura.TimeOutIP = SP_RAM.TimeOutIP;
                SPRAM_Scrittura.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;


                // All 20 cluster slots of the result start as not present, and each of their 49
                // NetworkPrg entries gets MyCluster 0xff. Only clusters confirmed by the reads, or
                // kept by the user's answers, become present later.
                for (int i = 0; i < 20; i++)
                {
                    SPRAM_Scrittura.LanCluster[i].IsPresente = false;
                    for (int d = 0; d < 49; d++)
                    {
                        SPRAM_Scrittura.LanCluster[i].NetworkPrg[d].MyCluster = 0xff;
                    }                   
                }



                //Prima devo vedere quale è il primo dispositivo in totale scrittura, perchè potrebbe essere anche altro dispositivo e non la centrale.
                int primoClusterAttivo = -1;
                // Finds the lowest cluster index flagged RW_Totale in the caller's RAM; when one
                // exists, only that cluster is scanned in the main pass.
                for (int i = 0; i < 20; i++)
                {
                    if (SP_RAM.LanCluster[i].RW_Totale == true)
                    {
                        primoClusterAttivo = i;
                        break;
                    }
                }


                byte ClusterDa = 0;
                byte ClusterA = 0;

                // With no RW_Totale cluster all 20 slots are scanned; otherwise the range is just
                // that one index. Example: RW_Totale first true at cluster 3 gives ClusterDa 3 and
                // ClusterA 4, so the main loop runs once, and riordinaStruct later receives the
                // same range.
                if (primoClusterAttivo == -1)
                {
                    ClusterDa = 0;
                    ClusterA = 20;
                    // Only the communication type of channel entry 0 of cluster 0 is copied into
                    // the scratch RAM at this point.
                    SPRAM_temp.LanCluster[0].CanaleNodo[0].TipoComm = SP_RAM.LanCluster[0].CanaleNodo[0].TipoComm;
                }
                else
                {
                    ClusterDa = Convert.ToByte(primoClusterAttivo);
                    ClusterA = Convert.ToByte(Convert.ToByte(primoClusterAttivo) + 1);
                    SPRAM_temp.LanCluster[ClusterDa].CanaleNodo[ClusterDa].TipoComm = SP_RAM.LanCluster[ClusterDa].CanaleNodo[ClusterDa].TipoComm;
                }

                // Main pass over the selected range. Each cluster either finishes all its reads,
                // is kept or dropped by the user's answer to a prompt, or aborts the whole method
                // on Cancel.
                for (byte cluster = ClusterDa; cluster < ClusterA; cluster++)
                {


                    // Clusters not present in the caller's RAM are never contacted and stay not
                    // present in SPRAM_Scrittura.
                    if (SP_RAM.LanCluster[cluster].IsPresente == false) continue;


                    //assegno il canale in base al tipo comm cluster
                    AssegnaCanale(cluster, SP_RAM.LanCluster[cluster].indexCanaleNodo, SP_RAM);

                    // AssegnaCanale has just set _myCanale from SP_RAM for this cluster; only a
                    // serial channel is opened here, with the type, address, retries, frame length
                    // and baud rate taken from _myCanale.
                    if (_myCanale.TipoComm == (byte)(TipoCanale.CANALE_SERIALE))
                    {
                        int err = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                    }


                    // Node 0 of the scratch cluster is reset before the signature read fills it in
                    // with the panel's reply.
                    inizailizzaNodo(ref SPRAM_temp.LanCluster[cluster].Nodo[0], _DatiGlobali,"PRAESIDIA");
                    //Leggo la versione del nodo, la uso sia per verificare che la centrale è presente. 

                    ///I Nodi GATEWAY e PERIFERICHE possono non rispondere perchè non c'è corrispondenza,
                    ///ma la CENTRALE deve per forza rispondere, a meno che è spenta.
                    ///quindi controllo subito la CENTRALE. Se non risponde esco dalla lettura impianto
                    if (LeggiFirmaRomPRAESIDIA_E_COMPACT(ref SPRAM_temp, cluster, Convert.ToByte(SP_RAM.LanCluster[cluster].indexCanaleNodo), 0, false, false) == false)
                    {
                        // The panel itself must answer the signature read, unlike gateways and
                        // peripherals. The same four-line Yes/No/Cancel prompt follows every
                        // failed step in this method: Cancel returns false before riordinaStruct
                        // runs, No keeps the item marked present, Yes marks it absent.
                        MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                        if (result == MessageBoxResult.Cancel) return false;

                        if (result == MessageBoxResult.No)
                        {
                            // No: the cluster and its CENTRALE node stay present in the result
                            // without any further read, so the cluster still appears after the
                            // merge.
                            SPRAM_Scrittura.LanCluster[cluster].IsPresente = true;
                            SPRAM_Scrittura.LanCluster[cluster].Nodo[Convert.ToInt16(eNodo.CENTRALE)].IsPresente = true;
                            continue;
                        }
                        if (result == MessageBoxResult.Yes)
                        {
                            // Yes: the cluster and its CENTRALE node are marked absent in the
                            // result and the rest of this cluster's reads are skipped.
                            SPRAM_Scrittura.LanCluster[cluster].IsPresente = false;
                            SPRAM_Scrittura.LanCluster[cluster].Nodo[Convert.ToInt16(eNodo.CENTRALE)].IsPresente = false;
                            continue;

                        }
                    }






                    //quando non trova la centrale mi chede se vuoi visualizzarlo. se io scelgo di si presente
                    //altrimenti no


                    Boolean presente = false;

                    //inizio lettura hornet
                    if (LeggiNetwork(ref SPRAM_temp, 0, Convert.ToByte(eNodo.CENTRALE), cluster, 0, false,
                        false, Convert.ToByte(SP_RAM.LanCluster[cluster].indexCanaleNodo)) == true)
                    {


                        //invoco questa funzione perchè la centrale potrebbe essere in GATEWAY e quindi ho i dati 
                        //della centrale subito. ma la struttura ce l'ho confusa, riordino tutto in funzioneryparazione
                        byte clusterReparazione = PopolaNetwork(SPRAM_temp, cluster, SP_RAM.LanCluster[cluster].indexCanaleNodo, ref SPRAM_Scrittura);


                        // PopolaNetwork, called just above, returns clusterReparazione, the slot
                        // in SPRAM_Scrittura where this cluster's nodes are written; cluster still
                        // indexes SP_RAM and SPRAM_temp. LeggiHornet then fills node 0's Hornet
                        // data in the scratch RAM, including the PanelConfig bitmap and the
                        // Address used below.
                        if (LeggiHornet(ref SPRAM_temp, 0, Convert.ToByte(eNodo.CENTRALE), cluster, 0, false,
                            false, Convert.ToByte(SP_RAM.LanCluster[cluster].indexCanaleNodo)) == true)
                        {
                            // byteIndirizzo selects the PanelConfig byte holding an address's bit;
                            // contatoreperferiche counts the addresses whose bit is set.
                            byte byteIndirizzo = 0;
                            byte contatoreperferiche = 0;
                            // Walks addresses 0 to TABELLANODI minus 2; each address maps to node
                            // index address plus 1, so node 0 is never filled from the bitmap.
                            for (byte indirizzo = 0; indirizzo < (Convert.ToByte(eNodo.TABELLANODI) - 1); indirizzo++)
                            {
                                // Eight addresses share a byte. Example: address 13 gives
                                // byteIndirizzo 1 and bit 13 - 8 = 5, and if that bit is set the
                                // data go to node 14.
                                byteIndirizzo = Convert.ToByte(indirizzo / 8);
                                // When the reported Hornet Address is 0, which the comment ties to
                                // a gateway reply, the byte for the current address is zeroed, so
                                // the bit test below fails and no node is taken from the bitmap
                                // for that address.
                                if (SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.Address == 0)
                                {
                                    //se sono in gateway mi arriva la config hornet azzerata, perchè così devo fare affinchè 
                                    //non mi rileva il mancatao indirizzo di sistema che non esiste perche gateway
                                    //per fare questo faccio questo hack
                                    for (byte t = 0; t < SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.PanelConfig.Length; t++)
                                        SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.PanelConfig[byteIndirizzo] = 0;

                                }
                                //rilevo scheda assente, non devo fare nulla   
                                if (IsBitSet(SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.PanelConfig[byteIndirizzo], Convert.ToByte(indirizzo - (byteIndirizzo * 8))) == false) continue;
                                // Only addresses with their bit set reach this point and are
                                // counted.
                                contatoreperferiche++;

                                int indirizzoNodo = indirizzo + 1;


                                // An exception for one address is swallowed by the empty catch
                                // below, so the loop continues with the next address and that node
                                // may be left partly filled.
                                try
                                {
                                    // The node is marked present in the result slot first,
                                    // whatever happens to its channel data afterwards. A node with
                                    // no stored data in SP_RAM gets hornetGateway true in the else
                                    // branch below.
                                    SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[indirizzoNodo].IsPresente = true;
                                    // ram di scrittura:
                                    //devo recuperare i dati che avevo memorizzato prima della lettura!
                                    // perche sono entrato in GATEWAY e quindi ho perso le vecchie informazioni
                                    // se non ci sono informazioni salvate allora è GATEWAY
                                    if (SP_RAM.LanCluster[cluster].Nodo[indirizzoNodo].IsPresente == true)
                                    {
                                        // For a node already known from the previous read, its
                                        // stored IP, gateway flag, port, communication type and
                                        // firmware version are carried over into the result slot.
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].IPAddress = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].IPAddress;

                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway;

                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].SerialeLocale.NumPorta = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].SerialeLocale.NumPorta;

                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].TipoComm = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].TipoComm;

                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].FirmwareVer = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].FirmwareVer;


                                        // If the previous read had this node at its own Hornet
                                        // address, the stored gateway flag is kept; otherwise the
                                        // stored flag is written back negated.
                                        if (SP_RAM.LanCluster[cluster].Nodo[indirizzoNodo].Hornet.Address == indirizzoNodo)

                                            SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway;

                                        else
                                        {
                                            if (SP_RAM.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway == false)//esiste
                                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = true;
                                            else
                                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = false;
                                        }

                                    }
                                    else
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = true;




                                    // ram di servizio:
                                    if (SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.Address == indirizzoNodo)
                                    {
                                        // The node whose address equals node 0's reported Hornet
                                        // address is the one being talked to. It receives the full
                                        // Hornet data and the channel settings of the cluster's
                                        // current connection entry, and it becomes the result
                                        // slot's indexCanaleNodo. Example: reported address 5
                                        // makes node 5 the connection entry.
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[indirizzoNodo].Hornet = SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].IPAddress = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].IPAddress;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].hornetGateway;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].SerialeLocale.NumPorta = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].SerialeLocale.NumPorta;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].TipoComm = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].TipoComm;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].FirmwareVer = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].FirmwareVer;

                                        // Set after the channel copy above, so the copied gateway
                                        // flag is overridden with false for the node being talked
                                        // to.
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[indirizzoNodo].hornetGateway = false;
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].indexCanaleNodo = indirizzoNodo;
                                    }
                                    else
                                    {
                                        // Other nodes only get their address; the rest of their
                                        // Hornet data is left as created with SPRAM_Scrittura.
                                        SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[indirizzoNodo].Hornet.Address = Convert.ToByte(indirizzoNodo);
                                    }



                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The channel timeouts go back to the base values before
                            // calcolaTimeOut adds to them; without this reset the per-node
                            // increments would pile up across clusters.
                            channel.TimeOUTSeriale = SPRAM_Scrittura.TimeOUTSeriale;
                            channel.TimeOutIP = SPRAM_Scrittura.TimeOutIP;
                            // Counts the present nodes of the result at index cluster and scales
                            // the timeouts by the BitRate in node 0's Hornet reply.
                            calcolaTimeOut(cluster, SPRAM_temp.LanCluster[cluster].Nodo[0].Hornet.BitRate, SPRAM_Scrittura);




                            //la periferica centrale non la leggo mai con lo scan network hornet,
                            //quindi devo impostarla sempre come presente
                            if (contatoreperferiche == 0)
                            {
                                // With no bit set in the bitmap, node 1 is still marked present
                                // and gets the current connection's channel settings, so the panel
                                // is listed even when the scan reports no peripherals.
                                SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[1].IsPresente = true;
                                // per velocizzare la navigazione mi salvo i dati: 
                                //IP_2, Port_2 e Master_Gate per visulizzare il valore corretto col mouse over
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].IPAddress = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].IPAddress;
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].hornetGateway = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].hornetGateway;
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].SerialeLocale.NumPorta;
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].TipoComm = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].TipoComm;
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].FirmwareVer = SP_RAM.LanCluster[cluster].CanaleNodo[SP_RAM.LanCluster[cluster].indexCanaleNodo].FirmwareVer;
                                // Overrides the gateway flag copied above with false.
                                SPRAM_Scrittura.LanCluster[clusterReparazione].CanaleNodo[1].hornetGateway = false;
                            }






                            //lettura hornet PRIMA VOLTA
                            if (LeggiStruttura(cluster, ref SPRAM_Scrittura, SoloCentraliPresenti) == false)
                            {
                                // LeggiStruttura failed on the result RAM: same prompt. After No
                                // or Yes the method continues with the next cluster, so nothing
                                // else is done for this one.
                                MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                                if (result == MessageBoxResult.Cancel) return false;
                                if (result == MessageBoxResult.No)
                                {

                                    // Picks node 0 when the result slot is already flagged
                                    // present, because the loop then breaks at ind 0; otherwise
                                    // node 1 stays selected. That node and the slot are then set
                                    // to the user's choice.
                                    byte nodoconPresente = 1;
                                    for (byte ind = 0; ind < 49; ind++)
                                    {
                                        if (SPRAM_Scrittura.LanCluster[clusterReparazione].IsPresente)
                                        {
                                            nodoconPresente = ind;
                                            break;
                                        }
                                    }
                                    // No keeps the slot and the chosen node present and sets
                                    // presente.
                                    SPRAM_Scrittura.LanCluster[clusterReparazione].IsPresente = true;
                                    SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[nodoconPresente].IsPresente = true;
                                    presente = true;

                                }
                                if (result == MessageBoxResult.Yes)
                                {
                                    byte nodoconPresente = 1;
                                    for (byte ind = 0; ind < 49; ind++)
                                    {
                                        if (SPRAM_Scrittura.LanCluster[clusterReparazione].IsPresente)
                                        {
                                            nodoconPresente = ind;
                                            break;
                                        }
                                    }
                                    // Yes clears the slot and the chosen node.
                                    SPRAM_Scrittura.LanCluster[clusterReparazione].IsPresente = false;
                                    SPRAM_Scrittura.LanCluster[clusterReparazione].Nodo[nodoconPresente].IsPresente = false;

                                }

                                continue;
                            }



                        }
                        else
                        {
                            // LeggiHornet failed: same prompt, with the flags written at index
                            // cluster of the result rather than at clusterReparazione.
                            MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                            if (result == MessageBoxResult.Cancel) return false;

                            if (result == MessageBoxResult.No)
                            {
                                byte nodoconPresente = 1;
                                for (byte ind = 0; ind < 49; ind++)
                                {
                                    if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                    {
                                        nodoconPresente = ind;
                                        break;
                                    }
                                }
                                SPRAM_Scrittura.LanCluster[cluster].IsPresente = true;
                                SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = true;
                                presente = true;
                            }
                            if (result == MessageBoxResult.Yes)
                            {
                                byte nodoconPresente = 1;
                                for (byte ind = 0; ind < 49; ind++)
                                {
                                    if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                    {
                                        nodoconPresente = ind;
                                        break;
                                    }
                                }
                                SPRAM_Scrittura.LanCluster[cluster].IsPresente = false;
                                SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = false;
                            }
                        }
                    }
                    else
                    {
                        // LeggiNetwork failed: same prompt; the flags are written at index
                        // cluster, since clusterReparazione only exists after a successful network
                        // read.
                        MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                        if (result == MessageBoxResult.Cancel) return false;

                        if (result == MessageBoxResult.No)
                        {
                            byte nodoconPresente = 1;
                            for (byte ind = 0; ind < 49; ind++)
                            {
                                if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                {
                                    nodoconPresente = ind;
                                    break;
                                }
                            }
                            SPRAM_Scrittura.LanCluster[cluster].IsPresente = true;
                            SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = true;
                            presente = true;
                        }
                        if (result == MessageBoxResult.Yes)
                        {
                            byte nodoconPresente = 1;
                            for (byte ind = 0; ind < 49; ind++)
                            {
                                if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                {
                                    nodoconPresente = ind;
                                    break;
                                }
                            }
                            SPRAM_Scrittura.LanCluster[cluster].IsPresente = false;
                            SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = false;
                            continue;

                        }
                    }
                }//fine for CLUSTER


                // Collects gateway endpoints found in the result; each one is read as a new
                // cluster below.
                List<T_ClusterPrg> ListaIP = new List<T_ClusterPrg>();



                // ListaGatewayPunto3 fills the list from SPRAM_Scrittura with T_ClusterPrg
                // entries, each carrying a numeric IP and a port used below.
                ListaGatewayPunto3(SPRAM_Scrittura, ref ListaIP);

                if (ListaIP.Count > 0)
                {
                    // Duplicates are removed with the default equality comparer of T_ClusterPrg,
                    // so each equal entry is read once.
                    ListaIP = ListaIP.Distinct().ToList();

                    // Both calls take ListaIP by ref, so the loop below reads whatever list the
                    // second call leaves behind.
                    leggiNuoviCluster(ref SPRAM_Scrittura, ref ListaIP);

                    //aggiorno la LanCluster con eventuali nuovi cluster, aggiorno anche la ram globale
                    // in questo modo il MenuContestuale mi mostra anche i vecchi cluster+nuovi dopo  
                    // le autodiagnosi

                    leggiNuoviCluster(ref SP_RAM, ref ListaIP);



                    byte BarraNumCluster;
                    // se trovo periferiche nel CanaleNodo dei gateway
                    // allora cerco di leggere anche questo CanaleNodo
                    // Per griglia dubbi, segnlazioni entro in loop
                    if (ListaIP.Count > 0)
                    {
                        // Each endpoint is given a free cluster slot in the result and is read
                        // over TCP through channel entry 1 of that slot.
                        foreach (T_ClusterPrg IP in ListaIP)
                        {

                            //Trovo un cluster vuoto
                            BarraNumCluster = 0;
                            // The first slot not present in the result is claimed and marked
                            // present at once. If all 20 are present, BarraNumCluster stays 0 and
                            // slot 0 is used.
                            for (byte Cluster2 = 0; Cluster2 < 20; Cluster2++)
                            {
                                if (SPRAM_Scrittura.LanCluster[Cluster2].IsPresente == false)
                                {
                                    SPRAM_Scrittura.LanCluster[Cluster2].IsPresente = true;
                                    BarraNumCluster = Cluster2;
                                    break;
                                }
                            }



                            // presente becomes true after a failed signature read, which skips the
                            // network read below for this endpoint.
                            bool presente = false;
                            // The new slot talks through CanaleNodo entry 1, which is filled with
                            // the endpoint's address below.
                            SPRAM_Scrittura.LanCluster[BarraNumCluster].indexCanaleNodo = 1;
                            inizailizzaNodo(ref SPRAM_temp.LanCluster[BarraNumCluster].Nodo[1], _DatiGlobali,"PRAESIDIA");
                            SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1] = new AnchiseSerialTcpSetting();
                            string stringaApp = "";
                            // IntToIp turns the numeric IP into text, which then goes into
                            // _myCanale for the open call and into the scratch RAM's channel entry
                            // 1.
                            IntToIp(IP.IP, ref stringaApp);
                            _myCanale.IPAddress = stringaApp;
                            _myCanale.SerialeLocale.NumPorta = Convert.ToString(IP.Port);
                            _myCanale.hornetGateway = false;
                            _myCanale.TipoComm = Convert.ToByte(TipoCanale.CANALE_TCP);
                            SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].IPAddress = stringaApp;
                            SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].SerialeLocale.NumPorta = Convert.ToString(IP.Port);
                            SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].hornetGateway = false;
                            SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].TipoComm = Convert.ToByte(TipoCanale.CANALE_TCP);


                            // The TCP channel is opened with the fields just written into
                            // _myCanale; MaxTent, LenFrame and BaudRate keep their previous
                            // values.
                            int err = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                            inizailizzaNodo(ref SPRAM_temp.LanCluster[BarraNumCluster].Nodo[0], _DatiGlobali, "PRAESIDIA");


                            // A failed signature read shows the prompt; after No or Yes presente
                            // is forced true, so the network read below is skipped in both cases.
                            if (LeggiFirmaRomPRAESIDIA_E_COMPACT(ref SPRAM_temp, BarraNumCluster, Convert.ToByte(SP_RAM.LanCluster[BarraNumCluster].indexCanaleNodo), 0, false, false) == false)
                            {
                                MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                        Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                                if (result == MessageBoxResult.Cancel) return false;
                                if (result == MessageBoxResult.No)
                                {
                                    byte nodoconPresente = 1;
                                    for (byte ind = 0; ind < 49; ind++)
                                    {
                                        if (SPRAM_Scrittura.LanCluster[BarraNumCluster].IsPresente)
                                        {
                                            nodoconPresente = ind;
                                            break;
                                        }
                                    }
                                    SPRAM_Scrittura.LanCluster[BarraNumCluster].IsPresente = true;
                                    SPRAM_Scrittura.LanCluster[BarraNumCluster].Nodo[nodoconPresente].IsPresente = true;
                                    presente = true;

                                }
                                if (result == MessageBoxResult.Yes)
                                {
                                    byte nodoconPresente = 1;
                                    for (byte ind = 0; ind < 49; ind++)
                                    {
                                        if (SPRAM_Scrittura.LanCluster[BarraNumCluster].IsPresente)
                                        {
                                            nodoconPresente = ind;
                                            break;
                                        }
                                    }
                                    SPRAM_Scrittura.LanCluster[BarraNumCluster].IsPresente = false;
                                    SPRAM_Scrittura.LanCluster[BarraNumCluster].Nodo[nodoconPresente].IsPresente = false;


                                }
                                presente = true;



                            }



                            // Only reached when the signature was read; network and Hornet data
                            // are read through node 1 and the slot's channel entry.
                            if (presente == false)
                            {
                                //inizio lettura hornet
                                if (LeggiNetwork(ref SPRAM_temp, 0, 1, BarraNumCluster, 0, false, false,
                                    Convert.ToByte(SPRAM_Scrittura.LanCluster[BarraNumCluster].indexCanaleNodo)) == true)
                                {

                                    // cluster and BarraNumCluster name the same slot here; both
                                    // index the result RAM.
                                    byte cluster = BarraNumCluster;

                                    //Leggo gli hornet per leggere la struttura network
                                    if (LeggiHornet(ref SPRAM_temp, 0, 1, BarraNumCluster, 0, false, false,
                                        Convert.ToByte(SPRAM_Scrittura.LanCluster[BarraNumCluster].indexCanaleNodo)) == true)
                                    {


                                        byte byteIndirizzo = 0;
                                        byte contatoreperferiche = 0;
                                        // Same bitmap walk as in the first pass, without the
                                        // zero-address handling and without a try/catch around
                                        // each address.
                                        for (byte indirizzo = 0; indirizzo < (Convert.ToByte(eNodo.TABELLANODI) - 1); indirizzo++)
                                        {
                                            byteIndirizzo = Convert.ToByte(indirizzo / 8);


                                            //rilevo scheda assente, non devo fare nulla   
                                            if (IsBitSet(SPRAM_temp.LanCluster[BarraNumCluster].Nodo[0].Hornet.PanelConfig[byteIndirizzo], Convert.ToByte(indirizzo - (byteIndirizzo * 8))) == false) continue;
                                            contatoreperferiche++;
                                            int indirizzoNodo = indirizzo + 1;
                                            // Every node found copies the endpoint's settings from
                                            // channel entry 1 of the scratch RAM.
                                            SPRAM_Scrittura.LanCluster[cluster].Nodo[indirizzoNodo].IsPresente = true;
                                            //la copia la faccio per forza perchè il GATEWAY non ce ll'ha
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].IPAddress =
                                                SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].IPAddress;

                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway =
                                                SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].hornetGateway;

                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].SerialeLocale.NumPorta =
                                                SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].SerialeLocale.NumPorta;

                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].TipoComm =
                                                SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].TipoComm;

                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].FirmwareVer =
                                                SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].FirmwareVer;

                                            // Because cluster equals BarraNumCluster, the first
                                            // branch leaves the flag as it is; otherwise the flag
                                            // becomes true.
                                            if (SPRAM_Scrittura.LanCluster[BarraNumCluster].Nodo[indirizzoNodo].Hornet.Address == indirizzoNodo)
                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway = SPRAM_Scrittura.LanCluster[BarraNumCluster].CanaleNodo[indirizzoNodo].hornetGateway;
                                            else SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway = true;


                                            // The node matching node 0's reported address becomes
                                            // the slot's connection entry with gateway false, as
                                            // in the first pass.
                                            if (SPRAM_temp.LanCluster[BarraNumCluster].Nodo[0].Hornet.Address == indirizzoNodo)
                                            {
                                                SPRAM_Scrittura.LanCluster[cluster].Nodo[indirizzoNodo].Hornet =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].Nodo[0].Hornet;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].IPAddress =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].IPAddress;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].hornetGateway;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].SerialeLocale.NumPorta =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].SerialeLocale.NumPorta;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].TipoComm =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].TipoComm;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].FirmwareVer =
                                                    SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].FirmwareVer;

                                                SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[indirizzoNodo].hornetGateway = false;
                                                SPRAM_Scrittura.LanCluster[cluster].indexCanaleNodo = indirizzoNodo;
                                            }
                                            else
                                            {
                                                SPRAM_Scrittura.LanCluster[cluster].Nodo[indirizzoNodo].Hornet.Address = Convert.ToByte(indirizzoNodo);
                                            }
                                        }


                                        // Timeouts go back to the base values before
                                        // calcolaTimeOut, for the same reason as in the first
                                        // pass.
                                        channel.TimeOUTSeriale = SPRAM_Scrittura.TimeOUTSeriale;
                                        channel.TimeOutIP = SPRAM_Scrittura.TimeOutIP;
                                        calcolaTimeOut(cluster, SPRAM_temp.LanCluster[BarraNumCluster].Nodo[0].Hornet.BitRate, SPRAM_Scrittura);


                                        //la periferica centrale non la leggo mai con lo scan network hornet,
                                        //quindi devo impostarla sempre come presente
                                        if (contatoreperferiche == 0)
                                        {
                                            // With no bit set, node 1 is marked present with the
                                            // endpoint's settings and gateway false.
                                            SPRAM_Scrittura.LanCluster[cluster].Nodo[1].IsPresente = true;
                                            // per velocizzare la navigazione mi salvo i dati: 
                                            //IP_2, Port_2 e Master_Gate per visulizzare il valore corretto col mouse over
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].IPAddress = SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].IPAddress;
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].hornetGateway = SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].hornetGateway;
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].SerialeLocale.NumPorta = SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].SerialeLocale.NumPorta;
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].TipoComm = SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].TipoComm;
                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].FirmwareVer = SPRAM_temp.LanCluster[BarraNumCluster].CanaleNodo[1].FirmwareVer;

                                            SPRAM_Scrittura.LanCluster[cluster].CanaleNodo[1].hornetGateway = false;
                                        }

                                        //lettura hornet PRIMA VOLTA

                                        if (LeggiStruttura(BarraNumCluster, ref SPRAM_Scrittura, SoloCentraliPresenti) == false)
                                        {
                                            // LeggiStruttura is called with BarraNumCluster; on
                                            // failure the same prompt sets the slot's flags. If
                                            // LeggiHornet failed instead, the slot stays present
                                            // with no nodes recorded.
                                            MessageBoxResult result = MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) +
                                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) +
                                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) +
                                                    Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                                            if (result == MessageBoxResult.Cancel) return false;

                                            if (result == MessageBoxResult.No)
                                            {
                                                byte nodoconPresente = 1;
                                                for (byte ind = 0; ind < 49; ind++)
                                                {
                                                    if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                                    {
                                                        nodoconPresente = ind;
                                                        break;
                                                    }
                                                }
                                                SPRAM_Scrittura.LanCluster[cluster].IsPresente = true;
                                                SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = true;
                                                presente = true;
                                            }
                                            if (result == MessageBoxResult.Yes)
                                            {
                                                byte nodoconPresente = 1;
                                                for (byte ind = 0; ind < 49; ind++)
                                                {
                                                    if (SPRAM_Scrittura.LanCluster[cluster].IsPresente)
                                                    {
                                                        nodoconPresente = ind;
                                                        break;
                                                    }
                                                }
                                                SPRAM_Scrittura.LanCluster[cluster].IsPresente = false;
                                                SPRAM_Scrittura.LanCluster[cluster].Nodo[nodoconPresente].IsPresente = false;

                                            }
                                        }
                                    }//fine lettura hornet

                                }
                                else
                                {

                                    //rimuovo il dispositivo
                                    SPRAM_Scrittura.LanCluster[BarraNumCluster].IsPresente = false;

                                    // LeggiNetwork failed: the slot is freed and each cluster
                                    // still present gets a warning token. Example: starting empty,
                                    // a failure in slot 5 gives 5-A; a later failure appends a
                                    // pipe and its own token.
                                    for (byte cx = 0; cx < 20; cx++)
                                    {
                                        if (SPRAM_Scrittura.LanCluster[cx].IsPresente)
                                        {
                                            // The pipe is added only when the warning already
                                            // holds text.
                                            if (SPRAM_Scrittura.LanCluster[cx].WarningCluster != "") SPRAM_Scrittura.LanCluster[cx].WarningCluster += "|";
                                            SPRAM_Scrittura.LanCluster[cx].WarningCluster += BarraNumCluster.ToString() + "-A";

                                        }

                                    }

                                }
                            }
                        }






                    }
                 
                    
                       
                }


                // The scratch RAM is dropped and a full collection with pending finalizers is
                // forced before the merge.
                SPRAM_temp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // riordinaStruct merges the result into the caller's RAM for the range ClusterDa
                // to ClusterA.
                riordinaStruct(SPRAM_Scrittura, ref SP_RAM, ClusterDa, ClusterA, SoloCentraliPresenti);

                //riabbasso variabile suocentralepresente per indicare che la struttura è tutta da leggere
                for (byte l = 0; l < 20; l++)
                {
                    // Cleared after riordinaStruct, so the merge cannot leave node 0 flagged; the
                    // comment above ties this to the structure still having to be read.
                    SP_RAM.LanCluster[l].Nodo[0].IsPresente = false;
                }

                // The saved user is put back last, after the merge.
                SP_RAM.CurrentUser = userTemp;
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception text prefixed with the method name through the WinForms
                // message box, not the WPF one used by the prompts.
                System.Windows.Forms.MessageBox.Show("LeggiImpianto " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Raises the shared channel timeouts according to the number of present nodes in one
        /// cluster of RamFinale and the bit rate from Hornet. The increments are added to the
        /// current values, which is why callers reset channel.TimeOutIP and TimeOUTSeriale first.
        /// </summary>
        public void calcolaTimeOut(byte cluster, uint BitRate, Tag_RAM_Globale RamFinale)
        {
            // Counts the present entries among nodes 0 to 48 of the cluster, node 0 included.
            byte numperiferiche = 0;
            for (byte i = 0; i < 49; i++)
            {
                if (RamFinale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    numperiferiche++;
                }
            }
            // 800 per node is also the fallback for any bit rate not listed below.
            int Millis = 800;
            byte[] indirizzi = new byte[4];
            byte[] indirizziReverse = new byte[4];
            // BitRate is split into four bytes, which are reversed and joined again; the switch
            // sees the value rebuilt from the bytes in reverse order.
            AddressUiToByte(ref indirizzi, BitRate);
            indirizziReverse[0] = indirizzi[3];
            indirizziReverse[1] = indirizzi[2];
            indirizziReverse[2] = indirizzi[1];
            indirizziReverse[3] = indirizzi[0];
            uint branch = AddressByteToUi(indirizziReverse);
            // Faster rates give a shorter time per node: 100 for 460800 or 500000, 200 for 230400
            // or 250000, 400 for 115200 or 115384, 800 for 57600 or 57692.
            switch (branch)
            {
                case 460800:
                case 500000: //2
                    Millis = 100;
                    break;
                case 230400:
                case 250000: //3
                    Millis = 200;
                    break;
                case 115200:    //4
                case 115384:
                    Millis = 400;
                    break;
                case 57600: //5
                case 57692:
                    Millis = 800;
                    break;
                default: break;
            }

            // The IP timeout is first raised to at least 2000, then grows by Millis per node and
            // is capped at 16000. Example: base 1500 with 3 nodes at 115200 gives 2000 + 1200 =
            // 3200.
            if (channel.TimeOutIP < 2000) channel.TimeOutIP = 2000;
            channel.TimeOutIP = channel.TimeOutIP + (Millis * numperiferiche);
            if (channel.TimeOutIP > 16000) channel.TimeOutIP = 16000;

            // The serial timeout has no floor, only the 16000 cap. Example: base 1000 with 3 nodes
            // at 115200 gives 2200; 20 nodes at 800 each add 16000 and the result is capped.
            channel.TimeOUTSeriale = channel.TimeOUTSeriale + (Millis * numperiferiche);
            if (channel.TimeOUTSeriale > 16000) channel.TimeOUTSeriale = 16000;
        }
    }
}
