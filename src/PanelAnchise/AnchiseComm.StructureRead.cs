/*
 * Reads the configuration of every present node in one cluster into the caller's RamFinale
 * structure, one node at a time. For each present slot among the 49, it resets the node record
 * while keeping its Hornet and Pin_Panel values. It then binds _myCanale to a channel through
 * AssegnaCanale, opens channel, and runs a long chain of Leggi* calls. The chain's success is
 * carried in comando_letto, so the first failing call skips the rest. If the first LeggiHornet
 * call fails, the node is retried through the cluster's gateway channel. The method returns false
 * at the first node whose chain fails, true once every present node has finished, and false when
 * no slot is present.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        /// <summary>
        /// cluster indexes RamFinale.LanCluster. RamFinale is passed by ref, so the node resets and
        /// every Leggi* call write straight into the caller's structure. With SoloCentraliPresenti
        /// true, each node gets only the base calls (LeggiFirmaRomPRAESIDIA_E_COMPACT or
        /// LeggiFirmaRom, LeggiHornet, LeggiNetwork, LeggiPanel, LeggiMODBUSADD) plus the cluster
        /// role check. Everything inside the SoloCentraliPresenti == false blocks is skipped.
        /// </summary>
        public bool LeggiStruttura(byte cluster, ref AnchiseGeneral.Tag_RAM_Globale RamFinale, bool SoloCentraliPresenti)
        {
            // Success flag for the current node's read chain. It is set fresh for each present
            // node: true after LeggiHornet succeeds, false when the gateway retry fails. Its last
            // value is what the method returns.
            bool comando_letto = false;
            // Turns true once the cluster Label has been copied, so only the first node that gets
            // past LeggiHornet supplies that label.
            bool label_card = false;
            // Scans slots 0 to 48 of the cluster. Absent slots are skipped without opening or
            // closing the channel.
            for (byte i = 0; i < 49; i++)
            {

                if (RamFinale.LanCluster[cluster].Nodo[i].IsPresente == true)
                {
                    // Hornet is saved before inizailizzaNodo resets the node record, and restored
                    // afterwards together with Pin_Panel. This way these two values come through
                    // the reset unchanged.
                    AnchiseGeneral.T_HornetPrg tmpHornet = new AnchiseGeneral.T_HornetPrg();
                    tmpHornet.PanelConfig = new byte[6];
                    tmpHornet = RamFinale.LanCluster[cluster].Nodo[i].Hornet;
                    string tmpPin_panel = RamFinale.LanCluster[cluster].Nodo[i].Pin_Panel;
                    AnchiseGeneral.inizailizzaNodo(ref RamFinale.LanCluster[cluster].Nodo[i], _DatiGlobali, "PRAESIDIA");
                    RamFinale.LanCluster[cluster].Nodo[i].Hornet = tmpHornet;
                    RamFinale.LanCluster[cluster].Nodo[i].Pin_Panel = tmpPin_panel;
                    // If the restored Hornet has no PanelConfig array, a 6-byte one is created so
                    // later code that reads it finds an array.
                    if (RamFinale.LanCluster[cluster].Nodo[i].Hornet.PanelConfig == null) RamFinale.LanCluster[cluster].Nodo[i].Hornet.PanelConfig = new byte[6];
                    // Chooses the channel for this node. A node already flagged hornetGateway is
                    // reached through the cluster's indexCanaleNodo channel, any other through its
                    // own slot index i. The open below takes all its settings from _myCanale, so
                    // this choice must come first.
                    if (RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway == true)
                    {
                        AssegnaCanale(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                    }
                    else
                    {
                        AssegnaCanale(cluster, i, RamFinale);
                    }


                    // The link is opened and closed once with the _myCanale settings. For a serial
                    // link it is then reopened and left open for the reads; other link types stay
                    // closed after this pair. Convert.ToByte throws OverflowException if LenFrame
                    // is above 255.
                    channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                    channel.close();
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                        channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);

                    // _myCanale.Cluster is zeroed before the reads. The cluster index itself
                    // reaches each Leggi* call as an explicit argument.
                    _myCanale.Cluster = 0;
                    // A false result here ends the whole method at once with false, leaving this
                    // node and all later slots unread.
                    if (LeggiFirmaRomPRAESIDIA_E_COMPACT(ref RamFinale, cluster, i, i, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, false) == false)
                    {
                        return false;
                    }

                    // This first LeggiHornet call picks the path. True continues on the channel
                    // chosen above; false falls through to the gateway retry in the else branch
                    // further down.
                    if (LeggiHornet(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i))
                    {
                        // Timeouts are copied from RamFinale, then recalculated by calcolaTimeOut
                        // from the node's Hornet.BitRate as it stands after the LeggiHornet call.
                        channel.TimeOutIP = RamFinale.TimeOutIP;
                        channel.TimeOUTSeriale = RamFinale.TimeOUTSeriale;
                        calcolaTimeOut(cluster, RamFinale.LanCluster[cluster].Nodo[i].Hornet.BitRate, RamFinale);
                        // From here each step runs only while comando_letto is still true, and
                        // stores its own result back. The first false skips every later read of
                        // this node, and the check after channel.close then ends the method.
                        comando_letto = true;

                        if (comando_letto == true)
                            comando_letto = LeggiNetwork(ref RamFinale, i, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                        // The cluster Label is copied from NetworkPrg[i].ClusterPrg[cluster] of
                        // the first node to reach this point. The copy is not gated on the
                        // LeggiNetwork result.
                        if (label_card == false)
                        {
                            RamFinale.LanCluster[cluster].Label = RamFinale.LanCluster[cluster].NetworkPrg[i].ClusterPrg[cluster].Label;
                            label_card = true;
                        }

                        // LeggiPanel runs before the IsPanel test below, which reads this node's
                        // Panel.Flag.IsPanel after the call.
                        if (comando_letto == true)
                            comando_letto = LeggiPanel(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                        //leggo la modbus ADD di ciascun nodo visto che posso avere periferiche diverse
                        if (comando_letto == true)
                            comando_letto = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                        // A node whose IsPanel is 0 decides the cluster role. For model PRAESIDIA
                        // the whole cluster is marked IsRepeater; for any other model the other
                        // present nodes are counted first.
                        if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 0)
                        {
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                RamFinale.LanCluster[cluster].IsRepeater = true;
                            else
                            {
                                // x counts present nodes other than i. With only slot 3 present
                                // and i = 3, x stays 0 and the cluster becomes IsRepeater. With
                                // slots 0 and 5 present and i = 5, x = 1 and node 5 is renamed
                                // REPEATER-HORNET, the name every later MODELLO comparison in this
                                // pass then sees.
                                byte x = 0;
                                for (byte all_node = 0; all_node < 49; all_node++)
                                {
                                    if (RamFinale.LanCluster[cluster].Nodo[all_node].IsPresente == true)
                                    {
                                        if (all_node != i)
                                            x++;
                                    }
                                }
                                if (x < 1)
                                    RamFinale.LanCluster[cluster].IsRepeater = true;
                                else
                                    RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "REPEATER-HORNET";
                            }
                        }
                        // All reads from here on run only when SoloCentraliPresenti is false.
                        if (SoloCentraliPresenti == false)
                        {
                            // IsPanel equal to 1 gets the full panel read list. Any other value
                            // takes the shorter list in the else branch.
                            if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 1)
                            {
                                //leggo la mappa can a tappeto
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-MICRO")
                                {
                                    // Models other than PRAESIDIA-MICRO get LeggiCanStatus
                                    // followed by LeggiDeviceInCanStatus. The latter takes
                                    // cluster, node and gateway values plus three true flags,
                                    // without the two numeric arguments the other reads take.
                                    if (comando_letto == true)
                                        comando_letto = LeggiCanStatus(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                                    if (comando_letto == true)
                                        comando_letto = LeggiDeviceInCanStatus(ref RamFinale, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, true, true, true);
                                }
                                else if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                                {
                                    // PRAESIDIA-MICRO models get their own block of reads. It
                                    // includes a second LeggiHornet call, this time with 255
                                    // instead of 1 as its third argument.
                                    if (comando_letto == true)
                                        comando_letto = LeggiTerminalsPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiTerminalCfg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiRelePrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiCCCom_MICRO(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiEstinzioneMicro(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiPsu(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiExpansionPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiLed(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiGruppiMatrix(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiFestivita(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiPeriodicTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiDialer(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiLabelAction(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiLabelContact(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                }

                                // Reads common to every panel model, run after the model-specific
                                // block whichever branch was taken.
                                if (comando_letto == true)
                                    comando_letto = LeggiEquation(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiZona(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiPanelCpu(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiDaylightSaving(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiTrigger(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiFestivita(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                // LeggiRepeater runs here only for model PRAESIDIA, with 0 as its
                                // second argument. Enrolled repeater slots 1 to 14 are read
                                // separately in the loop further down.
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                    if (comando_letto == true)
                                        comando_letto = LeggiRepeater(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiGruppiMatrix(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiPeriodicTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiGruppiList(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiSnapshot(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                // LeggiOntruimingAlarmPrg ends the panel list. Non-panel nodes
                                // call it first, in the else branch below.
                                if (comando_letto == true)
                                    comando_letto = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                            }
                            else
                            {
                                // Nodes that are not panels read only LeggiOntruimingAlarmPrg,
                                // LeggiGruppi and a second LeggiHornet with 255 as third argument.
                                if (comando_letto == true)
                                    comando_letto = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                            }

                            // These reads apply to every node, panel or not. The custom button,
                            // bitmap, label and IMGPANEL calls take 0 as their trailing argument,
                            // the same position that carries rpt in the repeater loop below.
                            if (comando_letto == true)
                                comando_letto = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                            if (comando_letto == true)
                                comando_letto = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                            if (comando_letto == true)
                                comando_letto = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                            if (comando_letto == true)
                                comando_letto = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                            // LeggiIMGPANEL is given 100 rather than 255 as its third argument,
                            // here and in both repeater loops.
                            if (comando_letto == true)
                                comando_letto = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                            if (comando_letto == true)
                                comando_letto = LeggiFiltroEventi(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                            if (comando_letto == true)
                                comando_letto = LeggiCode(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                            if (comando_letto == true)
                                comando_letto = LeggiAction(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                            // IsNewCommonLine is given Repeater[0].Panel.FirmaRom and the current
                            // MODELLO, which may already be REPEATER-HORNET. Only when it returns
                            // true are LeggiNodeCfg and LeggiInimEvac called. These two take their
                            // gateway flag from _myCanale, not from CanaleNodo[i].
                            bool newVersion = AnchiseFunction.IsNewCommonLine(RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom, RamFinale.LanCluster[cluster].Nodo[i].MODELLO);
                            {
                                if (newVersion)
                                {
                                    if (comando_letto == true)
                                        comando_letto = LeggiNodeCfg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiInimEvac(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                }
                            }

                            //creo lo struttura myGroup
                            if (comando_letto == true)
                                AggiornaMyGruopList(ref RamFinale, cluster, i);


                            // For PRAESIDIA nodes, repeater slots 1 to 14 are read when IsBitSet
                            // reports bit 0 of their Flag.Enrolled; slot 0 was covered by the
                            // calls above. rpt goes in the trailing argument for
                            // LeggiCustomButton, LeggiPanelRepeater, LeggiCustomBitmap,
                            // LeggiCustomLabel and LeggiIMGPANEL. It goes in the second argument
                            // for LeggiRepeater, LeggiAction, LeggiCode, LeggiFiltroEventiRepeater
                            // and LeggiSnapshot.
                            if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA") {

                                for (byte rpt = 1; rpt < 15; rpt++)
                                {
                                    if (AnchiseFunction.IsBitSet(RamFinale.LanCluster[cluster].Nodo[i].Repeater[rpt].Flag.Enrolled, 0))
                                    {
                                        if (comando_letto == true)
                                            comando_letto = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                        if (comando_letto == true)
                                            comando_letto = LeggiPanelRepeater(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                        if (comando_letto == true)
                                            comando_letto = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                        if (comando_letto == true)
                                            comando_letto = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                        if (comando_letto == true)
                                            comando_letto = LeggiRepeater(ref RamFinale, rpt, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                        if (comando_letto == true)
                                            comando_letto = LeggiAction(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiCode(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiFiltroEventiRepeater(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiSnapshot(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Gateway retry after the direct LeggiHornet failed. The node is bound to
                        // the cluster's indexCanaleNodo channel, and a serial port is opened for
                        // it. CanaleNodo[i].hornetGateway is then set true, so every later call
                        // for this node uses the gateway. The flag stays set in RamFinale, so the
                        // channel choice at the top of the loop also sees it.
                        AssegnaCanale(cluster, RamFinale.LanCluster[cluster].indexCanaleNodo, RamFinale);
                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                            channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);

                        RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway = true;

                        // Timeouts are recalculated before any gateway read, using Hornet.BitRate
                        // as left after the failed direct attempt.
                        channel.TimeOutIP = RamFinale.TimeOutIP;
                        channel.TimeOUTSeriale = RamFinale.TimeOUTSeriale;
                        calcolaTimeOut(cluster, RamFinale.LanCluster[cluster].Nodo[i].Hornet.BitRate, RamFinale);

                        // The LeggiFirmaRom result is not used. Only the LeggiHornet call below
                        // decides whether this path reads the node.
                        LeggiFirmaRom(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);

                        if (LeggiHornet(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i))
                        {

                            // comando_letto restarts at true for the gateway chain. The steps
                            // below use the same gating as the direct path, and most of them
                            // appear in the same order.
                            comando_letto = true;

                            if (comando_letto == true)
                                comando_letto = LeggiNetwork(ref RamFinale, i, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                            if (label_card == false)
                            {
                                RamFinale.LanCluster[cluster].Label = RamFinale.LanCluster[cluster].NetworkPrg[i].ClusterPrg[cluster].Label;
                                label_card = true;
                            }

                            if (comando_letto == true)
                                comando_letto = LeggiPanel(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                            //leggo la modbus ADD di ciascun nodo visto che posso avere periferiche diverse
                            if (comando_letto == true)
                                comando_letto = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                            // Same cluster role rule as on the direct path. A non-panel PRAESIDIA
                            // marks the cluster IsRepeater; another non-panel model becomes
                            // REPEATER-HORNET when any other slot is present, and otherwise marks
                            // the cluster IsRepeater.
                            if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 0)
                            {
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                    RamFinale.LanCluster[cluster].IsRepeater = true;
                                else
                                {
                                    byte x = 0;
                                    for (byte all_node = 0; all_node < 49; all_node++)
                                    {
                                        if (RamFinale.LanCluster[cluster].Nodo[all_node].IsPresente == true)
                                        {
                                            if (all_node != i)
                                                x++;
                                        }
                                    }
                                    if (x < 1)
                                        RamFinale.LanCluster[cluster].IsRepeater = true;
                                    else
                                        RamFinale.LanCluster[cluster].Nodo[i].MODELLO = "REPEATER-HORNET";
                                }
                            }

                            // As on the direct path, SoloCentraliPresenti true stops this node
                            // after the base reads and the role check.
                            if (SoloCentraliPresenti == false)
                            {
                                if (RamFinale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 1)
                                {
                                    //leggo la mappa can a tappeto
                                    if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO != "PRAESIDIA-MICRO")
                                    {
                                        if (comando_letto == true)
                                            comando_letto = LeggiCanStatus(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                                        // The LeggiDeviceInCanStatus result is not stored here, so
                                        // comando_letto keeps the value LeggiCanStatus returned.
                                        if (comando_letto == true)
                                            LeggiDeviceInCanStatus(ref RamFinale, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, true, true, true);
                                    }
                                    else if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                                    {
                                        // On the gateway path, the PRAESIDIA-MICRO block ends with
                                        // LeggiLed. The later matrix, holiday, timer, dialer and
                                        // label reads of the direct MICRO block do not run here.
                                        if (comando_letto == true)
                                            comando_letto = LeggiTerminalsPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiTerminalCfg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiRelePrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiCCCom_MICRO(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiEstinzioneMicro(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiPsu(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiExpansionPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        if (comando_letto == true)
                                            comando_letto = LeggiLed(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    }

                                    // Common panel reads. Here LeggiSnapshot comes before
                                    // LeggiGruppi and LeggiGruppiList.
                                    if (comando_letto == true)
                                        comando_letto = LeggiEquation(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiZona(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiPanelCpu(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiDaylightSaving(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiTrigger(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiFestivita(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                        if (comando_letto == true)
                                            comando_letto = LeggiRepeater(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiGruppiMatrix(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiPeriodicTimer(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiSnapshot(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiGruppiList(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                }
                                else
                                {
                                    // Non-panel nodes on the gateway path call LeggiHornet first,
                                    // then LeggiOntruimingAlarmPrg and LeggiGruppi.
                                    if (comando_letto == true)
                                        comando_letto = LeggiHornet(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiOntruimingAlarmPrg(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiGruppi(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                }

                                // Reads for every node reached through the gateway, with 0 as
                                // trailing argument for the main panel's custom and image data.
                                if (comando_letto == true)
                                    comando_letto = LeggiMODBUSADD(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                if (comando_letto == true)
                                    comando_letto = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                if (comando_letto == true)
                                    comando_letto = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                if (comando_letto == true)
                                    comando_letto = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, 0);
                                if (comando_letto == true)
                                    comando_letto = LeggiFiltroEventi(ref RamFinale, 0, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiCode(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                if (comando_letto == true)
                                    comando_letto = LeggiAction(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);

                                //creo lo struttura myGroup
                                if (comando_letto == true)
                                    AggiornaMyGruopList(ref RamFinale, cluster, i);

                                // On this path the IsNewCommonLine check comes after
                                // AggiornaMyGruopList. LeggiNodeCfg and LeggiInimEvac again take
                                // their gateway flag from _myCanale.
                                bool newVersion = AnchiseFunction.IsNewCommonLine(RamFinale.LanCluster[cluster].Nodo[i].Repeater[0].Panel.FirmaRom, RamFinale.LanCluster[cluster].Nodo[i].MODELLO);
                                if (newVersion)
                                {
                                    if (comando_letto == true)
                                        comando_letto = LeggiNodeCfg(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                    if (comando_letto == true)
                                        comando_letto = LeggiInimEvac(ref RamFinale, 0, 255, cluster, i, false, _myCanale.hornetGateway, i);
                                }

                                // Enrolled repeater slots 1 to 14 of a PRAESIDIA node, with the
                                // same per-repeater calls and argument positions as on the direct
                                // path.
                                if (RamFinale.LanCluster[cluster].Nodo[i].MODELLO == "PRAESIDIA")
                                {
                                    for (byte rpt = 1; rpt < 15; rpt++)
                                    {
                                        if (AnchiseFunction.IsBitSet(RamFinale.LanCluster[cluster].Nodo[i].Repeater[rpt].Flag.Enrolled, 0))
                                        {
                                            if (comando_letto == true)
                                                comando_letto = LeggiCustomButton(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                            if (comando_letto == true)
                                                comando_letto = LeggiPanelRepeater(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                            if (comando_letto == true)
                                                comando_letto = LeggiCustomBitmap(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                            if (comando_letto == true)
                                                comando_letto = LeggiCustomLabel(ref RamFinale, 0, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                            if (comando_letto == true)
                                                comando_letto = LeggiRepeater(ref RamFinale, rpt, 1, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                            if (comando_letto == true)
                                                comando_letto = LeggiIMGPANEL(ref RamFinale, 0, 100, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i, rpt);
                                            if (comando_letto == true)
                                                comando_letto = LeggiAction(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                            if (comando_letto == true)
                                                comando_letto = LeggiCode(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                            if (comando_letto == true)
                                                comando_letto = LeggiFiltroEventiRepeater(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                            if (comando_letto == true)
                                                comando_letto = LeggiSnapshot(ref RamFinale, rpt, 255, cluster, i, false, RamFinale.LanCluster[cluster].CanaleNodo[i].hornetGateway, i);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The gateway attempt failed too. WarningNodo is set to the node index
                            // followed by -A, for example 7-A for node 7, and the check after
                            // channel.close returns false.
                            comando_letto = false;
                            if (RamFinale.LanCluster[cluster].Nodo[i].WarningNodo != "") RamFinale.LanCluster[cluster].Nodo[i].WarningNodo = "|"; ;
                            RamFinale.LanCluster[cluster].Nodo[i].WarningNodo = i.ToString() + "-A";
                        }
                    }

                    // The channel is closed after each node, whichever path was taken. A node that
                    // ends with comando_letto false stops the scan here and leaves later slots
                    // unread.
                    channel.close();

                    if (comando_letto == false)
                        return comando_letto;
                }
            }
            // Reached only when every present node finished with comando_letto true, which returns
            // true. If no slot was present, the initial false is returned.
            return comando_letto;
        }

    }
}
