/*
 * Rebuilds the in-memory description of an IAS plant by querying the panels of each selected
 * cluster, then merges the result into the caller's structure. For each cluster it scans, it reads
 * node 0's ROM signature and loads the matching address map. It then lists the nodes either from
 * the NodeCfg entries (IAS path) or from the Hornet bitmap, writing results into MyTempoRam while
 * MyRam holds the raw node 0 reads. Gateway addresses found in the rebuilt data become extra
 * clusters in free slots and go through a condensed copy of the same reads. A failed read opens a
 * prompt that keeps the cluster, drops it or cancels the scan; a completed scan ends with
 * riordinaStructIAS merging MyTempoRam into SP_RAM.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using PanelAnchise;
using System.Windows;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
//--------------------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------------------
        // gestione impianti IAS
        // POPOLO LA STRUTTURA DELL'IMPIANTO 
        // - inserita logica che se riesce a leggere dal gateway il numero dei nodi li da per buoni e non scansiona 
        // altri indirizzi 
        public Boolean LeggiImpiantoIAS(ref AnchiseGeneral.Tag_RAM_Globale SP_RAM, byte FromZona, byte HowManyZone, Boolean SoloCentraliPresenti)
        {
            // Scans the clusters selected by SP_RAM, rebuilds the plant description in MyTempoRam
            // and merges it back into SP_RAM through riordinaStructIAS. It returns false when the
            // operator picks Cancel in a read-failure dialog, when a mandatory read or address-map
            // load fails, or when an exception escapes. FromZona and HowManyZone are not read
            // here.
            Boolean MyRitorno = false;
            // _utente starts as a default-constructed user and is overwritten from
            // SP_RAM.CurrentUser as the first step of the try block. The same value is copied into
            // both working copies, so reads through either copy run as the caller's user, and it
            // is written back onto SP_RAM after the merge at the end.
            AnchiseGeneral.T_User _utente = new AnchiseGeneral.T_User();

            try
            {
                // MyRitorno is set to true as soon as the try starts. Every early exit below uses
                // return false directly rather than this variable, so its value matters only when
                // control reaches the end of the try, where it is set to true again, or the catch,
                // where it becomes false.
                MyRitorno = true;
                _utente = SP_RAM.CurrentUser;


                // MyTempoRam collects the structure being rebuilt, while MyRam is a scratch area
                // for the raw reads of node 0 of each cluster. Both start from the same global
                // data, so they have the same array sizes.
                AnchiseGeneral.Tag_RAM_Globale MyTempoRam = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali);
                // The user and both timeouts are carried over into each working copy so that reads
                // through it behave like the caller's session.
                MyTempoRam.CurrentUser = _utente;
                MyTempoRam.TimeOutIP = SP_RAM.TimeOutIP;
                MyTempoRam.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;
                AnchiseGeneral.Tag_RAM_Globale MyRam = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali);
                MyRam.CurrentUser = _utente;
                MyRam.TimeOutIP = SP_RAM.TimeOutIP;
                MyRam.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;
                // Every cluster starts absent. Each NetworkPrg slot from 0 to 48 starts with
                // MyCluster = 255, which marks it as not yet bound to a cluster.
                for (int i = 0; i < 20; i++)
                {
                    // Presence is cleared only on the rebuilt copy. SP_RAM keeps its own flags,
                    // and the code below reads them to decide which clusters to scan and which
                    // nodes the caller already knew, so clearing SP_RAM here would make every
                    // cluster look absent and skip the whole scan.
                    MyTempoRam.LanCluster[i].IsPresente = false;
                    for (int k = 0; k < 49; k++)
                    {
                        // NetworkPrg is later indexed by node number up to 48, through
                        // NetworkPrg[i + 1] with i running to 47. Covering 49 slots per cluster
                        // therefore reaches every index the reads below can touch, and each of
                        // them starts unbound before any panel is contacted.
                        MyTempoRam.LanCluster[i].NetworkPrg[k].MyCluster = 255;
                    }
                }
                // ------------------
                Int32 TempNumCluster = -1;
                // The first cluster with RW_Totale set limits the scan to that one cluster. If no
                // cluster has it, all 20 are scanned.
                for (int i = 0; i < 20; i++)
                    if (SP_RAM.LanCluster[i].RW_Totale)
                    {
                        // For example, if only cluster 5 has RW_Totale set, TempNumCluster becomes
                        // 5 and only cluster 5 is read. If clusters 2 and 5 both have it, the
                        // break stops at 2 and cluster 5 is not read in this call, even though the
                        // caller flagged it.
                        TempNumCluster = i;
                        break;
                    }
                // These two bytes bound the scan loop as a half-open range and are also passed
                // unchanged to riordinaStructIAS at the end. The merge therefore covers the same
                // range of clusters that was read, while clusters added later from gateway
                // addresses can fall outside it.
                byte FromNumCluster = 0;
                byte HowManyCluster = 0;
                // When all clusters are scanned, cluster 0 lends its channel type to the scratch
                // copy.
                if (TempNumCluster == -1)
                {
                    FromNumCluster = 0;
                    HowManyCluster = 20;
                    // Only the channel type of node channel 0 of cluster 0 is copied into the
                    // scratch copy here. The other channel fields of MyRam keep the values they
                    // received from _DatiGlobali when the copy was built.
                    MyRam.LanCluster[0].CanaleNodo[0].TipoComm = SP_RAM.LanCluster[0].CanaleNodo[0].TipoComm;
                }
                else
                {
                    // With a single cluster N the range is [N, N+1). For example, N = 3 gives
                    // FromNumCluster = 3 and HowManyCluster = 4. The channel index used for the
                    // copy is also N, so the cluster index doubles as the node-channel index.
                    FromNumCluster = Convert.ToByte(TempNumCluster);
                    // Convert.ToByte throws OverflowException for values above 255, but
                    // TempNumCluster is at most 19 at this point, so adding 1 keeps the upper
                    // bound within range and the conversion cannot fail.
                    HowManyCluster = Convert.ToByte(Convert.ToByte(TempNumCluster) + 1);
                    MyRam.LanCluster[FromNumCluster].CanaleNodo[FromNumCluster].TipoComm = SP_RAM.LanCluster[FromNumCluster].CanaleNodo[FromNumCluster].TipoComm;
                }
                // ------------------

                AnchiseGeneral.T_FirmaRom MyFirmaRom = new AnchiseGeneral.T_FirmaRom();
                // NCLuster is a byte and HowManyCluster is at most 20, so the loop ends long
                // before the counter could wrap. Any new clusters found through gateway addresses
                // are handled inside this same iteration, after the cluster's own reads, rather
                // than by extending this range.
                for (byte NCLuster = FromNumCluster; NCLuster < HowManyCluster; NCLuster++)
                {

                    // Clusters the caller has not marked present are skipped entirely.
                    if (SP_RAM.LanCluster[NCLuster].IsPresente)
                    {
                        // This channel index is passed to the low-level reads. An Ultra panel uses
                        // its IAS channel index; every other model uses the ordinary node channel
                        // index.
                        byte canaleDaUtilizzare = 1;
                        // The Ultra model is tested through the IAS channel index, while the other
                        // models are tested through the ordinary index. The two indexes can point
                        // at different nodes.
                        if (SP_RAM.LanCluster[NCLuster].Nodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // AssegnaCanaleIAS receives the cluster, the IAS channel index and
                            // SP_RAM. It runs before _myCanale.TipoComm is tested below, so that
                            // test and the serial reopen see the channel state left after this
                            // call.
                            AssegnaCanaleIAS(NCLuster, SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS, SP_RAM);
                            // Node 0 of the scratch copy is set up for the detected model. Later
                            // reads fill its model-specific layout.
                            AnchiseGeneral.inizailizzaNodo(ref MyRam.LanCluster[NCLuster].Nodo[0], _DatiGlobali, "PRAESIDIA-ULTRA"); // inizializzo il nodo per lavorare con il panel ultra in locale
                            // If the stored IAS index does not fit in a byte, Convert.ToByte
                            // throws and the outer catch ends the whole scan with false. The value
                            // chosen here is the channel used for the signature read of node 0 and
                            // for the node-config reads of this cluster.
                            canaleDaUtilizzare = Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS);
                        }
                        else
                        {

                            // Plain PRAESIDIA is initialised with the fixed model name, whereas
                            // the branch below passes the stored model string itself. For both,
                            // the model is read from the node at the ordinary channel index rather
                            // than the IAS one tested just above.
                            if (SP_RAM.LanCluster[NCLuster].Nodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].MODELLO == "PRAESIDIA")
                            {
                                // AssegnaCanale takes the ordinary channel index for a PRAESIDIA
                                // cluster, whereas the Ultra branch above hands the IAS index to
                                // AssegnaCanaleIAS. The matching index then becomes
                                // canaleDaUtilizzare for the reads of node 0.
                                AssegnaCanale(NCLuster, SP_RAM.LanCluster[NCLuster].indexCanaleNodo, SP_RAM);
                                AnchiseGeneral.inizailizzaNodo(ref MyRam.LanCluster[NCLuster].Nodo[0], _DatiGlobali, "PRAESIDIA"); // inizializzo il nodo per lavorare con il panel in locale
                                canaleDaUtilizzare = Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo);
                            }
                            else if (SP_RAM.LanCluster[NCLuster].Nodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].MODELLO != "PRAESIDIA")
                            {
                                // Any model other than the two named ones is set up with its own
                                // stored MODELLO string. Node 0 of the scratch copy therefore
                                // takes the layout that matches the caller's record of the node at
                                // the ordinary index, including an empty or unknown model name.
                                AssegnaCanale(NCLuster, SP_RAM.LanCluster[NCLuster].indexCanaleNodo, SP_RAM);
                                AnchiseGeneral.inizailizzaNodo(ref MyRam.LanCluster[NCLuster].Nodo[0], _DatiGlobali, SP_RAM.LanCluster[NCLuster].Nodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].MODELLO); // inizializzo il nodo per lavorare con il panel in locale
                                canaleDaUtilizzare = Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo);
                            }
                        }

                        // MyTest records that an operator prompt answered No or Yes after the
                        // signature read failed. While it is true, the version-dependent reads of
                        // this cluster are skipped, including the gateway search at the end of the
                        // block. Later prompts also set it, and the gateway loop resets it for
                        // each new cluster.
                        bool MyTest = false;
                        // MyNumCluster is the cluster slot that the Hornet path writes into. It
                        // stays 0 unless PopolaNetwork returns another index; the gateway branch
                        // assigns it too, but the writes there use iFreeCluster directly.
                        byte MyNumCluster = 0;
                        // apertura canale di lavoro
                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                        {
                            // A serial channel is closed and reopened with the current settings
                            // before the first read of each cluster. A channel of any other type
                            // is left open as it is, so its connection carries over from the
                            // previous cluster or from the caller.
                            channel.close();
                            // The open call receives the communication type, the IP address,
                            // MaxTent, the frame length converted to a byte and the baud rate, all
                            // taken from _myCanale. If LenFrame does not fit in a byte,
                            // Convert.ToByte throws and the scan ends through the outer catch.
                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                        }
                        // legge la firma rom del nodo 0 del cluster
                        if (!LeggiFirmaRom(ref MyRam, 1, 255, NCLuster, 0, false, false, Convert.ToByte(canaleDaUtilizzare)))
                        {
                            // finestra per scegliere se dove interpolare la struttura o cancellare
                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                            // Cancel abandons the whole scan at once. riordinaStructIAS is not
                            // reached, so everything rebuilt in MyTempoRam so far is discarded,
                            // while channel indexes already written into SP_RAM by earlier
                            // iterations stay as they were changed.
                            if (result == System.Windows.MessageBoxResult.Cancel)
                                return false;
                            // No keeps the cluster: the cluster and its node 1 are marked present
                            // in the rebuilt copy without any further read. MyTest then skips the
                            // version check, the node reads and the gateway search for this
                            // cluster.
                            if (result == System.Windows.MessageBoxResult.No)
                            {
                                MyTempoRam.LanCluster[NCLuster].IsPresente = true;
                                MyTempoRam.LanCluster[NCLuster].Nodo[1].IsPresente = true;
                                MyTest = true;
                            }
                            else if (result == System.Windows.MessageBoxResult.Yes)
                            {
                                // Yes marks the cluster and node 1 absent in the rebuilt copy.
                                // MyTest is set here too, so the detailed reads are skipped just
                                // as for No, and the cluster reaches the merge as absent.
                                MyTempoRam.LanCluster[NCLuster].IsPresente = false;
                                MyTempoRam.LanCluster[NCLuster].Nodo[1].IsPresente = false;
                                MyTest = true;
                            }
                        }
                        else
                        {
                            // The version quadruple that selects the address map comes from
                            // FirmaRomIAS on an Ultra panel and from Repeater[0].Panel.FirmaRom on
                            // the other models.
                            if (MyRam.LanCluster[NCLuster].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                // The four version bytes are copied one by one into the shared
                                // MyFirmaRom. The same object serves every cluster and node in
                                // this method, so at any point it holds whichever signature was
                                // copied last, and each address-map load must be fed straight
                                // after its own copy.
                                MyFirmaRom.PrgMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.PrgMapVersion;
                                MyFirmaRom.StructVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.StructVersion;
                                MyFirmaRom.CmdVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.CmdVersion;
                                MyFirmaRom.RtMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.RtMapVersion;
                            }
                            else
                            {
                                // For models other than Ultra, the signature sits under
                                // Repeater[0].Panel, the first repeater slot of node 0, and the
                                // same four fields are copied from there.
                                MyFirmaRom.PrgMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                MyFirmaRom.StructVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.StructVersion;
                                MyFirmaRom.CmdVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.CmdVersion;
                                MyFirmaRom.RtMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }

                            // carica gli indirizzi per poter popolare le letture in maniera automatica
                            // per la coppia di centrali
                            if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                            MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, NCLuster, 0, ref MyRam, false, ref MappaRam))
                            {

                                // Failing to identify the panel model is fatal here: there is no
                                // operator prompt.
                                if (!LeggiAndFindModelPanel(ref MyRam, Convert.ToByte(NCLuster), Convert.ToByte(canaleDaUtilizzare), 0, false, false))
                                    return false;

                                // After LeggiAndFindModelPanel the model of node 0 is tested
                                // again, and the signature is taken afresh from whichever place
                                // matches the model now stored, FirmaRomIAS for Ultra or
                                // Repeater[0] otherwise.
                                if (MyRam.LanCluster[NCLuster].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    MyFirmaRom.PrgMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.PrgMapVersion;
                                    MyFirmaRom.StructVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.StructVersion;
                                    MyFirmaRom.CmdVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.CmdVersion;
                                    MyFirmaRom.RtMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].FirmaRomIAS.RtMapVersion;
                                }
                                else
                                {
                                    MyFirmaRom.PrgMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                    MyFirmaRom.StructVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.StructVersion;
                                    MyFirmaRom.CmdVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.CmdVersion;
                                    MyFirmaRom.RtMapVersion = MyRam.LanCluster[NCLuster].Nodo[0].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                }

                                // The second attempt passes node number 1 instead of 0 to
                                // CaricaAddress while still loading into MyRam. Its failure is
                                // fatal: the scan ends with false and no prompt is shown.
                                if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                            MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, NCLuster, 1, ref MyRam, false, ref MappaRam))
                                    return false;
                            }
                        }

                        // This block runs only when node 0 answered and the operator was not asked
                        // to interpolate.
                        if (!MyTest)
                        {
                            // MyCfg holds the minimum version for each model that isGoodVersion
                            // checks against. The values are 10,10,10,10 for "PRAESIDIA", 1,1,1,1
                            // for "PRAESIDIA-ULTRA", and 5,6,4,6 for the remaining models.
                            byte[] MyCfg = new byte[4];

                            // The model stored on node 0 of MyRam after the signature read decides
                            // both the version thresholds and which extra reads follow. The Ultra
                            // branch has no LeggiPanel call, so its Panel flags are whatever
                            // earlier reads left for the IsPanel test.
                            if (MyRam.LanCluster[NCLuster].Nodo[0].MODELLO == "PRAESIDIA")
                            {
                                MyCfg[0] = 10;
                                MyCfg[1] = 10;
                                MyCfg[2] = 10;
                                MyCfg[3] = 10;
                                // When only present panels are wanted, the Hornet address reported
                                // by the panel replaces the stored channel index if it is non-zero
                                // and differs. The change is written both to the rebuilt copy and
                                // to the caller's SP_RAM.
                                if (SoloCentraliPresenti)
                                {
                                    // LeggiHornet reads node 0 of MyRam through the channel index
                                    // of the rebuilt copy, which started from _DatiGlobali rather
                                    // than from SP_RAM. Its return value is ignored, so after a
                                    // failed read the address test below sees whatever
                                    // Hornet.Address node 0 already held.
                                    LeggiHornet(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo));
                                    // For example, with a stored index of 1 and a reported Hornet
                                    // address of 5, both copies move to 5. A reported 0, or a
                                    // reported 1 equal to the stored index, leaves both indexes
                                    // unchanged.
                                    if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address != 0 && MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address!= Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo))
                                    {
                                        MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                        SP_RAM.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                    }
                                }
                                // LeggiPanel reads through the possibly updated index, so a
                                // changed Hornet address takes effect for this read at once. Its
                                // result is not checked, and the IsPanel test further down reads
                                // node 0's Panel flags after this call.
                                LeggiPanel(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo));

                            }
                            else if (MyRam.LanCluster[NCLuster].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                MyCfg[0] = 1;
                                MyCfg[1] = 1;
                                MyCfg[2] = 1;
                                MyCfg[3] = 1;
                                // On an Ultra panel, a non-zero Hornet address moves both channel
                                // indexes. An address of 0 means there is no Hornet, so the IDANET
                                // module address is tried next in the same way.
                                if (SoloCentraliPresenti)
                                {
                                    // leggo nel caso l'indirizzo hornet della centrale che controlla il panel di drasalia
                                    LeggiHornet(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS));
                                    // For example, a Hornet address of 7 reported on a cluster
                                    // whose IAS index is 2 sets indexCanaleNodoIAS and
                                    // indexCanaleNodo to 7 in both the rebuilt copy and the
                                    // caller's data. Both indexes move together, even if they held
                                    // different values before.
                                    if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address != 0 && MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address != Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS))
                                    {
                                        MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                        SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                        MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                        SP_RAM.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                    }
                                    if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address == 0)
                                    {
                                        // verifico se è una centrale fpam idanet
                                        MyRam.LanCluster[NCLuster].Nodo[0].FPAM_present = true;
                                        // FPAM_present is set on node 0 of MyRam just before
                                        // LeggiIDANET is called, and nothing later in this method
                                        // clears it on that node. The read goes through the IAS
                                        // index of the rebuilt copy, which the Hornet block above
                                        // did not change, since it only acts on a non-zero
                                        // address.
                                        LeggiIDANET(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS));
                                        // The IDANET module address replaces both indexes under
                                        // the same rule as the Hornet address: it must be non-zero
                                        // and differ from the current IAS index. The comparison
                                        // uses indexCanaleNodoIAS only, even when indexCanaleNodo
                                        // holds another value.
                                        if (MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address != 0 && MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address != Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS))
                                        {
                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS = MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address;
                                            SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS = MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address;
                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address;
                                            SP_RAM.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].IFAMIDANETModulePrg.Address;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Any model that is neither PRAESIDIA nor PRAESIDIA-ULTRA lands
                                // here, including an empty or null model string, because both
                                // equality tests above are false for them.
                                MyCfg[0] = 5;
                                MyCfg[1] = 6;
                                MyCfg[2] = 4;
                                MyCfg[3] = 6;
                                if (SoloCentraliPresenti)
                                {
                                    // The same Hornet rule as for PRAESIDIA applies: a non-zero
                                    // reported address that differs from the ordinary index
                                    // replaces it in both copies, and LeggiPanel then reads
                                    // through the updated index.
                                    LeggiHornet(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo));
                                    if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address != 0 && MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address != Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo))
                                    {
                                        MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                        SP_RAM.LanCluster[NCLuster].indexCanaleNodo = MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address;
                                    }
                                }
                                LeggiPanel(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[NCLuster].indexCanaleNodo));
                            }


                            // A node that passes the version check and flags itself as a panel
                            // goes down the node-config (IAS) path. Any other node falls back to
                            // the Hornet bitmap path in the else branch.
                            if (AnchiseFunction.isGoodVersion(MyRam, NCLuster, 0, MyCfg, 0) && MyRam.LanCluster[NCLuster].Nodo[0].Panel.Flag.IsPanel == 1)
                            {
                                // leggo la struttura idanet
                                bool rtnStruIAS = LeggiNodeCfg(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(canaleDaUtilizzare));

                                // Each non-zero NodeCfg entry i, in the range 0 to 47, marks node
                                // i+1 present. Node numbers are therefore 1-based, and the Hornet
                                // address equals the node number: entry 0 gives node 1 at address
                                // 1.
                                if (rtnStruIAS)
                                {
                                    // popolo la struttura con i nodi presenti 

                                    bool letturaGwdaP3iasOK = false;
                                    // caso io leggo la struttura per ciascun slave
                                    for (byte i = 0; i < 48; i++)
                                    {
                                        // in questo caso abbiamo un fwip
                                        if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].Presence != 0)
                                        {
                                            letturaGwdaP3iasOK = true;
                                            // Presence is written on the rebuilt copy before any
                                            // read of the node. A node listed in NodeCfg therefore
                                            // counts as present even when the reads below fail,
                                            // unless one of them aborts the whole scan with return
                                            // false.
                                            MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].IsPresente = true;
                                            MyTempoRam.LanCluster[NCLuster].IsPresente = true;
                                            // For example, entry i = 4 gives node 5 with
                                            // Hornet.Address 5. Convert.ToByte cannot overflow
                                            // here, since i + 1 is at most 48.
                                            MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                            // isInitNode records that the FPAM block already
                                            // initialised this node, so the IDANET and Hornet
                                            // blocks below skip a second inizailizzaNodo call on
                                            // the same node and keep the data the FPAM block read.
                                            bool isInitNode = false;
                                            // A node with an FPAM is set up as Ultra. Its own
                                            // address map is loaded, and its IAS network settings
                                            // and FPAM panel data are read through the working
                                            // channel.
                                            if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPAM != 0)
                                            {
                                                AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[NCLuster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA-ULTRA");
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = true;
                                                isInitNode = true;
                                                // FPMCPU_present mirrors the HasFPMCPU byte:
                                                // Convert.ToBoolean on a byte gives true for any
                                                // non-zero value and false for 0.
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = Convert.ToBoolean(MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPMCPU);
                                                // metto in presente la centrale ultra
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);
                                                // Failure to identify the model or to load the
                                                // address map of any FPAM node aborts the whole
                                                // scan.
                                                if (!LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(NCLuster), Convert.ToByte(canaleDaUtilizzare), Convert.ToByte(i + 1), true, false))
                                                    return false;

                                                // The Ultra test is repeated after model detection,
                                                // because the version quadruple for the address map
                                                // comes from FirmaRomIAS on an Ultra node and from
                                                // Repeater[0] otherwise. A node detected as another
                                                // model uses the Repeater[0] signature even though
                                                // it was initialised as Ultra.
                                                if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                {
                                                    MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FirmaRomIAS.PrgMapVersion;
                                                    MyFirmaRom.StructVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FirmaRomIAS.StructVersion;
                                                    MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FirmaRomIAS.CmdVersion;
                                                    MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FirmaRomIAS.RtMapVersion;
                                                }
                                                else
                                                {
                                                    MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                                    MyFirmaRom.StructVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion;
                                                    MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion;
                                                    MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                                }

                                                // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                                                MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, NCLuster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                    return false;

                                                // LeggiNetworkIAS and LeggiPanelFPAM read node i + 1
                                                // through the cluster's working channel
                                                // canaleDaUtilizzare. Their seventh argument is
                                                // true, whereas the node 0 reads above pass false in
                                                // that position.
                                                bool ritorno1IAS = LeggiNetworkIAS(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(canaleDaUtilizzare));

                                                // The FPAM panel read's result is ignored. Only the
                                                // IAS network read decides whether the IAS channel
                                                // below is filled in.
                                                LeggiPanelFPAM(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(canaleDaUtilizzare));
                                                // recupero meglio l'indirizzo del modulo della fpam
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                // After a successful IAS network read, IntToIp turns
                                                // the stored integer IP into dotted text, which
                                                // becomes the address of the node's IAS channel;
                                                // MyPort is written as the port text.
                                                if (ritorno1IAS)
                                                {
                                                    string Lipaddress = "";
                                                    AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].NetWorkIASPrg.MyIP, ref Lipaddress);
                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[i + 1].IPAddress = Lipaddress;
                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].NetWorkIASPrg.MyPort.ToString();
                                                    if (Lipaddress != "0.0.0.0")
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                }
                                            }

                                            // A node with both IDANET and FPAM bridges to the
                                            // other panels. If it also has an FPM CPU, it is
                                            // temporarily treated as "PRAESIDIA" so that the CPU's
                                            // ROM signature, address map and network can be read.
                                            // Afterwards it is restored to "PRAESIDIA-ULTRA".
                                            if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasIdanet != 0 && MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPAM != 0)
                                            {
                                                // caso la centarle è ultra e farà da ponte con le centrali drasalia
                                                if (!isInitNode)
                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[NCLuster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA-ULTRA");

                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = true;
                                                if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPMCPU != 0)
                                                {
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = true;
                                                    // FPMCPU_canale starts at -1 for a CPU found here.
                                                    // The reconciliation further down overwrites it with
                                                    // the caller's value for nodes the caller already
                                                    // knew, so -1 survives only on nodes new to the
                                                    // caller.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_canale = -1;
                                                    // leggo se è ultra o drasalia
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO = "PRAESIDIA";
                                                    // The result of this read is not checked. If the
                                                    // read fails, the address-map load that follows uses
                                                    // whatever signature the node already holds.
                                                    bool LetturaPresidia = LeggiFirmaRom(ref MyTempoRam, 0, 255, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS));

                                                    // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                    // per la coppia di centrali
                                                    if (!CaricaAddress(MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion,
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion,
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion, NCLuster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                        return false;

                                                    // The IP used afterwards is taken from the cluster's
                                                    // NetworkPrg[i + 1], not from the node's
                                                    // NetWorkIASPrg. The read uses the caller's IAS
                                                    // channel index rather than canaleDaUtilizzare.
                                                    bool ritorno1 = LeggiNetwork(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS));

                                                    // The Ultra model and the FPAM flag are restored so
                                                    // that later forced reads use the Ultra layout.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = true;

                                                    if (ritorno1)
                                                    {
                                                        string Lipaddress = "";
                                                        // The ordinary channel CanaleNodo[i + 1] receives
                                                        // the CPU's address and port, while the IAS channel
                                                        // of the same node was set from NetWorkIASPrg in the
                                                        // FPAM block. One node can thus end with two
                                                        // different connections.
                                                        AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyPort.ToString();
                                                        if (Lipaddress != "0.0.0.0")
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                    }
                                                }
                                                else
                                                {
                                                    // This covers an IDANET and FPAM node with no FPM
                                                    // CPU.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = false;
                                                }

                                            }
                                            else if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasHornet != 0)
                                            {
                                                // A node can reach this branch with HasFPAM non-zero
                                                // only when HasIdanet is zero. In that case
                                                // isInitNode is true, and the Ultra initialisation
                                                // done in the FPAM block is kept instead of being
                                                // replaced by a PRAESIDIA one.
                                                if (!isInitNode)
                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[NCLuster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA");

                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                // Model detection for a Hornet node goes through the
                                                // caller's ordinary channel index. Unlike in the
                                                // FPAM block, a failure here is not fatal, and the
                                                // loop carries on with the node.
                                                if (LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(NCLuster), Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo), Convert.ToByte(i + 1), true, false))
                                                {
                                                    // Success only sets IsPresente again, and it was
                                                    // already set at the start of the loop body, so a
                                                    // failed detection still leaves the node present.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].IsPresente = true;
                                                }

                                                // isHorDanet stays false for an Ultra node without
                                                // an FPM CPU, so such a node gets no ordinary
                                                // channel from the block that follows.
                                                bool isHorDanet = false;
                                                if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                {
                                                    // If an Ultra node has an FPM CPU, the CPU's network
                                                    // is read under the "PRAESIDIA" layout. Any
                                                    // exception is swallowed, so a failed read still
                                                    // restores the Ultra model.
                                                    if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPMCPU != 0)
                                                    {
                                                        try
                                                        {
                                                            // With the model switched to PRAESIDIA,
                                                            // CaricaAddress receives the Repeater[0] signature.
                                                            // A return false inside this try still leaves the
                                                            // whole method, because the catch only stops
                                                            // exceptions.
                                                            MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO = "PRAESIDIA";
                                                            // serve per prendare l'indirizzo della scheda fpm dell'hornet danet
                                                            // vado a pescare il canale dove ho l'hornet per leggere la struttura ultra
                                                            bool ritorno1 = LeggiFirmaRom(ref MyTempoRam, 0, 255, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS));
                                                            // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                            // per la coppia di centrali
                                                            if (!CaricaAddress(MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion,
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion,
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion, NCLuster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                                return false;
                                                            // legge i dati della configurazione rete delle fmp
                                                            isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS));

                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                        // mi riporto nella struttura di posizionamento iniziale per poter sfruttare le funzioni forzate
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                    }
                                                }
                                                else
                                                {
                                                    // A Hornet node that is not Ultra reads its network
                                                    // through the caller's ordinary channel index, and
                                                    // the result decides whether its ordinary channel is
                                                    // filled in.
                                                    isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo));
                                                }

                                                if (isHorDanet)
                                                {
                                                    string Lipaddress = "";
                                                    AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyPort.ToString();
                                                    if (Lipaddress != "0.0.0.0")
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                }

                                                // riporto nella posizione iniziale per evitare problemi alla lettura forzata
                                                if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO == "PRAESIDIA")
                                                {
                                                    // For PRAESIDIA and for any model other than Ultra,
                                                    // FPAM is cleared and FPMCPU set. An Ultra node
                                                    // keeps the flags it had.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = false;
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = true;
                                                }
                                                else if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO != "PRAESIDIA-ULTRA")
                                                {
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = false;
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = true;
                                                }
                                                // This line overrides FPMCPU_present for every model
                                                // with the HasFPMCPU byte, so the true written just
                                                // above survives only when HasFPMCPU is non-zero.
                                                MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = Convert.ToBoolean(MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPMCPU);
                                            }
                                            else
                                            {
                                                // caso io ho solamente la FPAM inizializzo la classe secondo la EPROM letta per poter
                                                // popolare le letture di rete ed hornet
                                                if (MyRam.LanCluster[NCLuster].Nodo[0].NodeCfg[i].HasFPAM == 0)
                                                {
                                                    // This covers a node with neither Hornet nor the
                                                    // IDANET and FPAM pair, and with no FPAM. A node
                                                    // with FPAM only was already handled by the FPAM
                                                    // block and gets nothing more here.
                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[NCLuster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA");

                                                    MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                    if (LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(NCLuster), Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo), Convert.ToByte(i + 1), true, false))
                                                    {
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].IsPresente = true;
                                                    }

                                                    // The network is read through the caller's ordinary
                                                    // channel index, whatever the detection result. The
                                                    // channel fields are then set under the same rules
                                                    // as for Hornet nodes.
                                                    bool isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, NCLuster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo));

                                                    if (isHorDanet)
                                                    {
                                                        string Lipaddress = "";
                                                        AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].NetworkPrg[i + 1].MyPort.ToString();
                                                        if (Lipaddress != "0.0.0.0")
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                    }
                                                    // riporto nella posizione iniziale per evitare problemi alla lettura forzata
                                                    if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO == "PRAESIDIA")
                                                    {
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = false;
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = true;
                                                    }
                                                    else if (MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].MODELLO != "PRAESIDIA-ULTRA")
                                                    {
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPAM_present = false;
                                                        MyTempoRam.LanCluster[NCLuster].Nodo[i + 1].FPMCPU_present = true;
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    // If no NodeCfg entry was present, node 1 is assumed, using
                                    // the model of the first present node in the caller's data. If
                                    // no node was present there, the model string stays empty.
                                    if (!letturaGwdaP3iasOK)
                                    {
                                        // in questo caso non ho letto le centrali in quindi pongo la prima come presente
                                        MyTempoRam.LanCluster[NCLuster].Nodo[1].IsPresente = true;
                                        MyTempoRam.LanCluster[NCLuster].IsPresente = true;

                                        // cerco il modello di centrali inserito in rete
                                        string modelnew = "";
                                        // Only nodes 0 to 47 of the caller's cluster are searched,
                                        // so node 48 is never examined, and the model of the first
                                        // present node is the one used.
                                        for (byte i = 0; i < 48; i++)
                                        {
                                            if (SP_RAM.LanCluster[NCLuster].Nodo[i].IsPresente)
                                            {
                                                modelnew = SP_RAM.LanCluster[NCLuster].Nodo[i].MODELLO;
                                                break;
                                            }
                                        }
                                        // inizializzo il nodo a 1 seondo il modello trovo in rete
                                        AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[NCLuster].Nodo[1], _DatiGlobali, modelnew);


                                        // carico le modalità di comunicazione per permettere una comunicazione totale
                                        LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(NCLuster), Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo), Convert.ToByte(1), true, false);


                                        // carica le reti
                                        Boolean isnetwork = LeggiNetwork(ref MyTempoRam, 0, 1, NCLuster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo));
                                        // This overwrites the result of the plain network read;
                                        // only the IAS read's result is kept, and the value is not
                                        // used afterwards.
                                        isnetwork = LeggiNetworkIAS(ref MyTempoRam, 0, 1, NCLuster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo));
                                        // The channel settings of node 1 are taken from the
                                        // caller's data, so that communication keeps working with
                                        // what the operator configured.
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[1].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[1].IPAddress;
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[1].SerialeLocale.NumPorta;
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[1].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[1].TipoComm;
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[1].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[1].IPAddress;
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[1].SerialeLocale.NumPorta;
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[1].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[1].TipoComm;
                                        // hornetGateway is copied only for the IAS channel. The
                                        // ordinary channel of node 1 keeps whatever flag the
                                        // rebuilt copy already held.
                                        MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[1].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[1].hornetGateway;

                                    }

                                    // The reconciliation below copies the operator's channel
                                    // settings and panel placement from SP_RAM onto nodes that
                                    // exist in both the new and the old structure. Any exception
                                    // here is swallowed and leaves a partly merged structure.
                                    try
                                    {
                                        // analisi della struttura delle rete e hornet per popolare
                                        // il resto della struttura della classe
                                        bool letturaHornetDanetOK = false;

                                        // Index 0 is included, but node 0 is not marked present by
                                        // the reads above, so in practice only nodes 1 to 47 can
                                        // match.
                                        for (byte i = 0; i < 48; i++)
                                        {
                                            // ii is the same index widened to int and is what the
                                            // copy code below uses; Nodo[i] and Nodo[ii] refer to
                                            // the same node.
                                            int ii = i;
                                            if (MyTempoRam.LanCluster[NCLuster].Nodo[i].IsPresente)
                                            {
                                                // Only nodes present both in the rebuilt copy and in
                                                // the caller's data are reconciled from stored
                                                // settings. A node new to the caller goes to the
                                                // else branch further down, which works only from
                                                // data read from the panels.
                                                if (SP_RAM.LanCluster[NCLuster].Nodo[ii].IsPresente)
                                                {
                                                    letturaHornetDanetOK = true;
                                                    // This first FPAM block copies module data and
                                                    // placement. The second block below, under the same
                                                    // test, copies the IAS channel settings.
                                                    if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].FPAM_present)
                                                    {
                                                        // A null stored IAS channel skips the copy. The
                                                        // caller's CanaleNodoIAS entries can be null, which
                                                        // is why several places below create an empty
                                                        // AnchiseSerialTcpSetting before reading one.
                                                        if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] != null)
                                                        {
                                                            string ipAddressIAS = "";
                                                            AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP, ref ipAddressIAS);
                                                            // Stored placement and module data are kept only
                                                            // when the IAS address just read still matches the
                                                            // stored one. Data for a node that changed address
                                                            // is not carried over.
                                                            if (ipAddressIAS == SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress)
                                                            {
                                                                // IFAMIDANETModulePrg is taken from MyRam at the
                                                                // same node index, while Pin_Panel and the placement
                                                                // fields come from SP_RAM.
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].IFAMIDANETModulePrg = MyRam.LanCluster[NCLuster].Nodo[ii].IFAMIDANETModulePrg;
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].Pin_Panel = SP_RAM.LanCluster[NCLuster].Nodo[ii].Pin_Panel;
                                                                // Cabinet and Slot are read with index i and the
                                                                // other fields with ii. Both hold the same number,
                                                                // so every field comes from the same stored node.
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].PanelFPAMIAS.Info.Cabinet = SP_RAM.LanCluster[NCLuster].Nodo[i].PanelFPAMIAS.Info.Cabinet;
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].PanelFPAMIAS.Info.Slot = SP_RAM.LanCluster[NCLuster].Nodo[i].PanelFPAMIAS.Info.Slot;
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].Panel.Info.Cabinet = SP_RAM.LanCluster[NCLuster].Nodo[i].Panel.Info.Cabinet;
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].Panel.Info.Slot = SP_RAM.LanCluster[NCLuster].Nodo[i].Panel.Info.Slot;
                                                                // The Hornet address is set back to the node number.
                                                                // For example, node 6 gets Hornet.Address 6,
                                                                // whatever the reads above left there.
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                MyTempoRam.LanCluster[NCLuster].Nodo[ii].FPMCPU_canale = SP_RAM.LanCluster[NCLuster].Nodo[ii].FPMCPU_canale;

                                                            }
                                                        }
                                                    }

                                                    // FPMCPU_canale is always taken from the caller,
                                                    // whether or not the IP matches.
                                                    MyTempoRam.LanCluster[NCLuster].Nodo[ii].FPMCPU_canale = SP_RAM.LanCluster[NCLuster].Nodo[ii].FPMCPU_canale;

                                                    // This second block covers three cases: a stored IAS
                                                    // channel with a matching IP, a stored IAS channel
                                                    // with a different non-zero IP read from the panel,
                                                    // and no stored IAS channel but a non-zero IP read
                                                    // from the panel.
                                                    if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].FPAM_present)
                                                    {
                                                        if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] != null)
                                                        {
                                                            string ipAddressIAS = "";
                                                            AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP, ref ipAddressIAS);
                                                            // verifica per riaggancio corretto degli IP delle centrali
                                                            if (ipAddressIAS == SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress)
                                                            {
                                                                // When the IP matches, every field of the stored IAS
                                                                // channel, including the firmware version and the
                                                                // gateway flag, is carried into the rebuilt copy.
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].SerialeLocale.NumPorta;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].FirmwareVer;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;

                                                                // This null guard runs after
                                                                // SP_RAM.CanaleNodoIAS[ii] has already been
                                                                // dereferenced, so it only fills the slot for later
                                                                // use.
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] == null)
                                                                    SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] = new AnchiseSerialTcpSetting();
                                                                // For a stored TCP IAS channel with a non-empty
                                                                // address, the gateway flag is set to false and then
                                                                // straight away to the stored value, so the stored
                                                                // flag is what remains.
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress))
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;
                                                                }

                                                            }

                                                            else if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP != 0)
                                                            {
                                                                // A new non-zero IP takes precedence over the stored
                                                                // one: the channel gets the address and port just
                                                                // read from NetWorkIASPrg and is set to TCP. If the
                                                                // read IP is 0 and differs from the stored address,
                                                                // the rebuilt IAS channel is left as the reads set
                                                                // it.
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress = ipAddressIAS;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyPort.ToString();
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] == null)
                                                                    SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] = new AnchiseSerialTcpSetting();
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress))
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;
                                                                }

                                                            }
                                                        }
                                                        else if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP != 0)
                                                        {
                                                            // With no stored IAS channel, the rebuilt channel is
                                                            // set only when the panel reported a non-zero IP.
                                                            // The caller's slot is created empty just below,
                                                            // because it was null here.
                                                            string ipAddressIAS = "";
                                                            AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP, ref ipAddressIAS);
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress = ipAddressIAS;
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyPort.ToString();
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                            if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] == null)
                                                                SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] = new AnchiseSerialTcpSetting();
                                                            if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress))
                                                            {
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;
                                                            }

                                                        }
                                                    }

                                                    // The stored ordinary channel is reused when its IP
                                                    // is unchanged. If the stored channel is not a
                                                    // Hornet gateway, the caller's channel indexes are
                                                    // kept as well.
                                                    if (MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].IPAddress == SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress)
                                                    {
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].SerialeLocale.NumPorta;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].FirmwareVer;
                                                        MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;

                                                        // The null guard here is on the IAS slot of node ii,
                                                        // while the tests that follow read the ordinary
                                                        // channel of the same node.
                                                        if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] == null)
                                                            SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] = new AnchiseSerialTcpSetting();
                                                        if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress))
                                                        {
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = false;
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                        }
                                                        else if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                                                        {
                                                            // A serial stored channel is handled the same way as
                                                            // a TCP one here: the gateway flag ends up with the
                                                            // stored value.
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = false;
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                        }
                                                        // For example, if the stored ordinary channel of
                                                        // node 3 is a direct link, with hornetGateway false,
                                                        // the rebuilt cluster takes back the caller's
                                                        // indexCanaleNodo and indexCanaleNodoIAS.
                                                        if (!SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway)
                                                        {
                                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = SP_RAM.LanCluster[NCLuster].indexCanaleNodo;
                                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS = SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS;
                                                        }
                                                    }



                                                    // Any present node j whose IP equals stored node
                                                    // ii's IP inherits that channel. Several nodes
                                                    // behind one gateway address can therefore share one
                                                    // channel. A serial stored channel (type 1) is
                                                    // copied only onto the same node.
                                                    for (byte j = 0; j < 48; j++)
                                                    {
                                                        // The first part of the test reads stored node ii,
                                                        // which this branch already knows to be present. In
                                                        // practice only node j's presence in the rebuilt
                                                        // copy filters the loop.
                                                        if (SP_RAM.LanCluster[NCLuster].Nodo[ii].IsPresente && MyTempoRam.LanCluster[NCLuster].Nodo[j].IsPresente)
                                                        {
                                                            // controllo gli indirizzi IP dei nodi
                                                            if (MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].IPAddress == SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress)
                                                            {
                                                                // Node j takes every field of stored node ii's
                                                                // channel. With j equal to ii this repeats the copy
                                                                // made above; with any other j it spreads the stored
                                                                // channel to other nodes that already show the same
                                                                // IP text.
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].SerialeLocale.NumPorta;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].FirmwareVer;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;

                                                                // The caller's IAS slot for j is created if it is
                                                                // missing, so later reads of SP_RAM.CanaleNodoIAS[j]
                                                                // find an object.
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[j] == null)
                                                                    SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[j] = new AnchiseSerialTcpSetting();
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress))
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                }
                                                                else if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                }
                                                                if (!SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway)
                                                                {
                                                                    // The working channel is moved to the Hornet address
                                                                    // of the node that owns the direct, non-gateway
                                                                    // connection.
                                                                    MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = MyTempoRam.LanCluster[NCLuster].Nodo[j].Hornet.Address;
                                                                    MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS = MyTempoRam.LanCluster[NCLuster].Nodo[j].Hornet.Address;
                                                                }

                                                            }
                                                            else if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale && ii == j)
                                                            {
                                                                // A serial stored channel is copied onto its own
                                                                // node even when the IP text differs. In this branch
                                                                // ii equals j, because of the condition that leads
                                                                // here.
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].SerialeLocale.NumPorta;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].FirmwareVer;
                                                                if (ii == j)
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                else
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = true;

                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[j] == null)
                                                                    SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[j] = new AnchiseSerialTcpSetting();
                                                                if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress))
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                }
                                                                else if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                                                                {
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[NCLuster].CanaleNodo[j].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                                }

                                                            }
                                                        }




                                                    }
                                                }
                                                else
                                                {
                                                    // in questro caso abbiamo un ftp singolo
                                                    if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].FPAM_present)
                                                    {
                                                        // A node the scan found but the caller did not know:
                                                        // if it has FPAM and a non-zero IAS IP, it gets a
                                                        // fresh TCP IAS channel from the data read. If its
                                                        // IAS IP is 0, the cluster falls back to the
                                                        // caller's indexes.
                                                        if (MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP != 0)
                                                        {
                                                            string ipAddressIAS = "";
                                                            AnchiseFunction.IntToIp(MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyIP, ref ipAddressIAS);
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress = ipAddressIAS;
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = MyTempoRam.LanCluster[NCLuster].Nodo[ii].NetWorkIASPrg.MyPort.ToString();
                                                            MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;

                                                            if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] == null)
                                                                SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii] = new AnchiseSerialTcpSetting();
                                                            // Here the test pairs the caller's channel type with
                                                            // the rebuilt channel's address, which was just set
                                                            // from the panel, so an empty stored address does
                                                            // not block it.
                                                            if (SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].IPAddress))
                                                            {
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                MyTempoRam.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodoIAS[ii].hornetGateway;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With an FPAM node whose IAS IP is 0, both cluster
                                                            // indexes go back to the caller's values and the
                                                            // node's Hornet address is reset to its node number.
                                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodo = SP_RAM.LanCluster[NCLuster].indexCanaleNodo;
                                                            MyTempoRam.LanCluster[NCLuster].indexCanaleNodoIAS = SP_RAM.LanCluster[NCLuster].indexCanaleNodoIAS;
                                                            MyTempoRam.LanCluster[NCLuster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // finestra per scegliere se dove interpolare la struttura o cancellare
                                    System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                    // This prompt follows a failed node-config read. Cancel stops
                                    // the scan; No keeps the cluster present and sets MyTest; Yes
                                    // marks it absent. Either way the gateway search further down
                                    // still runs for this cluster, because it sits in the same
                                    // enclosing block.
                                    if (result == System.Windows.MessageBoxResult.Cancel)
                                        return false;
                                    if (result == System.Windows.MessageBoxResult.No)
                                    {
                                        byte iii = 1;
                                        for (byte i = 0; i < 49; i++)
                                        {
                                            if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                            {
                                                iii = i;
                                                break;
                                            }
                                        }
                                        MyTempoRam.LanCluster[NCLuster].IsPresente = true;
                                        MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = true;
                                        MyTest = true;
                                    }
                                    else if (result == System.Windows.MessageBoxResult.Yes)
                                    {
                                        byte iii = 1;
                                        for (byte i = 0; i < 49; i++)
                                        {
                                            if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                            {
                                                iii = i;
                                                break;
                                            }
                                        }
                                        MyTempoRam.LanCluster[NCLuster].IsPresente = false;
                                        MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = false;
                                    }
                                }

                                // caso non l'abbia fatto in precendenza leggo la struttura per i modelli mono
                                if (rtnStruIAS)
                                {
                                    // LeggiStrutturaIAS receives both the rebuilt copy and SP_RAM
                                    // by reference, so it can change the caller's data before the
                                    // merge. It runs only when the node-config read succeeded.
                                    if (!LeggiStrutturaIAS(NCLuster, ref MyTempoRam, SoloCentraliPresenti, ref SP_RAM))
                                    {
                                        // finestra per scegliere se dove interpolare la struttura o cancellare
                                        System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                        // Cancel returns false before the gateway search below. No
                                        // or Yes lets the method continue to that search for this
                                        // cluster.
                                        if (result == System.Windows.MessageBoxResult.Cancel)
                                            return false;
                                        if (result == System.Windows.MessageBoxResult.No)
                                        {
                                            byte iii = 1;
                                            for (byte i = 0; i < 49; i++)
                                            {
                                                // The prompt's choices act on cluster NCLuster.
                                                if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                                {
                                                    iii = i;
                                                    break;
                                                }
                                            }
                                            MyTempoRam.LanCluster[NCLuster].IsPresente = true;
                                            MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = true;
                                            MyTest = true;
                                        }
                                        else if (result == System.Windows.MessageBoxResult.Yes)
                                        {
                                            byte iii = 1;
                                            for (byte i = 0; i < 49; i++)
                                            {
                                                if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                                {
                                                    iii = i;
                                                    break;
                                                }
                                            }
                                            MyTempoRam.LanCluster[NCLuster].IsPresente = false;
                                            MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = false;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // This is the non-IAS path. Network data decides the cluster
                                // number through PopolaNetwork, and the Hornet bitmap lists the
                                // panels that are present.
                                if (LeggiNetwork(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo)))
                                {
                                    // PopolaNetwork receives the raw network read in MyRam, the
                                    // cluster, the caller's channel index and the rebuilt copy.
                                    // The byte it returns is the cluster slot used for every write
                                    // on this path, and it may differ from NCLuster.
                                    MyNumCluster = PopolaNetwork(MyRam, NCLuster, SP_RAM.LanCluster[NCLuster].indexCanaleNodo, ref MyTempoRam);
                                    // Lettura
                                    if (LeggiHornet(ref MyRam, 0, 1, NCLuster, 0, false, false, Convert.ToByte(SP_RAM.LanCluster[NCLuster].indexCanaleNodo)))
                                    {
                                        // GotPanel counts the panels found in the bitmap. As a
                                        // byte it would wrap only past 255, which 48 bits cannot
                                        // reach.
                                        byte j = 0;
                                        byte GotPanel = 0;
                                        // Hornet.PanelConfig is a bitmap with 8 nodes per byte.
                                        // Bit b of byte j stands for node j*8+b+1; for example, i
                                        // = 13 gives j = 1 and bit 5, which is node 14.
                                        for (byte i = 0; i < 48; i++)
                                        {
                                            j = Convert.ToByte(i / 8);
                                            // Hornet address 0 means the bitmap is not valid, so
                                            // it is cleared and no panel is taken as present. The
                                            // inner loop keeps writing the same byte j.
                                            if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address == 0)
                                            {
                                                for (int k = 0; k < MyRam.LanCluster[NCLuster].Nodo[0].Hornet.PanelConfig.Length; k++)
                                                    MyRam.LanCluster[NCLuster].Nodo[0].Hornet.PanelConfig[j] = 0;
                                            }

                                            // When the Hornet address is 0, byte j is zeroed just
                                            // before it is tested, so no bit is found and GotPanel
                                            // stays 0. That leads to the single-node fallback
                                            // further down.
                                            if (AnchiseFunction.IsBitSet(MyRam.LanCluster[NCLuster].Nodo[0].Hornet.PanelConfig[j], Convert.ToByte(i - (j * 8))))
                                            {
                                                GotPanel++;

                                                // ii is the 1-based node number. Writes go to
                                                // cluster MyNumCluster, while reads of the caller's
                                                // data use NCLuster, so a cluster moved by
                                                // PopolaNetwork still inherits the stored settings
                                                // of its old slot.
                                                int ii = i + 1;
                                                try
                                                {
                                                    // Any exception raised while copying one node is
                                                    // dropped, and the loop continues with the next bit,
                                                    // so a single bad index does not stop the bitmap
                                                    // scan.
                                                    MyTempoRam.LanCluster[MyNumCluster].Nodo[ii].IsPresente = true;

                                                    if (SP_RAM.LanCluster[NCLuster].Nodo[ii].IsPresente)
                                                    {
                                                        // A node the caller already knew keeps its stored
                                                        // address, port, type and firmware version; only the
                                                        // gateway flag is worked out anew below.
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].IPAddress;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].SerialeLocale.NumPorta;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].TipoComm;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].FirmwareVer;
                                                        // If the stored node is its own Hornet address, its
                                                        // gateway flag is kept. Otherwise the flag is
                                                        // inverted. New nodes reach the network through the
                                                        // gateway.
                                                        if (SP_RAM.LanCluster[NCLuster].Nodo[ii].Hornet.Address == ii)
                                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway;
                                                        else
                                                            if (SP_RAM.LanCluster[NCLuster].CanaleNodo[ii].hornetGateway)
                                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = false;
                                                        else
                                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = true;
                                                    }
                                                    else
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = true;

                                                    // The node that is itself the Hornet gets the full
                                                    // Hornet data and the connection used for this scan
                                                    // as a direct link, and it becomes the cluster's
                                                    // working channel.
                                                    if (MyRam.LanCluster[NCLuster].Nodo[0].Hornet.Address == ii)
                                                    {
                                                        MyTempoRam.LanCluster[MyNumCluster].Nodo[ii].Hornet = MyRam.LanCluster[NCLuster].Nodo[0].Hornet;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].IPAddress;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].hornetGateway;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].SerialeLocale.NumPorta;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].TipoComm;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].FirmwareVer;
                                                        MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[ii].hornetGateway = false;
                                                        // For example, if node 0 reports Hornet address 4,
                                                        // node 4 receives the Hornet data and the scan
                                                        // connection, and indexCanaleNodo of cluster
                                                        // MyNumCluster becomes 4.
                                                        MyTempoRam.LanCluster[MyNumCluster].indexCanaleNodo = ii;
                                                    }
                                                    else
                                                        MyTempoRam.LanCluster[MyNumCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);

                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                        // nel caso il panel non lo dovesse leggere a cui non risponde  
                                        // nodo 1 per consentire la comunicazione standard ed evitare troppi time out
                                        // e non falsare poi lala struttura
                                        calcolaTimeOut(NCLuster, MyRam.LanCluster[NCLuster].Nodo[0].Hornet.BitRate, MyTempoRam);
                                        // calcolaTimeOut receives the cluster, the Hornet bit rate
                                        // and the rebuilt copy. Both timeouts are then read back
                                        // from channel, so the rebuilt copy carries whatever the
                                        // shared channel holds after that call.
                                        MyTempoRam.TimeOUTSeriale = channel.TimeOUTSeriale;
                                        MyTempoRam.TimeOutIP = channel.TimeOutIP;

                                        // If the bitmap shows no panels, node 1 is assumed present
                                        // on the scan connection. This avoids repeated timeouts
                                        // and an empty cluster.
                                        if (GotPanel == 0)
                                        {
                                            MyTempoRam.LanCluster[MyNumCluster].Nodo[1].IsPresente = true;
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].IPAddress = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].IPAddress;
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].hornetGateway = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].hornetGateway;
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].SerialeLocale.NumPorta;
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].TipoComm = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].TipoComm;
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].FirmwareVer = SP_RAM.LanCluster[NCLuster].CanaleNodo[SP_RAM.LanCluster[NCLuster].indexCanaleNodo].FirmwareVer;
                                            // The gateway flag is first copied from the stored
                                            // channel and then set to false, so node 1 is treated
                                            // as a direct link in this fallback.
                                            MyTempoRam.LanCluster[MyNumCluster].CanaleNodo[1].hornetGateway = false;
                                        }

                                        // The stored structure of each present panel is read. A
                                        // failure gets the same three-way prompt, which acts on
                                        // cluster MyNumCluster.
                                        if (!LeggiStruttura(NCLuster, ref MyTempoRam, SoloCentraliPresenti))
                                        {
                                            // finestra per scegliere se dove interpolare la struttura o cancellare
                                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                            // Cancel returns false before any merge. Otherwise the
                                            // scan continues with the gateway search below.
                                            if (result == System.Windows.MessageBoxResult.Cancel)
                                                return false;
                                            if (result == System.Windows.MessageBoxResult.No)
                                            {
                                                byte iii = 1;
                                                for (byte i = 0; i < 49; i++)
                                                {
                                                    if (MyTempoRam.LanCluster[MyNumCluster].IsPresente)
                                                    {
                                                        iii = i;
                                                        break;
                                                    }
                                                }
                                                MyTempoRam.LanCluster[MyNumCluster].IsPresente = true;
                                                MyTempoRam.LanCluster[MyNumCluster].Nodo[iii].IsPresente = true;
                                                MyTest = true;
                                            }
                                            else if (result == System.Windows.MessageBoxResult.Yes)
                                            {
                                                byte iii = 1;
                                                for (byte i = 0; i < 49; i++)
                                                {
                                                    if (MyTempoRam.LanCluster[MyNumCluster].IsPresente)
                                                    {
                                                        iii = i;
                                                        break;
                                                    }
                                                }
                                                MyTempoRam.LanCluster[MyNumCluster].IsPresente = false;
                                                MyTempoRam.LanCluster[MyNumCluster].Nodo[iii].IsPresente = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // finestra per scegliere se dove interpolare la struttura o cancellare
                                        System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                        // This prompt follows a failed Hornet read. Its choices
                                        // act on NCLuster rather than MyNumCluster, even though
                                        // PopolaNetwork has already run.
                                        if (result == System.Windows.MessageBoxResult.Cancel)
                                            return false;
                                        if (result == System.Windows.MessageBoxResult.No)
                                        {
                                            byte iii = 1;
                                            for (byte i = 0; i < 49; i++)
                                            {
                                                if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                                {
                                                    iii = i;
                                                    break;
                                                }
                                            }
                                            MyTempoRam.LanCluster[NCLuster].IsPresente = true;
                                            MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = true;
                                            MyTest = true;
                                        }
                                        else if (result == System.Windows.MessageBoxResult.Yes)
                                        {
                                            byte iii = 1;
                                            for (byte i = 0; i < 49; i++)
                                            {
                                                if (MyTempoRam.LanCluster[NCLuster].IsPresente)
                                                {
                                                    iii = i;
                                                    break;
                                                }
                                            }
                                            MyTempoRam.LanCluster[NCLuster].IsPresente = false;
                                            MyTempoRam.LanCluster[NCLuster].Nodo[iii].IsPresente = false;
                                        }
                                    }
                                }
                            }

                            // ho una struttura temporanea in MyTempoRam che deve consentirmi l'aggiunta di nuovi cluster in caso di nuovi gateway
                            // provo a pescarmi le informazione dalla struttura IAS appena scaricata
                            List<AnchiseGeneral.T_ClusterPrg> listGatewayIP = new List<AnchiseGeneral.T_ClusterPrg>();
                            // MyPresentCluster is filled with 255 and not read afterwards.
                            byte[] MyPresentCluster = new byte[20];

                            // cerco nuovi cluster
                            for (Int32 i = 0; i < 20; i++) MyPresentCluster[i] = 255;

                            // This collects the gateway addresses found in the IAS data just read.
                            // Each one stands for another cluster, to be added in a free slot.
                            ListaGatewayPunto3(MyTempoRam, ref listGatewayIP); // one shot

                            if (listGatewayIP.Count > 0)
                            {
                                // Distinct() compares whole T_ClusterPrg entries, so two entries
                                // with the same IP and different ports both survive this step.
                                // They are reduced to one further down.
                                listGatewayIP = listGatewayIP.Distinct().ToList();
                                //leggi le informazioni dai nuovi cluster
                                leggiNuoviCluster(ref MyTempoRam, ref listGatewayIP);
                                // The new-cluster data is applied to both the rebuilt copy and the
                                // caller's data, so that the indexes stay aligned.
                                leggiNuoviCluster(ref SP_RAM, ref listGatewayIP);

                                // gestisco i duplicati degli indirizzi IP
                                var newList1 = listGatewayIP.Select(x => x.IP).Distinct().ToList();
                                // newList2 keeps, for each distinct IP in first-seen order, the
                                // first entry with that IP. For example, entries (A, port 1) and
                                // (A, port 2) leave only (A, port 1), so each gateway address
                                // yields one new cluster.
                                var newList2 = new List<AnchiseGeneral.T_ClusterPrg>();
                                foreach (Int32 i in newList1)
                                {
                                    foreach (AnchiseGeneral.T_ClusterPrg t in listGatewayIP)
                                    {
                                        if (t.IP == i)
                                        {
                                            newList2.Add(t);
                                            break;
                                        }
                                    }
                                }
                                listGatewayIP = newList2;
                                // The list can be empty here only if leggiNuoviCluster emptied it,
                                // since the deduplication keeps one entry per IP.
                                if (listGatewayIP.Count > 0)
                                {
                                    // Each remaining gateway becomes its own cluster and goes
                                    // through a condensed copy of the per-cluster reads above,
                                    // writing into the free slot iFreeCluster.
                                    foreach (AnchiseGeneral.T_ClusterPrg t in listGatewayIP)
                                    {
                                        // A free slot is the first absent cluster, and it is
                                        // marked present at once. If all 20 slots are taken,
                                        // iFreeCluster stays 0 and cluster 0 is overwritten.
                                        byte iFreeCluster = 0;
                                        for (byte i = 0; i < 20; i++)
                                        {
                                            if (!MyTempoRam.LanCluster[i].IsPresente)
                                            {
                                                MyTempoRam.LanCluster[i].IsPresente = true;
                                                iFreeCluster = i;
                                                break;
                                            }
                                        }

                                        // MyTest is reset so that the failure prompts for this new
                                        // cluster start clean.
                                        MyTest = false;
                                        // indexCanaleNodo of the rebuilt cluster is fixed at 1.
                                        // Several reads below take their channel index from
                                        // SP_RAM.LanCluster[iFreeCluster] instead of this value.
                                        MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = 1;
                                        // Node 1 of MyRam is initialised as PRAESIDIA before its
                                        // channel slot is replaced with a new
                                        // AnchiseSerialTcpSetting, which then receives the gateway
                                        // connection.
                                        AnchiseGeneral.inizailizzaNodo(ref MyRam.LanCluster[iFreeCluster].Nodo[1], _DatiGlobali, "PRAESIDIA");
                                        // apertura canale di lavoro
                                        MyRam.LanCluster[iFreeCluster].CanaleNodo[1] = new AnchiseSerialTcpSetting();
                                        // IntToIp turns the gateway's integer IP into dotted text,
                                        // and the port is stored as text through Convert.ToString.
                                        string lipaddress = "";
                                        AnchiseFunction.IntToIp(t.IP, ref lipaddress);
                                        // The shared channel is redirected to the gateway as an IP
                                        // connection (type 2) without a Hornet gateway. Node 1 of
                                        // the scratch cluster records the same settings.
                                        _myCanale.IPAddress = lipaddress;
                                        _myCanale.SerialeLocale.NumPorta = Convert.ToString(t.Port);
                                        _myCanale.hornetGateway = false;
                                        _myCanale.TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                        MyRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress = lipaddress;
                                        MyRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta = Convert.ToString(t.Port);
                                        MyRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway = false;
                                        MyRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                        // The channel is opened without closing it first, unlike
                                        // at the start of the cluster loop.
                                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);

                                        // Node 0 of the scratch cluster is set up as PRAESIDIA
                                        // before model detection and the signature read, which
                                        // both target node 0.
                                        AnchiseGeneral.inizailizzaNodo(ref MyRam.LanCluster[iFreeCluster].Nodo[0], _DatiGlobali, "PRAESIDIA");


                                        // A model-detection failure prompts the operator. Either
                                        // answer other than Cancel continues with the signature
                                        // read below.
                                        if (!LeggiAndFindModelPanel(ref MyRam, iFreeCluster, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo), 0, false, false))
                                        {
                                            // finestra per scegliere se dove interpolare la struttura o cancellare
                                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                            // Cancel ends the whole scan even though earlier
                                            // clusters were read successfully, and their data in
                                            // MyTempoRam is not merged.
                                            if (result == System.Windows.MessageBoxResult.Cancel)
                                                return false;
                                            if (result == System.Windows.MessageBoxResult.No)
                                            {
                                                // Here the loop tests node presence: iii becomes the
                                                // first present node of the new cluster, or stays 1
                                                // if none is present.
                                                byte iii = 1;
                                                for (byte i = 0; i < 49; i++)
                                                {
                                                    if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i].IsPresente)
                                                    {
                                                        iii = i;
                                                        break;
                                                    }
                                                }
                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = true;
                                                MyTest = true;
                                            }
                                            else if (result == System.Windows.MessageBoxResult.Yes)
                                            {
                                                byte iii = 1;
                                                for (byte i = 0; i < 49; i++)
                                                {
                                                    if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                    {
                                                        iii = i;
                                                        break;
                                                    }
                                                }
                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = false;
                                                // Yes also sets MyTest here, as do both answers of
                                                // the two prompts that follow, so the
                                                // version-dependent reads of this gateway are
                                                // skipped.
                                                MyTest = true;
                                            }
                                        }

                                        // A ROM-signature failure on the new gateway is handled
                                        // exactly like the one on node 0 above.
                                        if (!LeggiFirmaRom(ref MyRam, 1, 255, iFreeCluster, 0, false, false, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo)))
                                        {
                                            // finestra per scegliere se dove interpolare la struttura o cancellare
                                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                            if (result == System.Windows.MessageBoxResult.Cancel)
                                                return false;
                                            if (result == System.Windows.MessageBoxResult.No)
                                            {
                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = true;
                                                MyTest = true;
                                            }
                                            else if (result == System.Windows.MessageBoxResult.Yes)
                                            {
                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = false;
                                                MyTest = true;
                                            }
                                        }
                                        else
                                        {
                                            // The signature source is chosen by the model stored
                                            // on node 0 of the scratch cluster after model
                                            // detection and the signature read.
                                            if (MyRam.LanCluster[iFreeCluster].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                MyFirmaRom.PrgMapVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].FirmaRomIAS.PrgMapVersion;
                                                MyFirmaRom.StructVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].FirmaRomIAS.StructVersion;
                                                MyFirmaRom.CmdVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].FirmaRomIAS.CmdVersion;
                                                MyFirmaRom.RtMapVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].FirmaRomIAS.RtMapVersion;
                                            }
                                            else
                                            {
                                                MyFirmaRom.PrgMapVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                                MyFirmaRom.StructVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].Repeater[0].Panel.FirmaRom.StructVersion;
                                                MyFirmaRom.CmdVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].Repeater[0].Panel.FirmaRom.CmdVersion;
                                                MyFirmaRom.RtMapVersion = MyRam.LanCluster[iFreeCluster].Nodo[0].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                            }

                                            // Unlike the main path, there is no second attempt
                                            // through model detection: a failed address-map load
                                            // goes straight to the operator prompt.
                                            if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                                        MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, iFreeCluster, 0, ref MyRam, false, ref MappaRam))
                                            {
                                                // finestra per scegliere se dove interpolare la struttura o cancellare
                                                System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                                if (result == System.Windows.MessageBoxResult.Cancel)
                                                    return false;
                                                if (result == System.Windows.MessageBoxResult.No)
                                                {
                                                    MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = true;
                                                    MyTest = true;
                                                }
                                                else if (result == System.Windows.MessageBoxResult.Yes)
                                                {
                                                    MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = false;
                                                    MyTest = true;
                                                }
                                            }
                                        }

                                        if (!MyTest)
                                        {
                                            // This reuses MyCfg with the same per-model version
                                            // thresholds. MyDefaultPanel is calculated but not
                                            // read afterwards.
                                            MyCfg = new byte[4];
                                            byte MyDefaultPanel = 1;
                                            // The model stored on node 0 of the scratch cluster
                                            // picks the thresholds as in the main path, and only
                                            // models other than Ultra get a LeggiPanel call.
                                            if (MyRam.LanCluster[iFreeCluster].Nodo[0].MODELLO == "PRAESIDIA")
                                            {
                                                MyCfg[0] = 10;
                                                MyCfg[1] = 10;
                                                MyCfg[2] = 10;
                                                MyCfg[3] = 10;
                                                MyDefaultPanel = Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo);
                                                //leggo l'indirizzo hornet della scheda fipam letta
                                                LeggiPanel(ref MyRam, 0, 1, iFreeCluster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo));
                                            }
                                            else if (MyRam.LanCluster[iFreeCluster].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                MyCfg[0] = 1;
                                                MyCfg[1] = 1;
                                                MyCfg[2] = 1;
                                                MyCfg[3] = 1;
                                                MyDefaultPanel = Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodoIAS);
                                            }
                                            else
                                            {
                                                MyCfg[0] = 5;
                                                MyCfg[1] = 6;
                                                MyCfg[2] = 4;
                                                MyCfg[3] = 6;
                                                MyDefaultPanel = Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo);
                                                //leggo l'indirizzo hornet della scheda fipam letta
                                                LeggiPanel(ref MyRam, 0, 1, iFreeCluster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo));
                                            }

                                            // The condition is the reverse of the one in the main
                                            // path: the Hornet path comes first, and the IAS
                                            // node-config path is in the else branch.
                                            if (!AnchiseFunction.isGoodVersion(MyRam, iFreeCluster, 0, MyCfg, 0) || !(MyRam.LanCluster[iFreeCluster].Nodo[0].Panel.Flag.IsPanel == 1))
                                            {

                                                // The network and Hornet reads use the rebuilt
                                                // cluster's indexCanaleNodo, fixed at 1 above,
                                                // whereas the IAS branch further down uses the
                                                // caller's indexes for this slot.
                                                if (LeggiNetwork(ref MyRam, 0, 1, iFreeCluster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo)))
                                                {
                                                    // MyNumCluster is set to the new slot, but the
                                                    // writes on this path use iFreeCluster directly.
                                                    MyNumCluster = iFreeCluster;
                                                    // Lettura
                                                    if (LeggiHornet(ref MyRam, 0, 1, iFreeCluster, 0, false, false, Convert.ToByte(MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo)))
                                                    {
                                                        byte j = 0;
                                                        byte GotPanel = 0;
                                                        // Every panel set in the bitmap inherits the gateway
                                                        // connection recorded on node 1 of the scratch
                                                        // cluster.
                                                        for (byte i = 0; i < 48; i++)
                                                        {
                                                            j = Convert.ToByte(i / 8);
                                                            // Unlike the main Hornet path, the bitmap is not
                                                            // cleared when the Hornet address is 0, and no try
                                                            // wraps each node, so an exception here reaches the
                                                            // outer catch and ends the scan.
                                                            if (AnchiseFunction.IsBitSet(MyRam.LanCluster[iFreeCluster].Nodo[0].Hornet.PanelConfig[j], Convert.ToByte(i - (j * 8))))
                                                            {
                                                                GotPanel++;
                                                                int ii = i + 1;
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].IsPresente = true;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].SerialeLocale.NumPorta = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].FirmwareVer = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].FirmwareVer;
                                                                // The comparison reads the address stored in the
                                                                // rebuilt node, not in the Hornet data. If they are
                                                                // equal, the flag is reassigned unchanged.
                                                                if (MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address == ii)
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway;
                                                                else
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = true;

                                                                // For example, a Hornet address of 3 makes node 3
                                                                // the direct link, gives it the whole Hornet data of
                                                                // node 0 and sets indexCanaleNodo to 3.
                                                                if (MyRam.LanCluster[iFreeCluster].Nodo[0].Hornet.Address == ii)
                                                                {
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet = MyRam.LanCluster[iFreeCluster].Nodo[0].Hornet;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].SerialeLocale.NumPorta = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].FirmwareVer = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].FirmwareVer;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = false;
                                                                    MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = ii;
                                                                }
                                                                else
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                            }
                                                        }
                                                        // nel caso il panel non lo dovesse leggere a cui non risponde  
                                                        // nodo 1 per consentire la comunicazione standard ed evitare troppi time out
                                                        // e non falsare poi lala struttura
                                                        calcolaTimeOut(NCLuster, MyRam.LanCluster[iFreeCluster].Nodo[0].Hornet.BitRate, MyTempoRam);
                                                        // calcolaTimeOut receives NCLuster, the cluster that
                                                        // found the gateway, together with the bit rate read
                                                        // from the new cluster. Both timeouts are then
                                                        // copied back from channel.
                                                        MyTempoRam.TimeOUTSeriale = channel.TimeOUTSeriale;
                                                        MyTempoRam.TimeOutIP = channel.TimeOutIP;

                                                        // If the bitmap lists no panel, node 1 is assumed
                                                        // present on the gateway connection, as in the main
                                                        // path.
                                                        if (GotPanel == 0)
                                                        {
                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = true;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].FirmwareVer = MyRam.LanCluster[iFreeCluster].CanaleNodo[1].FirmwareVer;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway = false;
                                                        }

                                                        // LeggiStruttura receives the new slot. On failure,
                                                        // Cancel returns false, while No or Yes moves on to
                                                        // the next gateway.
                                                        if (!LeggiStruttura(iFreeCluster, ref MyTempoRam, SoloCentraliPresenti))
                                                        {
                                                            // finestra per scegliere se dove interpolare la struttura o cancellare
                                                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                                            if (result == System.Windows.MessageBoxResult.Cancel)
                                                                return false;
                                                            if (result == System.Windows.MessageBoxResult.No)
                                                            {
                                                                byte iii = 1;
                                                                for (byte i = 0; i < 49; i++)
                                                                {
                                                                    if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                                    {
                                                                        iii = i;
                                                                        break;
                                                                    }
                                                                }
                                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = true;
                                                                MyTest = true;
                                                            }
                                                            else if (result == System.Windows.MessageBoxResult.Yes)
                                                            {
                                                                byte iii = 1;
                                                                for (byte i = 0; i < 49; i++)
                                                                {
                                                                    if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                                    {
                                                                        iii = i;
                                                                        break;
                                                                    }
                                                                }
                                                                MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = false;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // If the gateway's network cannot be read, the
                                                    // new gateway's cluster slot is marked absent. Every
                                                    // present cluster then gets a warning "N-A", where N
                                                    // is the originating cluster, and entries are
                                                    // separated by "|".
                                                    MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                    // For example, with NCLuster 2, every present
                                                    // cluster whose warning is empty gets "2-A", and one
                                                    // that already holds text gets "|2-A" appended. The
                                                    // slot just marked absent is skipped.
                                                    for (byte i = 0; i < 20; i++)
                                                    {
                                                        if (MyTempoRam.LanCluster[i].IsPresente)
                                                        {
                                                            if (!string.IsNullOrEmpty(MyTempoRam.LanCluster[i].WarningCluster))
                                                                MyTempoRam.LanCluster[i].WarningCluster += "|";
                                                            MyTempoRam.LanCluster[i].WarningCluster += NCLuster.ToString() + "-A";
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // MyNumCluster is reset to 0 on this path.
                                                MyNumCluster = 0;
                                                // struttura letta senza IDANET danet    
                                                if (LeggiNodeCfg(ref MyRam, 0, 1, iFreeCluster, 0, false, false, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS)))
                                                {
                                                    // The node-config loop repeats the main path's
                                                    // classification for the new cluster: FPAM, IDANET
                                                    // with FPAM, Hornet, or none of these.
                                                    bool letturaGwdaP3iasOK = false;
                                                    // caso io leggo la struttura per ciascun slave
                                                    for (byte i = 0; i < 48; i++)
                                                    {

                                                        if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].Presence != 0)
                                                        {
                                                            letturaGwdaP3iasOK = true;
                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].IsPresente = true;
                                                            MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                            bool isInitNode = false;
                                                            // Here too, a failure of model detection or of the
                                                            // address-map load on an FPAM node aborts the whole
                                                            // scan with false.
                                                            if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasFPAM != 0)
                                                            {
                                                                AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA-ULTRA");
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = true;
                                                                isInitNode = true;

                                                                // metto in presente la centrale ultra
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                                // Model detection uses the caller's IAS channel
                                                                // index for the new slot, whereas the main path uses
                                                                // the working channel chosen from the model.
                                                                if (!LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(iFreeCluster), Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS), Convert.ToByte(i + 1), true, false))
                                                                    return false;

                                                                if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                                {
                                                                    MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.PrgMapVersion;
                                                                    MyFirmaRom.StructVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.StructVersion;
                                                                    MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.CmdVersion;
                                                                    MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.RtMapVersion;
                                                                }
                                                                else
                                                                {
                                                                    MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                                                    MyFirmaRom.StructVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion;
                                                                    MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion;
                                                                    MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                                                }

                                                                // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                                if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                                                                MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, iFreeCluster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                                    return false;


                                                                // The IAS network read also goes through the
                                                                // caller's IAS index for this slot, and its result
                                                                // alone decides whether the IAS channel is filled
                                                                // in.
                                                                bool ritorno1IAS = LeggiNetworkIAS(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS));

                                                                // The FPAM panel read here uses the ordinary channel
                                                                // index. The main path uses the working channel
                                                                // instead.
                                                                LeggiPanelFPAM(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                                // recupero meglio l'indirizzo del modulo della fpam
                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                                if (ritorno1IAS)
                                                                {
                                                                    string Lipaddress = "";
                                                                    AnchiseFunction.IntToIp(MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].NetWorkIASPrg.MyIP, ref Lipaddress);
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[i + 1].IPAddress = Lipaddress;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].NetWorkIASPrg.MyPort.ToString();
                                                                    if (Lipaddress != "0.0.0.0")
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                                }


                                                            }

                                                            if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasIdanet != 0 && MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasFPAM != 0)
                                                            {
                                                                // caso la centarle è ultra e farà da ponte con le centrali drasalia
                                                                if (!isInitNode)
                                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA-ULTRA");

                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = true;

                                                                if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasFPMCPU != 0)
                                                                {
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = true;
                                                                    // FPMCPU_canale starts at -1 here, and the
                                                                    // reconciliation block further down does not
                                                                    // overwrite it for the new cluster.
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_canale = -1;
                                                                    // leggo se è ultra o drasalia
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO = "PRAESIDIA";

                                                                    bool LetturaPresidia = LeggiFirmaRom(ref MyTempoRam, 0, 255, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS));

                                                                    // In this branch MODELLO was set to "PRAESIDIA" just
                                                                    // before, so the Repeater[0] signature is normally
                                                                    // the one used.
                                                                    if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                                    {
                                                                        MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.PrgMapVersion;
                                                                        MyFirmaRom.StructVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.StructVersion;
                                                                        MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.CmdVersion;
                                                                        MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FirmaRomIAS.RtMapVersion;
                                                                    }
                                                                    else
                                                                    {
                                                                        MyFirmaRom.PrgMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                                                        MyFirmaRom.StructVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion;
                                                                        MyFirmaRom.CmdVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion;
                                                                        MyFirmaRom.RtMapVersion = MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                                                    }

                                                                    // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                                    // per la coppia di centrali
                                                                    if (!CaricaAddress(MyFirmaRom.PrgMapVersion, MyFirmaRom.StructVersion,
                                                                        MyFirmaRom.CmdVersion, MyFirmaRom.RtMapVersion, iFreeCluster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                                        return false;

                                                                    bool ritorno1 = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS));

                                                                    // The Ultra model and the FPAM flag are restored
                                                                    // whether or not the network read succeeded.
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = true;
                                                                    if (ritorno1)
                                                                    {
                                                                        string Lipaddress = "";
                                                                        AnchiseFunction.IntToIp(MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyPort.ToString();
                                                                        if (Lipaddress != "0.0.0.0")
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = false;
                                                                }

                                                            }
                                                            else if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasHornet != 0)
                                                            {
                                                                // As in the main path, isInitNode skips the
                                                                // PRAESIDIA initialisation only for a node the FPAM
                                                                // block already set up.
                                                                if (!isInitNode)
                                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA");

                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                                if (LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(iFreeCluster), Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo), Convert.ToByte(i + 1), true, false))
                                                                {
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].IsPresente = true;
                                                                }

                                                                bool isHorDanet = false;
                                                                if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                                {
                                                                    if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasFPMCPU != 0)
                                                                    {
                                                                        // A return false inside this try leaves the method.
                                                                        // Only exceptions are dropped, after which the Ultra
                                                                        // model is restored.
                                                                        try
                                                                        {
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO = "PRAESIDIA";
                                                                            // serve per prendare l'indirizzo della scheda fpm dell'hornet danet
                                                                            // vado a pescare il canale dove ho l'hornet per leggere la struttura ultra
                                                                            bool ritorno1 = LeggiFirmaRom(ref MyTempoRam, 0, 255, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS));
                                                                            // carica gli indirizzi per poter popolare le letture in maniera automatica
                                                                            // per la coppia di centrali
                                                                            if (!CaricaAddress(MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion,
                                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion,
                                                                                MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion, iFreeCluster, Convert.ToByte(i + 1), ref MyTempoRam, false, ref MappaRam))
                                                                                return false;
                                                                            // legge i dati della configurazione rete delle fmp
                                                                            isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS));

                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                        // mi riporto nella struttura di posizionamento iniziale per poter sfruttare le funzioni forzate
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                                }

                                                                if (isHorDanet)
                                                                {
                                                                    string Lipaddress = "";
                                                                    AnchiseFunction.IntToIp(MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyPort.ToString();
                                                                    if (Lipaddress != "0.0.0.0")
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                                }

                                                                // riporto nella posizione iniziale per evitare problemi alla lettura forzata
                                                                if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO == "PRAESIDIA")
                                                                {
                                                                    // Unlike the main Hornet branch, FPMCPU_present is
                                                                    // not reset from HasFPMCPU afterwards, so PRAESIDIA
                                                                    // and other non-Ultra nodes keep true here.
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = false;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = true;
                                                                }
                                                                else if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO != "PRAESIDIA-ULTRA")
                                                                {
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = false;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // caso io ho solamente la FPAM inizializzo la classe secondo la EPROM letta per poter
                                                                // popolare le letture di rete ed hornet
                                                                if (MyRam.LanCluster[iFreeCluster].Nodo[0].NodeCfg[i].HasFPAM == 0)
                                                                {
                                                                    // A node with neither FPAM nor Hornet is handled the
                                                                    // same way as in the main path, through the caller's
                                                                    // ordinary index.
                                                                    AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1], _DatiGlobali, "PRAESIDIA");

                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                                    if (LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(iFreeCluster), Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo), Convert.ToByte(i + 1), true, false))
                                                                    {
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].IsPresente = true;
                                                                    }

                                                                    bool isHorDanet = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, Convert.ToByte(i + 1), false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));

                                                                    if (isHorDanet)
                                                                    {
                                                                        string Lipaddress = "";
                                                                        AnchiseFunction.IntToIp(MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyIP, ref Lipaddress);
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].IPAddress = Lipaddress;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].SerialeLocale.NumPorta = MyTempoRam.LanCluster[iFreeCluster].NetworkPrg[i + 1].MyPort.ToString();
                                                                        if (Lipaddress != "0.0.0.0")
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                                    }

                                                                    // riporto nella posizione iniziale per evitare problemi alla lettura forzata
                                                                    if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO == "PRAESIDIA")
                                                                    {
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = false;
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = true;
                                                                    }
                                                                    else if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].MODELLO != "PRAESIDIA-ULTRA")
                                                                    {
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPAM_present = false;
                                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[i + 1].FPMCPU_present = true;
                                                                    }
                                                                }

                                                            }

                                                        }
                                                    }

                                                    if (!letturaGwdaP3iasOK)
                                                    {
                                                        // in questo caso non ho letto le centrali in quindi pongo la prima come presente
                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[1].IsPresente = true;
                                                        MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;

                                                        // cerco il modello di centrali inserito in rete
                                                        string modelnew = "";
                                                        // modelloTrovato tells apart a node model taken from
                                                        // the caller's data and the default case. In the
                                                        // default case, node 1 uses the gateway connection
                                                        // just opened.
                                                        bool modelloTrovato = false;
                                                        // modelloTrovato becomes true at the first present
                                                        // node among 0 to 47 of the caller's slot. Node 48
                                                        // is not examined.
                                                        for (byte i = 0; i < 48; i++)
                                                        {
                                                            if (SP_RAM.LanCluster[iFreeCluster].Nodo[i].IsPresente)
                                                            {
                                                                modelnew = SP_RAM.LanCluster[iFreeCluster].Nodo[i].MODELLO;
                                                                modelloTrovato = true;
                                                                break;
                                                            }
                                                        }
                                                        // inizializzo il nodo a 1 seondo il modello trovo in rete
                                                        AnchiseGeneral.inizailizzaNodo(ref MyTempoRam.LanCluster[iFreeCluster].Nodo[1], _DatiGlobali, modelnew);

                                                        // carico le modalità di comunicazione per permettere una comunicazione totale
                                                        LeggiAndFindModelPanel(ref MyTempoRam, Convert.ToByte(iFreeCluster), Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo), Convert.ToByte(1), true, false);

                                                        // With a model from the caller's data, node 1 reads
                                                        // its network and, for Ultra, its IAS network
                                                        // through the caller's ordinary index, and then
                                                        // takes its channels from SP_RAM.
                                                        if (modelloTrovato)
                                                        {
                                                            // carica le reti
                                                            Boolean isnetwork = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                            if (MyTempoRam.LanCluster[iFreeCluster].Nodo[1].MODELLO == "PRAESIDIA-ULTRA")
                                                                isnetwork = LeggiNetworkIAS(ref MyTempoRam, 0, 1, iFreeCluster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway;
                                                            if (MyTempoRam.LanCluster[iFreeCluster].Nodo[1].MODELLO == "PRAESIDIA-ULTRA")
                                                            {
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[1].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[1].IPAddress;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[1].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[1].SerialeLocale.NumPorta;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[1].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[1].TipoComm;
                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[1].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[1].hornetGateway;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // carica le reti
                                                            Boolean isnetwork = LeggiNetwork(ref MyTempoRam, 0, 1, iFreeCluster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                            // Without a stored model, node 1 takes the gateway
                                                            // connection held in _myCanale and is marked as a
                                                            // direct link.
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].IPAddress = _myCanale.IPAddress;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].SerialeLocale.NumPorta = _myCanale.SerialeLocale.NumPorta;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].TipoComm = _myCanale.TipoComm;
                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[1].hornetGateway = false;

                                                            if (MyTempoRam.LanCluster[iFreeCluster].Nodo[1].MODELLO == "PRAESIDIA-ULTRA")
                                                            {
                                                                isnetwork = LeggiNetworkIAS(ref MyTempoRam, 0, 1, iFreeCluster, 1, false, true, Convert.ToByte(SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo));
                                                            }
                                                        }
                                                    }

                                                    //itine test verifica connessione
                                                    try
                                                    {
                                                        // The stored data is merged into the new cluster.
                                                        // Nodes known to the caller keep their panel
                                                        // placement, module data and channels, and a stored
                                                        // IP connection is always treated as a direct link.
                                                        bool letturaHornetDanetOK = false;
                                                        for (byte i = 0; i < 48; i++)
                                                        {
                                                            int ii = i;
                                                            if (MyTempoRam.LanCluster[iFreeCluster].Nodo[i].IsPresente)
                                                            {
                                                                if (SP_RAM.LanCluster[iFreeCluster].Nodo[ii].IsPresente)
                                                                {
                                                                    letturaHornetDanetOK = true;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].IFAMIDANETModulePrg = MyRam.LanCluster[iFreeCluster].Nodo[ii].IFAMIDANETModulePrg;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Pin_Panel = SP_RAM.LanCluster[iFreeCluster].Nodo[ii].Pin_Panel;
                                                                    // Unlike the main path, FPAM_present and
                                                                    // FPMCPU_present are taken from the caller's data,
                                                                    // replacing what the node-config reads set.
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].FPAM_present = SP_RAM.LanCluster[iFreeCluster].Nodo[i].FPAM_present;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].FPMCPU_present = SP_RAM.LanCluster[iFreeCluster].Nodo[i].FPMCPU_present;

                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].PanelFPAMIAS.Info.Cabinet = SP_RAM.LanCluster[iFreeCluster].Nodo[i].PanelFPAMIAS.Info.Cabinet;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].PanelFPAMIAS.Info.Slot = SP_RAM.LanCluster[iFreeCluster].Nodo[i].PanelFPAMIAS.Info.Slot;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Panel.Info.Cabinet = SP_RAM.LanCluster[iFreeCluster].Nodo[i].Panel.Info.Cabinet;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Panel.Info.Slot = SP_RAM.LanCluster[iFreeCluster].Nodo[i].Panel.Info.Slot;

                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                    // A null stored IAS channel leaves the rebuilt one
                                                                    // as it was, while the ordinary channel below is
                                                                    // copied without a null check.
                                                                    if (SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii] != null)
                                                                    {
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].IPAddress;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].SerialeLocale.NumPorta;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].TipoComm;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].FirmwareVer = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].FirmwareVer;
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway;
                                                                        if (SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[ii].IPAddress))
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                    }
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].SerialeLocale.NumPorta;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].FirmwareVer = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].FirmwareVer;
                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway;
                                                                    // A stored TCP channel with an address ends with
                                                                    // hornetGateway false; any other type keeps the
                                                                    // stored flag.
                                                                    if (SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress))
                                                                        MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = false;
                                                                    // Every matching node writes the same caller indexes
                                                                    // into the rebuilt cluster, so the order of the
                                                                    // nodes does not change the result.
                                                                    MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo;
                                                                    MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodoIAS = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS;
                                                                }
                                                                else
                                                                {
                                                                    // A node unknown to the caller still resets the
                                                                    // ordinary index to the caller's value, while
                                                                    // indexCanaleNodoIAS is left as it was.
                                                                    MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo;
                                                                    MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                }

                                                            }

                                                        }

                                                        // If no node matched the caller's data, every
                                                        // present node gets the settings of each stored node
                                                        // in turn. The last present stored node wins.
                                                        if (!letturaHornetDanetOK)
                                                        {
                                                            for (byte i = 0; i < 48; i++)
                                                            {
                                                                int ii = i;
                                                                if (MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].IsPresente)
                                                                {
                                                                    // For example, with stored nodes 2 and 5 present,
                                                                    // each present rebuilt node ends with node 5's
                                                                    // channel and placement. A j whose stored node is
                                                                    // absent resets only the index and the Hornet
                                                                    // address.
                                                                    for (byte j = 0; j < 48; j++)
                                                                    {

                                                                        if (SP_RAM.LanCluster[iFreeCluster].Nodo[j].IsPresente)
                                                                        {
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].IFAMIDANETModulePrg = MyRam.LanCluster[iFreeCluster].Nodo[ii].IFAMIDANETModulePrg;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Pin_Panel = SP_RAM.LanCluster[iFreeCluster].Nodo[j].Pin_Panel;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].FPAM_present = SP_RAM.LanCluster[iFreeCluster].Nodo[j].FPAM_present;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].FPMCPU_present = SP_RAM.LanCluster[iFreeCluster].Nodo[j].FPMCPU_present;

                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].PanelFPAMIAS.Info.Cabinet = SP_RAM.LanCluster[iFreeCluster].Nodo[j].PanelFPAMIAS.Info.Cabinet;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].PanelFPAMIAS.Info.Slot = SP_RAM.LanCluster[iFreeCluster].Nodo[j].PanelFPAMIAS.Info.Slot;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Panel.Info.Cabinet = SP_RAM.LanCluster[iFreeCluster].Nodo[j].Panel.Info.Cabinet;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Panel.Info.Slot = SP_RAM.LanCluster[iFreeCluster].Nodo[j].Panel.Info.Slot;

                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                            if (SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j] != null)
                                                                            {
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].IPAddress;
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].hornetGateway;
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].SerialeLocale.NumPorta;
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].TipoComm;
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].FirmwareVer = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].FirmwareVer;
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].hornetGateway;
                                                                                if (SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[iFreeCluster].CanaleNodoIAS[j].IPAddress))
                                                                                    MyTempoRam.LanCluster[iFreeCluster].CanaleNodoIAS[ii].hornetGateway = false;
                                                                            }
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].IPAddress = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].IPAddress;
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].hornetGateway;
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].SerialeLocale.NumPorta = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].SerialeLocale.NumPorta;
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].TipoComm = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].TipoComm;
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].FirmwareVer = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].FirmwareVer;
                                                                            MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].hornetGateway;
                                                                            if (SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp && !string.IsNullOrEmpty(SP_RAM.LanCluster[iFreeCluster].CanaleNodo[j].IPAddress))
                                                                                MyTempoRam.LanCluster[iFreeCluster].CanaleNodo[ii].hornetGateway = false;
                                                                            // The indexes come from the caller for every stored
                                                                            // node, so after the loop they equal the caller's
                                                                            // values.
                                                                            MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo;
                                                                            MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodoIAS = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodoIAS;
                                                                        }
                                                                        else
                                                                        {
                                                                            MyTempoRam.LanCluster[iFreeCluster].indexCanaleNodo = SP_RAM.LanCluster[iFreeCluster].indexCanaleNodo;
                                                                            MyTempoRam.LanCluster[iFreeCluster].Nodo[ii].Hornet.Address = Convert.ToByte(ii);
                                                                        }


                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    // A node-config failure prompts the operator.
                                                    // LeggiStrutturaIAS still runs afterwards, whatever
                                                    // the answer.
                                                    System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                                    if (result == System.Windows.MessageBoxResult.Cancel)
                                                        return false;
                                                    // MyTest set by No is not read again before the next
                                                    // gateway resets it, so here No only changes
                                                    // presence flags, and LeggiStrutturaIAS still runs.
                                                    if (result == System.Windows.MessageBoxResult.No)
                                                    {
                                                        byte iii = 1;
                                                        for (byte i = 0; i < 49; i++)
                                                        {
                                                            if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                            {
                                                                iii = i;
                                                                break;
                                                            }
                                                        }
                                                        MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = true;
                                                        MyTest = true;
                                                    }
                                                    else if (result == System.Windows.MessageBoxResult.Yes)
                                                    {
                                                        byte iii = 1;
                                                        for (byte i = 0; i < 49; i++)
                                                        {
                                                            if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                            {
                                                                iii = i;
                                                                break;
                                                            }
                                                        }
                                                        MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = false;
                                                    }
                                                }
                                                // caso non l'abbia fatto in precendenza leggo la struttura per i modelli mono
                                                if (!LeggiStrutturaIAS(iFreeCluster, ref MyTempoRam, SoloCentraliPresenti, ref SP_RAM))
                                                {
                                                    // finestra per scegliere se dove interpolare la struttura o cancellare
                                                    System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103, true), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);

                                                    // A structure-read failure on the new cluster offers
                                                    // a last chance to cancel; after it the loop moves
                                                    // on to the next gateway address.
                                                    if (result == System.Windows.MessageBoxResult.Cancel)
                                                        return false;
                                                    if (result == System.Windows.MessageBoxResult.No)
                                                    {
                                                        byte iii = 1;
                                                        for (byte i = 0; i < 49; i++)
                                                        {
                                                            if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                            {
                                                                iii = i;
                                                                break;
                                                            }
                                                        }
                                                        MyTempoRam.LanCluster[iFreeCluster].IsPresente = true;
                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = true;
                                                        MyTest = true;
                                                    }
                                                    else if (result == System.Windows.MessageBoxResult.Yes)
                                                    {
                                                        byte iii = 1;
                                                        for (byte i = 0; i < 49; i++)
                                                        {
                                                            if (MyTempoRam.LanCluster[iFreeCluster].IsPresente)
                                                            {
                                                                iii = i;
                                                                break;
                                                            }
                                                        }
                                                        MyTempoRam.LanCluster[iFreeCluster].IsPresente = false;
                                                        MyTempoRam.LanCluster[iFreeCluster].Nodo[iii].IsPresente = false;
                                                    }
                                                }
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                }






                // The scratch copy is released and a collection is forced before the merge, to
                // reclaim the large temporary structure.
                MyRam = null;
                GC.Collect(); // garbage collector
                // WaitForPendingFinalizers blocks until the finalizers queued by that collection
                // have run, so the merge starts only after that cleanup.
                GC.WaitForPendingFinalizers();//garbage collector
                              // riordino i nodi dopo la scansione sul cluster

                riordinaStructIAS(MyTempoRam, ref SP_RAM, FromNumCluster, HowManyCluster, SoloCentraliPresenti);
                // Node 0 is only a read slot. It must never appear as a present node in the
                // result.
                for (byte i = 0; i < 20; i++)
                {
                    // This runs over all 20 clusters, including those outside the scanned range.
                    SP_RAM.LanCluster[i].Nodo[0].IsPresente = false;
                }

                // The user is set back on SP_RAM, because the merge may have replaced it.
                SP_RAM.CurrentUser = _utente;
                // MyRitorno is set again, so a completed scan returns true even when some reads
                // failed without a prompt.
                MyRitorno = true;
            }
            catch (Exception ex)
            {
                // Any exception ends the scan with a message box and false. By then SP_RAM may
                // already have been changed, including the channel indexes written during the
                // reads.
                System.Windows.Forms.MessageBox.Show("LeggiImpianto " + ex.Message);
                // The message puts the method label before the exception text. This dialog uses
                // System.Windows.Forms, while the prompts use the WPF MessageBox.
                MyRitorno = false;
            }

            // This return is reached only on completion or after an exception; every other exit
            // returns false directly.
            return MyRitorno;
        }
    }
}
