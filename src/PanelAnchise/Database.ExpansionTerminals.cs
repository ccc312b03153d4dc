/*
 * Copies per-node configuration between the RamGlobale structure and the NEWIOPRG, EXPANSIONPRG,
 * TERMINALICFG, THRESHOLD and CUSTOMBUTTON tables over an OleDbConnection passed in by the caller.
 * Every save follows one sequence: select by its key columns, delete the matching rows if any came
 * back, then insert a fixed number of rows whose values are concatenated straight into the SQL
 * text, with saveLabel escaping quotes in button labels. The two loaders select by solution,
 * cluster and node and copy TYPE values back into the node's arrays. Each loader pairs with the
 * save of the same table: expansion rows are matched by their position in the result, terminal
 * rows by their stored ID. Every database method catches its own exceptions, shows the message in
 * a MessageBox and returns false instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace PanelAnchise
{
    partial class Database
    {

        //#####################################################################
        static bool Save_RELE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // The same command, adapter, dataset and SQL locals appear in every database method
            // here; comando is reassigned in turn for the lookup, the delete and the insert.
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            // existe starts false and is set only from the row count of the lookup below.
            bool existe = false;

            try
            {
                // sql is reset and then built by concatenation; the integer keys are written into
                // the text as plain decimal numbers with no quotes.
                sql = "";
                // Only the row with ID_NEWIOPRG=80 belongs to this node's relay programming; the
                // same key is used for the delete and the insert, so each save leaves exactly one
                // such row.
                sql = sql + "SELECT * FROM [NEWIOPRG]  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString() + " AND ID_NEWIOPRG=80";

                // The command carries no parameters; every value is already part of the text.
                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                // Fill runs the lookup and puts its result in ds.Tables[0], which the row count
                // check reads.
                da.Fill(ds);
                // existe only decides whether the delete runs; the insert follows in either case.
                if (ds.Tables[0].Rows.Count == 0) existe = false; else existe = true;
                // These references are only dropped, not disposed; the delete and insert create
                // fresh commands on the same connection.
                comando = null; da = null;

                // Old row is deleted before the insert so that a node never holds two relay
                // programming rows. Delete and insert are separate commands with no transaction,
                // so a failed insert leaves the row deleted.
                if (existe)
                {
                    sql = "";
                    // The DELETE repeats the lookup's four conditions, so it removes exactly the
                    // rows that were counted.
                    sql = sql + "DELETE * FROM [NEWIOPRG]  WHERE ID_SOLUZIONE=" +
                        ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                        ID_CLUSTER.ToString() + " AND ID_NODO=" +
                        ID_NODO.ToString() + " AND ID_NEWIOPRG=80";

                    comando = new OleDbCommand(sql, miaConn);
                    // Unlike Fill, ExecuteNonQuery does not open miaConn itself, so a closed
                    // connection makes this throw and the catch returns false before anything is
                    // inserted.
                    comando.ExecuteNonQuery();
                }

                sql = "";
                // The column list is split over two assignments; this first part ends with a
                // trailing comma so that the second, starting at TIMER3, joins it into one list.
                sql = sql +
                "INSERT INTO [NEWIOPRG] (" +
                "[ID_SOLUZIONE] ," +
                "[ID_CLUSTER] ," +
                "[ID_NODO] ," +
                "[ID_NEWIOPRG] , " +
                "[RESETTIME]," +
                "[DELAYCO] ," +
                "[MODESCO] ," +
                "[GASTYPE] ," +
                "[DETECTMISSING] ," +
                "[DETECTCALLPOINT] ," +
                "[SHORTASACTIVE] ," +
                "[SWAPALARMQUITRANGE] ," +
                "[UNLATCHINGPREALARM] ," +
                "[STANDRDOXYGEN] ," +
                "[RESETMONITOR] ," +
                "[CLEANAIRCURRENT] ," +
                "[FULLSCALECURRENT] ," +
                "[MAXVALUE] ," +
                "[MINVALUE] ," +
                "[UNIT] ," +
                "[TIMEWINDOW1] ," +
                "[RANGETYPE1] ," +
                "[TWAMODE1] ," +
                "[CLEARONRESET1] ," +
                "[TIMER1] ," +
                "[TIMEWINDOW2] ," +
                "[RANGETYPE2] ," +
                "[TWAMODE2] ," +
                "[CLEARONRESET2] ," +
                "[TIMER2] ," +
                "[TIMEWINDOW3] ," +
                "[RANGETYPE3] ," +
                "[TWAMODE3] ," +
                "[CLEARONRESET3] ,";

                // The second part finishes the column list and opens the values clause;
                // TERMINALMASK sits between RELE and PREALARMTIME, which matches where the quoted
                // mask string is written further down.
                sql = sql + "[TIMER3] ," +
                "[TERMINALCOMMANDS] ," +
                "[TERMINALCOMMANDSMODE] ," +
                "[ALARM] ," +
                "[PREALARM] ," +
                "[EARLYWARNING] ," +
                "[FAULT] ," +
                "[DISABLED] ," +
                "[DAY] ," +
                "[MONITOR] ," +
                "[SUPERVISION] ," +
                "[GASALARM] ," +
                "[MAINS] ," +
                "[SOUNDER] ," +
                "[DIALLER] ," +
                "[FAULTDIALLER] ," +
                "[RELE] ," +
                "[TERMINALMASK]," +
                "[PREALARMTIME] ," +
                "[RECOGNAIZETIME] ," +
                "[CORRELATIONTYPEB] ," +
                "[PATTERN1] ," +
                "[LENGTH1] ," +
                "[PATTERN2] ," +
                "[LENGTH2] ," +
                "[PATTERN3] ," +
                "[LENGTH3] ," +
                "[PATTERN4] ," +
                "[LENGTH4])" +
                " values (";



                // The first three values are the method's own key parameters, so the new row
                // carries the same keys that the lookup and delete used.
                sql = sql + ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                // Fixed key 80, matching the WHERE clause of the lookup and delete above.
                sql = sql + "80" + ",";


                // Values are appended in exactly the order of the column list above; adding or
                // removing a column means changing both lists at the same position, or every later
                // value lands in the wrong field.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ResetTime.ToString() + ",";
                // ResetTime, DelayCO, ModesCO and GasType fill RESETTIME, DELAYCO, MODESCO and
                // GASTYPE, all read directly from NewIOPrg.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.DelayCO.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ModesCO.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.GasType.ToString() + ",";



                // The seven InputOptionMicro members fill DETECTMISSING through RESETMONITOR in
                // column order; SwapAlarmQuietRange goes into the column spelled
                // SWAPALARMQUITRANGE and StandardOxygen into STANDRDOXYGEN, so member and column
                // names do not match letter for letter.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.DetectMissing.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.DetectCallPoint.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.ShortAsActive.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.SwapAlarmQuietRange.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.UnlatchingPrealarm.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.StandardOxygen.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.InputOptionMicro.ResetMonitor.ToString() + ",";
                // CleanAirCurrent and FullScaleCurrent come from NewIOPrg itself, then the Current
                // sub-structure supplies MAXVALUE, MINVALUE and UNIT.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.CleanAirCurrent.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.FullScaleCurrent.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.MaxValue.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.MinValue.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.Current.Unit.ToString() + ",";
                // ThresholdType entries 0, 1 and 2 each give five values in the same order,
                // TimeWindow, RangeType, TWA_Mode, ClearOnReset and Timer, for the columns ending
                // in 1, 2 and 3; ThresholdType needs at least three entries or the indexing
                // throws.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TimeWindow.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].RangeType.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.TWA_Mode.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.ClearOnReset.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[0].TWA.Timer.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TimeWindow.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].RangeType.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.TWA_Mode.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.ClearOnReset.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[1].TWA.Timer.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TimeWindow.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].RangeType.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.TWA_Mode.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.ClearOnReset.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.ThresholdType[2].TWA.Timer.ToString() + ",";
                // TERMINALCOMMANDS and TERMINALCOMMANDSMODE are read from two separate
                // sub-structures, TermCmd and CmdMode.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.TermCmd.TerminalCommands.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.CmdMode.TerminalCommandsMode.ToString() + ",";
                // The fourteen SignalMask members, Alarm through Rele, fill the fourteen columns
                // ALARM through RELE in the same order.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Alarm.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Prealarm.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.EarlyWarning.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Fault.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Disabled.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Day.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Monitor.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Supervision.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.GasAlarm.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Mains.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Sounder.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Dialler.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.FaultDialler.ToString() + ",";
                // The Rele value ends with an opening quote because the next column, TERMINALMASK,
                // is a text literal that the loop below builds.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.SignalMask.Rele.ToString() + ", '";

                // Packs the nine TerminalMask entries into one string column: each value is
                // written in base 2 and left-padded to 8 digits, so the field is always 72
                // characters when every entry fits in a byte. Example: 5 becomes "00000101". A
                // value wider than 8 bits is not truncated and makes that entry longer, shifting
                // every entry after it.
                for (int i = 0; i < 9; i++)
                {
                    string valore = "";
                    // Each mask entry is turned into decimal text and passed to
                    // AnchiseFunction.ConvertAny2Any with 10 and 2 as the bases; TerminalMask
                    // needs at least nine entries, and a shorter array throws after the old row
                    // has already been deleted.
                    valore = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.NewIOPrg.TerminalMask[i]), 10, 2);

                    if (valore.Length < 8)
                    {
                        // Prepends zeros one at a time until the length reaches 8; a string that
                        // already has 8 or more digits is left as is.
                        for (int a = valore.Length; a < 8; a++) valore = "0" + valore;
                    }
                    // Entries are appended with no separator, entry 0 first, so a reader has to
                    // split the field every 8 characters. Example: entries 1 and 2 start the field
                    // as 0000000100000010.
                    sql = sql + valore;
                }

                // Closes the quoted mask literal opened at the end of the Rele value; the quote
                // pair must stay balanced or the INSERT fails to parse.
                sql = sql + "', " + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.PreAlarmTime.ToString() + ", ";
                // The Zone values fill PREALARMTIME, RECOGNAIZETIME and CORRELATIONTYPEB; the
                // member RecognizeTime goes into the column spelled RECOGNAIZETIME.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.RecognizeTime.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Zone.Flags.CorrelationTypeB.ToString() + ",";
                // Pattern entries 0..3, read from RelePrg and not from NewIOPrg, each give a
                // NacPattern and Length pair for PATTERN1/LENGTH1 through PATTERN4/LENGTH4, so
                // Pattern needs at least four entries.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[0].NacPattern.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[0].Length.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[1].NacPattern.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[1].Length.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[2].NacPattern.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[2].Length.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[3].NacPattern.ToString() + ",";
                // The closing parenthesis ends the values list; the number of values must equal
                // the number of columns or the provider rejects the statement.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelePrg.Pattern[3].Length.ToString() + ")";


                comando = new OleDbCommand(sql, miaConn);
                // The insert is the only step that writes the new configuration; the caller gets
                // no count of affected rows, only the bool below.
                comando.ExecuteNonQuery();

                comando = null; ds = null;

                // Reaching this point means the lookup, the delete if it ran, and the insert all
                // completed.
                return true;
            }
            catch (Exception erro)
            {
                // Any failure, including an index out of range on the cluster, node or array
                // members, is shown to the user and reported as false rather than rethrown.
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        //#####################################################################
        public static bool Load_EXPANSIONPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            try
            {
                sql = "";
                // Selects every EXPANSIONPRG row of the node, whatever its ID_EXPANSIONPRG;
                // Save_EXPANSIONPRG writes four such rows per node.
                sql = sql + "SELECT * FROM [EXPANSIONPRG]  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                // Fill opens miaConn itself if it is closed and returns it to its earlier state
                // afterwards, so this loader works on a closed connection as well.
                da.Fill(ds);

                // Always true, since a row count is never negative; an empty result simply skips
                // the loop and leaves the expansion types unchanged.
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    // Rows are mapped to ExpansionPrgs by their position in the result, not by
                    // ID_EXPANSIONPRG, because the query has no ORDER BY. More rows than
                    // ExpansionPrgs slots throws and returns false.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Convert.ToByte on the text throws for values outside 0..255 or
                        // non-numeric text, which aborts the load part way through.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExpansionPrgs[i].Type = Convert.ToByte(ds.Tables[0].Rows[i]["TYPE"].ToString());
                    }
                }
                // Nothing is written to the database here; the only effect of a successful load is
                // on RamGlobale, which reaches the caller through the ref parameter.
                comando = null; ds = null;

                // True is returned even when no rows were found, so an empty table and a full load
                // look the same to the caller.
                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        //#####################################################################
        public static bool Load_TERMINALICFG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            try
            {
                sql = "";
                // Reads all terminal rows of the node; Save_TERMINALICFG writes 71 of them, keyed
                // 0..70.
                sql = sql + "SELECT * FROM [TERMINALICFG]  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                da.Fill(ds);

                // As in Load_EXPANSIONPRG, an empty result leaves TerminalCfg.type untouched and
                // the loop bound alone decides how many rows are read.
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    // Unlike the expansion loader, each row goes into the slot named by its own
                    // ID_TERMINALICFG, so row order does not matter.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The index comes from ID_TERMINALICFG read as a byte, so it must be
                        // 0..255 and inside TerminalCfg.type, or the load stops with an error.
                        int index = Convert.ToByte(ds.Tables[0].Rows[i]["ID_TERMINALICFG"].ToString());
                        // Only TYPE is copied; slots with no matching row keep whatever they held
                        // before the load, and if two rows share an ID the later one in the result
                        // wins. Example: a row with ID_TERMINALICFG 5 and TYPE 3 sets type[5] to
                        // 3.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalCfg.type[index] = Convert.ToByte(ds.Tables[0].Rows[i]["TYPE"].ToString());
                    }
                }

                comando = null; ds = null;

                // Returns true whether zero, some or all 71 rows were present.
                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        //#####################################################################
        public static bool Save_EXPANSIONPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            try
            {
                sql = "";
                // The lookup and delete match every EXPANSIONPRG row of the node rather than one
                // ID, so all old expansion rows are removed before the four new ones are written.
                sql = sql + "SELECT * FROM [EXPANSIONPRG]  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) existe = false; else existe = true;


                comando = null; da = null;

                if (existe)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM [EXPANSIONPRG]  WHERE ID_SOLUZIONE=" +
                        ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                        ID_CLUSTER.ToString() + " AND ID_NODO=" +
                        ID_NODO.ToString();

                    comando = new OleDbCommand(sql, miaConn);
                    // As in Save_RELE, this needs miaConn to be open, since ExecuteNonQuery does
                    // not open it.
                    comando.ExecuteNonQuery();
                }


                // Always writes four expansion rows, keyed 0..3, whatever was stored before; the
                // loader reads them back by row position.
                for (int r = 0; r < 4; r++)
                {
                    sql = "";
                    // Each row is a separate insert; if one fails part way, the rows already
                    // inserted by this call stay in the table and the method returns false.
                    sql = sql +
                    "INSERT INTO [EXPANSIONPRG] ([ID_SOLUZIONE], " +
                    "[ID_CLUSTER], " +
                    "[ID_NODO], " +
                    "[ID_EXPANSIONPRG], " +
                    "[TYPE]) values (";


                    // The solution key is taken from RamGlobale.Soluzione here, while the lookup
                    // and delete use the ID_SOLUZIONE parameter. If the two differ, the rows just
                    // inserted are not the ones the next save deletes.
                    sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql = sql + ID_CLUSTER.ToString() + ",";
                    sql = sql + ID_NODO.ToString() + ",";
                    // r serves both as ID_EXPANSIONPRG and as the ExpansionPrgs index, so
                    // ExpansionPrgs needs at least four entries.
                    sql = sql + (r).ToString() + ",";
                    // TYPE is written as a bare number with no quotes.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExpansionPrgs[r].Type.ToString();

                    sql = sql + ")";
                    comando = new OleDbCommand(sql, miaConn);
                    comando.ExecuteNonQuery();
                }

                comando = null; ds = null;

                // True means the delete, if it ran, and all four inserts completed.
                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        //#####################################################################
        public static bool Save_TERMINALICFG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            try
            {
                sql = "";
                // Matches all terminal rows of the node, so the delete clears the whole set before
                // it is rewritten.
                sql = sql + "SELECT * FROM [TERMINALICFG]  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) existe = false; else existe = true;

                comando = null; da = null;

                if (existe)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM [TERMINALICFG]  WHERE ID_SOLUZIONE=" +
                        ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                        ID_CLUSTER.ToString() + " AND ID_NODO=" +
                        ID_NODO.ToString();

                    comando = new OleDbCommand(sql, miaConn);
                    comando.ExecuteNonQuery();
                }

                // Always writes 71 terminal rows, keyed 0..70 by ID_TERMINALICFG, which
                // Load_TERMINALICFG uses as the array index when reading back.
                for (int r = 0; r < 71; r++)
                {
                    sql = "";
                    sql = sql +
                    "INSERT INTO [TERMINALICFG] ([ID_SOLUZIONE], " +
                    "[ID_CLUSTER], " +
                    "[ID_NODO], " +
                    "[ID_TERMINALICFG], " +
                    "[TYPE]) values (";


                    // Same as for expansions: the inserted solution key comes from RamGlobale, not
                    // from the ID_SOLUZIONE argument used in the delete.
                    sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql = sql + ID_CLUSTER.ToString() + ",";
                    sql = sql + ID_NODO.ToString() + ",";
                    sql = sql + (r).ToString() + ",";
                    // TerminalCfg.type needs at least 71 entries; r is both the array slot and the
                    // stored ID, which is what lets Load_TERMINALICFG put each row back in place.
                    // Example: r = 12 writes ID_TERMINALICFG 12 with the value of type[12].
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalCfg.type[r].ToString();

                    sql = sql + ")";
                    comando = new OleDbCommand(sql, miaConn);
                    // The 71 inserts run one after another; a failure at step r leaves rows 0..r-1
                    // written and returns false.
                    comando.ExecuteNonQuery();
                }
                comando = null; ds = null;

                // True means every one of the 71 rows was inserted.
                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        //#####################################################################
        public static bool SaveTHRESHOLD(ref ushort[] thr, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int TIPOCOMMONLINE, int ID_THRESHOLD, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            try
            {
                // A threshold row is identified by all six keys; the delete and insert use the
                // same six, so saving replaces only the one matching row.
                sql = "";
                // Unlike the node-level saves, the key includes ID_MODULE, TIPOCOMMONLINE and
                // ID_THRESHOLD, so other threshold rows of the same node are left untouched.
                sql = sql + "SELECT * FROM THRESHOLD  WHERE ID_SOLUZIONE=" +
                    ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                    ID_CLUSTER.ToString() + " AND ID_NODO=" +
                    ID_NODO.ToString() + " AND ID_MODULE=" +
                    ID_MODULE.ToString() + " AND ID_THRESHOLD=" +
                    ID_THRESHOLD.ToString() + " AND TIPOCOMMONLINE=" +
                    TIPOCOMMONLINE.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) existe = false; else existe = true;

                comando = null; da = null;

                if (existe)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM THRESHOLD  WHERE ID_SOLUZIONE=" +
                        ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" +
                        ID_CLUSTER.ToString() + " AND ID_NODO=" +
                        ID_NODO.ToString() + " AND ID_MODULE=" +
                        ID_MODULE.ToString() + " AND ID_THRESHOLD=" +
                        ID_THRESHOLD.ToString() + " AND TIPOCOMMONLINE=" +
                        TIPOCOMMONLINE.ToString();

                    comando = new OleDbCommand(sql, miaConn);
                    comando.ExecuteNonQuery();
                }

                sql = "";
                sql = sql +
                "INSERT INTO [THRESHOLD] ([ID_SOLUZIONE], " +
                "[ID_CLUSTER], " +
                "[ID_NODO], " +
                "[ID_MODULE],  " +
                "[TIPOCOMMONLINE], " +
                "[ID_THRESHOLD], " +
                "[THRESHOLD1], " +
                "[THRESHOLD2], " +
                "[THRESHOLD3], " +
                "[THRESHOLD4], " +
                "[THRESHOLD5]) values (";


                sql = sql + ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                sql = sql + ID_MODULE.ToString() + ",";
                sql = sql + TIPOCOMMONLINE.ToString() + ",";
                // All six key values come from the parameters; this method takes no RamGlobale, so
                // nothing here depends on the in-memory structure.
                sql = sql + ID_THRESHOLD.ToString() + ",";

                // thr must hold at least five values; only elements 0..4 are stored, and a shorter
                // array throws and returns false.
                sql = sql + thr[0].ToString() + ",";
                sql = sql + thr[1].ToString() + ",";
                sql = sql + thr[2].ToString() + ",";
                sql = sql + thr[3].ToString() + ",";
                // thr is passed by ref but only read; its elements are ushort, so each stored
                // threshold is an integer from 0 to 65535.
                sql = sql + thr[4].ToString() + ")";




                comando = new OleDbCommand(sql, miaConn);
                // This writes a single row per call, so saving several thresholds takes one call
                // for each key combination.
                comando.ExecuteNonQuery();

                comando = null; ds = null;

                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the label can sit inside a quoted SQL literal. Example:
        /// O'Neil becomes O''Neil.
        /// </summary>
        public static string saveLabel(string label)
        {
            string stringa = "";


            // A null label throws inside the try and is swallowed, so the method returns an empty
            // string for null.
            try
            {
                stringa = label;
                // IndexOf runs first, so a label with no quote is returned without calling
                // Replace.
                if (stringa.IndexOf("'") >= 0)
                    stringa = stringa.Replace("'", "''");
            }
            catch (Exception)
            {
            }

            // An empty label comes back empty, and a label that is already escaped is doubled
            // again. Example: O''Neil becomes O''''Neil.
            return stringa;
        }

        //#####################################################################
        public static bool SaveCUSTOMBUTTON(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds;
            ds = new DataSet();
            string sql;
            bool existe = false;

            // Here the solution key is taken from RamGlobale.Soluzione for the lookup, the delete
            // and the insert alike, so all three refer to the same rows; the method takes no
            // ID_SOLUZIONE parameter.
            try
            {
                sql = "";
                // Buttons are keyed per repeater as well as per node; each save replaces only the
                // set for IndexRepeater.
                sql = sql + "SELECT * FROM CUSTOMBUTTON  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                    " AND ID_NODO=" + ID_NODO.ToString() +
                    " AND ID_REPEATER=" + IndexRepeater.ToString();

                comando = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(comando);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) existe = false; else existe = true;
                comando = null; da = null;

                if (existe)
                {
                    sql = "";
                    // Deletes every button row of this repeater, not only IDs 0..9, so any extra
                    // IDs left in the table are removed as well.
                    sql = sql + "DELETE * FROM CUSTOMBUTTON  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                    " AND ID_NODO=" + ID_NODO.ToString() +
                    " AND ID_REPEATER=" + IndexRepeater.ToString();

                    comando = new OleDbCommand(sql, miaConn);
                    comando.ExecuteNonQuery();
                }

                // Always writes ten button rows, keyed 0..9 by ID_CUSTOMBUTTON, even for buttons
                // not in use; ISPRESENTE records which ones are.
                for (int r = 0; r < 10; r++)
                {
                    sql = "";
                    sql = sql +
                    "INSERT INTO [CUSTOMBUTTON] (" +
                    "[ID_SOLUZIONE], " +
                    "[ID_CLUSTER], " +
                    "[ID_NODO], " +
                    "[ID_REPEATER], " +
                    "[ID_CUSTOMBUTTON], " +
                    "[LABEL], " +
                    "[ACTIONID], " +
                    "[XPOS], " +
                    "[YPOS], " +
                    "[XSIZE], " +
                    "[YSIZE], " +
                    "[BITMAPNUMBER], " +
                    "[ENABLED], " +
                    "[LEVEL], " +
                    "[ISPRESENTE]) values (";


                    sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql = sql + ID_CLUSTER.ToString() + ",";
                    sql = sql + ID_NODO.ToString() + ",";
                    sql = sql + IndexRepeater.ToString() + ",";
                    // r is both ID_CUSTOMBUTTON and the Button index, so Button needs at least ten
                    // entries and Display must have an entry at IndexRepeater, or the indexing
                    // throws after the old rows are gone.
                    sql = sql + (r).ToString() + ",";

                    // Label is the only text column and is passed through saveLabel so that a
                    // quote in the label does not end the literal early.
                    sql = sql + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].Label) + "',";
                    // The remaining button fields are numbers written without quotes, in the
                    // column order ACTIONID to LEVEL.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].ActionId.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].xPos.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].yPos.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].xSize.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].ySize.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].BitMapNumber.ToString() + ",";
                    // Enabled and Level are read from the button's Flags sub-structure rather than
                    // from the button itself.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].Flags.Enabled.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].Flags.Level.ToString() + ",";
                    // isPresente is stored as a number; Convert.ToByte turns a bool into 1 or 0.
                    sql = sql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[r].isPresente).ToString();

                    sql = sql + ")";
                    comando = new OleDbCommand(sql, miaConn);
                    // Each of the ten inserts is its own command, so a failure at button r leaves
                    // buttons 0..r-1 of this repeater written and returns false.
                    comando.ExecuteNonQuery();
                }

                comando = null; ds = null;

                // True means the delete, if it ran, and all ten button inserts completed.
                return true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                return false;
            }
        }
    }
}
