/*
 * Loads one node's stored configuration from an OLE DB database into the shared in-memory
 * structure passed by ref, at RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Each loader runs
 * one SELECT on one table, filtered by solution, cluster and node IDs. It fills a DataSet and
 * copies each row's columns into the structure, using the row's own ID column as the array index.
 * Every loader returns true when the whole table is copied. On any exception it shows the message
 * in a MessageBox and returns false; rows copied before the failure stay written. Load_IFAMFFT
 * calls Load_RISE_IFAMFFT once per board row, so riser data arrives together with the board it
 * belongs to.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace PanelAnchise
{
    partial class Database
    {
        


        /// <summary>
        /// Copies the AUX_AUDIO_INPUTS rows of one node into EvacBoardParams.AuxInput, one array
        /// slot per row. The slot is the row's ID_AUX_AUDIO_INPUTS value, so the stored IDs must
        /// already be valid indexes into AuxInput. Other entries of AuxInput are left unchanged,
        /// which means a node with no rows keeps whatever values the structure already held.
        /// </summary>
        public static bool Load_AUX_AUDIO_INPUTS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                // The three IDs are written into the SQL text as plain integers. The same
                // solution/cluster/node filter is used by every loader here, so one call selects
                // only the rows of a single node.
                MySQLAccess = "SELECT * FROM " + "[" + "AUX_AUDIO_INPUTS" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                // Fill places the result in Tables[0] of the fresh DataSet. If miaConn is closed,
                // Fill opens it and closes it again afterwards. If it is already open, Fill leaves
                // it open, so the caller decides the connection's lifetime.
                miodataadapter.Fill(miodataset);


                // With zero matching rows nothing is written and the method still returns true. An
                // empty table is therefore not reported as an error.
                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        // The row's ID column doubles as the array index. A negative ID or one
                        // past the end of AuxInput throws IndexOutOfRangeException. That sends
                        // control to the catch block after earlier rows have already been stored.
                        int miaChiave = (Convert.ToInt32(myrow["ID_AUX_AUDIO_INPUTS"]));

                        // Convert.ToByte throws OverflowException for a stored value above 255 or
                        // below 0. It throws InvalidCastException for a database null, so every
                        // column read here must hold a small non-null number. A column name
                        // missing from the table makes the DataRow indexer throw
                        // ArgumentException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[miaChiave].Priority = Convert.ToByte(myrow["PRIORITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[miaChiave].AuxInputFlags.NormallyClosed = Convert.ToByte(myrow["NORMALLYCLOSED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[miaChiave].AuxInputFlags.LevelTriggered = Convert.ToByte(myrow["LEVELTRIGGERD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[miaChiave].Level = Convert.ToByte(myrow["LEVEL"]);
                        string[] TestBA = new string[4];
                        // AUDIO_ZONEMASK is stored as text, with hexadecimal byte values joined by
                        // dashes. The number of parts comes from the stored text, not from the
                        // four-slot array created just above. For example, "0A-FF-00-01" splits
                        // into four strings.
                        TestBA = (Convert.ToString(myrow["AUDIO_ZONEMASK"].ToString())).Split('-');
                        for (int i = 0; i < TestBA.Length; i++)
                        {
                            // Each part is parsed in base 16 and stored in ZoneMask[i], in order.
                            // Tracing the example, "0A-FF-00-01" gives ZoneMask 10, 255, 0, 1. A
                            // part that isn't hex or exceeds FF throws. So does a text with more
                            // parts than ZoneMask has slots.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[miaChiave].ZoneMask[i] = Convert.ToByte(TestBA[i], 16);
                        }

                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                // Reached only when every row has been copied without an exception.
                return true;

            }
            catch (Exception e)
            {
                // Any failure from the query, a conversion or an index lands here. The user sees
                // the exception text, and the caller sees false. The structure is not rolled back.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies one node's AUDIO_INPUTS rows into EvacBoardParams.InputPrg. It stores the volume
        /// and the low, mid and high level bytes in the slot named by ID_AUDIO_INPUTS. It follows
        /// the same query, index and error rules as the AUX loader, without any text parsing.
        /// </summary>
        public static bool Load_AUDIO_INPUTS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "AUDIO_INPUTS" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_AUDIO_INPUTS"]));

                        // Each of the four values must fit a byte (0–255) and be non-null, or the
                        // conversion throws and the load stops at this row.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[miaChiave].Volume = Convert.ToByte(myrow["VOLUME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[miaChiave].LowLevel = Convert.ToByte(myrow["LOWLEVEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[miaChiave].MidLevel = Convert.ToByte(myrow["MIDLEVEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[miaChiave].HighLevel = Convert.ToByte(myrow["HIGHLEVEL"]);
                        

                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        

        

        /// <summary>
        /// Sets GroupId on the MyGrupListIAS entries of one node, one entry per row, indexed by
        /// ID_MYGROUPLIST_IAS. Only the id is set here. The members of each group are added by
        /// Load_MYGROUPLIST_ITEM_IAS, which expects the entry for its group index to already exist
        /// in MyGrupListIAS.
        /// </summary>
        public static bool Load_MYGROUPLIST_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "MYGROUPLIST_IAS" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_MYGROUPLIST_IAS"]));
                        // GROUPID is converted to a 16-bit unsigned value, so stored ids must lie
                        // in 0–65535. A larger or negative value throws OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupListIAS[miaChiave].GroupId = Convert.ToUInt16(myrow["GROUPID"]);
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Appends the input and output members of one group to the GroupIN and GroupOUT lists of
        /// MyGrupListIAS[ID_MYGROUPLIST_IAS] for the given node. Rows are copied field by field
        /// into new T_GroupList_IN or T_GroupList_OUT objects. Nothing here clears the lists first,
        /// so each call adds its rows after any entries already present.
        /// </summary>
        public static bool Load_MYGROUPLIST_ITEM_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MYGROUPLIST_IAS, int TYPE, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                // Besides the usual node filter, the query also filters on the group id. All
                // returned rows therefore belong to one group, and miaChiave below equals
                // ID_MYGROUPLIST_IAS for each of them.
                MySQLAccess = "SELECT * FROM " + "[" + "MYGROUPLIST_ITEM_IAS" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_MYGROUPLIST_IAS=" + ID_MYGROUPLIST_IAS.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_MYGROUPLIST_IAS"]));

                        // TYPEIO selects the list: 1 adds an input member, and 0 adds an output
                        // member. Any other value matches neither branch, so that row is skipped
                        // without error. TYPEIO is converted once for each test, and a value
                        // outside 0–255 throws.
                        if (Convert.ToByte(myrow["TYPEIO"]) == 1)
                        {
                            AnchiseGeneral.T_GroupList_IN myGroup = new AnchiseGeneral.T_GroupList_IN();
                            myGroup.A_panel_IN = Convert.ToInt32(myrow["PANEL"]);
                            myGroup.A_tipo_IN = Convert.ToInt32(myrow["TIPO"]);
                            myGroup.Modulo_IN = Convert.ToInt32(myrow["MODULO"]);
                            myGroup.Loop_IN = Convert.ToInt32(myrow["LOOP"]);
                            myGroup.indice_IN = Convert.ToInt32(myrow["INDICE"]);
                            myGroup.protocollo_IN = Convert.ToInt32(myrow["PROTOCOLLO"]);
                            myGroup.commontype_IN = Convert.ToInt32(myrow["COMMONTYPE"]);
                            // Add appends at the end, so members keep the order in which the query
                            // returned them. The GroupIN list itself must already exist on the
                            // entry.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupListIAS[miaChiave].GroupIN.Add(myGroup);
                        }
                        else
                        if (Convert.ToByte(myrow["TYPEIO"]) == 0)
                        {
                            // This branch mirrors the input branch field for field, reading the
                            // same seven columns into the _OUT fields.
                            AnchiseGeneral.T_GroupList_OUT myGroup = new AnchiseGeneral.T_GroupList_OUT();
                            myGroup.A_panel_OUT = Convert.ToInt32(myrow["PANEL"]);
                            myGroup.A_tipo_OUT = Convert.ToInt32(myrow["TIPO"]);
                            myGroup.Modulo_OUT = Convert.ToInt32(myrow["MODULO"]);
                            myGroup.Loop_OUT = Convert.ToInt32(myrow["LOOP"]);
                            myGroup.indice_OUT = Convert.ToInt32(myrow["INDICE"]);
                            myGroup.protocollo_OUT = Convert.ToInt32(myrow["PROTOCOLLO"]);
                            myGroup.commontype_OUT = Convert.ToInt32(myrow["COMMONTYPE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupListIAS[miaChiave].GroupOUT.Add(myGroup);
                        }
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        

        /// <summary>
        /// Fills the single IFAMEVACModulePrg of one node from the IFAMEVAC table. This covers
        /// board identity and enrolment, network settings, monitor volume and emergency priority,
        /// audio server addresses and flags, and the pager equalizer presets. Unlike the other
        /// loaders, the target is not an array, so the row ID does not choose a slot.
        /// </summary>
        public static bool Load_IFAMEVAC(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "IFAMEVAC" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_IFAMEVAC"]));
                        // Every row writes the same fields of the node's single EVAC board. If the
                        // query returns several rows, the values of the last row read are the ones
                        // that remain.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.SerialNumber = Convert.ToUInt32(myrow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.SLot = Convert.ToByte(myrow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.Position = Convert.ToByte(myrow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myrow["ENROLLED"]);
                        //Rete Prg
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip = Convert.ToUInt32(myrow["IP"]);
                        // IP, NETMASK and GATEWAY are each taken as one unsigned 32-bit number,
                        // not as text, so the column must hold a numeric value in 0–4294967295.
                        // The ports below use 16-bit unsigned conversions, range 0–65535.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask = Convert.ToUInt32(myrow["NETMASK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway = Convert.ToUInt32(myrow["GATEWAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port = Convert.ToUInt16(myrow["TCP_PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx = Convert.ToUInt16(myrow["UDP_PORTRX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx = Convert.ToUInt16(myrow["UDP_PORTTX"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.MonitorVolume = Convert.ToByte(myrow["MONITORVOLUME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.EmergencyPriority = Convert.ToByte(myrow["EMERGENCYPRIORITY"]); 
                        //server info
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[0] = Convert.ToUInt32(myrow["ADDRESSLIST1"]);
                        // The numbered columns map to zero-based slots, ADDRESSLIST1 to
                        // AddressList[0] through ADDRESSLIST4 to AddressList[3]. AddressList must
                        // therefore have at least four entries.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[1] = Convert.ToUInt32(myrow["ADDRESSLIST2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[2] = Convert.ToUInt32(myrow["ADDRESSLIST3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[3] = Convert.ToUInt32(myrow["ADDRESSLIST4"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority = Convert.ToByte(myrow["MAXSTREAMPRIORITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled = Convert.ToByte(myrow["ENROLLED_SERVER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList = Convert.ToByte(myrow["USELIST"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA = Convert.ToByte(myrow["PREDEFEQ_A"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB = Convert.ToByte(myrow["PREDEFEQ_B"]);
                        
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies one node's NODECFG rows into the NodeCfg array, indexed by ID_NODECFG. Each row
        /// supplies six byte-sized flags. The query and error behaviour match the other loaders.
        /// </summary>
        public static bool Load_NODECFG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "NODECFG" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_NODECFG"]));
                        // Each flag is read as a byte, not as a bool, so stored values such as 0
                        // and 1 are kept as numbers. Any value outside 0–255 throws.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].HasIdanet = Convert.ToByte(myrow["HASIDANET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].HasHornet = Convert.ToByte(myrow["HASHORNET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].HasFPMCPU = Convert.ToByte(myrow["HASFPMCPU"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].HasFPAM = Convert.ToByte(myrow["HASFPAM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].IsGateway = Convert.ToByte(myrow["ISGETEWAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[miaChiave].Presence = Convert.ToByte(myrow["PRESENCE"]);
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills one IFAMAMPModulePrg entry per IFAMAMP row, indexed by ID_IFAMAMP. Each row sets
        /// the board identity and enrolment, the label, and the amplifier parameters: mode,
        /// line-impedance thresholds and filter, three volumes, fan temperatures and three
        /// equalizer bands.
        /// </summary>
        public static bool Load_IFAMAMP(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "IFAMAMP" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_IFAMAMP"]));
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].BoardCfg.SerialNumber = Convert.ToUInt32(myrow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].BoardCfg.SLot = Convert.ToByte(myrow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].BoardCfg.Position = Convert.ToByte(myrow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myrow["ENROLLED"]);
                        // Convert.ToString turns a database null into an empty string rather than
                        // throwing. A missing label is therefore the one value here that does not
                        // stop the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].Label = Convert.ToString(myrow["LABEL"]);
                        //AMP Prg
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Level20Khz = Convert.ToByte(myrow["LEVEL20KHZ"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Mode = Convert.ToByte(myrow["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold = Convert.ToUInt16(myrow["LINE_FAULT_HI_THR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold = Convert.ToUInt16(myrow["LINE_FAULT_LO_THR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.ImpedanceControl.LineFaultFilter = Convert.ToUInt16(myrow["LINEFAULTFILTER"]);
                        // Column suffixes are one-based and array slots zero-based. VOLUME1 goes
                        // to Volume[0], VOLUME2 to Volume[1] and VOLUME3 to Volume[2], so Volume
                        // needs at least three slots.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Volume[0] = Convert.ToByte(myrow["VOLUME1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Volume[1] = Convert.ToByte(myrow["VOLUME2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Volume[2] = Convert.ToByte(myrow["VOLUME3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.IgnoreOpenTimeout = Convert.ToByte(myrow["IGNOREOPENTIMEOUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Zone = Convert.ToUInt16(myrow["ZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.LocalAuxPriority = Convert.ToByte(myrow["LOCALAUXPRIORTY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Fan.ActivationTemperature = Convert.ToByte(myrow["ACTIVATIONTEMPERATURE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Fan.RestoreTemperature = Convert.ToByte(myrow["RESTORETEMPERATURE"]);
                        // The same mapping applies to the equalizer. LOW2, MID2 and HIGH2 fill
                        // Equalizer[1], for example, so Equalizer needs at least three elements.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[0].Low = Convert.ToByte(myrow["LOW1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[0].Mid = Convert.ToByte(myrow["MID1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[0].High = Convert.ToByte(myrow["HIGH1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[1].Low = Convert.ToByte(myrow["LOW2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[1].Mid = Convert.ToByte(myrow["MID2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[1].High = Convert.ToByte(myrow["HIGH2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[2].Low = Convert.ToByte(myrow["LOW3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[2].Mid = Convert.ToByte(myrow["MID3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[miaChiave].AmpBoardParams.Equalizer[2].High = Convert.ToByte(myrow["HIGH3"]);  
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads one node's IFAMFFT boards into IFAMFFTModulePrg, indexed by ID_IFAMFFT, setting
        /// serial number, slot, position and enrolment. For each board row it then loads that
        /// board's risers, so board and risers are filled in one pass.
        /// </summary>
        public static bool Load_IFAMFFT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                MySQLAccess = "SELECT * FROM " + "[" + "IFAMFFT" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_IFAMFFT"]));
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardCfg.SerialNumber = Convert.ToUInt32(myrow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardCfg.SLot = Convert.ToByte(myrow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardCfg.Position = Convert.ToByte(myrow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myrow["ENROLLED"]);

                        // Called once per board, with that board's ID as the riser filter. The
                        // outer Fill has already completed, so the shared connection is free for
                        // the inner query. This call's bool result is not checked. A riser failure
                        // shows its own message, and then this loop continues and this method can
                        // still return true.
                        Load_RISE_IFAMFFT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, miaConn, miaChiave);
                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills the risers of one IFAMFFT board. The board index comes from ID_IFAMFFT and the
        /// riser index from ID_RISE_IFAMFFT. Label and enrolment go to RiserPanelPrg, and
        /// thresholds and wiring go to BoardParams.RiserPrg, both at the same riser index. It can
        /// be called on its own, but the IFAMFFTModulePrg entry for the board must exist.
        /// </summary>
        public static bool Load_RISE_IFAMFFT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int ID_IFAMFFT)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            try
            {
                string MySQLAccess;
                MySQLAccess = "";
                // Adding ID_IFAMFFT to the usual node filter limits the result to the risers of a
                // single board.
                MySQLAccess = "SELECT * FROM " + "[" + "RISE_IFAMFFT" + "]" + "  WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " + "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " + "ID_NODO=" + ID_NODO.ToString() + " AND " + "ID_IFAMFFT=" + ID_IFAMFFT.ToString();
                miaCMD = new OleDbCommand(MySQLAccess, miaConn);
                miodataadapter = new OleDbDataAdapter(miaCMD);
                miodataadapter.Fill(miodataset);


                if (miodataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myrow in miodataset.Tables[0].Rows)
                    {
                        int miaChiave = (Convert.ToInt32(myrow["ID_IFAMFFT"]));
                        // The riser index is used in two different arrays below. A riser ID must
                        // be valid for both RiserPanelPrg and BoardParams.RiserPrg, or the later
                        // write throws after the earlier one has already been stored.
                        int myFFTIndex = Convert.ToInt32(myrow["ID_RISE_IFAMFFT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].RiserPanelPrg[myFFTIndex].Label = Convert.ToString(myrow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].RiserPanelPrg[myFFTIndex].Flags.Enrolled = Convert.ToByte(myrow["ENROLLED"]);

                        // Both thresholds are 16-bit unsigned, range 0–65535. LOOPWIRED and UNUSED
                        // are single bytes.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardParams.RiserPrg[myFFTIndex].OpenThreshold = Convert.ToUInt16(myrow["OPENTHRESHOLD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardParams.RiserPrg[myFFTIndex].OffHookThreshold = Convert.ToUInt16(myrow["OFFHOOKTHRESHOLD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardParams.RiserPrg[myFFTIndex].LoopWired = Convert.ToByte(myrow["LOOPWIRED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[miaChiave].BoardParams.RiserPrg[myFFTIndex].unused = Convert.ToByte(myrow["UNUSED"]);

                    }
                }

                miaCMD = null;
                miodataadapter = null;
                miaCMD = null;
                miodataset = null;
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        

    }
}
