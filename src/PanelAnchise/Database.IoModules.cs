/*
 * Copies per-node board and terminal settings between the in-memory RamGlobale tree and an OLE DB
 * database. The two save methods share one scheme: count the node's rows in one table, delete them
 * if there are any, then insert one row per enrolled board, building each statement as text from
 * the numbers held in memory. The load method runs the other way, reading a node's NEWIOPRG rows
 * and parsing each column back into the matching TerminalPrg entry. All three work on the caller's
 * connection and on RamGlobale indexed by ID_CLUSTER and ID_NODO. They report failure by showing
 * the exception message and returning false, never by throwing.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Threading;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Rewrites every RELEMODULE row of one node in the current solution. Existing rows are
        /// deleted, then one row is inserted per enrolled relay board. Returns true on success. On
        /// any exception it shows the message and returns false, and no rollback is done here.
        /// </summary>
        public static bool SaveRELEMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER,int ID_NODO, OleDbConnection miaConn)
        {
            // One variable serves the SELECT, the DELETE and every INSERT. Each use assigns a new
            // command before running it, so a stale command is never executed.
            OleDbCommand SQLcommand;
            OleDbDataAdapter da;
            // The DataSet is filled once by the SELECT. Only its row count is used; the stored
            // values themselves are never read back in this method.
            DataSet ds = new DataSet();
            string sSQL;
            bool DataFind = false;

            try
            {
                // The rows are keyed by solution, cluster and node. The solution comes from
                // RamGlobale.Soluzione rather than from a parameter, so this method always writes
                // into the current solution.
                sSQL = "";
                sSQL = sSQL + "SELECT * FROM RELEMODULE " +
                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();

            
                // The connection is never opened or closed here. Fill opens a closed connection
                // and closes it again, but ExecuteNonQuery needs an open one. With a closed
                // connection the DELETE or the first INSERT therefore throws, and the method
                // returns false.
                SQLcommand = new OleDbCommand(sSQL, miaConn);

                da = new OleDbDataAdapter(SQLcommand);
                // Fill creates Tables[0] from the query's schema even when no rows match, so the
                // row count below can be read without a null check.
                da.Fill(ds);

                // The row count decides only whether the DELETE runs, so a node with no stored
                // rows goes straight to the inserts.
                if (ds.Tables[0].Rows.Count == 0)
                    DataFind = false;
                else
                    DataFind = true;

                SQLcommand = null;
                da = null;

                // Deleting before inserting means a board that is no longer enrolled in memory
                // also loses its stored row. The database then holds exactly the enrolled boards.
                if(DataFind)
                {
                    sSQL = "";
                    // The DELETE repeats the SELECT's WHERE clause word for word, so it removes
                    // exactly the rows just counted and nothing from other nodes or solutions.
                    sSQL = sSQL + "DELETE * FROM RELEMODULE " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                    " AND ID_NODO=" + ID_NODO.ToString();


                    SQLcommand = new OleDbCommand(sSQL, miaConn);
                    SQLcommand.ExecuteNonQuery();
                }

                // Relay boards occupy slots 0..15 of the node. The slot index itself is stored as
                // ID_RELEMODULE, so reloading must map the ID back to the same array position.
                for (int i = 0; i < 16; i++)
                {
                    // Boards whose Enrolled flag is anything other than 1 get no row at all.
                    if(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled==1)
                    {

                        // Each row is one text with values appended through ToString() and
                        // separated by commas, without quotes, so every field must be numeric.
                        // Example: solution 3, cluster 0, node 2 and slot i = 5 start the values
                        // part as "values (3,0,2,5,".
                        sSQL = "";
                        // The column list has 18 names, and the 18 values appended below follow
                        // the same order. SERILANUMBER is spelled as the table spells it, so
                        // adding or moving a column means changing both the list and the append
                        // order together.
                        sSQL += "INSERT INTO [RELEMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_RELEMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [ARBITRAGGIO]) values (";
                        sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                        sSQL = sSQL + ID_NODO.ToString() + ",";
                        // ID_RELEMODULE is the array index i, not a value read from the board
                        // configuration.
                        sSQL = sSQL + i.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].BoardCfg.SerialNumber.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].BoardCfg.SLot.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].BoardCfg.Position.ToString() + ",";
                        // Only boards with Enrolled equal to 1 reach this line, so the ENROLLED
                        // column of every stored row is always 1.
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].CanChannel.ToString() + ",";
                        // Pattern[0..3] go to the column pairs NACPATTERN1/LENGTH1 through
                        // NACPATTERN4/LENGTH4. The array index is one lower than the column
                        // suffix.
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[0].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[0].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[1].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[1].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[2].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[2].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[3].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Pattern[3].Length.ToString() + ",";
                        // The last value closes the parenthesis instead of adding a comma. A new
                        // column appended after ARBITRAGGIO must move the ")" to the new last
                        // value.
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[i].Arbitraggio.ToString() + ")";

                        SQLcommand = new OleDbCommand(sSQL, miaConn);
                        // Each INSERT runs as soon as it is built. Example: if the DELETE succeeds
                        // and the third enrolled board's INSERT throws, the table keeps only the
                        // first two boards' rows, and false is returned.
                        SQLcommand.ExecuteNonQuery();
                    }
                }


                SQLcommand = null;
                ds = null;

                // True is also returned when no board is enrolled. In that case any earlier rows
                // of the node were deleted and none were written, so the node ends up with no
                // RELEMODULE rows.
                return true;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // The message box is modal, so the method returns false only after the user closes
                // it.
                return false;
            }
        }



        /// <summary>
        /// Same delete-then-insert scheme as SaveRELEMODULE, but for the IO16MODULE table. Returns
        /// false after showing the exception message.
        /// </summary>
        public static bool Save16IOMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // The locals follow the same roles as in SaveRELEMODULE: one command reused for every
            // statement and one DataSet used only for its row count.
            OleDbCommand SQLcommand;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string sSQL;
            bool DataFind = false;

            try
            {
                sSQL = "";
                // The key is the same solution, cluster and node triple, but on IO16MODULE. Saving
                // I/O boards therefore never touches the RELEMODULE rows of the same node, and the
                // reverse holds too.
                sSQL = sSQL + "SELECT * FROM IO16MODULE " +
                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();


                // As in the relay save, this command runs on the connection as given. The DELETE
                // and INSERT steps need that connection to be open already.
                SQLcommand = new OleDbCommand(sSQL, miaConn);

                da = new OleDbDataAdapter(SQLcommand);
                da.Fill(ds);

                // Zero matching rows skips the DELETE. One or more rows triggers it, however many
                // there are.
                if (ds.Tables[0].Rows.Count == 0)
                    DataFind = false;
                else
                    DataFind = true;

                SQLcommand = null;
                da = null;

                if (DataFind)
                {
                    sSQL = "";
                    // The DELETE clears every I/O board row of the node before the inserts,
                    // including boards whose index would now be skipped as not enrolled.
                    sSQL = sSQL + "DELETE * FROM IO16MODULE " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                    " AND ID_NODO=" + ID_NODO.ToString();


                    SQLcommand = new OleDbCommand(sSQL, miaConn);
                    SQLcommand.ExecuteNonQuery();
                }

                // Only four 16-channel I/O boards exist per node (indices 0..3), against sixteen
                // relay boards.
                for (int i = 0; i < 4; i++)
                {
                    // A board with Enrolled of 0 or any value other than 1 gets no row, and
                    // because the node's rows were just deleted, it is absent from the table
                    // afterwards.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {

                        sSQL = "";
                        // The column list matches the relay table except that the key column is
                        // ID_IO16MODULE. The 18 values appended below must stay in this order.
                        sSQL += "INSERT INTO [IO16MODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IO16MODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [ARBITRAGGIO]) values (";
                        sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                        sSQL = sSQL + ID_NODO.ToString() + ",";
                        // ID_IO16MODULE is the board's array index 0..3.
                        sSQL = sSQL + i.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].BoardCfg.SerialNumber.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].BoardCfg.SLot.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].BoardCfg.Position.ToString() + ",";
                        // Only enrolled boards get here, so the stored ENROLLED value is always 1.
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].CanChannel.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[0].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[0].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[1].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[1].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[2].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[2].Length.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[3].NacPattern.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Pattern[3].Length.ToString() + ",";
                        // ARBITRAGGIO is the last value and closes the parenthesis.
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[i].Arbitraggio.ToString() + ")";


                        SQLcommand = new OleDbCommand(sSQL, miaConn);
                        // Each INSERT runs immediately. A failure partway leaves the rows already
                        // inserted in place, and the boards after it get no row.
                        SQLcommand.ExecuteNonQuery();
                    }
                }

                SQLcommand = null;
                ds = null;

                // True is returned even when no board was enrolled, which leaves the node with no
                // IO16MODULE rows.
                return true;

            }
            catch (Exception ex)
            {
                // The exception text is shown in a modal box, then false is returned. The caller
                // gets no other detail about the failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies each stored terminal program of one node into TerminalPrg. The row's ID_NEWIOPRG
        /// is the array index. Only terminals that have a row are overwritten; all others keep
        /// whatever is already in memory. If a conversion fails partway, the rows processed before
        /// it stay applied, the message is shown, and false is returned.
        /// </summary>
        private static bool LOAD_NEWIOPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand SQLcommand;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string sSQL;
            bool DataFind = false;
            // ID_NEWIO holds the current row's terminal index and is used as the subscript for
            // every assignment in the loop body.
            byte ID_NEWIO;
            try
            {
                sSQL = "";
                // The solution comes from the ID_SOLUZIONE parameter, not from
                // RamGlobale.Soluzione, so the caller picks which stored solution is read. Rows
                // with ID_NEWIOPRG equal to 80 are excluded, so the terminal at index 80 is never
                // changed by this load.
                sSQL = sSQL + "SELECT * FROM [NEWIOPRG] " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString() +
                " AND ID_NEWIOPRG <> 80";

                SQLcommand = new OleDbCommand(sSQL, miaConn);

                da = new OleDbDataAdapter(SQLcommand);
                // After Fill the result sits in memory, so the loop below reads from the DataSet
                // and not from the connection.
                da.Fill(ds);



                if (ds.Tables[0].Rows.Count >= 0)
                {
                    // The query has no ORDER BY, so rows arrive in the provider's order. If two
                    // rows carry the same ID_NEWIOPRG, the one processed later overwrites the
                    // earlier one's values.
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        
                        // ID_NEWIOPRG must parse as a byte (0..255) and must be a valid index into
                        // TerminalPrg. Otherwise the conversion or the array access throws and the
                        // load stops.
                        ID_NEWIO = Convert.ToByte(ds.Tables[0].Rows[j]["ID_NEWIOPRG"].ToString());

                        // Every column is read through ToString() and then parsed. A NULL field
                        // becomes an empty string, which makes the Convert call throw. A number
                        // outside the target type's range (UInt16 or Byte) throws an
                        // OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ResetTime = Convert.ToUInt16(ds.Tables[0].Rows[j]["RESETTIME"].ToString());
                        // DelayCO is read into a UInt16, so stored values 0..65535 load; anything
                        // larger throws an OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.DelayCO = Convert.ToUInt16(ds.Tables[0].Rows[j]["DELAYCO"].ToString());
                        // ModesCO is a byte field; a stored value above 255 stops the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ModesCO = Convert.ToByte(ds.Tables[0].Rows[j]["MODESCO"].ToString());


                        // GasType is copied as a raw byte. Nothing here checks it against a list
                        // of known types.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.GasType = Convert.ToByte(ds.Tables[0].Rows[j]["GASTYPE"].ToString());
                        // Each input option is read as a whole byte, so any value 0..255 is
                        // accepted. Nothing here limits these fields to 0 or 1.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.DetectMissing = Convert.ToByte(ds.Tables[0].Rows[j]["DETECTMISSING"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.DetectCallPoint = Convert.ToByte(ds.Tables[0].Rows[j]["DETECTCALLPOINT"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.ShortAsActive = Convert.ToByte(ds.Tables[0].Rows[j]["SHORTASACTIVE"].ToString());
                        // The column names SWAPALARMQUITRANGE and STANDRDOXYGEN are spelled
                        // exactly as they are here. They must match the table as written.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.SwapAlarmQuietRange = Convert.ToByte(ds.Tables[0].Rows[j]["SWAPALARMQUITRANGE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.UnlatchingPrealarm = Convert.ToByte(ds.Tables[0].Rows[j]["UNLATCHINGPREALARM"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.StandardOxygen = Convert.ToByte(ds.Tables[0].Rows[j]["STANDRDOXYGEN"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.InputOptionMicro.ResetMonitor = Convert.ToByte(ds.Tables[0].Rows[j]["RESETMONITOR"].ToString());

                        // Both current settings are UInt16 values copied as stored, with no
                        // scaling applied on load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.CleanAirCurrent = Convert.ToUInt16(ds.Tables[0].Rows[j]["CLEANAIRCURRENT"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.FullScaleCurrent = Convert.ToUInt16(ds.Tables[0].Rows[j]["FULLSCALECURRENT"].ToString());
                        // MaxValue, MinValue and Unit are read independently of one another, so
                        // the load accepts any pair of limits the table holds.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.Current.MaxValue = Convert.ToUInt16(ds.Tables[0].Rows[j]["MAXVALUE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.Current.MinValue = Convert.ToUInt16(ds.Tables[0].Rows[j]["MINVALUE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.Current.Unit = Convert.ToByte(ds.Tables[0].Rows[j]["UNIT"].ToString());

                        // ThresholdType[0..2] read from the columns suffixed 1..3, again one above
                        // the array index.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[0].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[j]["TIMEWINDOW1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[0].RangeType = Convert.ToByte(ds.Tables[0].Rows[j]["RANGETYPE1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[0].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[j]["TWAMODE1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[0].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[j]["CLEARONRESET1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[0].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[j]["TIMER1"].ToString());


                        // The second threshold reads the columns suffixed 2 with the same field
                        // types as the first: UInt16 for TimeWindow and bytes for the rest.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[1].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[j]["TIMEWINDOW2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[1].RangeType = Convert.ToByte(ds.Tables[0].Rows[j]["RANGETYPE2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[1].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[j]["TWAMODE2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[1].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[j]["CLEARONRESET2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[1].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[j]["TIMER2"].ToString());

                        // The third threshold reads the columns suffixed 3. Three thresholds are
                        // loaded per terminal, indices 0..2.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[2].TimeWindow = Convert.ToUInt16(ds.Tables[0].Rows[j]["TIMEWINDOW3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[2].RangeType = Convert.ToByte(ds.Tables[0].Rows[j]["RANGETYPE3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[2].TWA.TWA_Mode = Convert.ToByte(ds.Tables[0].Rows[j]["TWAMODE3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[2].TWA.ClearOnReset = Convert.ToByte(ds.Tables[0].Rows[j]["CLEARONRESET3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.ThresholdType[2].TWA.Timer = Convert.ToByte(ds.Tables[0].Rows[j]["TIMER3"].ToString());

                        // TerminalCommands and TerminalCommandsMode sit in two separate
                        // structures, TermCmd and CmdMode, but each comes from a single byte
                        // column.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.TermCmd.TerminalCommands = Convert.ToByte(ds.Tables[0].Rows[j]["TERMINALCOMMANDS"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.CmdMode.TerminalCommandsMode = Convert.ToByte(ds.Tables[0].Rows[j]["TERMINALCOMMANDSMODE"].ToString());

                        // Each SignalMask field is loaded from the column of the same name, one
                        // byte per signal.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Alarm = Convert.ToByte(ds.Tables[0].Rows[j]["ALARM"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Prealarm = Convert.ToByte(ds.Tables[0].Rows[j]["PREALARM"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.EarlyWarning = Convert.ToByte(ds.Tables[0].Rows[j]["EARLYWARNING"].ToString());
                        // Every SignalMask field is a byte, so a stored value above 255 in any of
                        // these columns throws and ends the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Fault = Convert.ToByte(ds.Tables[0].Rows[j]["FAULT"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Disabled = Convert.ToByte(ds.Tables[0].Rows[j]["DISABLED"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Day = Convert.ToByte(ds.Tables[0].Rows[j]["DAY"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Monitor = Convert.ToByte(ds.Tables[0].Rows[j]["MONITOR"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Supervision = Convert.ToByte(ds.Tables[0].Rows[j]["SUPERVISION"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.GasAlarm = Convert.ToByte(ds.Tables[0].Rows[j]["GASALARM"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Mains = Convert.ToByte(ds.Tables[0].Rows[j]["MAINS"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Sounder = Convert.ToByte(ds.Tables[0].Rows[j]["SOUNDER"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Dialler = Convert.ToByte(ds.Tables[0].Rows[j]["DIALLER"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.FaultDialler = Convert.ToByte(ds.Tables[0].Rows[j]["FAULTDIALLER"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.SignalMask.Rele = Convert.ToByte(ds.Tables[0].Rows[j]["RELE"].ToString());

                        // TERMINALMASK is held as a text of binary digits, eight per byte. The
                        // nine mask bytes need at least 72 characters; a shorter value makes
                        // Substring throw. Group i covers characters i*8 to i*8+7, and each group
                        // is converted from base 2 to base 10 before it is stored as a byte.
                        // Example: a first group of "00000101" gives TerminalMask[0] = 5.
                        for (int i = 0; i < 9; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].NewIOPrg.TerminalMask[i] = Convert.ToByte(AnchiseFunction.ConvertAny2Any((Convert.ToString(ds.Tables[0].Rows[j]["TERMINALMASK"])).Substring(i * 8, 8), 2, 10));

                        // PreAlarmTime and RecognizeTime belong to the terminal's Zone, not to
                        // NewIOPrg, and both are UInt16.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Zone.PreAlarmTime = Convert.ToUInt16(ds.Tables[0].Rows[j]["PREALARMTIME"].ToString());
                        // The column is named RECOGNAIZETIME in the table, which is different from
                        // the field name RecognizeTime.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Zone.RecognizeTime = Convert.ToUInt16(ds.Tables[0].Rows[j]["RECOGNAIZETIME"].ToString());
                        // CorrelationTypeB is read as a whole byte into Zone.Flags.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Zone.Flags.CorrelationTypeB = Convert.ToByte(ds.Tables[0].Rows[j]["CORRELATIONTYPEB"].ToString());


                        // This table uses PATTERN1..4 rather than the NACPATTERN1..4 column names
                        // of the module tables. NacPattern is a UInt16 and Length is a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[0].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[j]["PATTERN1"].ToString());
                        // Each Length is a byte, so a stored length above 255 throws. A NacPattern
                        // above 65535 throws as well.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[0].Length = Convert.ToByte(ds.Tables[0].Rows[j]["LENGTH1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[1].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[j]["PATTERN2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[1].Length = Convert.ToByte(ds.Tables[0].Rows[j]["LENGTH2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[2].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[j]["PATTERN3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[2].Length = Convert.ToByte(ds.Tables[0].Rows[j]["LENGTH3"].ToString());
                        // The fourth pattern pair is the last field loaded for the row. After it,
                        // the loop moves on to the next stored terminal.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[3].NacPattern = Convert.ToUInt16(ds.Tables[0].Rows[j]["PATTERN4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalPrg[ID_NEWIO].Pattern[3].Length = Convert.ToByte(ds.Tables[0].Rows[j]["LENGTH4"].ToString());





                    }



                    
                }

                // By this point every row has been written into RamGlobale one at a time. Nothing
                // was held back to apply at the end.
                SQLcommand = null;
                ds = null;

                // True is also returned when no rows matched. In that case every TerminalPrg entry
                // of the node is left exactly as it was.
                return true;



            }
            catch (Exception ex)
            {
                // Fields are assigned one after another, so a conversion that throws inside a row
                // leaves that terminal half updated. Fields before the failing column hold the new
                // values, and the later ones keep what was in memory.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }



    }
}
