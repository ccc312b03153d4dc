/*
 * Loads extinguishing-module settings, protocol code tables and time-zone rows from an OLE DB
 * database into in-memory structures. LoadEXTINGUISHMODULE reads the module rows for one cluster
 * and node, then chooses a branch by the node's MODELLO string. For PRAESIDIA or PRAESIDIA-ULTRA
 * it fills the per-module Extinguish array and, for each row, calls the other loaders, including
 * LoadEXTOUT and LoadEXTIN. For any other model it fills the node's single ExtinguishCompact
 * record. Every bool loader writes through the structure or array passed by ref, returns true on
 * success, and on any exception shows the message and returns false. The void wrappers open their
 * own connection before delegating.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Fills the input settings of one extinguishing module from the EXTIN rows that match all
        /// four ids. Each row's ID_EXTIN picks a PrgExtIn slot, and that slot receives the OPEN,
        /// SHORT and ALARM columns as 16-bit values. The caller supplies and owns the connection.
        /// </summary>
        public static bool LoadEXTIN(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                // The ids are joined in as decimal integers. For example, solution 3, cluster 0,
                // node 2 and module 1 give the filter ID_SOLUZIONE=3 AND ID_CLUSTER=0 AND
                // ID_NODO=2 AND ID_EXTINGUISHMODULE=1.
                sqltxt += "SELECT * FROM EXTIN  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                // If the connection is closed, Fill opens it and closes it again afterwards; an
                // already open connection stays open. The rows land in Tables[0].
                resDA.Fill(resDS);

                // With no matching rows nothing is written and the method still returns true, so
                // the slots keep whatever values they held before.
                if (resDS.Tables[0].Rows.Count > 0)
                {
                    //per ogni riga trovata
                    foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                    {
                        // The row's own id, not its position, selects the slot. An id outside the
                        // PrgExtIn bounds, or a null id, throws; the catch then returns false, and
                        // any earlier rows are already written.
                        int ID_EXTIN = Convert.ToInt32(miaRigaResDataRow["ID_EXTIN"]);
                        // Convert.ToUInt16 throws for values below 0 or above 65535, and also for
                        // a database null. Either case ends in the catch with a partial load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ID_EXTIN].Open = Convert.ToUInt16(miaRigaResDataRow["OPEN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ID_EXTIN].Short = Convert.ToUInt16(miaRigaResDataRow["SHORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ID_EXTIN].Alarm = Convert.ToUInt16(miaRigaResDataRow["ALARM"]);
                    }
                }

                // Only the local references are dropped here; the connection is left as the caller
                // gave it.
                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                // The dialog and the false result are the only failure signals. The RAM structure
                // may already hold the values from rows processed before the exception.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the output settings of one module from its EXTOUT rows, using the same filter and
        /// slot rule as the input loader. OPEN and SHORT go into Threshold, DELAY and ENDURANCE
        /// become 16-bit values, and INVERTED and NOSUPERVISION become bytes in Parameters.
        /// </summary>
        public static bool LoadEXTOUT(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                sqltxt += "SELECT * FROM EXTOUT  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                resDA.Fill(resDS);

                if (resDS.Tables[0].Rows.Count > 0)
                {
                    //per ogni riga trovata
                    foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                    {
                        // ID_EXTOUT chooses the PrgExtOut slot directly. Rows may arrive in any
                        // order, and two rows with the same id leave the later row's values.
                        int ID_EXTOUT = Convert.ToInt32(miaRigaResDataRow["ID_EXTOUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Threshold.Open = Convert.ToUInt16(miaRigaResDataRow["OPEN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Threshold.Short = Convert.ToUInt16(miaRigaResDataRow["SHORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Delay = Convert.ToUInt16(miaRigaResDataRow["DELAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Endurance = Convert.ToUInt16(miaRigaResDataRow["ENDURANCE"]);
                        // Convert.ToByte accepts only 0 to 255. A larger or negative flag value
                        // throws, and the method returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Parameters.Inverted = Convert.ToByte(miaRigaResDataRow["INVERTED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ID_EXTOUT].Parameters.NoSupervision = Convert.ToByte(miaRigaResDataRow["NOSUPERVISION"]);
                    }
                }

                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads every extinguishing module of one node and fans out to the detail loaders for each
        /// module row. The node's MODELLO must already be set in RamGlobale, because it decides
        /// which structure receives the data. The method returns true when all rows are applied,
        /// even if a detail loader reported failure, because the detail loaders' results are not
        /// checked.
        /// </summary>
        public static bool LoadEXTINGUISHMODULE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                sqltxt += "SELECT * FROM EXTINGUISHMODULE  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                resDA.Fill(resDS);

                if (resDS.Tables[0].Rows.Count > 0)
                {
                    // This is exact, case-sensitive string equality. Any other model, including a
                    // null MODELLO, takes the compact branch below.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        //per ogni riga trovata
                        foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                        {
                            // The row's ID_EXTINGUISHMODULE indexes the Extinguish array and is
                            // passed to each detail loader. An out-of-range id throws before any
                            // field of that row is set.
                            int ID_EXTINGUISHMODULE = Convert.ToInt32(miaRigaResDataRow["ID_EXTINGUISHMODULE"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].BoardCfg.SerialNumber = Convert.ToUInt32(miaRigaResDataRow["SERIALNUMBER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].BoardCfg.SLot = Convert.ToByte(miaRigaResDataRow["SLOT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].BoardCfg.Position = Convert.ToByte(miaRigaResDataRow["POSITION"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(miaRigaResDataRow["ENROLLED"]);
                            // Convert.ToString turns a database null LABEL into an empty string
                            // instead of throwing.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].Label = Convert.ToString(miaRigaResDataRow["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByExt = Convert.ToUInt16(miaRigaResDataRow["GROUPBYEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByPreExt = Convert.ToUInt16(miaRigaResDataRow["GROUPPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByAutoExt = Convert.ToUInt16(miaRigaResDataRow["GROUPAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByManualExt = Convert.ToUInt16(miaRigaResDataRow["GROUPMANUALEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByManualStop = Convert.ToUInt16(miaRigaResDataRow["GROUPMANUALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByExternalStop = Convert.ToUInt16(miaRigaResDataRow["GROUPEXTERNALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupByFault = Convert.ToUInt16(miaRigaResDataRow["GROUPBYFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByExt = Convert.ToByte(miaRigaResDataRow["LEVELBYEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByPreExt = Convert.ToByte(miaRigaResDataRow["LEVELBYPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByAutoExt = Convert.ToByte(miaRigaResDataRow["LEVELBYAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByManualExt = Convert.ToByte(miaRigaResDataRow["LEVELBYMANUALEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByManualStop = Convert.ToByte(miaRigaResDataRow["LEVELBYMANUALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByExternalStop = Convert.ToByte(miaRigaResDataRow["LEVELBYEXTERNALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.LevelByFault = Convert.ToByte(miaRigaResDataRow["LEVELBYFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.GroupToExt = Convert.ToUInt16(miaRigaResDataRow["GROUPTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.ActionOnExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.ActionOnPreExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.ActionOnAutoExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelOnly.ActionOnManualExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONMANUALEXT"]);

                            // The detail loaders run per module row, after the group, level and
                            // action fields and before the timings. They get the same ids and
                            // connection, and each shows its own dialog on failure while this loop
                            // goes on.
                            LoadZONETOEXT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);
                            LoadPOINTTOEXT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);
                            LoadEXTOUT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);
                            LoadEXTIN(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);
                            LoadPOINTTOZONEEXT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);

                            // The timings and flags come from the same row. A conversion failure
                            // here aborts the whole method after this row's detail loaders have
                            // already run.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.AutoPreExtinguishTime = Convert.ToUInt16(miaRigaResDataRow["AUTOPREEXTINGUISHTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.ManualPreExtinguishTime = Convert.ToUInt16(miaRigaResDataRow["MANUALPREEXTINGUISHTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.ValveTime = Convert.ToUInt16(miaRigaResDataRow["VALVETIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.AfterExtWaitTime = Convert.ToUInt16(miaRigaResDataRow["AFTEREXTWAITTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.AfterCheckWaitTime = Convert.ToUInt16(miaRigaResDataRow["AFTERCHECKWAITTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.Flag.PressostateAsFlowswitch = Convert.ToByte(miaRigaResDataRow["PRESSOSTATEASFLOWSWITCH"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.Flag.UseConfirm = Convert.ToByte(miaRigaResDataRow["USECONFIRM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.Flag.LocalStopMode = Convert.ToByte(miaRigaResDataRow["LOCALSTOPMODE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.Flag.PressostateInputNC = Convert.ToByte(miaRigaResDataRow["PRESSOSTATEINPUTNC"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.Flag.StopExtInputNC = Convert.ToByte(miaRigaResDataRow["STOPEXTINPUTNC"]);

                            // The four pattern slots map to numbered columns starting at 1. For
                            // example, i = 0 reads NACPATTERN1 and LENGTH1 into OutPattern[0], and
                            // i = 3 reads NACPATTERN4 and LENGTH4 into OutPattern[3].
                            for (int i = 0; i < 4; i++)
                            {
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.OutPattern[i].NacPattern = Convert.ToUInt16(miaRigaResDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.OutPattern[i].Length = Convert.ToByte(miaRigaResDataRow["LENGTH" + Convert.ToString(i + 1)]);
                            }
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.MissingConfirmationTests = Convert.ToByte(miaRigaResDataRow["MISSCONFTEST"]);
                        }
                    }
                    else
                    {
                        //per ogni riga trovata
                        foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                        {
                            // In this branch the id is used only for the two detail loaders. Every
                            // other field goes to the node's single ExtinguishCompact record, so
                            // with several rows the last row's values remain.
                            int ID_EXTINGUISHMODULE = Convert.ToInt32(miaRigaResDataRow["ID_EXTINGUISHMODULE"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByExt = Convert.ToUInt16(miaRigaResDataRow["GROUPBYEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByPreExt = Convert.ToUInt16(miaRigaResDataRow["GROUPPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByAutoExt = Convert.ToUInt16(miaRigaResDataRow["GROUPAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByManualExt = Convert.ToUInt16(miaRigaResDataRow["GROUPMANUALEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByManualStop = Convert.ToUInt16(miaRigaResDataRow["GROUPMANUALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByExternalStop = Convert.ToUInt16(miaRigaResDataRow["GROUPEXTERNALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByFault = Convert.ToUInt16(miaRigaResDataRow["GROUPBYFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByExt = Convert.ToByte(miaRigaResDataRow["LEVELBYEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByPreExt = Convert.ToByte(miaRigaResDataRow["LEVELBYPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByAutoExt = Convert.ToByte(miaRigaResDataRow["LEVELBYAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByManualExt = Convert.ToByte(miaRigaResDataRow["LEVELBYMANUALEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByManualStop = Convert.ToByte(miaRigaResDataRow["LEVELBYMANUALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByExternalStop = Convert.ToByte(miaRigaResDataRow["LEVELBYEXTERNALSTOP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByFault = Convert.ToByte(miaRigaResDataRow["LEVELBYFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupToExt = Convert.ToUInt16(miaRigaResDataRow["GROUPTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnPreExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONPREEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnAutoExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONAUTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnManualExt = Convert.ToUInt16(miaRigaResDataRow["ACTIONONMANUALEXT"]);

                            // Only the zone and point detail loaders are called here. EXTOUT,
                            // EXTIN and POINTTOZONEEXT data are not loaded for compact nodes.
                            LoadZONETOEXT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);
                            LoadPOINTTOEXT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EXTINGUISHMODULE, miaConn);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = Convert.ToUInt16(miaRigaResDataRow["AUTOPREEXTINGUISHTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = Convert.ToUInt16(miaRigaResDataRow["MANUALPREEXTINGUISHTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.ValveTime = Convert.ToUInt16(miaRigaResDataRow["VALVETIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = Convert.ToUInt16(miaRigaResDataRow["AFTEREXTWAITTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = Convert.ToUInt16(miaRigaResDataRow["AFTERCHECKWAITTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = Convert.ToByte(miaRigaResDataRow["USECONFIRM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = Convert.ToByte(miaRigaResDataRow["LOCALSTOPMODE"]);
                            // ZONAMASK may be null; in that case ZonaMask keeps its previous
                            // contents.
                            if (!Convert.IsDBNull(miaRigaResDataRow["ZONAMASK"]))
                            {
                                // The mask string is cut into nine 8-character slices: slice 0 is
                                // characters 0 to 7 and slice 8 is characters 64 to 71. Each slice
                                // goes to ConvertAny2Any with 2 and 10, and the result is stored
                                // as a byte. A string shorter than 72 characters makes Substring
                                // throw, which ends in the catch.
                                for (int i = 0; i < 9; i++)
                                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[i] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(Convert.ToString(miaRigaResDataRow["ZONAMASK"]).Substring(i * 8, 8), 2, 10));
                            }
                            // NUMBER is optional in the same way; a null leaves Number unchanged.
                            if (!Convert.IsDBNull(miaRigaResDataRow["NUMBER"]))
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number = Convert.ToByte(miaRigaResDataRow["NUMBER"]);
                        }
                    }
                }

                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens a connection to the PathDataDB() database and fills ContactID from it. If
        /// ApriChiudiConnessione reports failure, ContactID is left untouched. The bool from
        /// LoadCONTACTIDCODE is discarded, so the caller learns of an error only through the
        /// dialog.
        /// </summary>
        public static void LoadEventContactID(ref T_CONTCATID_CODE[] ContactID, int ID_SOLUZIONE)
        {
            OleDbConnection miaConn = new OleDbConnection();

            if (ApriChiudiConnessione(ref miaConn, "", "", PathDataDB(), true))
            {
                LoadCONTACTIDCODE(ref ContactID, ID_SOLUZIONE, miaConn);
            }
        }
        /// <summary>
        /// Opens its own connection and delegates to LoadSIAIPCODE, with the same rule for an open
        /// failure and the same discarded result as the wrapper above.
        /// </summary>
        public static void LoadEventSIAIPCODE(ref T_SIAIP_CODE[] SIAIP, int ID_SOLUZIONE)
        {
            OleDbConnection miaConn = new OleDbConnection();

            if (ApriChiudiConnessione(ref miaConn, "", "", PathDataDB(), true))
            {
                LoadSIAIPCODE(ref SIAIP, ID_SOLUZIONE, miaConn);
            }
        }
        /// <summary>
        /// The three-argument call inside resolves to the bool overload that takes a connection,
        /// not back to this method. A call with matching argument types would recurse instead.
        /// </summary>
        public static void LoadTimesZones(ref T_TIMES_ZONES[] TimesZones, int ID_SOLUZIONE)
        {
            OleDbConnection miaConn = new OleDbConnection();

            if (ApriChiudiConnessione(ref miaConn, "", "", PathDataDB(), true))
            {
                LoadTimesZones(ref TimesZones, ID_SOLUZIONE, miaConn);
            }
        }

        /// <summary>
        /// Copies the CODICE, DESCRIZIONE1 and INFO1 columns of each protocol row into consecutive
        /// ContactID entries. The caller must allocate the array with at least as many elements as
        /// the table has rows.
        /// </summary>
        public static bool LoadCONTACTIDCODE(ref T_CONTCATID_CODE[] ContactID, int ID_SOLUZIONE, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                // The query is not filtered by ID_SOLUZIONE. Ordering by IDRIGA fixes which row
                // lands in which array index.
                sqltxt += "SELECT * FROM [PROCOLLO_CONTACTID]  ORDER BY [IDRIGA]";
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                resDA.Fill(resDS);
                // i is the next free array index and starts at 0. If there are more rows than
                // elements, the index throws and the method returns false, with earlier entries
                // already filled.
                int i = 0;
                if (resDS.Tables[0].Rows.Count > 0)
                {
                    //per ogni riga trovata
                    foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                    {
                        // Convert.ToString maps a null column to an empty string, so a missing
                        // description gives "" rather than an exception.
                        ContactID[i].CODE = Convert.ToString(miaRigaResDataRow["CODICE"]);
                        ContactID[i].LABEL = Convert.ToString(miaRigaResDataRow["DESCRIZIONE1"]);
                        ContactID[i].INFO = Convert.ToString(miaRigaResDataRow["INFO1"]);
                        i++;
                    }
                }
                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills SIAIP the same way as the ContactID loader, from the SIAIP protocol table, in
        /// IDRIGA order, starting at index 0.
        /// </summary>
        public static bool LoadSIAIPCODE(ref T_SIAIP_CODE[] SIAIP, int ID_SOLUZIONE, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                sqltxt += "SELECT * FROM [PROTOCOLLO_SIAIP]  ORDER BY [IDRIGA]";
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                resDA.Fill(resDS);


                // The same sizing precondition applies: the row count must not exceed SIAIP's
                // length.
                int i = 0;
                if (resDS.Tables[0].Rows.Count > 0)
                {
                    //per ogni riga trovata
                    foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                    {
                        SIAIP[i].CODE = Convert.ToString(miaRigaResDataRow["CODICE"]);
                        SIAIP[i].LABEL = Convert.ToString(miaRigaResDataRow["DESCRIZIONE1"]);
                        SIAIP[i].INFO = Convert.ToString(miaRigaResDataRow["INFO1"]);
                        i++;
                    }
                }
                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills TimesZones from the TIMES_ZONES table in ascending id order. Each entry gets the
        /// row's id, location and time-zone string.
        /// </summary>
        public static bool LoadTimesZones(ref T_TIMES_ZONES[] TimesZones, int ID_SOLUZIONE, OleDbConnection miaConn)
        {
            try
            {
                System.Data.DataSet resDS = new System.Data.DataSet();

                string sqltxt = "";
                sqltxt += "SELECT * FROM [TIMES_ZONES]  ORDER BY [ID_TIMES_ZONES]";
                OleDbCommand resCMD = new OleDbCommand(sqltxt, miaConn);
                OleDbDataAdapter resDA = new OleDbDataAdapter(resCMD);
                resDA.Fill(resDS);


                int i = 0;
                if (resDS.Tables[0].Rows.Count > 0)
                {
                    //per ogni riga trovata
                    foreach (System.Data.DataRow miaRigaResDataRow in resDS.Tables[0].Rows)
                    {
                        // The array index is the row position, not the id. For example, ids 1, 2
                        // and 5 land in entries 0, 1 and 2, with their ids stored in the
                        // ID_TIMES_ZONES field.
                        TimesZones[i].ID_TIMES_ZONES = Convert.ToInt32(miaRigaResDataRow["ID_TIMES_ZONES"]);
                        TimesZones[i].LOCATION = Convert.ToString(miaRigaResDataRow["LOCATION"]);
                        TimesZones[i].TZ_STRING = Convert.ToString(miaRigaResDataRow["TZ_STRING"]);
                        i++;
                    }
                }
                resCMD = null;
                resDA = null;
                resCMD = null;
                resDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Loads one loop's devices and their common-line settings from the database at the given
        /// path into RamGlobale. ID_SOLUZIONE is passed by ref into LoadDeviceFIREGENIUS, so
        /// whatever value it leaves there is used for the common-line load and returned to the
        /// caller. Errors show a dialog, and the void result leaves callers no other signal.
        /// </summary>
        public static void ImportLoopFireGenius(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, ref int ID_SOLUZIONE, int Module, int Loop, globaldatatype DatiGlobali, string PathDataDB)
        {
            try
            {
                OleDbConnection miaConn = new System.Data.OleDb.OleDbConnection();
                // This uses the path parameter, which within this method hides the PathDataDB()
                // helper that the wrappers above call.
                if (ApriChiudiConnessione(ref miaConn, "", "", PathDataDB, true))
                {
                    LoadDeviceFIREGENIUS(ref RamGlobale, ref ID_SOLUZIONE, ID_CLUSTER, ID_NODO, Module, Loop, miaConn);
                    // The array holds 241 entries, indices 0 to 240, and the device array of this
                    // loop must have at least that many. The loop copies each device's
                    // CommonLinePrg into a separate array for the common-line loader.
                    T_CommonLinePrg[] Temp = new T_CommonLinePrg[241];
                    for (int i = 0; i < 241; i++)
                    {
                        Temp[i] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[Module].LoopPrg[Loop].Device[i].CommonLinePrg;
                    }
                    // The loader works on Temp rather than on the devices, and it also receives
                    // RamGlobale by ref.
                    LoadCommonLineSFIREGENIUS(ref Temp, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, Module, Loop, 1, 0, miaConn, ref RamGlobale);
                    // This copy-back is the only step here that puts Temp's entries back into the
                    // devices. Without it, what the loader wrote into Temp would not reach
                    // RamGlobale.
                    for (int i = 0; i < 241; i++)
                    {
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[Module].LoopPrg[Loop].Device[i].CommonLinePrg = Temp[i];
                    }
                    // The connection is closed only after both loads and the copy-back finish.
                    // GC.Collect then forces a full garbage collection.
                    miaConn.Close();
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in opening, loading or copying, ends here with just the
                // message shown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
