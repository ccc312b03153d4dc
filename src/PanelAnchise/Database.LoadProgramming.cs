/*
 * Loads a saved programming solution from an Access database through OleDb into the in-memory
 * RamGlobale structure, and converts strings to and from fixed-length byte buffers.
 * LoadProgrammazione opens one connection and rebuilds RamGlobale, keeping only the current user.
 * It then walks 20 clusters and every node slot, calling loaders in an order where later steps
 * read fields set by earlier ones: the presence flag, model name, FPMCPU and FPAM flags, board
 * enrollment flags and pager types. Load_IFAMIDANET is one of those loaders and writes one board's
 * configuration into the current node. ScriviStringa and LeggiStringa pair up for NUL-terminated
 * UTF-8 text, while ScriviStringaNumeriTel and LeggiStringaNumeriTel pair up for phone numbers
 * stored as one digit per byte with 0xFF padding.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using MetroFramework.Controls;

namespace PanelAnchise
{
    partial class Database
    {
        #region FUNZIONI DI CARICAMENTO/SALVATAGGIO PROGRAMMAZIONE

        /// <summary>
        /// Legge Tabella IFAMIDANET
        /// </summary>
        public static bool Load_IFAMIDANET(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand ComandoSql;
            OleDbDataAdapter myDataAdapter;
            // The adapter fills this DataSet with a single result table, which is why Tables[0] is
            // read below.
            DataSet MioDataset = new DataSet();

            try
            {
                // Compongo la stringa di richiesta dati
                string MiaSql = "";
                // Materiale Ifam
                MiaSql += "SELECT * FROM [IFAMIDANET]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                // The ids are ints formatted with ToString, so the query text holds only digits
                // besides the fixed SQL. It filters on solution, cluster and node together.
                ComandoSql = new OleDbCommand(MiaSql, miaConn);
                myDataAdapter = new OleDbDataAdapter(ComandoSql);
                // Leggo il datagrid
                myDataAdapter.Fill(MioDataset);
                // When no row matches, nothing is written and the method still returns true, so
                // the node keeps whatever IFAMIDANETModulePrg held before the call.
                if (MioDataset.Tables[0].Rows.Count > 0)
                {
                    // Leggo il record dalla tabella di Access
                    foreach (DataRow MioRecord in MioDataset.Tables[0].Rows)
                    {
                        // MATERIALE
                        int IFAMIDANET_ID = Convert.ToInt32(MioRecord["ID_IFAMIDANET"]);
                        // Every row writes to the same node, so when several rows match, the last
                        // one read wins. A value out of range for the target type, such as SLOT
                        // 300, or a DBNull makes Convert throw and ends in the catch. Fields
                        // assigned before that point stay written.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.SerialNumber = Convert.ToUInt32(MioRecord["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.SLot = Convert.ToByte(MioRecord["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.Position = Convert.ToByte(MioRecord["POSITION"]);
                        // LoadProgrammazione compares this flag with 1, right after this method,
                        // to decide whether the Hornet address is set to the node index.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(MioRecord["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.EthernetSpeed = Convert.ToByte(MioRecord["ETHERNETSEED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.Address = Convert.ToByte(MioRecord["ADDRESS"]);
                        // PANELCONFIG holds hex bytes joined by '-'. For example, "0A-FF-03" gives
                        // PanelConfig[0]=10, [1]=255 and [2]=3, and any further elements keep
                        // their old values. A piece that is not valid hex or does not fit a byte,
                        // or more pieces than PanelConfig holds, throws into the catch.
                        string[] PanCfg = Convert.ToString(MioRecord["PANELCONFIG"].ToString()).Split('-');
                        for (int i = 0; i < PanCfg.Length; i++) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.PanelConfig[i] = Convert.ToByte(PanCfg[i], 16);

                    }
                }


                // Libero le risorse
                ComandoSql = null;
                // Setting the locals to null closes nothing. The connection belongs to the caller
                // and stays open for the next loader.
                myDataAdapter = null;
                ComandoSql = null;
                MioDataset = null;
                return true;
            }
            catch (Exception Errore)
            {
                //Leggo l'errore
                MessageBox.Show(Errore.Message);
                // The error is only shown in a message box. LoadProgrammazione ignores the false
                // result and goes on with the next loader.
                return false;
            }
        }
        /// <summary>
        /// Returns whether a customer code fits the model. For "PRAESIDIA" and every model other
        /// than "PRAESIDIA-ULTRA", only code 0 passes, while "PRAESIDIA-ULTRA" accepts any code.
        /// For example, ("PRAESIDIA-MICRO", 3) gives false, ("PRAESIDIA-ULTRA", 3) gives true and
        /// ("PRAESIDIA", 0) gives true. A null MODELLO compares unequal to both names, so it gets
        /// the code-0 check.
        /// </summary>
        private static bool ControllaBrandSoluzione(byte CustumerCode4, string MODELLO)
        {
            // Starts as true so that the one model reaching neither branch, "PRAESIDIA-ULTRA",
            // keeps the result true.
            bool bTrVal = true;
            try
            {
                if (MODELLO == "PRAESIDIA")
                {
                    if (CustumerCode4 == 0) bTrVal = true; else bTrVal = false;
                }
                else if (MODELLO != "PRAESIDIA-ULTRA")
                {
                    if (CustumerCode4 == 0) bTrVal = true; else bTrVal = false;
                }
            }
            catch (Exception errore)
            {
                bTrVal = false;
            }
            return bTrVal;
        }
        /// <summary>
        /// Carica la programmazione da ACCESS
        /// </summary>
        public static void LoadProgrammazione(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, ref MetroProgressBar _pb, ref Label _lblRW,globaldatatype DatiGlobali)
        {
            // Dichiaro la connessione ad Access
            OleDbConnection miaConn = new OleDbConnection();

            // If the connection cannot be opened, the method returns without touching RamGlobale
            // or the progress controls.
            if (ApriChiudiConnessione(ref miaConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                // The progress bar, label and global data go into static fields shared by the
                // partial class, so the other members can reach them during the load. A second
                // load started at the same time would overwrite them.
                pb = _pb;
                lblRW = _lblRW;
                _DatiGlobali = DatiGlobali;
                // Every pb.Value++ below adds to one counter shared by all clusters and nodes. A
                // node that is not present advances it once; a present node advances it many more
                // times.
                // A node advances it at most 42 times (2 plus 40 in the FPMCPU block, or plus 2 in
                // the FPAM block), over 20 clusters of 49 nodes.
                pb.Maximum = 20 * 49 * 42;
               
                // Carico i dati di configurazione memorizzati
                // Dati Soluzione
                AnchiseGeneral.T_User MyUser;
                // Only CurrentUser survives the reload. It is copied out, RamGlobale is replaced
                // with a freshly built Tag_RAM_Globale, and the user is put back. All other data
                // from an earlier solution is discarded before any table is read.
                MyUser = new AnchiseGeneral.T_User();
                MyUser = RamGlobale.CurrentUser;
                RamGlobale = new AnchiseGeneral.Tag_RAM_Globale(DatiGlobali);
                RamGlobale.CurrentUser = MyUser;
                // Solution-level data is read once, before the cluster loop that reads
                // RamGlobale.Soluzione.IAS and RamGlobale.Soluzione.ID_SOLUZIONE.
                LoadSoluzione(ref RamGlobale, ID_SOLUZIONE, miaConn);
                LoadReportInt(ref RamGlobale, 1, miaConn); 
                // Dati Cluster
                for (int icluster = 0; icluster < 20; icluster++)
                {
                    // The cluster count is fixed at 20 here, matching the progress maximum. Every
                    // cluster slot is read whether or not the database has rows for it.
                    LoadCluster(ref RamGlobale, ID_SOLUZIONE, icluster, miaConn);

                    //  x tutti nodi
                    #region ACQUISIZIONE NODI
                    for (int inodo = 0; inodo < AnchiseGeneral.MAX_NUM_PANELS; inodo++)
                    {
                        // Each node's panel starts from a new T_PanelPrg with arrays sized for 5
                        // customer codes and 11 event priorities, which LoadPanelPrg then fills.
                        RamGlobale.LanCluster[icluster].Nodo[inodo].Panel = new AnchiseGeneral.T_PanelPrg();
                        RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.CustomerCodes = new byte[5];
                        RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.ActiveEvtPriority = new byte[11];
                        AssegnaLabel(0, 18);
                        LoadPanelPrg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);

                        pb.Value++;
                        // Every further read for the node depends on IsPresente as it stands after
                        // LoadPanelPrg. An absent node costs one progress step and nothing more.
                        if (RamGlobale.LanCluster[icluster].Nodo[inodo].IsPresente)
                        {
                            LoadCANALE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                            pb.Value++;
                            // For "PRAESIDIA-ULTRA" without the FPMCPU board, the node is reset
                            // with inizailizzaNodoForDB and keeps only its model name, its FPMCPU
                            // flag and the PIN of the current user. With the board, only the
                            // FPAMIAS priority array is recreated. In both cases
                            // Load_PANEL_FPAMIAS then reads the FPAMIAS panel.
                            if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present == false)
                                {
                                    string prdName = RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO;
                                    byte modelID = RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.Model;
                                    bool fpcpuPresent = RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present;
                                    AnchiseGeneral.inizailizzaNodoForDB(ref RamGlobale.LanCluster[icluster].Nodo[inodo], DatiGlobali);
                                    RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO = prdName;
                                    RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present = fpcpuPresent;
                                    RamGlobale.LanCluster[icluster].Nodo[inodo].Pin_Panel = RamGlobale.CurrentUser.Pin_Panel;
                                }
                                else
                                    RamGlobale.LanCluster[icluster].Nodo[inodo].PanelFPAMIAS.ActiveEvtPriority = new byte[11];
                                Load_PANEL_FPAMIAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                            }

                            // The model name, model id and FPMCPU flag are saved before the reset
                            // and restored after the second LoadPanelPrg, so the earlier values
                            // win over whatever the reset or the reread left. The model checks
                            // below depend on that restore. Load_NODECFG still runs before MODELLO
                            // is restored.
                            if (RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present)
                            {
                                string prdName = RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO;
                                byte modelID = RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.Model;
                                bool fpcpuPresent = RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present;
                                AnchiseGeneral.inizailizzaNodoForDB(ref RamGlobale.LanCluster[icluster].Nodo[inodo], DatiGlobali);
                                // The reset set the event priorities back to the defaults: the panel record is read again.
                                LoadPanelPrg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present = fpcpuPresent;
                                // Here Load_NODECFG runs only when the solution's IAS flag is 1.
                                // Nodes with the FPAM board call it again in their own block
                                // regardless of that flag.
                                if (RamGlobale.Soluzione.IAS == 1) Load_NODECFG(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO = prdName;
                                RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.Model = modelID;
                                RamGlobale.LanCluster[icluster].Nodo[inodo].Pin_Panel = RamGlobale.CurrentUser.Pin_Panel;
                                LoadCLOUD(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_INIMEVACPRG(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                // This branch covers every model other than "PRAESIDIA" and
                                // "PRAESIDIA-ULTRA". The compact contact data is read only when
                                // bit 1 of CCOMLocalPrg.Presence is set, tested after the CCOM
                                // loaders above have run.
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO != "PRAESIDIA" && RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO != "PRAESIDIA-ULTRA")
                                {
                                    LoadCCOM_MODULE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    LoadCCCOMLOCALPRG(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    LoadCCCOM_SMART485IN(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    LoadEVACZONE_CCCOM(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[icluster].Nodo[inodo].CCCom.CCOMLocalPrg.Presence, 1))
                                        LoadCONTACT_COMPACT(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    
                                    Load_OntruimingAlarmPrg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);


                                    if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA-MICRO")
                                    {
                                        // The 12 lines read with argument 11 are the outputs of 4
                                        // local smart levels, 3 each. outV[jz * 3 + jc] goes to
                                        // level jz, output jc, so outV[7] lands in level 2, output
                                        // 1.
                                        AnchiseGeneral.T_CommonLineMicroPrg[] outV = new AnchiseGeneral.T_CommonLineMicroPrg[12];
                                        LoadCommonLineMICRO(ref outV, ID_SOLUZIONE, icluster, inodo, 0, 0, 11, 0, miaConn);
                                        for (int jz = 0; jz < 4; jz++)
                                        {
                                            for (int jc = 0; jc < 3; jc++)
                                            {
                                                RamGlobale.LanCluster[icluster].Nodo[inodo].CCCom.CCOMLocalPrg.LocalSmartLevel[jz].Outputs[jc] = outV[jz * 3 + jc];
                                            }

                                        }
                                        // Each of the 71 terminals gets its common line from the
                                        // read with argument 10. It also gets its 5 thresholds
                                        // from LoadTHRESHOLD, widened from ushort to decimal.
                                        outV = new AnchiseGeneral.T_CommonLineMicroPrg[71];
                                        LoadCommonLineMICRO(ref outV, ID_SOLUZIONE, icluster, inodo, 0, 0, 10, 0, miaConn);
                                        for (int itr = 0; itr < 71; itr++)
                                        {
                                            RamGlobale.LanCluster[icluster].Nodo[inodo].TerminalPrg[itr].CommonLinePrg = outV[itr];
                                            ushort[] outVt = new ushort[5];
                                            LoadTHRESHOLD(ref outVt, ID_SOLUZIONE, icluster, inodo, 0, itr, 10, miaConn);
                                            for (int jc = 0; jc < 5; jc++)
                                            {
                                                RamGlobale.LanCluster[icluster].Nodo[inodo].TerminalPrg[itr].Threshold[jc] = Convert.ToDecimal(outVt[jc]);
                                            }
                                        }
                                        LOAD_NEWIOPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, icluster, inodo, miaConn);
                                        Load_EXPANSIONPRG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, icluster, inodo, miaConn);
                                        Load_TERMINALICFG(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, icluster, inodo, miaConn);
                                        // A single line read with argument 12 becomes the relay
                                        // common line before LOAD_RELE runs. These later MICRO
                                        // loaders take RamGlobale.Soluzione.ID_SOLUZIONE, while
                                        // the earlier ones take the ID_SOLUZIONE parameter.
                                        outV = new AnchiseGeneral.T_CommonLineMicroPrg[1];
                                        LoadCommonLineMICRO(ref outV, RamGlobale.Soluzione.ID_SOLUZIONE, icluster, inodo, 0, 0, 12, 0, miaConn);
                                        RamGlobale.LanCluster[icluster].Nodo[inodo].RelePrg.CommonLinePrg = outV[0];
                                        LOAD_RELE(ref RamGlobale, RamGlobale.Soluzione.ID_SOLUZIONE, icluster, inodo, miaConn);
                                    }
                                }
                                AssegnaLabel(0, 50);
                                LoadNetworkPrg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadMODBUSADD(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadDAYLIGHTSAVING(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadClusterPrg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadRepeater(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 47);
                                LoadAction(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 53);
                                LoadZone(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 56);
                                LoadLoggerElement(ref RamGlobale, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 40);
                                LoadGruppi(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 44);
                                LoadGroupMatrix1(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, 0, miaConn);
                                AssegnaLabel(0, 41);
                                LoadGROUPLIST(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadMYGROUPLIST(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                // MYGROUPLIST items are read one call per index for 1000 indexes.
                                // The IAS variant below reads 240.
                                for (int j = 0; j < 1000; j++) LoadMYGROUPLIST_ITEM(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, j, 0, miaConn);
                                AssegnaLabel(0, 25);
                                LoadTimer(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 45);
                                LoadPeriodicAction(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 48);
                                LoadTrigger(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadBess(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                AssegnaLabel(0, 46);
                                LoadCode(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 28);
                                LoadHornet(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 20);
                                LoadCANSTATUS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadModules(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 23);
                                LoadFestive(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(1, 87);
                                LoadMIMIC(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 19);
                                LoadLoopModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 21);
                                LoadNacModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 35);
                                Load16IOModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 34);
                                LoadPsuModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 24);
                                LoadReleModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                AssegnaLabel(0, 36);
                                LoadCustomButton(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 37);
                                LoadCustomBitmap(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 38);
                                LoadCustomLabel(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 51);
                                LoadIMGPANEL(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                LoadFIRMAROM(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                pb.Value++;
                                AssegnaLabel(0, 52);
                                LoadMAPROW(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                // Index 0 was loaded above with the same button, bitmap, label,
                                // image, action, code and firmware calls, so this loop covers
                                // repeaters 1 to 14. A repeater is read only when bit 0 of its
                                // enrolled flag is set.
                                for (int irip = 1; irip < 15; irip++)
                                {
                                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[icluster].Nodo[inodo].Repeater[irip].Flag.Enrolled, 0))
                                    {
                                        LoadCustomButton(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadCustomBitmap(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadCustomLabel(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadIMGPANEL(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadAction(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadCode(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        LoadFIRMAROM(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                        // Each enrolled repeater gets 5 filter-accept-event
                                        // entries, the same count the node itself reads just
                                        // below.
                                        for (int jj = 0; jj < 5; jj++)
                                            LoadFilterAcceptEventRepeater(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, jj, miaConn, irip);
                                        LoadPanelPrgRepeater(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, irip);
                                    }
                                }
                                AssegnaLabel(0, 43);
                                for (int jj = 0; jj < 5; jj++)
                                    LoadFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, jj, miaConn);

                                AssegnaLabel(0, 31);
                                LoadLEDMODULE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;

                                // PRAESIDIA and PRAESIDIA-ULTRA read 7 LED sets with 32 printer
                                // filter entries each, which is 224 filter reads per node. Other
                                // models read only LED set 0, and only when bit 0 of the restored
                                // Panel.Model is set.
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA-ULTRA")
                                {

                                    for (int j = 0; j < 7; j++)
                                    {
                                        LoadLED(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, j, miaConn);
                                        for (int i = 0; i < 32; i++) LoadPRINTERFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, i, miaConn, j);
                                    }

                                }
                                else
                                {
                                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[icluster].Nodo[inodo].Panel.Model, 0))
                                    {
                                        // Solo Panel e SubPanel priservano i led
                                        LoadLED(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, 0, miaConn);
                                    }
                                }

                                AssegnaLabel(0, 42);
                                LoadEquation(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;

                                AssegnaLabel(0, 30);
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    // The plain dialer is used only when PrgMapVersion,
                                    // StructVersion, RtMapVersion and CmdVersion in Repeater[0]'s
                                    // firmware record are all below 12. Any one of them at 12 or
                                    // above selects the 4G dialer. For example, 11/11/11/11 calls
                                    // LoadDialer, while 12/11/11/11 or 11/11/11/13 calls
                                    // LoadDialer_4G. Other models always use the compact dialer.
                                    if (!(RamGlobale.LanCluster[icluster].Nodo[inodo].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12 &&
                                        RamGlobale.LanCluster[icluster].Nodo[inodo].Repeater[0].Panel.FirmaRom.StructVersion < 12 &&
                                        RamGlobale.LanCluster[icluster].Nodo[inodo].Repeater[0].Panel.FirmaRom.RtMapVersion < 12) ||
                                        !(RamGlobale.LanCluster[icluster].Nodo[inodo].Repeater[0].Panel.FirmaRom.CmdVersion < 12))
                                    {
                                        LoadDialer_4G(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                    }
                                    else
                                        LoadDialer(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                }
                                else
                                    LoadDialer_COMPACT(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;

                                LoadDialerSms(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;

                                LoadDialerVoiceMsg(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;

                                AssegnaLabel(0, 49);
                                LoadREMOTELANACTION(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                pb.Value++;
                                LoadLAN(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                LoadLANMAP(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                LoadBACNET(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadEVACZONE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);

                                pb.Value++;
                                LoadTELECAMEREONVIF(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                pb.Value++;
                                LoadADDRESSBOOK(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                pb.Value++;
                                
                                AssegnaLabel(0, 32);
                                LoadEXTINGUISHMODULE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                
                                AssegnaLabel(0, 52);
                                LoadSNAPSHOTINFO(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, inodo, miaConn);
                                pb.Value++;
                            }

                            // The FPAM block runs after the FPMCPU block and is tested separately.
                            // When FPMCPU is absent, it reads here the module, CAN status, LED and
                            // Hornet data the FPMCPU block would have read, so a node gets them
                            // from exactly one of the blocks. Its two progress steps are the only
                            // ones in this block.
                            if (RamGlobale.LanCluster[icluster].Nodo[inodo].FPAM_present)
                            {
                                LoadCANALE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 1);
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].FPMCPU_present == false)
                                { 
                                LoadNacModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load16IOModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadPsuModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadReleModule(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadCANSTATUS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                LoadModules(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                LoadLEDMODULE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                pb.Value++;
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[icluster].Nodo[inodo].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    for (int j = 0; j < 7; j++)
                                    {
                                        LoadLED(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, j, miaConn);
                                        for (int i = 0; i < 32; i++) LoadPRINTERFilterAcceptEvent(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, i, miaConn, j);
                                    }

                                }
                                LoadHornet(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                }
                                LoadMODBUSADD_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_CODE_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_PANEL_FPAMIAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_LOGGERELEMENT_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_IMGPANEL_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                
                                Load_NETWORKPRG_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_FLASHMEXPRIORITY(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_SDMEXPRIORITY(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_COMP_MESSAGE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUDIO_SOURCES(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_LOGICAL_AUDIO_SOURCES(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUX_AUDIO_INPUTS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUDIO_INPUTS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_IFAMEVAC(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_CUSTOMBUTTON_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_CUSTOMBITMAP_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_CUSTOMLABEL_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_NODECFG(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_IFAMIDANET(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                // Hornet is loaded earlier in one of the two blocks, and
                                // IFAMIDANET by the call just above, so both enrollment flags are
                                // current here. When the Hornet board is not enrolled but the
                                // IFAMIDANET board is, the Hornet address becomes the node index;
                                // for example, node 5 gets address 5.
                                if (RamGlobale.LanCluster[icluster].Nodo[inodo].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 0 && RamGlobale.LanCluster[icluster].Nodo[inodo].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                {
                                    RamGlobale.LanCluster[icluster].Nodo[inodo].Hornet.Address = (byte) inodo;
                                }
                                Load_IFAMFFT(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_IFAMAMP(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_TIMER_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_PERIODICACTION_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_PAGER(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0);
                                Load_PAGER(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 1);
                                // After both Load_PAGER calls, each of the 64 slots on line A (0)
                                // and line B (1) with a nonzero pager type gets its keys read. A
                                // zero type skips the slot.
                                for(byte z=0;z< 64;z++)
                                {
                                    if (RamGlobale.LanCluster[icluster].Nodo[inodo].PagersConfig.LineAPagersTypes[z] != 0)
                                        Load_PAGER_KEYS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 0,z);
                                    if (RamGlobale.LanCluster[icluster].Nodo[inodo].PagersConfig.LineBPagersTypes[z] != 0)
                                        Load_PAGER_KEYS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, 1,z);
                                }
                                Load_MAN_EMERGPRG(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_EQUATION_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_GROUPLIST_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_MYGROUPLIST_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                for (int j = 0; j < 240; j++) Load_MYGROUPLIST_ITEM_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, j, 0, miaConn);
                                Load_GRUPPO_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_MODULES_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_CANSTATUS_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUDIO_ZONE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_SD_AUDIO_FILE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUDIO_FILE(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_AUDIO_SECTOR(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_ACTION_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn);
                                Load_FIRMAROM_IAS(ref RamGlobale, ID_SOLUZIONE, icluster, inodo, miaConn, inodo);
                            }
                        }
                    }
                    #endregion
                    //sistemo quante zone ci sono nel cluster
                    #region imposto il num Zone per Cluster
                    ushort i_zone = 0;
                    // The zone count comes from the first present node, in slot order, that is
                    // "PRAESIDIA-ULTRA" or has FPAM. Later such nodes are not consulted.
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {
                        if (RamGlobale.LanCluster[icluster].Nodo[i].IsPresente)
                        {
                            if (RamGlobale.LanCluster[icluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA" || RamGlobale.LanCluster[icluster].Nodo[i].FPAM_present)//sul nodo in cui sta la scheda IAS ho il num zone corretto
                            {
                                i_zone = RamGlobale.LanCluster[icluster].Nodo[i].SystemZonesNum;
                                break;
                            }
                        }
                    }
                    // With no such node, or a count of 0 on it, the cluster falls back to 1000
                    // zones.
                    if (i_zone == 0)
                    {
                        i_zone = 1000;
                    }

                    // The count is copied to every present node except one that is both
                    // "PRAESIDIA-ULTRA" and FPAM-equipped, which keeps its own. For example, with
                    // node 0 PRAESIDIA and node 3 PRAESIDIA-ULTRA with FPAM and 500 zones, node 0
                    // gets 500 and node 3 stays at 500. Without node 3, node 0 would get 1000.
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {
                        if (RamGlobale.LanCluster[icluster].Nodo[i].IsPresente)
                        {
                            if (RamGlobale.LanCluster[icluster].Nodo[i].MODELLO != "PRAESIDIA-ULTRA" || RamGlobale.LanCluster[icluster].Nodo[i].FPAM_present == false)
                            {
                                RamGlobale.LanCluster[icluster].Nodo[i].SystemZonesNum = i_zone;
                            }
                        }

                    }
                    #endregion
                }

                // The connection opened at the start is closed only here, after all 20 clusters.
                // Every loader above shares it.
                miaConn.Close();
                GC.Collect();
            }
        }

        /// <summary>
        /// Decodes LenMax bytes starting at offset as UTF-8 and cuts the text at the first NUL; for
        /// example, bytes 'A','B','C',0,0 with LenMax 5 give "ABC". The range must lie inside the
        /// buffer, otherwise GetString throws, and nothing here catches it.
        /// </summary>
        private static void LeggiStringa(ref string p, byte[] buffer, int offset, int LenMax)
        {
            // The encoding returned by GetEncoding is read-only, so it is cloned before a fallback
            // can be assigned.
            Encoding iso = (Encoding)Encoding.GetEncoding("utf-8").Clone();
            iso.EncoderFallback = new EncoderReplacementFallback("");
            string tr = iso.GetString(buffer, offset, LenMax);
            if (tr.Contains("\0")) tr = tr.Substring(0, tr.IndexOf('\0'));
            p = tr;

        }
        /// <summary>
        /// Rebuilds a phone number from one digit value per byte, scanning from the buffer's first
        /// byte up to the first 0xFF; for example, {3,9,0xFF} appends "39". The digits are added
        /// after whatever p already holds. A byte above 9 adds two or three characters. A result
        /// longer than LenMax is cut to LenMax - 1 characters, so LenMax 4 and "123456" give "123".
        /// </summary>
        private static void LeggiStringaNumeriTel(ref string p, byte[] buffer, int offset, int LenMax)
        {
            Encoding iso;
            string tr;

            foreach (byte x in buffer)
            {
                if (x == 0xff)
                {
                    break;
                }
                p += System.Convert.ToString(x);
            }
            if (p.Length > LenMax) p = p.Substring(0, LenMax - 1);

        }
        /// <summary>
        /// Inverse of LeggiStringaNumeriTel. The first LenMax bytes are set to 0xFF, where the
        /// reader stops, then each character is stored from index 0 as its digit value; for
        /// example, "0612" with LenMax 6 gives {0,6,1,2,0xFF,0xFF}. Text longer than LenMax is cut
        /// to LenMax characters.
        /// </summary>
        private static void ScriviStringaNumeriTel(String p, ref byte[] buffer, int LenMax, int offset)
        {
            try
            {
                string tOut;
                if (p.Length > LenMax) tOut = p.Substring(0, LenMax); else tOut = p;

                int j;
                for (j = 0; j < LenMax; j++) buffer[j] = 0xff;
                j = 0;
                foreach (char x in tOut)
                {
                    // A non-digit character makes Convert.ToByte throw FormatException, and the
                    // catch leaves the digits already written followed by 0xFF. A null p throws
                    // before the fill and leaves the buffer untouched. A buffer shorter than
                    // LenMax is filled only up to its end.
                    buffer[j] = Convert.ToByte(Convert.ToString(x));
                    j++;
                }
            }
            catch (Exception eccezione)
            {

                ;
            }
        }
        /// <summary>
        /// Cuts p to LenMax characters and writes it as UTF-8 at offset. LenMax counts characters,
        /// not bytes, so an accented letter takes two bytes and the output can exceed LenMax bytes.
        /// Bytes after the encoded text are not written, so no NUL is added and older content there
        /// stays for LeggiStringa to read. An empty p writes nothing.
        /// </summary>
        private static void ScriviStringa(String p, ref byte[] buffer, int LenMax, int offset)
        {
            try
            {
                Encoding iso = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                // With an empty replacement string, characters the encoder cannot encode are
                // dropped rather than replaced.
                iso.EncoderFallback = new EncoderReplacementFallback("");

                string tOut = "";
                if (p.Length > LenMax) tOut = p.Substring(0, LenMax); else tOut = p;
                if (tOut.Length > 0) iso.GetBytes(tOut, 0, tOut.Length, buffer, offset);
            }
            catch (Exception eccezione)
            {
                // When the encoded bytes do not fit between offset and the end of the buffer, or p
                // is null, the whole buffer, not only the target range, is filled with 0xFF.
                for (int j = 0; j < buffer.Length; j++) buffer[j] = 0xff;
            }

        }

        #endregion

    }
}
