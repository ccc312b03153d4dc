/*
 * Reads one saved solution from the OleDb database at PathDataDB into the in-memory configuration
 * RamGlobale, for 20 LANs of 49 node slots each. ImportProgrammazione opens the connection and
 * refuses a database whose release number is above 1.24. It then runs UpdateDatabase, builds a
 * fresh configuration and fills it node by node through the loaders of the Database partial class,
 * which all share the one open dbCon and the solution ID found at the start. The progress bar,
 * status label and global data go into the class's static fields, and the bar is stepped while the
 * loaders run. After each LAN's nodes are read, one zone count is spread across that LAN's nodes,
 * and any exception puts the caller's previous configuration back and shows its message.
 */
using System;
using System.Data.OleDb;
using MetroFramework.Controls;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// _pb and _lblRW must refer to live controls, because pb.Maximum and pb.Value are written
        /// with no null check. If ApriChiudiConnessione does not return true, the method does
        /// nothing at all: it shows no message, and RamGlobale keeps the value it had on entry.
        /// </summary>
        public static void ImportProgrammazione(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, ref MetroProgressBar _pb, ref Label _lblRW,globaldatatype DatiGlobali,string PathDataDB)
        {
            // Taken before anything is touched, so the catch block at the end can give the caller
            // back exactly what it passed in.
            AnchiseGeneral.Tag_RAM_Globale RamPrecedente = RamGlobale;
            try
            {
                OleDbConnection dbCon = new OleDbConnection();

                // Everything below runs only when ApriChiudiConnessione returns true for dbCon;
                // the same connection object is then handed to every loader.
                if (ApriChiudiConnessione(ref dbCon, "", "", PathDataDB,true) == true)
                {
                    string DBVersione = DatabaseVersion(dbCon);

                    double DBReleaseCorrente = 0;
                    // The version text is parsed with the current culture first. If that throws,
                    // the dots are replaced by commas and the text is parsed once more, and a
                    // failure there as well ends up in the outer catch.
                    try
                    {
                        DBReleaseCorrente = Convert.ToDouble(DBVersione);
                    }
                    catch (Exception)
                    {
                        DBReleaseCorrente = Convert.ToDouble(DBVersione.Replace(".", ","));
                    }

                    // The software release is the same "1.24" that UpdateDatabase receives below,
                    // parsed by the same two steps, so both numbers reach the comparison in one
                    // format.
                    double SWReleaseCorrente = 0;
                    try
                    {
                        SWReleaseCorrente = Convert.ToDouble("1.24");
                    }
                    catch (Exception)
                    {
                        SWReleaseCorrente = Convert.ToDouble("1.24".Replace(".", ","));
                    }

                    // A database from a newer release, for example 1.30 against 1.24, stops the
                    // import here with a message, before RamGlobale is replaced, so the caller's
                    // configuration is untouched. Equal or older releases go on.
                    if (DBReleaseCorrente > SWReleaseCorrente)
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 193, true));
                        return;
                    }
                                        
                    // Runs before any table is read, so every loader below works on the database
                    // as it stands after this call, using the same release string as the check
                    // above.
                    UpdateDatabase("1.24", dbCon);
                    
                    // Stored in the class's static fields. From here on the import steps the bar
                    // through pb rather than through the parameter, and _DatiGlobali holds this
                    // call's global data.
                    pb = _pb;
                    lblRW = _lblRW;
                    _DatiGlobali = DatiGlobali;
                    
                    // The bar's ceiling covers the worst case: 20 LANs of 49 node slots, each slot
                    // adding at most 41 increments (one for the slot, one for the channel and 39 in
                    // the FPM CPU block). An absent node adds one, so the Value reached depends
                    // on how many nodes are present.
                    pb.Maximum = 20 * 49 * 41;

                    // The current user is saved before RamGlobale is replaced and then put into
                    // the new instance, so the user survives the import. Its Pin_Panel is later
                    // copied into nodes that are reset.
                    AnchiseGeneral.T_User app_user = new AnchiseGeneral.T_User();
                    app_user = RamGlobale.CurrentUser;
                    
                    // From here the caller's RamGlobale is replaced by a fresh instance. If an
                    // exception is thrown later, the previous configuration is put back.
                    RamGlobale = new AnchiseGeneral.Tag_RAM_Globale(DatiGlobali);
                    RamGlobale.CurrentUser = app_user;

                    // Every loader in the main flow receives this solution ID: the value GetMaxID
                    // returns for column ID_SOLUZIONE of table SOLUZIONI, less one.
                    ID_SOLUZIONE = GetMaxID(dbCon, "SOLUZIONI", "ID_SOLUZIONE")-1;

                    // The solution record is read before any LAN. Its IAS field is tested later,
                    // when an FPM CPU node decides whether to load its node configuration.
                    LoadSoluzione(ref RamGlobale, ID_SOLUZIONE, dbCon);

                    // Byte counters are enough here, since LAN indexes run 0 to 19 and node slots
                    // 0 to 48. Each LAN's cluster record is loaded before any of its nodes.
                    for (byte Lan = 0; Lan <= 19; Lan++)
                    {                        
                        LoadCluster(ref RamGlobale, ID_SOLUZIONE, Lan, dbCon);
                        for (byte Nodo = 0; Nodo <= 48; Nodo++)
                        {

                            {
                                // Every slot, present or not, gets a new panel record with 5
                                // customer-code bytes and 11 event-priority bytes before
                                // LoadPanelPrg reads into it.
                                RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel = new AnchiseGeneral.T_PanelPrg();
                                RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.CustomerCodes = new byte[5];
                                RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.ActiveEvtPriority = new byte[11];
                            }

                            AssegnaLabel(0, 18);
                            // Read for every slot with 0 as the last argument. IsPresente is
                            // tested only after this read, and an absent node adds just this one
                            // step to the bar.
                            LoadPanelPrg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                            pb.Value += 1;

                            // A node whose IsPresente is false after LoadPanelPrg gets nothing
                            // more. This includes the FPAM block further down, which is nested
                            // inside this test.
                            if (RamGlobale.LanCluster[Lan].Nodo[Nodo].IsPresente == true)
                            {
                                //Porta Seriale 1
                                LoadCANALE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                // Channel 0 is read with a bar step for each present node, before
                                // any model-specific branch.
                                pb.Value += 1;

                                // ULTRA panels take their own path. Without an FPM CPU the node is
                                // reset and rebuilt from a few saved values; with one, only the
                                // IAS event priorities are cleared. In both cases
                                // Load_PANEL_FPAMIAS then reads the IAS panel data.
                                if ((RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA-ULTRA" && RamGlobale.LanCluster[Lan].Nodo[Nodo].IsPresente == true))
                                {
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present == false)
                                    {
                                        // The model name and the FPM CPU flag are saved because
                                        // the node is handed by ref to inizailizzaNodoForDB. Both
                                        // are assigned back right after that call, together with
                                        // the panel PIN taken from the current user.
                                        string MODELLO_Bu = RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO;
                                        byte Panel_Model_Bu = RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.Model;
                                        bool FPMCPU_present = RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present;

                                        AnchiseGeneral.inizailizzaNodoForDB(ref RamGlobale.LanCluster[Lan].Nodo[Nodo], DatiGlobali);

                                        {
                                            RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO = MODELLO_Bu;
                                            RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present = FPMCPU_present;
                                            RamGlobale.LanCluster[Lan].Nodo[Nodo].Pin_Panel = RamGlobale.CurrentUser.Pin_Panel;
                                        }
                                    }
                                    else
                                    {
                                        //azzero newriority evento per IAS così non si duplicna le prirità se non c'è il db nuvo -> arrivano vuote tutte le entry
                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].PanelFPAMIAS.ActiveEvtPriority = new byte[11];
                                    }
                                        
                                    // Runs after either branch, so for an ULTRA node with an FPM
                                    // CPU the IAS priorities start from 11 zero bytes before this
                                    // read.
                                    Load_PANEL_FPAMIAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                }

                                // Every node with an FPM CPU, ULTRA or not, is reset again and
                                // then has its main tables read. The bar steps inside this block
                                // number 39, which is the figure the ceiling above counts per
                                // slot.
                                if (RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present == true)
                                {
                                    // Model name, panel model byte and FPM CPU flag are saved
                                    // across the reset. The flag is restored before Load_NODECFG,
                                    // but the two model values only after the panel record has
                                    // been read again, so the saved Panel.Model wins over whatever
                                    // that second read put there.
                                    string MODELLO_Bu = RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO;
                                    byte Panel_Model_Bu = RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.Model;
                                    bool FPMCPU_present = RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present;

                                    AnchiseGeneral.inizailizzaNodoForDB(ref RamGlobale.LanCluster[Lan].Nodo[Nodo], DatiGlobali);
                                    // The reset set the event priorities back to the defaults: the panel record is read again.
                                    LoadPanelPrg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);

                                    {
                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present = FPMCPU_present;

                                        // The node configuration is read here only when the
                                        // solution's IAS field is 1. FPAM nodes read it again in
                                        // their own block below.
                                        if (RamGlobale.Soluzione.IAS == 1) Load_NODECFG(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO = MODELLO_Bu;
                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.Model = Panel_Model_Bu;

                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].Pin_Panel = RamGlobale.CurrentUser.Pin_Panel;
                                    }

                                    // MODELLO has already been restored at this point, which
                                    // matters because the branches that follow test it.
                                    Load_INIMEVACPRG(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    LoadCLOUD(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    // Models other than PRAESIDIA and PRAESIDIA-ULTRA get the
                                    // CCCOM tables. The contact table is read only when IsBitSet
                                    // reports bit 1 of CCOMLocalPrg.Presence, and that test comes
                                    // after LoadCCCOMLOCALPRG has run.
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO != "PRAESIDIA" && RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO != "PRAESIDIA-ULTRA")
                                    {
                                        LoadCCOM_MODULE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadCCCOMLOCALPRG(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadCCCOM_SMART485IN(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadEVACZONE_CCCOM(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                        if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[Lan].Nodo[Nodo].CCCom.CCOMLocalPrg.Presence, 1) == true)
                                            LoadCONTACT_COMPACT(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                        Load_OntruimingAlarmPrg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    }

                                    // For PRAESIDIA-MICRO, common lines are read into temporary
                                    // arrays and then copied into the node. The first 12 fill 4
                                    // local smart levels of 3 outputs each, using element (j * 3)
                                    // + k; for example j = 2, k = 1 takes element 7.
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA-MICRO")
                                    {
                                        AnchiseGeneral.T_CommonLineMicroPrg[] CommonLineMicroPrg = new AnchiseGeneral.T_CommonLineMicroPrg[12];

                                        LoadCommonLineMICRO(ref CommonLineMicroPrg, ID_SOLUZIONE, Lan, Nodo, 0, 0, 11, 0, dbCon);
                                        for (int j = 0; j < 4; j++)
                                            for (int k = 0; k < 3; k++)
                                                RamGlobale.LanCluster[Lan].Nodo[Nodo].CCCom.CCOMLocalPrg.LocalSmartLevel[j].Outputs[k] = CommonLineMicroPrg[(j * 3) + k];

                                        // A new 71-element array is read for the terminals.
                                        // Terminal j takes element j as its common line, plus 4
                                        // thresholds that are read as UInt16 and stored as
                                        // decimals.
                                        CommonLineMicroPrg = new AnchiseGeneral.T_CommonLineMicroPrg[71];

                                        LoadCommonLineMICRO(ref CommonLineMicroPrg, ID_SOLUZIONE, Lan, Nodo, 0, 0, 10, 0, dbCon);

                                        for (int j = 0; j < 71; j++)
                                        {
                                            RamGlobale.LanCluster[Lan].Nodo[Nodo].TerminalPrg[j].CommonLinePrg = CommonLineMicroPrg[j];

                                            // A fresh 4-element array is made for each terminal,
                                            // so no threshold carries over from terminal j - 1 to
                                            // terminal j.
                                            UInt16[] THRESHOLD = new UInt16[4];
                                            LoadTHRESHOLD(ref THRESHOLD, ID_SOLUZIONE, Lan, Nodo, 0, j, 10, dbCon);
                                            for (int k = 0; k < 4; k++)
                                            {
                                                RamGlobale.LanCluster[Lan].Nodo[Nodo].TerminalPrg[j].Threshold[k] = Convert.ToDecimal(THRESHOLD[k]);
                                            }

                                        }

                                        // These MICRO loaders and the relay common line take
                                        // RamGlobale.Soluzione.ID_SOLUZIONE, the ID held in the
                                        // loaded solution record, rather than the local
                                        // ID_SOLUZIONE.
                                        LOAD_NEWIOPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        Load_EXPANSIONPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        Load_TERMINALICFG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, Lan, Nodo, dbCon);

                                        // The relay has a single common line, so a 1-element array
                                        // is read and its element 0 is copied into RelePrg.
                                        CommonLineMicroPrg = new AnchiseGeneral.T_CommonLineMicroPrg[1];
                                        LoadCommonLineMICRO(ref CommonLineMicroPrg, RamGlobale.Soluzione.ID_SOLUZIONE, Lan, Nodo, 0, 0, 12, 0, dbCon); //Rele
                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].RelePrg.CommonLinePrg = CommonLineMicroPrg[0];

                                        LOAD_RELE(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    }

                                    AssegnaLabel(0, 50);
                                    LoadNetworkPrg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    LoadMODBUSADD(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    LoadClusterPrg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    // LoadRepeater must run before the repeater loop further down,
                                    // which tests Repeater[k].Flag.Enrolled.
                                    LoadRepeater(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 47);
                                    // LoadAction, LoadCode, the LoadCustom loaders, LoadIMGPANEL
                                    // and LoadFIRMAROM take 0 as their last argument for the panel
                                    // itself. The repeater loop below calls them again with 1 to
                                    // 14.
                                    LoadAction(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 53);
                                    LoadZone(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 40);
                                    LoadGruppi(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 44);
                                    LoadGroupMatrix1(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, 0, dbCon);

                                    AssegnaLabel(0, 41);
                                    LoadGROUPLIST(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    // Group-list items are read one index at a time, for indexes 0
                                    // to 999 with 0 as the extra argument. None of these reads
                                    // steps the bar.
                                    LoadMYGROUPLIST(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    for (int k = 0; k < 1000; k++)
                                        LoadMYGROUPLIST_ITEM(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, k, 0, dbCon);

                                    AssegnaLabel(0, 25);
                                    LoadTimer(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 45);
                                    LoadPeriodicAction(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 48);
                                    LoadTrigger(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    LoadBess(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    LoadLoggerElements(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 46);
                                    LoadCode(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 28);
                                    LoadHornet(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(0, 20);
                                    LoadCANSTATUS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;


                                    LoadModules(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 23);
                                    LoadFestive(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    AssegnaLabel(1, 87);
                                    LoadMIMIC(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    pb.Value += 1;
                                    AssegnaLabel(0, 19);
                                    LoadLoopModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 21);
                                    LoadNacModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 35);
                                    Load16IOModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 34);
                                    LoadPsuModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 24);
                                    LoadReleModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 36);
                                    LoadCustomButton(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 37);
                                    LoadCustomBitmap(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 38);
                                    LoadCustomLabel(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 51);
                                    LoadIMGPANEL(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;
                                    // This read with index 0 comes before the dialer choice
                                    // further down, which tests the FirmaRom versions held in
                                    // Repeater[0].
                                    LoadFIRMAROM(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 52);
                                    LoadMAPROW(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    // Repeaters 1 to 14 whose Enrolled value has bit 0 set are
                                    // read with k in place of the panel's 0. Each also gets five
                                    // filter entries and its own panel record. Index 0 is not
                                    // visited here, and no bar steps are added for repeater work.
                                    for (byte k = 1; k <= 14; k++)
                                    {
                                        if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[Lan].Nodo[Nodo].Repeater[k].Flag.Enrolled, 0) == true)
                                        {
                                            LoadCustomButton(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadCustomBitmap(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadCustomLabel(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadIMGPANEL(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadAction(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadCode(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            LoadFIRMAROM(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);
                                            for (int i = 0; i < 5; i++)
                                                LoadFilterAcceptEventRepeater(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, i, dbCon, k);

                                            LoadPanelPrgRepeater(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, k);

                                        }
                                    }

                                    AssegnaLabel(0, 43);
                                    // Filter entries 0 to 4 for the panel itself, read after the
                                    // repeaters.
                                    for (int k = 0; k < 5; k++)
                                        LoadFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, k, dbCon);

                                    AssegnaLabel(0, 31);
                                    LoadLEDMODULE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;

                                    // PRAESIDIA and PRAESIDIA-ULTRA read 7 LED sets, each followed
                                    // by 32 printer filter entries that take the set index j as
                                    // their last argument, so 7 × 32 = 224 filter reads. Other
                                    // models read only LED set 0, and only when bit 0 of
                                    // Panel.Model is set.
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            LoadLED(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, j, dbCon);
                                            for (int i = 0; i < 32; i++)
                                                LoadPRINTERFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, i, dbCon, j);
                                        }
                                    }
                                    else
                                    {
                                        if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[Lan].Nodo[Nodo].Panel.Model, 0) == true)
                                            LoadLED(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, 0, dbCon);
                                    }
                                    AssegnaLabel(0, 42);
                                    LoadEquation(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 30);
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        // The 4G dialer is chosen when any of PrgMapVersion,
                                        // StructVersion or RtMapVersion is 12 or more, or when
                                        // CmdVersion is 12 or more. The older dialer is used only
                                        // when all four are below 12; for example 11, 11, 11 with
                                        // CmdVersion 12 gives the 4G dialer. The non-short-circuit
                                        // & and | evaluate every operand, and here they only read
                                        // fields.
                                        if (!(RamGlobale.LanCluster[Lan].Nodo[Nodo].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 & RamGlobale.LanCluster[Lan].Nodo[Nodo].Repeater[0].Panel.FirmaRom.StructVersion < 12
                                            & RamGlobale.LanCluster[Lan].Nodo[Nodo].Repeater[0].Panel.FirmaRom.RtMapVersion < 12) | !(RamGlobale.LanCluster[Lan].Nodo[Nodo].Repeater[0].Panel.FirmaRom.CmdVersion < 12))
                                        { LoadDialer_4G(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon); }
                                        else
                                        { LoadDialer(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon); }
                                    }
                                    else
                                        LoadDialer_COMPACT(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    LoadDialerSms(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    LoadDialerVoiceMsg(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 49);
                                    // REMOTELANACTION, LAN, LANMAP, the camera table, the address
                                    // book and the snapshot info all receive the node index twice.
                                    LoadREMOTELANACTION(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    pb.Value += 1;
                                    LoadLAN(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    LoadLANMAP(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    LoadBACNET(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    LoadEVACZONE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    LoadTELECAMEREONVIF(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    pb.Value += 1;
                                    LoadADDRESSBOOK(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 32);
                                    LoadEXTINGUISHMODULE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    pb.Value += 1;
                                    AssegnaLabel(0, 52);
                                    LoadSNAPSHOTINFO(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, Nodo, dbCon);
                                    pb.Value += 1;
                                }

                                //************************
                                //*** IAS Res. 3 e Res. 4
                                //************************
                                if (RamGlobale.LanCluster[Lan].Nodo[Nodo].FPAM_present == true)
                                {
                                    // IAS data is read for any present node with FPAM_present,
                                    // whether or not it has an FPM CPU. LoadCANALE takes 1 here,
                                    // against the 0 used for the panel above.
                                    LoadCANALE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 1);

                                    // A node without an FPM CPU skipped the big block above, so
                                    // its modules, CAN status, LED module, LEDs and Hornet are
                                    // read here instead. This path adds only 2 bar steps.
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].FPMCPU_present == false)
                                    {
                                        LoadNacModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        Load16IOModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadPsuModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadReleModule(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadCANSTATUS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        pb.Value += 1;
                                        LoadModules(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        LoadLEDMODULE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                        pb.Value += 1;

                                        if (RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[Lan].Nodo[Nodo].MODELLO == "PRAESIDIA-ULTRA")
                                        {
                                            for (int j = 0; j < 7; j++)
                                            {
                                                LoadLED(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, j, dbCon);
                                                for (int i = 0; i < 32; i++)
                                                    LoadPRINTERFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, i, dbCon, j);
                                            }
                                        }



                                        LoadHornet(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    }
                                    // The IAS tables follow in a fixed order with no bar steps.
                                    // Hornet has been read earlier on both paths, and IFAMIDANET
                                    // is loaded before the test that compares the two boards.
                                    LoadMODBUSADD_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_CODE_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_PANEL_FPAMIAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_LOGGERELEMENT_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_IMGPANEL_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_NETWORKPRG_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_FLASHMEXPRIORITY(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_SDMEXPRIORITY(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_COMP_MESSAGE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_AUDIO_SOURCES(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_LOGICAL_AUDIO_SOURCES(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_AUX_AUDIO_INPUTS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_AUDIO_INPUTS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_IFAMEVAC(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_CUSTOMBUTTON_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_CUSTOMBITMAP_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_CUSTOMLABEL_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_NODECFG(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_IFAMIDANET(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    // When the Hornet board is not enrolled but the IFAMIDANET
                                    // board is, the Hornet address is set to the node's own slot
                                    // index, so node 7 gets address 7.
                                    if (RamGlobale.LanCluster[Lan].Nodo[Nodo].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 0 && RamGlobale.LanCluster[Lan].Nodo[Nodo].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        RamGlobale.LanCluster[Lan].Nodo[Nodo].Hornet.Address = Nodo;
                                    }
                                    Load_IFAMFFT(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_IFAMAMP(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    Load_TIMER_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_PERIODICACTION_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    // Both pager lines are read first, line A as 0 and line B as
                                    // 1. The loop then reads keys for pager slots 0 to 63 on each
                                    // line, only where the pager type is non-zero, so there are at
                                    // most 128 key reads per node.
                                    Load_PAGER(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0);
                                    Load_PAGER(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 1);
                                    for (byte cPagerNum = 0; cPagerNum < 64; cPagerNum++)
                                    {
                                        if (RamGlobale.LanCluster[Lan].Nodo[Nodo].PagersConfig.LineAPagersTypes[cPagerNum] != 0)
                                            Load_PAGER_KEYS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 0, cPagerNum);
                                        if (RamGlobale.LanCluster[Lan].Nodo[Nodo].PagersConfig.LineBPagersTypes[cPagerNum] != 0)
                                            Load_PAGER_KEYS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, 1, cPagerNum);
                                    }
                                    Load_MAN_EMERGPRG(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_EQUATION_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_GROUPLIST_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_MYGROUPLIST_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    // IAS group-list items use indexes 0 to 239, against the 0 to
                                    // 999 of the panel list above.
                                    for (int k = 0; k < 240; k++)
                                        Load_MYGROUPLIST_ITEM_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, k, 0, dbCon);
                                    Load_GRUPPO_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_MODULES_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_CANSTATUS_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    // IAS Audio da Resilienza 5
                                    Load_AUDIO_ZONE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_SD_AUDIO_FILE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_AUDIO_FILE(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);
                                    Load_AUDIO_SECTOR(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);

                                    Load_ACTION_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon);                                    

                                    Load_FIRMAROM_IAS(ref RamGlobale, ID_SOLUZIONE, Lan, Nodo, dbCon, Nodo);
                                }
                            }
                        }
                        // Once all 49 slots of a LAN are read, the zone count of the
                        // lowest-indexed present node that is ULTRA or has FPAM becomes the LAN's
                        // count. The loop stops at the first such node.
                        UInt16 num_zone = 0;
                        for (int i = 0; i <= 48; i++)
                        {

                            if (RamGlobale.LanCluster[Lan].Nodo[i].IsPresente == true)
                            {
                                if ((RamGlobale.LanCluster[Lan].Nodo[i].MODELLO == "PRAESIDIA-ULTRA" || RamGlobale.LanCluster[Lan].Nodo[i].FPAM_present == true))
                                {
                                    num_zone = RamGlobale.LanCluster[Lan].Nodo[i].SystemZonesNum;
                                    break;
                                }
                            }
                        }

                        // When no node qualifies, or the chosen one holds 0, the default of 1000
                        // is used.
                        if (num_zone == 0)
                        {
                            num_zone = 1000;
                        }

                        // The count is written to every present node except those that are both
                        // ULTRA and FPAM, which keep their own value. For example, if node 3 is
                        // ULTRA with FPAM and holds 500, every other present node gets 500, while
                        // another ULTRA-FPAM node holding 600 keeps 600.
                        for (int i = 0; i <= 48; i++)
                        {
                            if (RamGlobale.LanCluster[Lan].Nodo[i].IsPresente == true)
                            {
                                if (RamGlobale.LanCluster[Lan].Nodo[i].MODELLO != "PRAESIDIA-ULTRA" || RamGlobale.LanCluster[Lan].Nodo[i].FPAM_present != true)
                                {
                                    RamGlobale.LanCluster[Lan].Nodo[i].SystemZonesNum = num_zone;
                                }
                            }
                        }

                    }

                    // Reached after all 20 LANs have been read. The connection is closed and a
                    // garbage collection is requested.
                    dbCon.Close();
                    GC.Collect();
                }
            }
            catch (Exception eccezione)
            {
                // Any failure stops the whole import at that point and is shown only as the
                // exception message. The caller keeps its previous configuration.
                RamGlobale = RamPrecedente;
                MessageBox.Show(eccezione.Message);
            }
        }        
    }
}
