/*
 * Copies a node's mimic panel programming, PSU module settings and device test results from the
 * in-memory RamGlobale structure into an OLE DB database, and reads back or deletes saved device
 * tests. Most Save methods share one pattern: a SELECT on the node's key columns decides whether a
 * DELETE runs, then fresh rows are INSERTed from RamGlobale, so a save replaces the stored set
 * instead of updating it. SaveMIMIC writes one row per mimic, while SaveMIMIC_IN and SaveMIMIC_OUT
 * write the inputs and outputs of the single mimic given by ID_MIMIC. SaveDEVICE_TEST instead
 * appends a session stamped with one SAVEDATETIME value. LoadDevice_TEST_Testata lists these
 * sessions by SAVEDATETIME and TIPOTEST, and LoadDevice_TEST and DeleteDevice_TEST use that pair
 * as their key. Every method catches all exceptions, shows the message in a MessageBox and reports
 * failure with false or a null DataSet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        ///   TABELLA MIMIC
        /// </summary>
        public static bool SaveMIMIC(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Replaces all 64 MIMIC rows of one node, keyed by the solution in
            // RamGlobale.Soluzione plus ID_CLUSTER and ID_NODO, with the values now in
            // RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg. Any exception, including
            // an index outside LanCluster, Nodo or MimicPrg, is shown to the user and turns into
            // false.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string strsql;
            bool esiste = false;
            try
            {
                strsql = "";
                // The key values are joined into the SQL text as plain integers. The query only
                // counts matches, and the row contents are never read.
                strsql = strsql + "SELECT * FROM MIMIC " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                // esiste decides whether the DELETE below runs. With no stored rows the method
                // goes straight to inserting.
                if (ds.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;
                cmd = null;
                da = null;

                if (esiste == true)
                {
                    strsql = "";
                    // DELETE * FROM is the Jet/Access form of DELETE. It uses the same
                    // three-column key as the SELECT, so the rows just counted are removed before
                    // the new set is written.
                    strsql = strsql + "DELETE * FROM MIMIC " +
                        " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                        " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                        " ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(strsql, miaConn);
                    // The delete and the inserts are separate commands. If a later insert throws,
                    // the old rows are already deleted, only the rows inserted so far remain, and
                    // the method returns false.
                    cmd.ExecuteNonQuery();
                }
                // Writes one row per mimic index from 0 to 63, stored as ID_MIMIC, so MimicPrg
                // must hold at least 64 entries or the loop throws into the catch. Example: i = 5
                // writes the three buzzer flags and IsPresent of MimicPrg[5] with ID_MIMIC = 5.
                for (int i = 0; i < 64; i++)
                {
                    strsql = "";
                    strsql = strsql + "INSERT INTO [MIMIC] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MIMIC], [BEEPINALARM], [BEEPINFAULT], [BEEPNEWLEDON], [ISPRESENT] ) values (";
                    strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strsql = strsql + ID_CLUSTER.ToString() + ",";
                    strsql = strsql + ID_NODO.ToString() + ",";
                    strsql = strsql + i.ToString() + ",";
                    // Each value goes into the SQL through its ToString() text, so that text must
                    // be a literal the target column accepts.
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[i].Buzzer.BeepInAlarm.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[i].Buzzer.BeepInFault.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[i].Buzzer.BeepNewLedOn.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[i].IsPresent.ToString() + ")";
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null; ds = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
        /// <summary>
        ///   TABELLA MIMIC        IN
        /// </summary>
        public static bool SaveMIMIC_IN(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int ID_MIMIC)
        {
            // Same replace pattern as SaveMIMIC, but for the inputs of the single mimic ID_MIMIC.
            // Because the key includes ID_MIMIC, the stored inputs of the node's other mimics are
            // left untouched.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string strsql;
            bool esiste = false;
            try
            {
                strsql = "";
                strsql = strsql + "SELECT * FROM MIMIC_IN " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " AND " +
                    " ID_MIMIC=" + ID_MIMIC.ToString();
                // The result is used only to count rows for the existence check; no column is
                // read.
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;
                cmd = null;
                da = null;

                if (esiste == true)
                {
                    strsql = "";
                    strsql = strsql + "DELETE * FROM MIMIC_IN " +
                        " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                        " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                        " ID_NODO=" + ID_NODO.ToString() + " AND " +
                        " ID_MIMIC=" + ID_MIMIC.ToString();
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // Five inputs per mimic, indexes 0 to 4, stored as ID_MIMIC_IN. MimicInputPrg of
                // MimicPrg[ID_MIMIC] must hold at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    strsql = "";
                    strsql = strsql + "INSERT INTO [MIMIC_IN] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MIMIC], [ID_MIMIC_IN], [ONACTIONID], [OFFACTIONID], [FUNCTION], [L2REQUIRED] ) values (";
                    strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strsql = strsql + ID_CLUSTER.ToString() + ",";
                    strsql = strsql + ID_NODO.ToString() + ",";
                    strsql = strsql + ID_MIMIC.ToString() + ",";
                    strsql = strsql + i.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicInputPrg[i].OnActionId.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicInputPrg[i].OffActionId.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicInputPrg[i].Function.ToString() + ",";
                    // L2Required is read from the input's Option sub-structure rather than from
                    // the input itself, and it closes the value list.
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicInputPrg[i].Option.L2Required.ToString() + ")";
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null; ds = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
        /// <summary>
        ///   TABELLA MIMIC        OUT
        /// </summary>
        public static bool SaveMIMIC_OUT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int ID_MIMIC)
        {
            // Same replace pattern as SaveMIMIC_IN, writing MIMIC_OUT rows. Deleting by the
            // four-column key leaves the outputs of other mimics in place.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string strsql;
            bool esiste = false;
            try
            {
                strsql = "";
                strsql = strsql + "SELECT * FROM MIMIC_OUT " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " AND " +
                    " ID_MIMIC=" + ID_MIMIC.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;
                cmd = null;
                da = null;

                if (esiste == true)
                {
                    strsql = "";
                    strsql = strsql + "DELETE * FROM MIMIC_OUT " +
                        " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                        " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                        " ID_NODO=" + ID_NODO.ToString() + " AND " +
                        " ID_MIMIC=" + ID_MIMIC.ToString();
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // 32 outputs per mimic, indexes 0 to 31, stored as ID_MIMIC_OUT. Example: i = 31
                // writes BmsPanel, BmsRegister, Mask and the three option flags of
                // MimicOutput[31].
                for (int i = 0; i < 32; i++)
                {
                    strsql = "";
                    strsql = strsql + "INSERT INTO [MIMIC_OUT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MIMIC], [ID_MIMIC_OUT], [BMSPANEL], [BMSREGISTER], [MASK], [BLINKFIRST], [IGNOREFORBLINK], [IGNOREFORBUZZER] ) values (";
                    strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strsql = strsql + ID_CLUSTER.ToString() + ",";
                    strsql = strsql + ID_NODO.ToString() + ",";
                    strsql = strsql + ID_MIMIC.ToString() + ",";
                    strsql = strsql + i.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].BmsPanel.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].BmsRegister.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].Mask.ToString() + ",";
                    // Column names do not mirror the field names one to one: BlinkIfFirst is
                    // written into BLINKFIRST.
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].Option.BlinkIfFirst.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].Option.IgnoreForBlink.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i].Option.IgnoreForBuzzer.ToString() + ")";
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null; ds = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
        public static DataSet LoadDevice_TEST_Testata(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, int  ID_LOOP, OleDbConnection miaConn)
        {
            // Lists the saved test sessions of a node. The GROUP BY returns one row per
            // SAVEDATETIME and TIPOTEST pair, however many device rows each session holds.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string strsql;
                strsql = "";
                // The WHERE clause filters on solution, cluster and node, so sessions saved for
                // any loop module or loop of the node appear together in the list.
                strsql = strsql + "SELECT SAVEDATETIME, TIPOTEST " +
                    " FROM DEVICETEST " +
                    " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " ";
                // Grouping on both columns keeps different test types with the same stamp apart.
                // Example: device rows stamped 1000 with TIPOTEST 1 and 2, plus rows stamped 1200
                // with TIPOTEST 1, give three list rows.
                strsql = strsql + " GROUP BY SAVEDATETIME, TIPOTEST";
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                // On success the list is in ds.Tables[0], with one row per session and only the
                // two grouped columns.
                da.Fill(ds);
                cmd = null;
                da = null;
                cmd = null;
                return ds;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                // On failure the method returns null rather than an empty DataSet, so callers must
                // check before touching Tables.
                ds = null;
                return ds;
            }
        }
        public static bool DeleteDevice_TEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int  ID_LOOPMODULE, int ID_LOOP, uint Seconds,int TIPOTEST, OleDbConnection miaConn)
        {
            // Removes every device row of one saved session, picked by the Seconds value for
            // SAVEDATETIME and by TIPOTEST, as shown in the list from LoadDevice_TEST_Testata.
            // Like that list, the key uses solution, cluster and node only.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string strsql;
                strsql = "";
                strsql = strsql + "DELETE * " +
                    " FROM DEVICETEST " +
                    " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " AND " +
                    " SAVEDATETIME=" + Seconds.ToString() + " AND " +
                    " TIPOTEST=" + TIPOTEST.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                // The affected-row count from ExecuteNonQuery is discarded, so a key that matches
                // no rows still returns true.
                cmd.ExecuteNonQuery();
                cmd = null;
                da = null;
                cmd = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
        public static DataSet LoadDevice_TEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int  ID_LOOPMODULE, int ID_LOOP, uint Seconds, int TIPOTEST, OleDbConnection miaConn)
        {
            // Fetches every column of every device row of one session, using the same key as
            // DeleteDevice_TEST. This expands one row of the LoadDevice_TEST_Testata list into its
            // per-device detail.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string strsql;
                strsql = "";
                strsql = strsql + "SELECT * " +
                    " FROM DEVICETEST " +
                    " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " AND " +
                    " SAVEDATETIME=" + Seconds.ToString() + " AND " +
                    " TIPOTEST=" + TIPOTEST.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                // Results are in ds.Tables[0], one row per device stored in that session.
                da.Fill(ds);
                cmd = null;
                da = null;
                cmd = null;
                return ds;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                ds = null;
                // Returns null on failure, as LoadDevice_TEST_Testata does.
                return null;
            }
        }
        public static bool SaveDEVICE_TEST(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, int ID_LOOP, OleDbConnection miaConn, DataSet ds, int tipotest)
        {
            // Appends one test session. Each row of ds.Tables[0] becomes one DEVICETEST row that
            // combines values from that row with the lamp backup data of the same device in
            // RamGlobale. No rows are deleted here, so every call adds a new session set apart by
            // its SAVEDATETIME.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet do_ds = new DataSet();
            string strsql;
            bool esiste = false;
            try
            {
                strsql = "";
                strsql = strsql + "SELECT * FROM DEVICETEST " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString() + " AND " +
                    " ID_LOOPMODULE=" + ID_LOOPMODULE.ToString() + " AND " +
                    " ID_LOOP=" + ID_LOOP.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(do_ds);
                if (do_ds.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;
                cmd = null;
                da = null;
                // One command object is reused for every row. Its parameter list is cleared at the
                // start of each iteration because OLE DB binds ? placeholders by position and
                // ignores parameter names, so leftover parameters from the previous row would
                // shift every binding.
                cmd = new OleDbCommand();
                cmd.Connection = miaConn;
                // Computed once, before the loop, so that all rows of this call share the same
                // SAVEDATETIME. That shared value is what groups them into one session for
                // LoadDevice_TEST_Testata, LoadDevice_TEST and DeleteDevice_TEST.
                uint SaveDateTime = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
                // An empty source table inserts nothing and still returns true. ds must contain at
                // least one table.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {

                    // Address is both the ID_DEVICE column and the index into Lamp. Convert.ToByte
                    // throws on text that is not a whole number from 0 to 255, which ends the loop
                    // through the outer catch with the earlier rows already inserted.
                    byte ID_DEVICE = System.Convert.ToByte(ds.Tables[0].Rows[i]["Address"].ToString());
                    cmd.Parameters.Clear();
                    strsql = "";
                    strsql = strsql + "INSERT INTO [DEVICETEST] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DEVICE], [ID_LOOPMODULE], [ID_LOOP], [SAVEDATETIME], [TIPOTEST], [DEPLOYDATETIME], [AUTONOMYDATETIME], [FUNCTIONALDATETIME], [TESTDATETIME],  [STATUS], [AUTONOMY], [FUTURE], [CONTAALLARMI], [CONTAMINAZIONE], [TIPO], [MODODIAGNOSI], [SORVEGLIANZA], [ANOMALIE], [AZIONI], [NEXTDATETIME], [REPAIRPART], [NOWDATETIME]) values (";
                    strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strsql = strsql + ID_CLUSTER.ToString() + ",";
                    strsql = strsql + ID_NODO.ToString() + ",";
                    strsql = strsql + ID_DEVICE.ToString() + ",";
                    // The ID_LOOPMODULE and ID_LOOP columns take loop_module and loop_prg from the
                    // row, bound as parameters. The Lamp lookups below use the ID_LOOPMODULE and
                    // ID_LOOP arguments instead.
                    strsql = strsql + "?,";
                    cmd.Parameters.AddWithValue("@loop_module", ds.Tables[0].Rows[i]["loop_module"].ToString());
                    strsql = strsql + "?,";
                    cmd.Parameters.AddWithValue("@loop_prg", ds.Tables[0].Rows[i]["loop_prg"].ToString());
                    strsql = strsql + SaveDateTime.ToString() + ",";
                    strsql = strsql + tipotest.ToString() + ",";
                    // The deploy, autonomy and functional timestamps come from the lamp backup in
                    // RAM, indexed by the arguments and ID_DEVICE, not from the source row.
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].DeployDateTime.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].AutonomyDateTime.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].FunctionalDateTime.ToString() + ",";
                    // TESTDATETIME is the row's DataNow text converted to seconds by
                    // AnchiseFunction.DateTimeToSeconds. A missing column, empty text or
                    // unparsable date writes 0 instead of failing the row.
                    try
                    {
                        strsql = strsql + AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(ds.Tables[0].Rows[i]["DataNow"].ToString())).ToString() + ",";
                    }
                    catch (Exception err)
                    {
                        strsql = strsql + "0,";
                    }
                    // Status, Autonomy and Future also come from the same Lamp entry in RAM.
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].Status.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].Autonomy.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].DeviceInfoBackup[ID_LOOP].Lamp[ID_DEVICE].Future.ToString() + ",";
                    // The next three placeholders bind ContaAllarmi, Contaminazione and Tipo.
                    // These columns get no fallback, so if one is missing from the row the whole
                    // save throws.
                    strsql = strsql + "?,";
                    cmd.Parameters.AddWithValue("@conta_allarmi", ds.Tables[0].Rows[i]["ContaAllarmi"].ToString());
                    strsql = strsql + "?,";
                    cmd.Parameters.AddWithValue("@contaminazione", ds.Tables[0].Rows[i]["Contaminazione"].ToString());
                    strsql = strsql + "?,";
                    cmd.Parameters.AddWithValue("@tipo", ds.Tables[0].Rows[i]["Tipo"].ToString());
                    // Diagnosi, Sorveglianza, Anomalie, Azioni and RepairPart are optional. The
                    // DataRow indexer throws when a column is absent, and the catch binds an empty
                    // string so the parameter count still matches the placeholders.
                    try
                    {
                        cmd.Parameters.AddWithValue("@diagnosi", ds.Tables[0].Rows[i]["Diagnosi"].ToString());
                    }
                    catch (Exception err)
                    {
                        cmd.Parameters.AddWithValue("@diagnosi", "");
                    }
                    // Each ? is appended in the same relative order as its parameter was added.
                    // Keeping the two sequences in step is the only thing that maps a value to its
                    // column. Example: the Diagnosi parameter is the eighth added and matches the
                    // eighth ?, for MODODIAGNOSI.
                    strsql = strsql + "?,";

                    try
                    {
                        cmd.Parameters.AddWithValue("@sorveglianza", ds.Tables[0].Rows[i]["Sorveglianza"].ToString());
                    }
                    catch (Exception err)
                    {
                        cmd.Parameters.AddWithValue("@sorveglianza", "");
                    }
                    strsql = strsql + "?,";

                    try
                    {
                        cmd.Parameters.AddWithValue("@anomalie", ds.Tables[0].Rows[i]["Anomalie"].ToString());
                    }
                    catch (Exception err)
                    {
                        cmd.Parameters.AddWithValue("@anomalie", "");
                    }
                    strsql = strsql + "?,";

                    try
                    {
                        cmd.Parameters.AddWithValue("@azioni", ds.Tables[0].Rows[i]["Azioni"].ToString());
                    }
                    catch (Exception err)
                    {
                        cmd.Parameters.AddWithValue("@azioni", "");
                    }
                    strsql = strsql + "?,";
                    try
                    {
                        // NEXTDATETIME follows the same rule as TESTDATETIME, converting DataNext
                        // and falling back to 0.
                        strsql = strsql + AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(ds.Tables[0].Rows[i]["DataNext"].ToString())).ToString() + ",";
                    }
                    catch (Exception err)
                    {
                        strsql = strsql + "0,";
                    }

                    try
                    {
                        // This is the tenth and last parameter and matches the ? for REPAIRPART
                        // that is appended right after it.
                        cmd.Parameters.AddWithValue("@repair_part", ds.Tables[0].Rows[i]["RepairPart"].ToString());
                    }
                    catch (Exception err)
                    {
                        cmd.Parameters.AddWithValue("@repair_part", "");
                    }
                    strsql = strsql + "?,";
                    try
                    {
                        // NOWDATETIME is computed from the same DataNow text as TESTDATETIME and
                        // falls back to 0 in the same way.
                        strsql = strsql + AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(ds.Tables[0].Rows[i]["DataNow"].ToString())).ToString();
                    }
                    catch (Exception err)
                    {
                        strsql = strsql + "0";
                    }
                    strsql = strsql + ")";
                    // CommandText is set only here, once all 25 values are in the text and all 10
                    // parameters are bound for this row.
                    cmd.CommandText = strsql;
                    cmd.ExecuteNonQuery();
                }
                cmd = null; do_ds = null;
                return true;
            }
            catch (Exception err)
            {
                // Conversion errors inside the per-column try blocks are absorbed locally; only
                // failures outside them reach this handler and abort the save.
                MessageBox.Show(err.Message);
                return false;
            }
        }
        /// <summary>
        ///   TABELLA PSUMODULE
        /// </summary>
        public static bool SavePSUMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Replaces a node's PSUMODULE rows with the same SELECT, DELETE and INSERT pattern.
            // How many rows are written depends on the node's MODELLO string.
            OleDbCommand cmd;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            string strsql;
            bool esiste = false;
            try
            {
                strsql = "";
                strsql = strsql + "SELECT * FROM PSUMODULE " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                    " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                    " ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strsql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;
                cmd = null;
                da = null;
                if (esiste == true)
                {
                    strsql = "";
                    strsql = strsql + "DELETE * FROM PSUMODULE " +
                        " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND " +
                        " ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND " +
                        " ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // The comparison is exact and case-sensitive. Only the strings PRAESIDIA and
                // PRAESIDIA-ULTRA take the multi-module branch; any other value, null included,
                // takes the single-row branch.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // Writes up to four PSU modules, and stores only those whose Enrolled flag
                    // equals 1. Example: with modules 1 and 3 enrolled, two rows are written with
                    // ID_PSUMODULE 1 and 3, and modules 0 and 2 leave no row.
                    for (int i = 0; i < 4; i++)
                    {
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            strsql = "";
                            strsql = strsql + "INSERT INTO [PSUMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PSUMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [MAINSFAULTDELAY], [ARBITRAGGIO], [FANACTIVATIONTEMPERATURE], [FANRESTORETEMPERATURE], [INVESTIGATE_MODE], [INVESTIGATE_TIME]) values (";
                            strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            strsql = strsql + ID_CLUSTER.ToString() + ",";
                            strsql = strsql + ID_NODO.ToString() + ",";
                            strsql = strsql + i.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.SerialNumber.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.SLot.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.Position.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].CanChannel.ToString() + ",";
                            // The four Pattern entries are flattened into the NACPATTERN1 to
                            // NACPATTERN4 and LENGTH1 to LENGTH4 column pairs, so Pattern must
                            // hold at least four entries.
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[0].NacPattern.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[0].Length.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[1].NacPattern.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[1].Length.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[2].NacPattern.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[2].Length.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[3].NacPattern.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[3].Length.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].MainsFaultDelay.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Arbitraggio.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].FanActivationTemperature.ToString() + ",";
                            strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].FanRestoreTemperature.ToString() + ",";
                            // This branch writes 0 into both INVESTIGATE_MODE and
                            // INVESTIGATE_TIME.
                            strsql = strsql + 0 + ",";
                            strsql = strsql + 0 + ")";
                            cmd = new OleDbCommand(strsql, miaConn);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    strsql = "";
                    // Other models store exactly one row, for module 0, whether or not it is
                    // enrolled.
                    int i = 0;
                    strsql = strsql + "INSERT INTO [PSUMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PSUMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [MAINSFAULTDELAY], [ARBITRAGGIO], [FANACTIVATIONTEMPERATURE], [FANRESTORETEMPERATURE], [INVESTIGATE_MODE], [INVESTIGATE_TIME]) values (";
                    strsql = strsql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strsql = strsql + ID_CLUSTER.ToString() + ",";
                    strsql = strsql + ID_NODO.ToString() + ",";
                    strsql = strsql + i.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.SerialNumber.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.SLot.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.Position.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].CanChannel.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[0].NacPattern.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[0].Length.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[1].NacPattern.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[1].Length.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[2].NacPattern.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[2].Length.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[3].NacPattern.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].Pattern[3].Length.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].MainsFaultDelay.ToString() + ",";
                    // In this branch ARBITRAGGIO, FANACTIVATIONTEMPERATURE and
                    // FANRESTORETEMPERATURE get the fixed values 0, 60 and 40 instead of the
                    // module's fields. The investigate columns come from InvestigateMode and
                    // SystemInvestigateTime.
                    strsql = strsql + 0 + ",";
                    strsql = strsql + 60 + ",";
                    strsql = strsql + 40 + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].InvestigateMode.ToString() + ",";
                    strsql = strsql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[i].SystemInvestigateTime.ToString() + ")";
                    cmd = new OleDbCommand(strsql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null; ds = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
    }
}
