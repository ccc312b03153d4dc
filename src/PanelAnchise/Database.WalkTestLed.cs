using System;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Replaces every stored logger row of one node (solution from RamGlobale, plus ID_CLUSTER
        /// and ID_NODO) with the in-memory logger. It deletes the old rows, loads an empty table
        /// with the same filter to get its columns, adds one row per occupied slot, and lets the
        /// adapter insert them. It returns true on success. On any exception it shows the message
        /// and returns false. Rows already deleted stay deleted even if a later step throws.
        /// </summary>
        public static bool SaveLoggerElement(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand oleDbCommand;
            OleDbDataAdapter oleDbDataAdapter;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            try
            {
                oDS = new System.Data.DataSet("Tabella");
                // The DELETE runs first, so the later Update only has new rows to insert and never
                // meets an old row with the same key. The numeric keys are concatenated straight
                // into the SQL text.
                sSQL = "DELETE * FROM LOGGERELEMENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oleDbCommand.ExecuteNonQuery();
                sSQL = "";
                // Because this SELECT runs after the DELETE, Fill returns zero rows. It still
                // gives the table its column schema, which NewRow needs. The command builder also
                // uses this SELECT as the template for the INSERT it generates.
                sSQL = sSQL + "SELECT * FROM LOGGERELEMENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oleDbDataAdapter = new OleDbDataAdapter(oleDbCommand);
                System.Data.OleDb.OleDbCommandBuilder ocmdBuilder = new System.Data.OleDb.OleDbCommandBuilder(oleDbDataAdapter);
                // The table is named "Tabella" here, and every later NewRow, Rows.Add and Update
                // refers to that same name. Renaming one of them breaks the others.
                oleDbDataAdapter.Fill(oDS, "Tabella");
                System.Data.DataRow oRow;
                // Slots 0 to 19999 are always scanned. If the Elements array is shorter, the index
                // exception jumps to the catch before Update runs, so nothing is inserted,
                // although the old rows are already gone.
                for (int i = 0; i < 20000; i++)
                {

                    // verifico che l'evento ci sia :-) altrimenti non lo salvo!
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].EventId != 255)
                    {
                        // NewRow only builds a detached row with the table's columns. It joins the
                        // table, as an Added row, only at Rows.Add below.
                        oRow = oDS.Tables["Tabella"].NewRow();
                        oRow["ID_SOLUZIONE"] = RamGlobale.Soluzione.ID_SOLUZIONE;
                        oRow["ID_CLUSTER"] = ID_CLUSTER;
                        oRow["ID_NODO"] = ID_NODO;
                        // The slot index itself is stored as ID_LOGGERELEMENT, so gaps are kept.
                        // For example, if slots 0 and 2 hold events and slot 1 has EventId 255,
                        // the rows get IDs 0 and 2.
                        oRow["ID_LOGGERELEMENT"] = i;
                        oRow["ID_EVENT"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].EventId;
                        oRow["PANEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Panel;
                        oRow["CLUSTER"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Cluster;
                        oRow["POINT"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Point;

                        oRow["BLOCK"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Block;
                        oRow["ZONA"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Zone;
                        oRow["PANEL_LABEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PanelLabel;
                        oRow["ZONE_LABEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].ZoneLabel;
                        oRow["POINT_LABEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PointLabel;
                        oRow["TIMEDATE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].TimeDate;
                        oRow["RESTORED"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Restored;
                        oRow["ACKED"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Acked;
                        oRow["EMPTY"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Empty;
                        oRow["SEQUENCE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Sequence;
                        // Rows.Add gives the row the Added state. Update sends only rows in that
                        // state to the database, as INSERT statements.
                        oDS.Tables["Tabella"].Rows.Add(oRow);
                    }
                }

                // A fresh adapter and builder are created over the same SELECT command. The
                // builder derives the INSERT from that command when Update runs.
                oleDbDataAdapter = new OleDbDataAdapter(oleDbCommand);
                ocmdBuilder = new System.Data.OleDb.OleDbCommandBuilder(oleDbDataAdapter);
                // Update walks table "Tabella" and executes one generated INSERT per Added row.
                // With no occupied slots it inserts nothing and the method still returns true.
                oleDbDataAdapter.Update(oDS, "Tabella");
                oleDbDataAdapter = null;
                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                // Failures reach the caller only as the false result. The user sees the exception
                // text in a message box.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns one header row per saved walk test of a node: its ID_WALKTEST, DATASAVE and
        /// LABEL. The filter uses the ID_SOLUZIONE argument rather than the one in RamGlobale, plus
        /// cluster and node. On error it shows the message and returns null, so callers must check
        /// for null before reading Tables[0].
        /// </summary>
        public static System.Data.DataSet LoadWalk_TEST_Testata(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, int ID_LOOP, OleDbConnection miaConn)
        {
            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();

            try
            {
                string sSQL = "";
                // Every event of a walk test is stored as its own row that repeats the test's ID,
                // save time and label. DISTINCT together with the GROUP BY on those three columns
                // collapses them. For example, a test saved with 40 events yields a single header
                // row.
                sSQL = sSQL + "SELECT DISTINCT [ID_WALKTEST],[DATASAVE], [LABEL] FROM WALKTEST  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " ";
                sSQL += " GROUP BY [ID_WALKTEST], [DATASAVE], [LABEL]";
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                // Fill without a table name creates the default table. Callers reach it as
                // Tables[0].
                oDA.Fill(oDS);
                oleDbCommand = null;
                oDA = null;
                oleDbCommand = null;
                return oDS;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                oDS = null;
                return oDS;
            }
        }


        /// <summary>
        /// Saves logger slots DAevento up to, but not including, Aevento as one new walk test. Each
        /// slot becomes one WALKTEST row that carries the shared ID_WALKTEST, DataSave and Label.
        /// Unlike SaveLoggerElement, slots are not filtered by EventId. It returns true after the
        /// last insert, and false after showing the message if any insert throws. Rows inserted
        /// before the failure remain.
        /// </summary>
        public static bool SaveWALKTEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, uint DAevento, uint Aevento, string Label, uint DataSave)
        {
            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            try
            {

                // The ID is fetched once, before the loop, so every row of this call shares it.
                // That shared value is what LoadWalk_TEST_Testata groups on and what LoadWALKTEST
                // and DeleteWALKTEST select by.
                int ID_WALKTEST = GetMaxID(miaConn, "[WALKTEST]", "ID_WALKTEST", ID_CLUSTER, ID_NODO, RamGlobale.Soluzione.ID_SOLUZIONE);

                // The range is half-open. For example, DAevento 10 and Aevento 15 insert slots 10
                // to 14, five rows. If DAevento is not below Aevento, nothing is inserted and true
                // is still returned. The bounds are not checked against the size of Elements.
                for (uint i = DAevento; i < Aevento; i++)
                {

                    sSQL = "";
                    // The column list fixes the order of the values that follow. Any column added
                    // here must be added at the same position in the values, and if it is a ?
                    // placeholder, its parameter must go in the matching position too.
                    sSQL += "INSERT INTO [WALKTEST] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_WALKTEST], [ID_EVENT], [PANEL], [CLUSTER], [POINT], [BLOCK], [ZONA], [PANEL_LABEL], [ZONE_LABEL], [POINT_LABEL], [TIMEDATE], [RESTORED], [ACKED], [EMPTY], [SEQUENCE], [DATASAVE], [LABEL]) values (";
                    sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                    sSQL = sSQL + ID_NODO.ToString() + ",";
                    sSQL = sSQL + ID_WALKTEST.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].EventId.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Panel.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Cluster.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Point.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Block.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Zone.ToString() + ",";
                    // The three label columns use ? placeholders instead of concatenated text.
                    // OleDb binds parameters by position, not by name, so the order of the
                    // AddWithValue calls below must match the order of the ? marks: panel, zone,
                    // point label, then LABEL.
                    sSQL = sSQL + "?,";
                    sSQL = sSQL + "?,";
                    sSQL = sSQL + "?,";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].TimeDate.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Restored.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Acked.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Empty.ToString() + ",";
                    sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Sequence.ToString() + ",";
                    // DataSave is written into every row of this call. Together with ID_WALKTEST,
                    // it is the second key that DeleteWALKTEST matches on.
                    sSQL = sSQL + DataSave.ToString() + ",";
                    // This fourth placeholder is the last value. It receives the Label argument,
                    // bound last below.
                    sSQL = sSQL + "?";
                    sSQL += ")";
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    // The ?? "" replaces a null string result with an empty string, so each label
                    // parameter always gets a string value.
                    oleDbCommand.Parameters.AddWithValue("@PANEL_LABEL", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PanelLabel) ?? "");
                    oleDbCommand.Parameters.AddWithValue("@ZONE_LABEL", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].ZoneLabel) ?? "");
                    oleDbCommand.Parameters.AddWithValue("@POINT_LABEL", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PointLabel) ?? "");
                    // Label is bound fourth to match the last ? in the VALUES list. A null Label
                    // is stored as an empty string.
                    oleDbCommand.Parameters.AddWithValue("@LABEL", Label ?? "");
                    // Each slot is a separate ExecuteNonQuery. No transaction spans the loop, so a
                    // failure part way through leaves the earlier rows of the test in the table.
                    oleDbCommand.ExecuteNonQuery();
                }

                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Removes every event row of one walk test. A row is removed only when solution, cluster,
        /// node, ID_WALKTEST and DATASAVE all match. If nothing matches, nothing is deleted and the
        /// method still returns true. It returns false, after showing the message, only when the
        /// command throws.
        /// </summary>
        public static bool DeleteWALKTEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int WALKTEST ,uint DataSave)
        {
            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            try
            {
                sSQL = "";
                sSQL = sSQL + "DELETE * FROM WALKTEST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString()+" AND ID_WALKTEST="+ WALKTEST.ToString() + " AND DATASAVE="+DataSave.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oleDbCommand.ExecuteNonQuery();

                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns all stored event rows of one walk test. The WHERE clause matches the solution
        /// from RamGlobale, ID_CLUSTER, ID_NODO and ID_WALKTEST. On error it shows the message and
        /// returns null.
        /// </summary>
        public static System.Data.DataSet LoadWALKTEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn ,uint ID_WALKTEST ,string Label ,uint DataSave)
        {
            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            try
            {
                sSQL = "";
                sSQL = sSQL + "SELECT * FROM WALKTEST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_WALKTEST=" + ID_WALKTEST.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                oDA.Fill(oDS);

                if (oDS.Tables[0].Rows.Count == 0)
                    Result = false;
                else
                    Result = true;
                oleDbCommand = null;
                oDA = null;
                // The dataset is returned whether or not rows were found. An unknown walk test
                // therefore comes back as a table with zero rows, not as null.
                return oDS;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                oDS = null;
                oleDbCommand = null;
                oDA = null;
                return oDS;
            }
        }

        /// <summary>
        /// Rewrites the LEDMODULE rows of one node from memory: read, delete if present, then
        /// insert. MODELLO "PRAESIDIA" and "PRAESIDIA-ULTRA" store up to seven modules from
        /// LedModule. Any other model stores at most one row, built from LedModuleCompact. It
        /// returns true on success, and false after showing the message on any exception.
        /// </summary>
        public static bool SaveLEDMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            int i;
            try
            {

                sSQL = "";
                // This SELECT only decides whether the DELETE is run. Its rows are not used beyond
                // the count check.
                sSQL = sSQL + "SELECT * FROM LEDMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                oDA.Fill(oDS);

                if (oDS.Tables[0].Rows.Count == 0)
                    Result = false;
                else
                    Result = true;
                oleDbCommand = null;
                oDA = null;

                if (Result == true)
                {
                    sSQL = "";
                    // The DELETE removes all modules of the node, so modules no longer enrolled
                    // disappear as well. The inserts below rebuild only the ones that qualify.
                    sSQL = sSQL + "DELETE * FROM LEDMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() ;
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                }

                // The comparison is exact and case-sensitive. For example, "Praesidia" or a
                // trailing space sends the node to the compact branch.
                if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") || (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                {

                    // Indexes 0 to 6 are read, so LedModule must have at least seven entries or
                    // the catch is reached, after the DELETE has already run.
                    for (i = 0; i < 7; i++)
                    {
                        // Only modules whose Enrolled flag equals 1 get a row, and the array index
                        // becomes ID_LEDMODULE. For example, with modules 0 and 3 enrolled, the
                        // rows get IDs 0 and 3, and no rows exist for 1, 2 or 4 to 6.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            sSQL = "";
                            sSQL += "INSERT INTO [LEDMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LEDMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [HASPRINTER], [ARBITRAGGIO]) values (";
                            sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                            sSQL = sSQL + ID_NODO.ToString() + ",";
                            sSQL = sSQL + i.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].BoardCfg.SerialNumber.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].BoardCfg.SLot.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].BoardCfg.Position.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].CanChannel.ToString() + ",";
                            sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].HasPrinter.ToString() + ",";
                            // The last value has no trailing comma because the closing parenthesis
                            // follows. Adding a column means adding a comma here.
                            sSQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[i].Arbitraggio.ToString();
                            sSQL += ")";
                            oleDbCommand = new OleDbCommand(sSQL, miaConn);
                            oleDbCommand.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    // The compact row is written only when AnchiseFunction.IsBitSet reports
                    // position 0 of Panel.Model as set. Otherwise no row is inserted, and after
                    // the DELETE the node has no LEDMODULE row at all.
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Model, 0))
                    {
                        sSQL = "";
                        sSQL += "INSERT INTO [LEDMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LEDMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [HASPRINTER], [ARBITRAGGIO]) values (";
                        sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                        sSQL = sSQL + ID_NODO.ToString() + ",";
                        // The compact module is always stored as ID_LEDMODULE 0. Serial number,
                        // slot, position, CAN channel, printer and arbitration are written as 0,
                        // and only ENROLLED comes from LedModuleCompact.Flag.
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.Flag.Enrolled.ToString() + ",";
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL = sSQL + 0.ToString() + ",";
                        sSQL += 0.ToString();
                        sSQL += ")";
                        oleDbCommand = new OleDbCommand(sSQL, miaConn);
                        oleDbCommand.ExecuteNonQuery();
                    }
                }

                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Rewrites the LED programming of one module: read, delete if present, then insert.
        /// PRAESIDIA and PRAESIDIA-ULTRA nodes write 50 LEDs from LedModule[ID_LEDMODULE],
        /// including blink masks. Other models write 30 LEDs from LedModuleCompact. In that branch
        /// ID_LEDMODULE is only stored in the rows and does not select the source. It returns true
        /// on success, and false after showing the message.
        /// </summary>
        public static bool SaveLED(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_LEDMODULE, OleDbConnection miaConn)
        {

            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            uint i;
            try
            {

                sSQL = "";
                sSQL = sSQL + "SELECT * FROM LED  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LEDMODULE=" + ID_LEDMODULE.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                oDA.Fill(oDS);

                if (oDS.Tables[0].Rows.Count == 0)
                    Result = false;
                else
                    Result = true;
                oleDbCommand = null;
                oDA = null;

                if (Result == true)
                {
                    sSQL = "";
                    // The delete is limited to this module's ID_LEDMODULE, so the LED rows of
                    // other modules of the node are kept.
                    sSQL = sSQL + "DELETE * FROM LED  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LEDMODULE=" + ID_LEDMODULE.ToString();
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                }
                if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") || (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                {

                    // LED indexes 0 to 49 become ID_LED. LedPrg of the chosen module must have at
                    // least 50 entries.
                    for (i = 0; i < 50; i++)
                    {
                        sSQL = "";
                        sSQL += "INSERT INTO [LED] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LED], [ID_LEDMODULE], [BMSPANEL], [BMSREGISTER], [REDMASK], [GREENMASK], [YELLOWMASK], [BLINKREDMASK], [BLINKGREENMASK], [BLINKYELLOWMASK]) values (";
                        sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                        sSQL = sSQL + ID_NODO.ToString() + ",";
                        sSQL = sSQL + i.ToString() + ",";
                        sSQL = sSQL + ID_LEDMODULE.ToString() + ",";
                        // BMSPANEL packs two values: BmsPanel in the low byte and StandByCol times
                        // 256 in the high byte, cut to 16 bits by the ushort cast. For example,
                        // BmsPanel 5 and StandByCol 2 give 5 + 512 = 517.
                        ushort Val = (ushort)(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].BmsPanel + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].StandByCol * 256);
                        sSQL = sSQL + Val.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].BmsRegister.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].RedMask.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].GreenMask.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].YellowMask.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].BlinkRedMask.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].BlinkGreenMask.ToString() + ",";
                        sSQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[i].BlinkYellowMask.ToString();
                        sSQL += ")";
                        oleDbCommand = new OleDbCommand(sSQL, miaConn);
                        oleDbCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // The compact branch writes 30 LEDs. Its INSERT leaves out the three blink
                    // mask columns, so those take whatever the table supplies for omitted columns.
                    for (i = 0; i < 30; i++)
                    {
                        sSQL = "";
                        sSQL += "INSERT INTO [LED] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LED], [ID_LEDMODULE], [BMSPANEL], [BMSREGISTER], [REDMASK], [GREENMASK], [YELLOWMASK]) values (";
                        sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                        sSQL = sSQL + ID_NODO.ToString() + ",";
                        sSQL = sSQL + i.ToString() + ",";
                        sSQL = sSQL + ID_LEDMODULE.ToString() + ",";
                        // The same packing as the full branch. For example, BmsPanel 12 and
                        // StandByCol 1 give 12 + 256 = 268.
                        ushort Val = (ushort)(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].BmsPanel + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].StandByCol * 256);
                        sSQL = sSQL + Val.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].BmsRegister.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].RedMask.ToString() + ",";
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].GreenMask.ToString() + ",";
                        sSQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[i].YellowMask.ToString();
                        sSQL += ")";
                        oleDbCommand = new OleDbCommand(sSQL, miaConn);
                        oleDbCommand.ExecuteNonQuery();
                    }
                }

                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Rewrites the printer filter of the module with index LED: rows matching that ID_LED are
        /// deleted, then 125 rows are inserted with INDICE 0 to 124. ID_PRINTERFILTERACCEPTEVENT is
        /// always 0. The masks are spread one element per row, so the arrays are rebuilt by reading
        /// the rows in INDICE order. It returns true even if single rows fail to insert.
        /// </summary>
        public static bool SavePRINTERFILTERACCEPTEVENT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int LED)
        {

            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            int i;
            try
            {

                sSQL = "";
                sSQL = sSQL + "SELECT * FROM PRINTERFILTERACCEPTEVENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LED=" + LED.ToString();
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                oDA.Fill(oDS);

                if (oDS.Tables[0].Rows.Count == 0)
                    Result = false;
                else
                    Result = true;
                oleDbCommand = null;
                oDA = null;

                if (Result == true)
                {
                    sSQL = "";
                    sSQL = sSQL + "DELETE * FROM PRINTERFILTERACCEPTEVENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString()+" AND ID_LED="+ LED.ToString();
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                }

                for (i = 0; i < 125; i++)
                {
                    // Each insert has its own try with an empty catch. A row that throws is
                    // skipped without a message, and the loop goes on to the next INDICE.
                    try{
                    sSQL = "";
                    sSQL += "INSERT INTO [PRINTERFILTERACCEPTEVENT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LED], [ID_PRINTERFILTERACCEPTEVENT], [INDICE], [MSKZONE], [MSKEVENT], [MSKCLUSTER], [MSKPANEL]) values (";
                    sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                    sSQL = sSQL + ID_NODO.ToString() + ",";
                    sSQL = sSQL + LED.ToString() + ",";
                    sSQL = sSQL + 0.ToString() + ",";
                    sSQL = sSQL + i.ToString() + ",";
                    if(i<125)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskZone[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";
                   
                    // Each mask array is written only up to its own length, and later rows get 0.
                    // For example, row 10 holds MskZone[10] and MskEvent[10] but 0 for cluster and
                    // panel, while row 40 holds only MskZone[40].
                    if(i<32)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskEvent[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";

                    // MskCluster is read for rows 0 to 2 only.
                    if(i<3)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskCluster[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";

                    // MskPanel is read for rows 0 to 5. It is the last column, so there is no
                    // trailing comma here.
                    if(i<6)
                        sSQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskPanel[i].ToString();
                    else
                        sSQL += "0";
                    sSQL += ")";
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                    }
                    catch(Exception e){}
                }

                // Reaching this point means the outer steps succeeded. Rows skipped by the inner
                // catch are not reflected in the true result.
                oleDbCommand = null;
                oDS = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the node's five accept-event filter sets with ID_REPEATER fixed at 0. All rows
        /// with ID_REPEATER 0 are deleted, then 5 × 125 = 625 rows are inserted.
        /// ID_FILTERACCEPTEVENT holds the set index and INDICE holds the element index. Rows with
        /// other ID_REPEATER values are left alone. Failed single rows are skipped, and the result
        /// is still true.
        /// </summary>
        public static bool SaveFILTERACCEPTEVENT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand oleDbCommand;
            OleDbDataAdapter oDA;
            System.Data.DataSet oDS = new System.Data.DataSet();
            string sSQL;
            bool Result = false;
            int i;
            try
            {

                sSQL = "";
                // The repeater filter is 0 in both the SELECT and the DELETE, matching the 0
                // written into ID_REPEATER below.
                sSQL = sSQL + "SELECT * FROM FILTERACCEPTEVENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString()+" AND ID_REPEATER=0";
                oleDbCommand = new OleDbCommand(sSQL, miaConn);
                oDA = new OleDbDataAdapter(oleDbCommand);
                oDA.Fill(oDS);

                if (oDS.Tables[0].Rows.Count == 0)
                    Result = false;
                else
                    Result = true;
                oleDbCommand = null;
                oDA = null;

                if (Result == true)
                {
                    sSQL = "";
                    sSQL = sSQL + "DELETE * FROM FILTERACCEPTEVENT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=0";
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                }
                // j selects one of the five FilterAcceptEvent sets. FilterAcceptEvent must have at
                // least five entries, or each failing row is silently skipped by the inner catch.
                for (int j=0;j<5;j++)
                {

                // Within a set, rows follow the same layout as the printer filter. For example, j
                // = 2 and i = 7 store FilterAcceptEvent[2].MskZone[7] and MskEvent[7], with 0 for
                // cluster and panel.
                for (i = 0; i < 125; i++)
                {
                    // The per-row try lets the remaining rows and sets continue after one insert
                    // throws. The outer catch is reached only by the SELECT and DELETE.
                    try{
                    sSQL = "";
                    sSQL += "INSERT INTO [FILTERACCEPTEVENT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_FILTERACCEPTEVENT], [INDICE], [MSKZONE], [MSKEVENT], [MSKCLUSTER], [MSKPANEL]) values (";
                    sSQL = sSQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sSQL = sSQL + ID_CLUSTER.ToString() + ",";
                    sSQL = sSQL + ID_NODO.ToString() + ",";
                    sSQL = sSQL + 0.ToString() + ",";
                    sSQL = sSQL + j.ToString() + ",";
                    sSQL = sSQL + i.ToString() + ",";

                    if(i<125)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[j].MskZone[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";

                    if(i<32)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[j].MskEvent[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";

                    if(i<3)
                        sSQL = sSQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[j].MskCluster[i].ToString() + ",";
                    else
                        sSQL = sSQL + "0,";
                    
                    if(i<6)
                        sSQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[j].MskPanel[i].ToString();
                    else
                        sSQL += "0";
                        
                    sSQL += ")";
                    
                    oleDbCommand = new OleDbCommand(sSQL, miaConn);
                    oleDbCommand.ExecuteNonQuery();
                    }
                    catch(Exception e){}
                    }
                }
                // The true result here covers the SELECT and DELETE succeeding. It says nothing
                // about how many of the 625 inserts succeeded.
                oleDbCommand = null;
                oDS = null;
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
