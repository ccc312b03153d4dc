/*
 * Writes the whole in-memory programming of a panel network, held in RamGlobale, into an Access
 * .mdb file through OleDb, and advances a progress bar supplied by the caller. SaveProgrammazione
 * opens the target file and sizes the bar from the number of present nodes. It derives the
 * solution's IAS flag from the FPAM boards and saves the solution record, also into the default
 * database when a named solution file is the target. It then walks 20 clusters by MAX_NUM_PANELS
 * nodes, saving each cluster record. For every present node it saves an FPMCPU section, an FPAM
 * section or both; which tables are written depends on the model string, the IsPanel flag and the
 * per-module Enrolled flags. All save helpers share the one open connection, which is closed only
 * after the last cluster.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static PanelAnchise.AnchiseFunction;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.AxHost;
using static System.Windows.Forms.DataFormats;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Saves every section of the programming in RamGlobale into the .mdb file chosen by
        /// Path_Solution, reporting progress on _pb. An empty Path_Solution, the default, writes to
        /// the path from AnchiseGeneral.PathDataDB(); any other value names a file in the Data
        /// folder beside the executable. If the connection cannot be opened, the method returns
        /// without touching the bar, the label or RamGlobale. RamGlobale is passed by ref, so the
        /// IAS value computed below is written back to the caller's variable.
        /// </summary>
        public static void SaveProgrammazione(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, ref MetroProgressBar _pb, ref Label _lblRW, globaldatatype DatiGlobali,string Path_Solution = "")
        {
            // The connection starts empty. ApriChiudiConnessione receives it by ref, and every
            // save call below uses the object it holds once that call has returned true.
            var DBConnection = new OleDbConnection();
            // Default target file, used unless a solution name is supplied.
            string parpath = AnchiseGeneral.PathDataDB();

            // A solution name is turned into a path by plain concatenation. For example,
            // Path_Solution "Impianto1" gives StartupPath followed by \Data\Impianto1.mdb. A name
            // that already ends in .mdb would therefore get the extension twice.
            if (Path_Solution != "") parpath = System.Windows.Forms.Application.StartupPath + @"\Data\" + Path_Solution + ".mdb";
            // Everything after this point, including taking over the progress bar, runs only when
            // the open call reports success. A false result makes the whole method do nothing.
            if (ApriChiudiConnessione(ref DBConnection, "", "", parpath, true))
            {
                // Assigned before any save call, so every pb.Value increment in this method acts
                // on the bar passed by this caller. It replaces whatever bar an earlier call left
                // in place.
                pb = _pb;
                // The label passed by this caller is kept alongside the bar in the same way.
                lblRW = _lblRW;
                // The global data is only stored here; this method makes no further use of it.
                _DatiGlobali = DatiGlobali;

                // The maximum is at least 960 and grows with the number of present nodes, each of
                // which adds at most 48 increments. The number of increments per node depends on
                // the node type, so the bar may stop short of the end. Setting Value above
                // Maximum throws on a WinForms progress bar.
                int nodiPresenti = 0;
                // This first pass only counts present nodes across all 20 clusters. The count is
                // used for the bar maximum and nothing else.
                for (int i = 0; i < 20; i++)
                    for (int j = 0; j < AnchiseGeneral.MAX_NUM_PANELS; j++)
                        if (RamGlobale.LanCluster[i].Nodo[j].IsPresente) nodiPresenti++;
                // Worked example: 12 present nodes give 12 × 48 = 576, so the floor of 960
                // applies. 30 present nodes give 1440, which becomes the maximum. With no present
                // node the bar still gets 960 and receives no increments from this method.
                pb.Maximum = Math.Max(960, nodiPresenti * 48);

                // IT3000 becomes 1 as soon as any present node in any cluster reports an FPAM
                // board. It is never reset to 0, so the result is 1 for the whole solution if at
                // least one such node exists.
                byte IT3000 = 0;
                for (int i = 0; i < 20; i++)
                {
                    for (int j = 0; j < AnchiseGeneral.MAX_NUM_PANELS; j++) 
                    {
                        // Absent node slots are ignored even if their FPAM flag is set.
                        if(RamGlobale.LanCluster[i].Nodo[j].IsPresente)
                        {
                            if(RamGlobale.LanCluster[i].Nodo[j].FPAM_present)
                            {
                                IT3000 = 1;
                                // The break leaves only the node loop of the current cluster, and
                                // the cluster loop keeps going. This cannot change the result,
                                // because IT3000 can only stay at 1.
                                break;
                            }
                        }
                    }
                };

                // IAS must be set before SalvaSOLUZIONI writes the solution record. It must also
                // be set before the node loop, where a value of 1 makes every FPMCPU node save its
                // node configuration as well.
                RamGlobale.Soluzione.IAS = IT3000; //Per Controller IAS

                // The solution record goes into the target file first, before any cluster or node
                // data.
                SalvaSOLUZIONI(ref RamGlobale, DBConnection);

                // When a named solution file is the target, the same solution record is also
                // written into the default database. A separate connection is opened and closed
                // here for that; cluster and node data go only into the named file.
                if (Path_Solution != "")
                {
                    var DBConnection_Temp = new OleDbConnection();
                    // If the default database cannot be opened, the duplicate record is skipped
                    // without error and saving into the named file continues.
                    if (ApriChiudiConnessione(ref DBConnection_Temp, "", "", AnchiseGeneral.PathDataDB(), true))
                    {
                        SalvaSOLUZIONI(ref RamGlobale, DBConnection_Temp);
                        // Closed straight away, so only DBConnection stays open during the long
                        // loop below.
                        DBConnection_Temp.Close();
                    }
                }


                // All 20 cluster slots are visited. SalvaCluster runs for each of them whether or
                // not the cluster has any present node.
                for (int scanCLUSTER = 0; scanCLUSTER < 20; scanCLUSTER++)
                {
                    SalvaCluster(ref RamGlobale, scanCLUSTER, DBConnection);

                    // Within a cluster, every node slot up to MAX_NUM_PANELS is checked. Absent
                    // nodes get no save calls and no progress increments.
                    for (int scanNODO = 0; scanNODO < AnchiseGeneral.MAX_NUM_PANELS; scanNODO++)
                    {
                        // A present node can carry an FPMCPU board, an FPAM board or both. The two
                        // branches below are independent ifs, so a node with both boards goes
                        // through both in turn, FPMCPU first.
                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IsPresente)
                        {
                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].FPMCPU_present)
                            {
                                // Models other than PRAESIDIA and PRAESIDIA-ULTRA get the CCCOM
                                // tables here when they act as a panel. PRAESIDIA-MICRO also gets
                                // its own block. The model comparisons are exact, case-sensitive
                                // string compares.
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO != "PRAESIDIA" &&
                                    RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO != "PRAESIDIA-ULTRA")
                                {
                                    // Only nodes flagged as a panel save the CCCOM module, local
                                    // program, evacuation zone and SMART485 input tables. The
                                    // MICRO block below does not depend on this flag.
                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                    {
                                        SaveCCOM_MODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        SaveCCCOMLOCALPRG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        SaveEVACZONE_CCCOM(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        SaveCCCOM_SMART485IN(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    }
                                    // PRAESIDIA-MICRO saves its local outputs, terminal lines and
                                    // thresholds, terminal configuration, expansion, I/O and relay
                                    // data, whether or not IsPanel is set.
                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-MICRO")
                                    {
                                        // The 4 local smart levels, with 3 outputs each, are
                                        // flattened into one 12-entry array in level order.
                                        T_CommonLineMicroPrg[] _LineLocalPrg = new T_CommonLineMicroPrg[12];
                                        for (int i = 0; i < 4; i++)
                                        {
                                            for(int j = 0; j < 3; j++)
                                            {
                                                // The index is i * 3 + j. Level 2, output 1 lands at
                                                // 2 * 3 + 1 = 7, and level 3, output 2 lands in the
                                                // last slot, 11.
                                                _LineLocalPrg[i * 3 + j] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].CCCom.CCOMLocalPrg.LocalSmartLevel[i].Outputs[j];
                                            };
                                        };
                                        // The 12 local outputs are written as one set. The type
                                        // argument 11 tells them apart from the node's terminal
                                        // lines (10) and relay line (12).
                                        SaveCOMMONLINESMICRO(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, 0, 0, 11, 0, DBConnection, RamGlobale);

                                        // One entry for each of the 71 terminals. The same loop
                                        // also saves each terminal's thresholds: one SaveTHRESHOLD
                                        // call per terminal, with the terminal number as index and
                                        // type 10.
                                        _LineLocalPrg = new T_CommonLineMicroPrg[71];
                                        for (int i = 0; i < 71; i++)
                                        {
                                            // Terminal i's common line goes into slot i. The full
                                            // array is saved only after the loop.
                                            _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].TerminalPrg[i].CommonLinePrg;
                                            ushort[] Threshold = new ushort[1];
                                            // The Threshold elements are cast one by one into a
                                            // new ushort array, which is passed to SaveTHRESHOLD
                                            // by ref. Because it is a copy, anything written into
                                            // it does not reach TerminalPrg[i].Threshold.
                                            Threshold = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].TerminalPrg[i].Threshold.Select((p) => (ushort)p).ToArray();
                                            SaveTHRESHOLD(ref Threshold, 
                                                RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, 0, i, 10, DBConnection);
                                        };
                                        // The common lines of all 71 terminals are written after
                                        // their thresholds, in one call with type 10.
                                        SaveCOMMONLINESMICRO(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, 0, 0, 10, 0, DBConnection, RamGlobale);

                                        // Terminal configuration, expansion and I/O data follow
                                        // the common lines. Each call receives the solution ID
                                        // together with the cluster and node indices.
                                        Save_NEWIOPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, DBConnection);
                                        Save_TERMINALICFG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, DBConnection);
                                        Save_EXPANSIONPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, DBConnection);
                                        Save_NEWIOPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, DBConnection);

                                        // The MICRO relay is saved as a single-entry common-line
                                        // set with type 12, followed by its own relay record.
                                        _LineLocalPrg = new T_CommonLineMicroPrg[1];
                                        _LineLocalPrg[0] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].RelePrg.CommonLinePrg;
                                        SaveCOMMONLINESMICRO(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, 0, 0, 12, 0, DBConnection, RamGlobale);
                                        Save_RELE(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, DBConnection);
                                    }
                                }
                                
                                // FPMCPU nodes save their node configuration only in solutions
                                // flagged IAS above. A PRAESIDIA-ULTRA node with an FPAM board
                                // reaches Save_NODECFG again in the FPAM branch.
                                if (RamGlobale.Soluzione.IAS == 1)
                                    Save_NODECFG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                // Saved for every FPMCPU node, whatever its model or IsPanel flag.
                                Save_INIMEVACPRG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                SaveCLOUD(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                // The FPMCPU side saves its channel record with 0. The FPAM branch
                                // calls the same method with 1 for its own board.
                                SaveCANALENODO(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                // Adding increments in this branch or in the FPAM branch raises
                                // the per-node total that the maximum computed before the loop has
                                // to cover.
                                pb.Value += 1;
                                AssegnaLabel(1, 50); //RETE
                                SaveNetworkPrg(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;
                                SaveDaylightSavingItem(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;
                                SaveClusterPrg(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;
                                AssegnaLabel(1, 18); //FUNZIONAMENTO
                                // SavePANELPRG with 0 writes the main panel record. The FPAM
                                // branch writes it only for nodes without FPMCPU, so a node with
                                // both boards gets it once, from here.
                                SavePANELPRG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                SaveMODBUSADD(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;
                                // Only nodes with IsPanel equal to 1 save repeaters, zones, group
                                // matrices and lists, timers, triggers, bus and module tables,
                                // mimic, loops, modules, equations, LEDs and the dialer tables.
                                // Other nodes skip these blocks.
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    SaveRepeater(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                }
                                AssegnaLabel(1, 47); //AZIONI
                                // Action list of the main panel, index 0. Enrolled remote panels 1
                                // to 14 get theirs in the repeater loop further down.
                                SaveAction(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    AssegnaLabel(1, 53); //ZONE
                                    SaveZone(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                }
                                AssegnaLabel(1, 56); //LOGGER AVVENIMENTI
                                SaveLoggerElement(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;

                                Save_OntruimingAlarmPrg(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                // Panels save groups together with the matrix, group lists,
                                // my-group lists, timers, periodic actions and triggers. Non-panel
                                // nodes save only the groups, under the same label and with one
                                // increment.
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    AssegnaLabel(1, 40); //GRUPPI
                                    SaveGruppi(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveGroupMatrix(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 44); //LISTE DI GRUPPI
                                    SaveGruppiList(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 41); //MY GROUPS LISTE
                                    SaveMYGROUPLIST(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 25); //TIMERS
                                    SaveTimer(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 45); //AZIONI PERIODICHE
                                    SavePeriodicAction(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 48); //TRIGGERS
                                    SaveTrigger(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                }
                                else
                                {
                                    AssegnaLabel(1, 40); //GRUPPI
                                    SaveGruppi(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                }

                                AssegnaLabel(1, 46); //CODICI
                                // Code list for panel index 0. Each enrolled remote panel saves
                                // its own codes in the repeater loop.
                                SaveCode(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                AssegnaLabel(1, 28); //ELENCO DISPOSITIVI
                                SaveHORNET(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;

                                // CAN bus status and module tables for panels. A PRAESIDIA-ULTRA
                                // node with FPAM but no FPMCPU saves the same two in the FPAM
                                // branch.
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    AssegnaLabel(1, 20); //BUS MODULI
                                    SaveCANSTATUS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveMODULES(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                }
                                AssegnaLabel(1, 23); //FESTIVI
                                // Holidays are saved for every FPMCPU node, panel or not.
                                SaveFestive(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;

                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    // modulo MIMIC
                                    AssegnaLabel(1, 87); //MIMIC
                                    // The MIMIC module record is saved once. Then each of the 64
                                    // mimic slots with IsPresent equal to 1 gets its input and
                                    // output records.
                                    SaveMIMIC(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    for (int s_item = 0; s_item < 64; s_item ++)
                                    {
                                        if(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MimicPrg[s_item].IsPresent == 1)
                                        {
                                            for (int i = 0; i < 5; i++)
                                            {
                                                SaveMIMIC_IN(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, s_item);
                                            }
                                            for (int i = 0; i < 32; i++)
                                            {
                                                SaveMIMIC_OUT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, s_item);
                                            }
                                        }
                                    }



                                    AssegnaLabel(1, 19); //LOOP
                                    // The loop module record is saved once per node, before the
                                    // per-loop data.
                                    SaveLOOPMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    // Only the 8 loop modules with Enrolled equal to 1 get their
                                    // loop, device and common-line records. Each enrolled module
                                    // has 2 lines.
                                    for (int scanLOOP = 0; scanLOOP < 8; scanLOOP++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].LoopModulePrg[scanLOOP].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            // For each line, SaveLOOP and then SaveDEVICE run
                                            // before the common lines of that same line are
                                            // written.
                                            SaveLOOP(ref RamGlobale, scanCLUSTER, scanNODO, scanLOOP, DBConnection);

                                            for (int scanLINE = 0; scanLINE < 2; scanLINE++)
                                            {
                                                SaveDEVICE(ref RamGlobale, scanCLUSTER, scanNODO, scanLOOP, scanLINE, DBConnection);

                                                // There is one slot per device, 241 in all. Only
                                                // devices for which IsBitSet reports bit 4 of their
                                                // Enrolled flags are copied; the other slots keep
                                                // the array's default value. The whole array, gaps
                                                // included, goes to SaveCOMMONLINES with type 1 and
                                                // the loop and line numbers.
                                                T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[241];
                                                for (int item = 0; item < 241; item++)
                                                {
                                                    if (IsBitSet(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].LoopModulePrg[scanLOOP].LoopPrg[scanLINE].Device[item].CommonLinePrg.Flags.Enrolled, 4))
                                                    {
                                                        _LineLocalPrg[item] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].LoopModulePrg[scanLOOP].LoopPrg[scanLINE].Device[item].CommonLinePrg;
                                                    };
                                                };
                                                SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanLOOP, scanLINE, 1, 0, DBConnection);
                                            }
                                        }
                                    }
                                    // Salvataggio BESS
                                    SaveBess(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // Salvataggio Local Bess BISS LINE USCITA
                                    for (int scanBESS = 0; scanBESS < 50; scanBESS++)
                                    {
                                        // For each of the 50 BESS slots, all 10 output lines are
                                        // copied and saved with type 6 and the BESS number as
                                        // index. This runs for every slot with no Enrolled check,
                                        // after SaveBess has written the BESS records.
                                        T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[10];
                                        for (int item = 0; item < 10; item++)
                                        {
                                            _LineLocalPrg[item] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].BessPrg[scanBESS].LinePrg[item];
                                        };
                                        SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanBESS, 0, 6, 0, DBConnection);
                                    }

                                    AssegnaLabel(1, 21); //NACS
                                    SaveNACMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    // NAC modules have 16 slots, and each enrolled one saves 4
                                    // lines with type 2. Thresholds are written per line inside
                                    // the copy loop, with the line number as index, before the
                                    // module's common lines.
                                    for (int scanNAC = 0; scanNAC < 16; scanNAC++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[4];
                                            for (int i = 0; i < 4; i++)
                                            {
                                                _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].NacPrg[i].CommonLinePrg;
                                                // The threshold array is passed by ref straight from
                                                // RamGlobale. Whatever SaveTHRESHOLD assigns through
                                                // that parameter lands in the caller's data, unlike
                                                // the copied MICRO thresholds above.
                                                SaveTHRESHOLD(ref RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].NacPrg[i].Threshold, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanNAC, i, 2, DBConnection);
                                            }
                                            SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanNAC, 0, 2, 0, DBConnection);
                                        }
                                    }

                                    AssegnaLabel(1, 24); //RELE
                                    SaveRELEMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    // Relay modules have 16 slots with 4 relay lines each, saved
                                    // as type 3, and have no thresholds.
                                    for (int scanREL = 0; scanREL < 16; scanREL++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].RelayModule[scanREL].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[4];
                                            for (int i = 0; i < 4; i++)
                                            {
                                                _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].RelayModule[scanREL].RelePrg[i];
                                            }
                                            SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanREL, 0, 3, 0, DBConnection);
                                        }
                                    }

                                    AssegnaLabel(1, 34); //PSU
                                    SavePSUMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    // PSU modules have 4 slots. Each enrolled slot saves 3 output
                                    // lines as type 5, and their thresholds use the same type
                                    // number with the line number as index.
                                    for (int scanPSU = 0; scanPSU < 4; scanPSU++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[3];
                                            for (int i = 0; i < 3; i++)
                                            {
                                                _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].NacPrg[i].CommonLinePrg;
                                                SaveTHRESHOLD(ref RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].NacPrg[i].Threshold, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanPSU, i, 5, DBConnection);
                                            }
                                            SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanPSU, 0, 5, 0, DBConnection);
                                        }
                                    }

                                    AssegnaLabel(1, 35); //IO MODULE
                                    Save16IOMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    // 16-way I/O modules have 4 slots. Each enrolled slot saves
                                    // its 16 lines as type 4, with no thresholds.
                                    for (int scanIO = 0; scanIO < 4; scanIO++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IOModule16[scanIO].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[16];

                                            for (int i = 0; i < 16; i++)
                                            {
                                                _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IOModule16[scanIO].LinePrg[i];
                                            }
                                            SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanIO,0,4,0, DBConnection);
                                        }
                                    }
                                }
                                //Pulsanti Personalizzati
                                AssegnaLabel(1, 36); //PULSANTI
                                // Custom buttons, bitmaps, labels, panel images, map rows and the
                                // ROM signature are saved for every FPMCPU node, panel or not.
                                // Where the method takes a panel index, 0 selects the main panel.
                                SaveCUSTOMBUTTON(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                //Bitmap Personalizzate
                                AssegnaLabel(1, 37); //BITMAP
                                SaveCUSTOMBITMAP(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                //Label Personalizzate
                                AssegnaLabel(1, 38); //ETICHETTE
                                SaveCUSTOMLABEL(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                // Lista Immagini Pannello
                                AssegnaLabel(1, 51); //IMMAGINI PANNELLO
                                SaveIMGPANEL(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                // Mapping dei nuovi terminali
                                AssegnaLabel(1, 52);
                                SaveMAPROW(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;

                                // ROM signature of the main panel, index 0. Remote panels save
                                // theirs with their slot number in the loop below.
                                SaveFIRMAROM(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                pb.Value += 1;

                                //PANNELLO PRAESIDIA SLAVE
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    // Remote panels occupy repeater slots 1 to 14; slot 0 is not
                                    // visited here. The dialer and contact choices further down
                                    // read slot 0's FirmaRom. A slot is handled only when IsBitSet
                                    // reports bit 0 of its Enrolled flags.
                                    for (int scanPANNELLO = 1; scanPANNELLO < 15; scanPANNELLO++)
                                    {
                                        // Each enrolled remote panel gets the same per-panel items
                                        // as the main panel, plus its event filter and logger
                                        // print settings, all under its slot number. None of these
                                        // calls advances the bar.
                                        if (IsBitSet(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[scanPANNELLO].Flag.Enrolled, 0))
                                        {
                                            //Pulsanti Personalizzati
                                            SaveCUSTOMBUTTON(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);
                                            //Bitmap Personalizzate
                                            SaveCUSTOMBITMAP(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);
                                            //Label Personalizzate
                                            SaveCUSTOMLABEL(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);
                                            // Lista Immagini Pannello Remoto

                                            SaveIMGPANEL(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);

                                            // Azioni Pannello Remoto
                                            SaveAction(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);

                                            //Codici Pannello Remoto
                                            SaveCode(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);

                                            SaveFIRMAROM(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);

                                            // filtro eventi pannelli remoti
                                            SaveFILTERACCEPTEVENTRepeater(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);

                                            // Configurazioni di Stampa Logger per pannello Remoto
                                            SavePANELPRGRepeater(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanPANNELLO);
                                        }
                                    }

                                    AssegnaLabel(1, 42); //EQUAZIONE
                                    SaveEQUATION(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    // All 256 equation items are saved regardless of content,
                                    // after the equation record itself. The IAS side saves 64.
                                    for (int scanITEM = 0; scanITEM < 256; scanITEM++)
                                    {
                                        SaveEQUATIONITEM(ref RamGlobale, scanCLUSTER, scanNODO, scanITEM, DBConnection);
                                    }

                                    AssegnaLabel(1, 31); //LED
                                    SaveLEDMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    // PRAESIDIA and PRAESIDIA-ULTRA can have up to 7 LED modules,
                                    // and each enrolled one also saves its printer event filter
                                    // under the LED index. Other models save LED module 0 only
                                    // when IsBitSet reports bit 0 of Panel.Model.
                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA" ||
                                        RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        for (int scanLED = 0; scanLED < 7; scanLED++)
                                        {

                                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].LedModule[scanLED].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                SaveLED(ref RamGlobale, scanCLUSTER, scanNODO, scanLED, DBConnection);
                                                //Filtro eventi per stampante
                                                SavePRINTERFILTERACCEPTEVENT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanLED);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsBitSet(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Model, 0))
                                        {
                                            SaveLED(ref RamGlobale, scanCLUSTER, scanNODO, 0, DBConnection);
                                        }
                                    }
                                }

                                // Event filter of the main panel, saved for every FPMCPU node
                                // whether or not it is a panel.
                                SaveFILTERACCEPTEVENT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;

                                // The label is set for every FPMCPU node, but the dialer and the
                                // communication tables after it are saved only for panels.
                                AssegnaLabel(1, 30); //DIALER
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Flag.IsPanel == 1)
                                {
                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA" ||
                                        RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA"
                                       )
                                    {
                                        // The 4G dialer layout is chosen when any one of the four
                                        // version fields of repeater slot 0 reaches 12. For
                                        // example, PrgMapVersion 11 with CmdVersion 12 selects
                                        // SaveDIALER_4G, while all four at 11 selects SaveDIALER.
                                        // Models other than PRAESIDIA and PRAESIDIA-ULTRA always
                                        // use the compact layout.
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.StructVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.RtMapVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.CmdVersion >= 12)
                                        {
                                            SaveDIALER_4G(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        }
                                        else
                                            SaveDIALER(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    }
                                    else
                                        SaveDIALER_COMPACT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    // One increment for whichever dialer variant ran.
                                    pb.Value += 1;

                                    SaveDialerSms(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveDialerVoiceMsg(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveCMDSMS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 49); //CHIAMATE REMOTE
                                    SaveREMOTECALLACTION(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA" ||
                                        RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        // This is the same four-field test as for the dialer, so a
                                        // panel that saves the 4G dialer also saves 4G contacts.
                                        // If one test is changed, the other must follow.
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.StructVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.RtMapVersion >= 12 ||
                                            RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Repeater[0].Panel.FirmaRom.CmdVersion >= 12)
                                        {
                                            SaveCONTACT_4G(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        }
                                        else
                                            SaveREMOTENUMTEL(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    }
                                    else
                                        SaveCONTACT_COMPACT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 49); //TELECAMERE ONVIF
                                    SaveTELECAMEREONVIF(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    // LAN settings, LAN map and BACnet data are saved without
                                    // progress increments.
                                    SaveLAN(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SaveLANMAP(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SaveBACNET(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // Evacuation zones are saved for the full models only. The
                                    // increment after it runs for every panel.
                                    if(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA" ||
                                        RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA")
                                        SaveEVACZONE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveREMOTELANACTION(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    SaveADDRESSBOOK(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 32); //ESTINGUENTI
                                }

                                // For extinguishing data, the full models walk 24 extinguishing
                                // modules. Other models save the compact module record and, when
                                // IsBitSet reports bit 1 of Panel.Model, the zone and point links
                                // of module 0.
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA" ||
                                    RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    SaveEXTINGUISHMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;
                                    for (int scanEXTIN = 0; scanEXTIN < 24; scanEXTIN++)
                                    {
                                        // A module is handled only when Enrolled equals 1, and all
                                        // five of its tables take the module index.
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Extinguish[scanEXTIN].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                        {
                                            SaveZONETOEXT(ref RamGlobale, scanCLUSTER, scanNODO, scanEXTIN, DBConnection);
                                            SavePOINTTOEXT(ref RamGlobale, scanCLUSTER, scanNODO, scanEXTIN, DBConnection);
                                            SavePOINTTOZONEEXT(ref RamGlobale, scanCLUSTER, scanNODO, scanEXTIN, DBConnection);
                                            SaveEXTIN(ref RamGlobale, scanCLUSTER, scanNODO, scanEXTIN, DBConnection);
                                            SaveEXTOUT(ref RamGlobale, scanCLUSTER, scanNODO, scanEXTIN, DBConnection);
                                        }
                                    }
                                }
                                else
                                {
                                    SaveEXTINGUISHMODULE_COMPACT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    pb.Value += 1;

                                    if (IsBitSet(RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].Panel.Model, 1))
                                    {
                                        SaveZONETOEXT(ref RamGlobale, scanCLUSTER, scanNODO, 0, DBConnection);
                                        SavePOINTTOEXT(ref RamGlobale, scanCLUSTER, scanNODO, 0, DBConnection);
                                    }
                                }
                                // Snapshot info is the last item of the FPMCPU section for each
                                // node.
                                AssegnaLabel(1, 52); //SNAPSHOTINFO
                                SaveSNAPSHOTINFO(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                pb.Value += 1;
                            }

                            // The FPAM branch runs for any present node with an FPAM board,
                            // including one already handled above. It saves only for
                            // PRAESIDIA-ULTRA; other models with FPAM write nothing here.
                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].FPAM_present)
                            {
                                if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    // The hardware tables in this block repeat those of the FPMCPU
                                    // branch, with the same type numbers (2, 3, 5, 4) and index
                                    // order. A change to one copy must be made in the other.
                                    if (!RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].FPMCPU_present) //Salva dati IAS solo se non è stato salvato in quanto pannello FPam/Fpcpu
                                    {
                                        // SaveHORNET and SaveCANSTATUS share one increment here,
                                        // while the FPMCPU branch gives each its own.
                                        SaveHORNET(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        SaveCANSTATUS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        pb.Value += 1;

                                        SaveMODULES(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                        SaveNACMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        pb.Value += 1;

                                        for (int scanNAC = 0; scanNAC < 16; scanNAC++)
                                        {
                                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[4];
                                                for (int i = 0; i < 4; i++)
                                                {
                                                    _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].NacPrg[i].CommonLinePrg;
                                                    SaveTHRESHOLD(ref RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].NacsModule[scanNAC].NacPrg[i].Threshold, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanNAC, i, 2, DBConnection);
                                                }
                                                SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanNAC, 0, 2, 0, DBConnection);
                                            }
                                        }

                                        AssegnaLabel(1, 24); //RELE
                                        SaveRELEMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        pb.Value += 1;
                                        for (int scanREL = 0; scanREL < 16; scanREL++)
                                        {
                                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].RelayModule[scanREL].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[4];
                                                for (int i = 0; i < 4; i++)
                                                {
                                                    _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].RelayModule[scanREL].RelePrg[i];
                                                }
                                                SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanREL, 0, 3, 0, DBConnection);
                                            }
                                        }

                                        AssegnaLabel(1, 34); //PSU
                                        SavePSUMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        pb.Value += 1;
                                        for (int scanPSU = 0; scanPSU < 4; scanPSU++)
                                        {
                                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[3];
                                                for (int i = 0; i < 3; i++)
                                                {
                                                    _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].NacPrg[i].CommonLinePrg;
                                                    SaveTHRESHOLD(ref RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PSUModule[scanPSU].NacPrg[i].Threshold, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanPSU, i, 5, DBConnection);
                                                }
                                                SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanPSU, 0, 5, 0, DBConnection);
                                            }
                                        }

                                        AssegnaLabel(1, 35); //IO MODULE
                                        Save16IOMODULE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        pb.Value += 1;
                                        for (int scanIO = 0; scanIO < 4; scanIO++)
                                        {
                                            if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IOModule16[scanIO].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                T_CommonLinePrg[] _LineLocalPrg = new T_CommonLinePrg[16];

                                                for (int i = 0; i < 16; i++)
                                                {
                                                    _LineLocalPrg[i] = RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IOModule16[scanIO].LinePrg[i];
                                                }

                                                SaveCOMMONLINES(_LineLocalPrg, RamGlobale.Soluzione.ID_SOLUZIONE, scanCLUSTER, scanNODO, scanIO, 0, 4, 0, DBConnection);
                                            }
                                        }
                                    }
                                    // The panel record is written here only if the FPMCPU branch
                                    // has not already written it for this node.
                                    if (!RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].FPMCPU_present) SavePANELPRG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);

                                    // Channel record of the FPAM board, saved with 1, next to the
                                    // FPMCPU one saved with 0.
                                    SaveCANALENODO(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 1);
                                    Save_CODE_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_LOGGERELEMENT_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SaveMODBUSADD_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SaveIMGPANEL_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SaveNetworkPrg_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    // Evacuation audio tables are saved only when the IFAMEVAC
                                    // module is enrolled.
                                    if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        Save_FLASHMEXPRIORITY(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_SDMEXPRIORITY(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_COMP_MESSAGE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_AUDIO_SOURCES(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_LOGICAL_AUDIO_SOURCES(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_AUX_AUDIO_INPUTS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_AUDIO_INPUTS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                        Save_IFAMEVAC(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    }
                                    //Pulsanti Personalizzati
                                    SaveCUSTOMBUTTON_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Bitmap Personalizzate
                                    SaveCUSTOMBITMAP_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Label Personalizzate
                                    SaveCUSTOMLABEL_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // Node configuration is saved unconditionally in this branch.
                                    // For a node that also has FPMCPU in an IAS solution, it was
                                    // already saved earlier for the same node.
                                    Save_NODECFG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    Save_IFAMIDANET(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_IFAMFFT(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_IFAMAMP(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_Timer_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_PeriodicAction_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    SavePAGER(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 0);
                                    SavePAGER(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, 1);
                                    for (byte scanKEY = 0; scanKEY < 64; scanKEY++)
                                    {
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PagersConfig.LineAPagersTypes[scanKEY] != 0) SavePAGER_KEYS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanKEY, 0);
                                        if (RamGlobale.LanCluster[scanCLUSTER].Nodo[scanNODO].PagersConfig.LineBPagersTypes[scanKEY] != 0) SavePAGER_KEYS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanKEY, 1);

                                    }
                                    Save_MAN_EMERGPRG(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Equazione
                                    SaveEQUATION_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    // 64 equation items are saved for the IAS side,
                                    // unconditionally, after the IAS equation record.
                                    for (int scanITEM = 0; scanITEM < 64; scanITEM++)
                                    {
                                        SaveEQUATIONITEM_IAS(ref RamGlobale, scanCLUSTER, scanNODO, scanITEM, DBConnection);
                                    }

                                    //Liste di Gruppi
                                    SaveGruppiList_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // My Group Lists
                                    Save_MYGROUPLIST_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // Configurazione pannello
                                    Save_PANEL_FPAMIAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Gruppi
                                    SaveGruppi_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Moduli
                                    SaveMODULES_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    //Bus Status
                                    SaveCANSTATUS_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);

                                    // Audio zone, file and sector tables, actions, channel and ROM
                                    // signature records end the FPAM section. No call from the
                                    // panel record onward in this branch advances the progress
                                    // bar.
                                    Save_AUDIO_ZONE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_SD_AUDIO_FILE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_AUDIO_FILE(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_AUDIO_SECTOR(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_Action_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_CANALENODO_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection);
                                    Save_FIRMAROM_IAS(ref RamGlobale, scanCLUSTER, scanNODO, DBConnection, scanNODO);
                                }
                            }
                            // A full collection runs after each present node, whichever branches
                            // ran for it. Absent nodes trigger none.
                            GC.Collect();
                        }
                    }
                    // Another collection runs after each of the 20 clusters.
                    GC.Collect();
                }
                
                // The target file is closed only once, after the last cluster, since every save
                // call above shares this connection.
                DBConnection.Close();
                // The calling thread then blocks for two seconds, and a last collection runs
                // before the method returns.
                Thread.Sleep(2000);
                GC.Collect();
            }
        }
    }
}
