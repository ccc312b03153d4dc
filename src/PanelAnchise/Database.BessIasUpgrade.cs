/*
 * Creates and upgrades tables in an OLE DB (Access/Jet-style SQL) database, and moves the per-node
 * Bess settings between that database and the in-memory `RamGlobale` structure. The
 * `CreateTable_*` methods each run one CREATE TABLE statement, and the `Update*` methods each run
 * an ALTER TABLE, sometimes followed by an UPDATE that fills the new column. Each of these returns
 * false when its statement throws, so the caller can run them against a database that may already
 * be upgraded. `SaveBess` and `LoadBess` share the `Bess` table layout that `CreateTable_Bess`
 * defines, keyed by ID_SOLUZIONE, ID_CLUSTER, ID_NODO and ID_BESS. Every method uses the
 * connection it is given and never opens or closes it, so the caller must pass an open connection.
 */
using System;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Builds the ONTRUIMINGALARMPRG table with three location keys, a row id, two BYTE
        /// timeouts, MODE, SELECTABLE and a TEXT MASK, all with explicit defaults. Returns true
        /// only when the CREATE TABLE runs without an exception.
        /// </summary>
        private static bool CreateTable_OntruimingAlarmPrg(System.Data.OleDb.OleDbConnection myConn)
        {
            System.Data.OleDb.OleDbCommand myCmd = null;
            bool result = false;

            try
            {
                string query = "";

                // The statement is assembled by plain string concatenation. Each column fragment
                // ends with a comma except the last one, which closes the parenthesis, so a column
                // added later must keep that pattern.
                query = "CREATE TABLE " +
                      "[ONTRUIMINGALARMPRG] (";
                query += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                query += " [ID_CLUSTER] LONG DEFAULT 0,";
                query += " [ID_NODO] LONG DEFAULT 0,";
                query += " [ID_ONTRUIMINGALARMPRG] LONG DEFAULT 0,";
                query += " [TIMEOUTDISABLEEVAC] BYTE DEFAULT 0,";
                query += " [TIMEOUTRETURNTOEVAC] BYTE DEFAULT 0,";
                query += " [MODE] LONG DEFAULT 0,";
                query += " [SELECTABLE] LONG DEFAULT 0,";
                query += " [MASK] TEXT DEFAULT '')";

                myCmd = new System.Data.OleDb.OleDbCommand(query, myConn);
                // ExecuteNonQuery needs `myConn` to be open already; a closed connection throws,
                // and the catch below turns that into a false result.
                myCmd.ExecuteNonQuery();
                myCmd = null;

                result = true;

            }
            catch (Exception ex)
            {

            }
            // `result` becomes true only after ExecuteNonQuery returns. Any exception, including
            // the one raised when the table already exists, leaves it false, and the exception
            // itself is dropped.
            return result;
        }




        /// <summary>
        /// Adds a BYTE VERSION column to DIALER and then sets it to 0 on every existing row, so old
        /// rows do not keep NULL in the new column.
        /// </summary>
        public static bool UpdateDIALER_VERSION(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                // When the column already exists this ALTER throws. Control then goes straight to
                // the catch, so the UPDATE below does not run and existing VERSION values are
                // kept.
                query += "ALTER TABLE [DIALER] ADD COLUMN [VERSION] BYTE";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                // Runs only after the ALTER succeeded. With no WHERE clause it writes 0 into every
                // row of DIALER.
                query += "UPDATE [DIALER] SET [VERSION]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                // True means both statements ran; false means at least the first one failed.
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Changes the type of INDICE in MYGROUPLIST_ITEM to INTEGER in place. No data is
        /// rewritten, so existing values must be convertible by the database engine or the ALTER
        /// throws and false is returned.
        /// </summary>
        public static bool Update_MYGROUPLIST_ITEM_INDICE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";

                query = "";
                query += "ALTER TABLE [MYGROUPLIST_ITEM] ALTER COLUMN [INDICE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same type change as `Update_MYGROUPLIST_ITEM_INDICE`, applied to the INDICE column of
        /// MYGROUPLIST_ITEM_IAS.
        /// </summary>
        public static bool Update_MYGROUPLIST_ITEM_IAS_INDICE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";

                query = "";
                query += "ALTER TABLE [MYGROUPLIST_ITEM_IAS] ALTER COLUMN [INDICE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                myCmd = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the Bess table whose column names `SaveBess` and `LoadBess` use. The Group*,
        /// ActionOn* and key columns are LONG, the Level* columns and IsPresent are BYTE. Like the
        /// other creators, it returns false on any failure, including an existing table.
        /// </summary>
        public static bool CreateTable_Bess(System.Data.OleDb.OleDbConnection myConn)
        {
            System.Data.OleDb.OleDbCommand myCmd = null;
            bool result = false;

            try
            {
                string query = "";

                query = "CREATE TABLE " +
                      "[Bess] (";
                query += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                query += " [ID_CLUSTER] LONG DEFAULT 0,";
                query += " [ID_NODO] LONG DEFAULT 0,";
                query += " [ID_BESS] LONG DEFAULT 0,";
                // LABEL has no DEFAULT clause, so a row inserted without a label gets NULL.
                // `LoadBess` checks for DBNull on this column only.
                query += " [LABEL] Text(50),";
                query += "[GroupByExt] LONG DEFAULT 0,";
                query += "[LevelByExt] BYTE DEFAULT 0,";
                query += "[GroupByPreExt] LONG DEFAULT 0,";
                query += "[LevelByPreExt] BYTE DEFAULT 0,";
                query += "[GroupByAutoExt] LONG DEFAULT 0,";
                query += "[LevelByAutoExt] BYTE DEFAULT 0,";
                query += "[GroupByManualExt] LONG DEFAULT 0,";
                query += "[LevelByManualExt] BYTE DEFAULT 0,";
                query += "[GroupByManualStop] LONG DEFAULT 0,";
                query += "[LevelByManualStop] BYTE DEFAULT 0,";
                query += "[GroupByExternalStop] LONG DEFAULT 0,";
                query += "[LevelByExternalStop] BYTE DEFAULT 0,";
                query += "[GroupByFault] LONG DEFAULT 0,";
                query += "[LevelByFault] BYTE DEFAULT 0,";
                query += "[GroupToExt] LONG DEFAULT 0,";
                query += "[ActionOnExt] LONG DEFAULT 0,";
                query += "[ActionOnPreExt] LONG DEFAULT 0,";
                query += "[ActionOnAutoExt] LONG DEFAULT 0,";
                query += "[ActionOnManualExt] LONG DEFAULT 0,";
                // IsPresent is the only column `SaveBess` does not insert, so rows it writes
                // always hold the default 0 here.
                query += " [IsPresent] BYTE DEFAULT 0)";

                myCmd = new System.Data.OleDb.OleDbCommand(query, myConn);
                myCmd.ExecuteNonQuery();
                myCmd = null;

                result = true;

            }
            catch (Exception ex)
            {

            }
            return result;
        }


        /// <summary>
        /// Replaces every Bess row of one solution/cluster/node with 50 fresh rows built from
        /// `RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[0..49]`. The solution id comes
        /// from `RamGlobale.Soluzione`, not from a parameter. Returns true when all inserts ran,
        /// and otherwise shows the exception text in a message box and returns false.
        /// </summary>
        public static bool SaveBess(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,int ID_CLUSTER,int ID_NODO,  System.Data.OleDb.OleDbConnection miaConn)
        {
            // Salva RamGlobale su ANCHISE.mdb
            System.Data.OleDb.OleDbCommand myCmd;
            System.Data.OleDb.OleDbDataAdapter myAdapter;
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            string query;
            bool result = false;

            try
            {
                //cerca se già presente                                    
                query = "";
                // The key values are concatenated straight into the SQL text. The query only finds
                // out whether this node already has rows.
                query = query + "SELECT * FROM Bess  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myAdapter = new System.Data.OleDb.OleDbDataAdapter(myCmd);
                myAdapter.Fill(myDataSet);

                // Here `result` only records whether rows were found. The method's return value is
                // decided separately further down.
                if (myDataSet.Tables[0].Rows.Count == 0) result = false; else result = true;
                myCmd = null;
                myAdapter = null;

                if (result == true)
                // Aggiorna
                {
                    // cancella
                    query = "";
                    // Deletes all existing rows for this solution/cluster/node before inserting,
                    // so that a save leaves exactly the 50 rows written below rather than adding
                    // duplicates. For example, if the node had 50 rows from an earlier save, they
                    // are removed first and replaced by 50 new rows.
                    query = query + "DELETE * FROM Bess  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                    myCmd.ExecuteNonQuery();
                }



                // Prepara cmd per insert into
                myCmd = new System.Data.OleDb.OleDbCommand();
                // One command object is reused for all 50 inserts; only its CommandText changes on
                // each pass.
                myCmd.Connection = miaConn;





                // Scrive BessPrg
                for (int i = 0; i < 50; i++)
                {
                    // The loop runs for i = 0 to 49, so `BessPrg` must have at least 50 entries. A
                    // shorter array throws IndexOutOfRangeException, which goes to the message-box
                    // catch. The statements are not grouped in a transaction, so any delete and
                    // inserts that ran before a failure stay applied.
                    query = "";
                    // The column list has to match the order of the values appended below, one
                    // value per column. IsPresent is left out on purpose, so it gets its table
                    // default.
                    query += "INSERT INTO Bess ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_BESS],[LABEL], [GroupByExt], [LevelByExt], [GroupByPreExt],[LevelByPreExt], [GroupByAutoExt],[LevelByAutoExt],[GroupByManualExt], [LevelByManualExt],[GroupByManualStop], [LevelByManualStop],[GroupByExternalStop], [LevelByExternalStop], [GroupByFault], [LevelByFault], [GroupToExt], [ActionOnExt], [ActionOnPreExt], [ActionOnAutoExt], [ActionOnManualExt]) values (";
                    query = query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    query = query + ID_CLUSTER.ToString() + ",";
                    query = query + ID_NODO.ToString() + ",";
                    // ID_BESS is the array index i. `LoadBess` uses this stored value to pick the
                    // `BessPrg` slot again, so save and load line up by position.
                    query = query + i.ToString() + ",";

                    // The label passes through `saveLabel` before being placed inside single
                    // quotes.
                    query = query + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].Label) + "', ";
                    // Numeric Group/Level/Action values are written as quoted literals, and the
                    // database engine converts them to the LONG or BYTE column types when it
                    // inserts them.
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByPreExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByPreExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByAutoExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByAutoExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByManualExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByManualExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByManualStop.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByManualStop.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByExternalStop.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByExternalStop.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupByFault.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.LevelByFault.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.GroupToExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.ActionOnExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.ActionOnPreExt.ToString() + "',";
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.ActionOnAutoExt.ToString() + "',";
                    // The last value has no trailing comma, and the closing parenthesis is
                    // appended on the next line.
                    query = query + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[i].PanelOnly.ActionOnManualExt.ToString() + "'";
                    query += ")";

                    myCmd.CommandText = query;
                    myCmd.ExecuteNonQuery();
                }



                myCmd = null;
                myDataSet = null;


                // Reached only when the optional delete and all 50 inserts ran without throwing.
                return true;
            }
            catch (Exception e)
            {
                // Failures are reported to the user with a modal message box, so this method
                // assumes it runs where a Windows Forms UI is available.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads every Bess row for the given solution/cluster/node and copies it into
        /// `BessPrg[ID_BESS]` of `RamGlobale`. It also fills ten `LinePrg` entries per row through
        /// `LoadCommonLine`. Slots with no matching row are left as they were. Returns true on
        /// success, including when no rows exist, and otherwise shows the exception text and
        /// returns false.
        /// </summary>
        public static bool LoadBess(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        {
            System.Data.OleDb.OleDbCommand myCmd;
            System.Data.OleDb.OleDbDataAdapter myAdapter;
            System.Data.DataSet myDataSet = new System.Data.DataSet();

            try
            {
                string query = "";
                query = "";
                // Unlike `SaveBess`, the solution id comes from the parameter, so the caller
                // decides which solution is read.
                query = query + "SELECT * FROM Bess  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myAdapter = new System.Data.OleDb.OleDbDataAdapter(myCmd);
                myAdapter.Fill(myDataSet);






                // With zero rows nothing in `RamGlobale` changes and the method still returns
                // true.
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in myDataSet.Tables[0].Rows)
                    {
                        // The stored ID_BESS selects the target slot. A value outside the bounds
                        // of `BessPrg` throws, which leads to the catch.
                        int indexBess = System.Convert.ToInt32(r["ID_BESS"]);
                        for (int j = 0; j < 10; j++)
                        {
                            // For each Bess row, line programs 0 to 9 are loaded before the Bess
                            // fields themselves, each into its own `LinePrg[j]` by reference. The
                            // fixed arguments 0 and 6 are passed unchanged on every call.
                            LoadCommonLine(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].LinePrg[j], ID_SOLUZIONE, ID_CLUSTER, ID_NODO, indexBess, 0, 6, j, miaConn);
                        }

                        // LABEL is the only column checked for DBNull. When it is NULL, the label
                        // already in memory is kept rather than being cleared.
                        if (r["LABEL"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].Label = System.Convert.ToString(r["LABEL"]);
                        // Group/Action columns are LONG in the table but are narrowed to UInt16,
                        // and Level columns to Byte. A stored value such as 70000 makes
                        // Convert.ToUInt16 throw OverflowException, and a NULL makes it throw
                        // InvalidCastException. Either way the catch shows a message and returns
                        // false, while rows already copied stay in `RamGlobale`.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByExt = System.Convert.ToUInt16(r["GroupByExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByExt = System.Convert.ToByte(r["LevelByExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByPreExt = System.Convert.ToUInt16(r["GroupByPreExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByPreExt = System.Convert.ToByte(r["LevelByPreExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByAutoExt = System.Convert.ToUInt16(r["GroupByAutoExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByAutoExt = System.Convert.ToByte(r["LevelByAutoExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByManualExt = System.Convert.ToUInt16(r["GroupByManualExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByManualExt = System.Convert.ToByte(r["LevelByManualExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByManualStop = System.Convert.ToUInt16(r["GroupByManualStop"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByManualStop = System.Convert.ToByte(r["LevelByManualStop"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByExternalStop = System.Convert.ToUInt16(r["GroupByExternalStop"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByExternalStop = System.Convert.ToByte(r["LevelByExternalStop"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupByFault = System.Convert.ToUInt16(r["GroupByFault"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.LevelByFault = System.Convert.ToByte(r["LevelByFault"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.GroupToExt = System.Convert.ToUInt16(r["GroupToExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.ActionOnExt = System.Convert.ToUInt16(r["ActionOnExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.ActionOnPreExt = System.Convert.ToUInt16(r["ActionOnPreExt"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.ActionOnAutoExt = System.Convert.ToUInt16(r["ActionOnAutoExt"]);
                        // IsPresent is not read back, which matches `SaveBess` never writing it.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BessPrg[indexBess].PanelOnly.ActionOnManualExt = System.Convert.ToUInt16(r["ActionOnManualExt"]);



                    }
                }
                myCmd = null;
                myAdapter = null;
                myCmd = null;
                myDataSet = null;

                // Return true after all rows are copied.
                return true;

            }
            catch (Exception e)
            {
                // Same message-box reporting as `SaveBess`.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Adds an INTEGER INVESTIGATE_TIME column to PANELPRG and sets it to 0 on all rows. If the
        /// column already exists, the ALTER throws and false is returned without running the
        /// UPDATE.
        /// </summary>
        public static bool UpdatePANELPRG_INVESTIGATE_TIME(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [PANELPRG] ADD COLUMN [INVESTIGATE_TIME] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                // Without this UPDATE, rows that existed before the ALTER would hold NULL in the
                // new column.
                query += "UPDATE [PANELPRG] SET [INVESTIGATE_TIME]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Adds INVESTIGATE_MODE to PSUMODULE and zeroes it on every existing row. It fails with
        /// false, and skips the UPDATE, if the column is already there.
        /// </summary>
        public static bool UpdatePSUMODULE_INVESTIGATE_MODE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [PSUMODULE] ADD COLUMN [INVESTIGATE_MODE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [PSUMODULE] SET [INVESTIGATE_MODE]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds INVESTIGATE_TIME to PSUMODULE and zeroes it on every existing row. It has the same
        /// add-then-fill order and the same false result when the ALTER fails.
        /// </summary>
        public static bool UpdatePSUMODULE_INVESTIGATE_TIME(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [PSUMODULE] ADD COLUMN [INVESTIGATE_TIME] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [PSUMODULE] SET [INVESTIGATE_TIME]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds SIA_MODE to DIALER_CONTACT and sets it to 0 on every existing contact row.
        /// </summary>
        public static bool UpdateDIALER_CONTACT_SIA_MODE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [DIALER_CONTACT] ADD COLUMN [SIA_MODE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [DIALER_CONTACT] SET [SIA_MODE]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds SIA_TYPE to LAN and sets it to 0 on every existing row. The UPDATE runs only if the
        /// ALTER succeeded.
        /// </summary>
        public static bool UpdateLAN_SIA_TYPE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [LAN] ADD COLUMN [SIA_TYPE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [LAN] SET [SIA_TYPE]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds MAC6 to LAN and sets it to 0 on every existing row. It returns false when the
        /// column already exists.
        /// </summary>
        public static bool UpdateLAN_MAC6(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [LAN] ADD COLUMN [MAC6] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [LAN] SET [MAC6]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds MINLEVELTOMANAGE to PANELPRG and sets it to 0 on every existing row.
        /// </summary>
        public static bool UpdatePANELPRG_MINLEVELTOMANAGE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                query += "ALTER TABLE [PANELPRG] ADD COLUMN [MINLEVELTOMANAGE] INTEGER";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();

                query = "";
                query += "UPDATE [PANELPRG] SET [MINLEVELTOMANAGE]=0";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Changes NUMERO in DIALER_CONTACT to Text(255) in place. No UPDATE follows, so stored
        /// numbers keep their current values.
        /// </summary>
        public static bool UpdateDIALERDIALER_CONTACT_NUMERO(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";

                query = "";
                query += "ALTER TABLE [DIALER_CONTACT] ALTER COLUMN [NUMERO] Text(255)";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds two columns in a single ALTER statement. If either one cannot be added, the whole
        /// statement throws and false is returned.
        /// </summary>
        public static bool UpdateEXTINGUISHMODULE_ZONAMASK(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;

            try
            {
                System.Data.OleDb.OleDbCommand myCmd;
                string query = "";


                // No UPDATE follows, so rows that existed before this change hold NULL in both
                // ZONAMASK and NUMBER.
                query += "ALTER TABLE [EXTINGUISHMODULE] ADD COLUMN [ZONAMASK] Text(72), [NUMBER] BYTE";
                myCmd = new System.Data.OleDb.OleDbCommand(query, miaConn);
                myCmd.ExecuteNonQuery();



                myCmd = null;

                return true;
            }
            catch
            {
                return false;
            }
        }


   
        /// <summary>
        /// Creates MODBUSADD_IAS with the three location keys followed by 48 BYTE columns, ADD1 to
        /// ADD48, each defaulting to 0. It has no per-row id column, unlike the Bess table.
        /// </summary>
        private static bool CreateTable_MODBUSADD_IAS(System.Data.OleDb.OleDbConnection myConn)
        {
            System.Data.OleDb.OleDbCommand myCmd = null;
            bool result = false;

            try
            {
                string query = "";

                query = "CREATE TABLE " +
                      "[MODBUSADD_IAS] (";
                query += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                query += " [ID_CLUSTER] LONG DEFAULT 0,";
                query += " [ID_NODO] LONG DEFAULT 0,";

                // The ADD columns are written out one by one. Any code that reads or writes them
                // by name must use the same numbering from 1 to 48.
                query += " [ADD1] BYTE DEFAULT 0,";
                query += " [ADD2] BYTE DEFAULT 0,";
                query += " [ADD3] BYTE DEFAULT 0,";
                query += " [ADD4] BYTE DEFAULT 0,";
                query += " [ADD5] BYTE DEFAULT 0,";
                query += " [ADD6] BYTE DEFAULT 0,";
                query += " [ADD7] BYTE DEFAULT 0,";
                query += " [ADD8] BYTE DEFAULT 0,";
                query += " [ADD9] BYTE DEFAULT 0,";
                query += " [ADD10] BYTE DEFAULT 0,";
                query += " [ADD11] BYTE DEFAULT 0,";
                query += " [ADD12] BYTE DEFAULT 0,";
                query += " [ADD13] BYTE DEFAULT 0,";
                query += " [ADD14] BYTE DEFAULT 0,";
                query += " [ADD15] BYTE DEFAULT 0,";
                query += " [ADD16] BYTE DEFAULT 0,";
                query += " [ADD17] BYTE DEFAULT 0,";
                query += " [ADD18] BYTE DEFAULT 0,";
                query += " [ADD19] BYTE DEFAULT 0,";
                query += " [ADD20] BYTE DEFAULT 0,";
                query += " [ADD21] BYTE DEFAULT 0,";
                query += " [ADD22] BYTE DEFAULT 0,";
                query += " [ADD23] BYTE DEFAULT 0,";
                query += " [ADD24] BYTE DEFAULT 0,";
                query += " [ADD25] BYTE DEFAULT 0,";
                query += " [ADD26] BYTE DEFAULT 0,";
                query += " [ADD27] BYTE DEFAULT 0,";
                query += " [ADD28] BYTE DEFAULT 0,";
                query += " [ADD29] BYTE DEFAULT 0,";
                query += " [ADD30] BYTE DEFAULT 0,";
                query += " [ADD31] BYTE DEFAULT 0,";
                query += " [ADD32] BYTE DEFAULT 0,";

                query += " [ADD33] BYTE DEFAULT 0,";
                query += " [ADD34] BYTE DEFAULT 0,";
                query += " [ADD35] BYTE DEFAULT 0,";
                query += " [ADD36] BYTE DEFAULT 0,";
                query += " [ADD37] BYTE DEFAULT 0,";
                query += " [ADD38] BYTE DEFAULT 0,";
                query += " [ADD39] BYTE DEFAULT 0,";
                query += " [ADD40] BYTE DEFAULT 0,";
                query += " [ADD41] BYTE DEFAULT 0,";
                query += " [ADD42] BYTE DEFAULT 0,";
                query += " [ADD43] BYTE DEFAULT 0,";
                query += " [ADD44] BYTE DEFAULT 0,";
                query += " [ADD45] BYTE DEFAULT 0,";
                query += " [ADD46] BYTE DEFAULT 0,";
                query += " [ADD47] BYTE DEFAULT 0,";
                query += " [ADD48] BYTE DEFAULT 0)";

                myCmd = new System.Data.OleDb.OleDbCommand(query, myConn);
                myCmd.ExecuteNonQuery();
                myCmd = null;

                result = true;

            }
            catch (Exception ex)
            {

            }
            return result;
        }



        /// <summary>
        /// Runs the IAS upgrade steps in a fixed order: table creators first, then the column
        /// updates. Results are not checked, so one step failing, for example because its table
        /// already exists, does not stop the steps after it. This makes the method callable
        /// repeatedly on the same database.
        /// </summary>
        public static void UpdaateIAS_DB(System.Data.OleDb.OleDbConnection myConn)
        {
            CreateTable_CODE_IAS(myConn);
            CreateTable_LOGGERELEMENT_IAS(myConn);
            CreateTable_FIRMAROM_IAS(myConn);
            CreateTable_INIMEVACPRG(myConn);
            CreateTable_ACTION_IAS(myConn);
            CreateTable_AUDIO_SECTOR(myConn);
            CreateTable_AUDIO_FILE(myConn);
            CreateTable_SD_AUDIO_FILE(myConn);
            CreateTable_AUDIO_ZONE(myConn);
            CreateTable_CANSTATUS_IAS(myConn);
            CreateTable_GRUPPO_IAS(myConn);
            CreateTable_GROUPLIST_IAS(myConn);
            CreateTable_EQUATION_IAS(myConn);
            CreateTable_EQUATIONITEM_IAS(myConn);
            CreateTable_MAN_EMERGPRG(myConn);
            CreateTable_MODULES_IAS(myConn);
            CreateTable_PAGER(myConn);
            CreateTable_PAGER_KEYS(myConn);
            CreateTable_PANEL_FPAMIAS(myConn);
            CreateTable_PERIODICACTION_IAS(myConn);
            CreateTable_TIMER_IAS(myConn);
            CreateTable_IFAMAMP(myConn);
            CreateTable_RISE_IFAMFFT(myConn);
            CreateTable_IFAMFFT(myConn);
            CreateTable_IFAMIDANET(myConn);
            CreateTable_NODECFG(myConn);
            CreateTable_IFAMEVAC(myConn);
            CreateTable_AUDIO_INPUTS(myConn);
            CreateTable_AUX_AUDIO_INPUTS(myConn);
            CreateTable_COMP_MESSAGE(myConn);
            CreateTable_AUDIO_SOURCES(myConn);
            CreateTable_LOGICAL_AUDIO_SOURCES(myConn);
            CreateTable_FLASHMEXPRIORITY(myConn);
            CreateTable_SDMEXPRIORITY(myConn);
            CreateTable_NETWORKPRG_IAS(myConn);
            CreateTable_CUSTOMBITMAP_IAS(myConn);
            CreateTable_CUSTOMBUTTON_IAS(myConn);
            CreateTable_CUSTOMLABEL_IAS(myConn);
            CreateTable_IMGPANEL_IAS(myConn);
            CreateTable_MYGROUPLIST_IAS(myConn);
            CreateTable_MYGROUPLIST_ITEM_IAS(myConn);
            // From here on the calls change existing tables rather than creating new ones, so they
            // run after all the creators above.
            UpdateCOMMONLINE_AssociatedAudioZone(myConn);
            UpdateCANALENODO_IAS(myConn);
            UpdateLED_BLINK(myConn);
            UpdatePANELPRG_FPMCPU_present(myConn);
            Update_SOLUZIONI_IAS(myConn);
            Update_LEDMODULE_ARBITRAGGIO(myConn);
            Update_IO16MODULE_ARBITRAGGIO(myConn);
            Update_NACMODULE_ARBITRAGGIO(myConn);
            Update_PSUMODULE_ARBITRAGGIO(myConn);
            Update_RELEMODULE_ARBITRAGGIO(myConn);
        }

        /// <summary>
        /// Creates LOCALSMARTLEVEL with the three location keys, a row id and a BYTE TYPE, all
        /// defaulting to 0. It returns false on any failure, including when the table already
        /// exists.
        /// </summary>
        private static bool CreateTable_LOCALSMARTLEVEL(System.Data.OleDb.OleDbConnection myConn)
        {
            System.Data.OleDb.OleDbCommand myCmd = null;
            bool result = false;

            try
            {
                string query = "";

                query = "CREATE TABLE " +
                      "[LOCALSMARTLEVEL] (";
                query += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                query += " [ID_CLUSTER] LONG DEFAULT 0,";
                query += " [ID_NODO] LONG DEFAULT 0,";
                query += " [ID_LOCALSMARTLEVEL] LONG DEFAULT 0,";
                // The last column fragment closes the column list, so a column added after TYPE
                // must move the closing parenthesis.
                query += " [TYPE] BYTE DEFAULT 0)";

                myCmd = new System.Data.OleDb.OleDbCommand(query, myConn);
                myCmd.ExecuteNonQuery();
                myCmd = null;

                result = true;

            }
            catch (Exception ex)
            {

            }
            return result;
        }




    }
}
