/*
 * Moves the programming of one node between the NEWIOPRG table and the in-memory RamGlobale tree,
 * keyed by solution, cluster and node. LOAD_RELE reads the row whose ID_NEWIOPRG is 80 into the
 * node's RelePrg block. Save_NEWIOPRG replaces the node's other rows with 71 rows built from
 * TerminalPrg[0] to TerminalPrg[70], using the array index as ID_NEWIOPRG. Neither method touches
 * the other's rows, so row 80 survives a save. Both build SQL text by concatenation on a
 * caller-supplied OleDbConnection, show any exception from their try block in a message box and
 * return false instead of throwing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PanelAnchise
{
    partial class Database
    {
        #region "Function Lan_Cluster"
        /// <summary>
        /// Reads at most one row and returns true both when it copies a row and when none matches;
        /// in the no-row case the RelePrg fields keep whatever values they already had. RamGlobale
        /// is passed by ref, so the assignments below are made in the caller's variable. ID_CLUSTER
        /// and ID_NODO are not range-checked here: when a row is found, an index outside LanCluster
        /// or Nodo throws, is caught below and becomes a message box and a false result.
        /// </summary>
        private static bool LOAD_RELE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            bool ret;
            OleDbCommand Cmd;
            OleDbDataAdapter ad;
            DataSet ds = new DataSet();
            string sqlStr;
            bool exist_rec = false;

            try
            {
                sqlStr = "";
                // 80 is the fixed ID_NEWIOPRG of the row that feeds RelePrg. Save_NEWIOPRG writes
                // IDs 0 to 70 only and excludes 80 from its delete, so the two ranges never
                // overlap. The three keys are ints turned into text, so they need no quoting.
                sqlStr = sqlStr + "SELECT * FROM [NEWIOPRG] " + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_NEWIOPRG = 80";
                Cmd = new OleDbCommand(sqlStr, miaConn);
                ad = new OleDbDataAdapter(Cmd);
                // Fill opens miaConn itself if it is closed and closes it again afterwards, so
                // this load works with either an open or a closed connection.
                ad.Fill(ds);
                // Only the first row is used. There is no ORDER BY, so if several rows share ID
                // 80, the provider decides which one comes first.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    int RecNo = 0;

                    // Every value goes through ToString before conversion. A NULL column therefore
                    // becomes an empty string, which Convert.ToUInt16 and Convert.ToByte reject
                    // with a FormatException. A value outside the target range, such as 300 for a
                    // byte field or 70000 for a ushort, raises an OverflowException. Either way
                    // the catch takes over, and the fields assigned above the failing line stay
                    // changed.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ResetTime = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["RESETTIME"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.DelayCO = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["DELAYCO"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ModesCO = Convert.ToByte(ds.Tables[0].Rows[RecNo]["MODESCO"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.GasType = Convert.ToByte(ds.Tables[0].Rows[RecNo]["GASTYPE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.DetectMissing = Convert.ToByte(ds.Tables[0].Rows[RecNo]["DETECTMISSING"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.DetectCallPoint = Convert.ToByte(ds.Tables[0].Rows[RecNo]["DETECTCALLPOINT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.ShortAsActive = Convert.ToByte(ds.Tables[0].Rows[RecNo]["SHORTASACTIVE"].ToString());
                    // Column names such as SWAPALARMQUITRANGE and STANDRDOXYGEN are spelled
                    // exactly as in the INSERT of Save_NEWIOPRG. A name that is not in the table
                    // makes the row lookup throw, so these strings must match the table's columns
                    // character for character.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.SwapAlarmQuietRange = Convert.ToByte(ds.Tables[0].Rows[RecNo]["SWAPALARMQUITRANGE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.UnlatchingPrealarm = Convert.ToByte(ds.Tables[0].Rows[RecNo]["UNLATCHINGPREALARM"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.StandardOxygen = Convert.ToByte(ds.Tables[0].Rows[RecNo]["STANDRDOXYGEN"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.ResetMonitor = Convert.ToByte(ds.Tables[0].Rows[RecNo]["RESETMONITOR"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.CleanAirCurrent = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["CLEANAIRCURRENT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.FullScaleCurrent = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["FULLSCALECURRENT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.MaxValue = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["MAXVALUE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.MinValue = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["MINVALUE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.Unit = Convert.ToByte(ds.Tables[0].Rows[RecNo]["UNIT"].ToString());
                    // The three ThresholdType entries map to columns with the suffixes 1, 2 and 3:
                    // array index 0 reads TIMEWINDOW1, RANGETYPE1, TWAMODE1, CLEARONRESET1 and
                    // TIMER1, and so on up to index 2.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["TIMEWINDOW1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].RangeType = Convert.ToByte(ds.Tables[0].Rows[RecNo]["RANGETYPE1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TWAMODE1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[RecNo]["CLEARONRESET1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TIMER1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["TIMEWINDOW2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].RangeType = Convert.ToByte(ds.Tables[0].Rows[RecNo]["RANGETYPE2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TWAMODE2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[RecNo]["CLEARONRESET2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TIMER2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["TIMEWINDOW3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].RangeType = Convert.ToByte(ds.Tables[0].Rows[RecNo]["RANGETYPE3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TWAMODE3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[RecNo]["CLEARONRESET3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TIMER3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.TermCmd.TerminalCommands = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TERMINALCOMMANDS"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.CmdMode.TerminalCommandsMode = Convert.ToByte(ds.Tables[0].Rows[RecNo]["TERMINALCOMMANDSMODE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Alarm = Convert.ToByte(ds.Tables[0].Rows[RecNo]["ALARM"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Prealarm = Convert.ToByte(ds.Tables[0].Rows[RecNo]["PREALARM"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.EarlyWarning = Convert.ToByte(ds.Tables[0].Rows[RecNo]["EARLYWARNING"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Fault = Convert.ToByte(ds.Tables[0].Rows[RecNo]["FAULT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Disabled = Convert.ToByte(ds.Tables[0].Rows[RecNo]["DISABLED"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Day = Convert.ToByte(ds.Tables[0].Rows[RecNo]["DAY"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Monitor = Convert.ToByte(ds.Tables[0].Rows[RecNo]["MONITOR"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Supervision = Convert.ToByte(ds.Tables[0].Rows[RecNo]["SUPERVISION"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.GasAlarm = Convert.ToByte(ds.Tables[0].Rows[RecNo]["GASALARM"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Mains = Convert.ToByte(ds.Tables[0].Rows[RecNo]["MAINS"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Sounder = Convert.ToByte(ds.Tables[0].Rows[RecNo]["SOUNDER"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Dialler = Convert.ToByte(ds.Tables[0].Rows[RecNo]["DIALLER"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.FaultDialler = Convert.ToByte(ds.Tables[0].Rows[RecNo]["FAULTDIALLER"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Rele = Convert.ToByte(ds.Tables[0].Rows[RecNo]["RELE"].ToString());
                    // TERMINALMASK holds nine 8-character groups, 72 characters in all, one group
                    // per TerminalMask element. Group TmpZ starts at TmpZ * 8, so TmpZ = 3 takes
                    // characters 24 to 31. Each group is passed to ConvertAny2Any with 2 and 10,
                    // the reverse of the 10 and 2 used when saving. If the group "00000101" comes
                    // back as 5, the element becomes 5; the result must fit in a byte. A stored
                    // string shorter than 72 characters makes Substring throw
                    // ArgumentOutOfRangeException, which the catch handles like any other failure.
                    for (int TmpZ = 0; TmpZ < 9; TmpZ++)
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.TerminalMask[TmpZ] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(Convert.ToString(ds.Tables[0].Rows[RecNo]["TERMINALMASK"]).Substring(TmpZ * 8, 8), 2, 10));
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.PreAlarmTime = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["PREALARMTIME"].ToString());
                    // RECOGNAIZETIME is the column's spelling, the same one the INSERT in
                    // Save_NEWIOPRG uses.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.RecognizeTime = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["RECOGNAIZETIME"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.Flags.CorrelationTypeB = Convert.ToByte(ds.Tables[0].Rows[RecNo]["CORRELATIONTYPEB"].ToString());
                    // Pattern[0] to Pattern[3] read PATTERN1/LENGTH1 through PATTERN4/LENGTH4.
                    // Each NacPattern goes through Convert.ToUInt16 and each Length through
                    // Convert.ToByte, so the same range limits apply.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[0].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["PATTERN1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[0].Length = Convert.ToByte(ds.Tables[0].Rows[RecNo]["LENGTH1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[1].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["PATTERN2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[1].Length = Convert.ToByte(ds.Tables[0].Rows[RecNo]["LENGTH2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[2].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["PATTERN3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[2].Length = Convert.ToByte(ds.Tables[0].Rows[RecNo]["LENGTH3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[3].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[RecNo]["PATTERN4"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[3].Length = Convert.ToByte(ds.Tables[0].Rows[RecNo]["LENGTH4"].ToString());
                }
                // These assignments only release references. The connection itself is left as the
                // caller (and Fill) left it.
                Cmd = null;
                ds = null;
                ret = true;
            }
            catch (Exception ex)
            {
                // Any failure, whether from the query, a missing column or a conversion, is shown
                // as a message box and not rethrown. Callers learn of it only through the false
                // return value.
                MessageBox.Show(ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Rewrites the stored programming for every TerminalPrg entry of one node: it deletes the
        /// node's existing rows other than ID 80 and inserts 71 fresh ones. Unlike the load, it
        /// needs miaConn to be open already. ExecuteNonQuery does not open a closed connection the
        /// way Fill does; it throws InvalidOperationException instead. No transaction is opened
        /// here, so if an insert fails after the delete, the rows written before it stay in the
        /// table and the method returns false.
        /// </summary>
        private static bool Save_NEWIOPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            bool ret;
            OleDbCommand Cmd;
            OleDbDataAdapter ad;
            DataSet ds = new DataSet();
            string sqlStr;
            bool exist_rec = false;

            try
            {
                sqlStr = "";
                // This select only decides whether the delete below runs; its rows are not read
                // otherwise. Excluding ID 80 keeps the row that LOAD_RELE reads.
                sqlStr = sqlStr + "SELECT * FROM [NEWIOPRG] " + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_NEWIOPRG <> 80";
                Cmd = new OleDbCommand(sqlStr, miaConn);
                ad = new OleDbDataAdapter(Cmd);
                ad.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0)
                    exist_rec = false;
                else
                    exist_rec = true;
                Cmd = null;
                ad = null;
                // Deleting before inserting turns the save into a full replacement; without it,
                // each call would add another 71 rows for the node next to the old ones. DELETE *
                // follows Access SQL, where the asterisk is accepted.
                if (exist_rec == true)
                {
                    sqlStr = "";
                    sqlStr = sqlStr + "DELETE * FROM [NEWIOPRG] " + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_NEWIOPRG <> 80";
                    Cmd = new OleDbCommand(sqlStr, miaConn);
                    Cmd.ExecuteNonQuery();
                }
                // TmpZ runs from 0 to 70 and does double duty: it indexes TerminalPrg and is
                // stored as ID_NEWIOPRG, so TerminalPrg[5] becomes the row with ID_NEWIOPRG = 5.
                // It never reaches 80, which keeps these rows apart from the one LOAD_RELE reads.
                // TerminalPrg must have at least 71 entries; otherwise the index throws, and the
                // method stops with only the rows already inserted.
                for (int TmpZ = 0; TmpZ < 71; TmpZ++)
                {
                    sqlStr = "";
                    // The column list and the values appended below must stay in the same order,
                    // one value per column. TERMINALMASK is the only value written as quoted text;
                    // every other value is appended unquoted through ToString.
                    sqlStr = "INSERT INTO [NEWIOPRG] ([ID_SOLUZIONE] ,[ID_CLUSTER] ,[ID_NODO] ,[ID_NEWIOPRG] " + ", [RESETTIME], [DELAYCO] " + ",[MODESCO] " + ",[GASTYPE] " + ",[DETECTMISSING] " + ",[DETECTCALLPOINT] " + ",[SHORTASACTIVE] " + ",[SWAPALARMQUITRANGE] " + ",[UNLATCHINGPREALARM] " + ",[STANDRDOXYGEN] " + ",[RESETMONITOR] " + ",[CLEANAIRCURRENT] " + ",[FULLSCALECURRENT] " + ",[MAXVALUE] " + ",[MINVALUE] " + ",[UNIT] " + ",[TIMEWINDOW1] " + ",[RANGETYPE1] " + ",[TWAMODE1] " + ",[CLEARONRESET1] " + ",[TIMER1] " + ",[TIMEWINDOW2] " + ",[RANGETYPE2] " + ",[TWAMODE2] " + ",[CLEARONRESET2] " + ",[TIMER2] " + ",[TIMEWINDOW3] " + ",[RANGETYPE3] " + ",[TWAMODE3] " + ",[CLEARONRESET3] " + ",[TIMER3] " + ",[TERMINALCOMMANDS] " + ",[TERMINALCOMMANDSMODE] " + ",[ALARM] " + ",[PREALARM] " + ",[EARLYWARNING] " + ",[FAULT] " + ",[DISABLED] " + ",[DAY] " + ",[MONITOR] " + ",[SUPERVISION] " + ",[GASALARM] " + ",[MAINS] " + ",[SOUNDER] " + ",[DIALLER] " + ",[FAULTDIALLER] " + ",[RELE] " + ",[TERMINALMASK]" + ", [PREALARMTIME] " + ",[RECOGNAIZETIME] " + ",[CORRELATIONTYPEB] " + ",[PATTERN1] " + ",[LENGTH1] " + ",[PATTERN2] " + ",[LENGTH2] " + ",[PATTERN3] " + ",[LENGTH3] " + ",[PATTERN4] " + ",[LENGTH4]" + ") values (";
                    sqlStr = sqlStr + ID_SOLUZIONE.ToString() + ",";
                    sqlStr = sqlStr + ID_CLUSTER.ToString() + ",";
                    sqlStr = sqlStr + ID_NODO.ToString() + ",";
                    sqlStr = sqlStr + TmpZ.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ResetTime.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.DelayCO.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ModesCO.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.GasType.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.DetectMissing.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.DetectCallPoint.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.ShortAsActive.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.SwapAlarmQuietRange.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.UnlatchingPrealarm.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.StandardOxygen.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.InputOptionMicro.ResetMonitor.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.CleanAirCurrent.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.FullScaleCurrent.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.Current.MaxValue.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.Current.MinValue.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.Current.Unit.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[0].TimeWindow.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[0].RangeType.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[0].TWA.TWA_Mode.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[0].TWA.ClearOnReset.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[0].TWA.Timer.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[1].TimeWindow.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[1].RangeType.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[1].TWA.TWA_Mode.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[1].TWA.ClearOnReset.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[1].TWA.Timer.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[2].TimeWindow.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[2].RangeType.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[2].TWA.TWA_Mode.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[2].TWA.ClearOnReset.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.ThresholdType[2].TWA.Timer.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.TermCmd.TerminalCommands.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.CmdMode.TerminalCommandsMode.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Alarm.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Prealarm.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.EarlyWarning.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Fault.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Disabled.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Day.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Monitor.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Supervision.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.GasAlarm.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Mains.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Sounder.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Dialler.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.FaultDialler.ToString() + ",";
                    // The value list ends here with ", '", so the mask that follows sits inside
                    // quotes; the closing quote is added just before PREALARMTIME.
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.SignalMask.Rele.ToString() + ", '";
                    // Builds the 72-character TERMINALMASK text that LOAD_RELE later slices back
                    // into nine groups of 8.
                    for (int TmpZ2 = 0; TmpZ2 < 9; TmpZ2++)
                    {
                        string Tmp = "";
                        // Each element is converted with ConvertAny2Any from 10 to 2 and then
                        // left-padded with zeros to 8 characters. If the conversion returns "101"
                        // (length 3), TmpZ3 starts at 3 and the loop runs 5 times, giving
                        // "00000101". The bound comes from the starting length, so the growing Tmp
                        // does not change the count. The fixed width is what the load's
                        // Substring(TmpZ * 8, 8) relies on. A result longer than 8 characters is
                        // appended as it is.
                        Tmp = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].NewIOPrg.TerminalMask[TmpZ2]), 10, 2);
                        if (Tmp.Length < 8)
                        {
                            for (int TmpZ3 = Tmp.Length; TmpZ3 < 8; TmpZ3++)
                                Tmp = "0" + Tmp;
                        }
                        sqlStr += Tmp;
                    }
                    // Closes the quoted mask and continues with the Zone values.
                    sqlStr = sqlStr + "', " + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Zone.PreAlarmTime.ToString() + ", ";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Zone.RecognizeTime.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Zone.Flags.CorrelationTypeB.ToString() + ",";
                    // Pattern[0] to Pattern[3] fill PATTERN1/LENGTH1 through PATTERN4/LENGTH4,
                    // mirroring LOAD_RELE.
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[0].NacPattern.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[0].Length.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[1].NacPattern.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[1].Length.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[2].NacPattern.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[2].Length.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[3].NacPattern.ToString() + ",";
                    sqlStr = sqlStr + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[TmpZ].Pattern[3].Length.ToString() + ")";
                    // Each of the 71 rows is a separate command. A failure on one row leaves the
                    // earlier inserts in place and skips the rest.
                    Cmd = new OleDbCommand(sqlStr, miaConn);
                    Cmd.ExecuteNonQuery();
                }

                Cmd = null;
                ds = null;
                ret = true;
            }
            catch (Exception ex)
            {
                // As in LOAD_RELE, the exception is shown and swallowed, and false is the only
                // signal the caller gets.
                MessageBox.Show(ex.Message);
                ret = false;
            }
            return ret;
        }
        #endregion
    }
}
