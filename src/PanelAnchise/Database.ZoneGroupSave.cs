/*
 * Copies one node's configuration between the in-memory tree
 * `RamGlobale.LanCluster[cluster].Nodo[node]` and Access tables reached through OleDb. Each row is
 * keyed by solution, cluster and node ids. The Save methods share one pattern: they run a SELECT
 * on that key to see whether rows exist, DELETE them if so, then INSERT one row per array slot
 * with the slot index as the row id. The Load methods run the same keyed SELECT and copy column
 * values back into the node's structures, mostly by that id. Every method catches any exception,
 * shows its message in a MessageBox and reports failure through its return value.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Rewrites the five PERIODICACTION rows of one node from `PeriodicAction[0..4]` and
        /// returns true, or shows the error and returns false. `miaConn` must already be open:
        /// `Fill` can open a closed connection itself, but `ExecuteNonQuery` throws on a closed
        /// one.
        /// </summary>
        public static bool SavePeriodicAction(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                sql = "";
                sql += "SELECT * FROM [PERIODICACTION] ";
                // The solution id comes from `RamGlobale.Soluzione`, while the Load methods in
                // this class take `ID_SOLUZIONE` as a parameter. Saving and reloading the same
                // rows therefore depends on the two values matching.
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                // Only the row count of the first table of this result is read below. It decides
                // whether the DELETE runs.
                adapter.Fill(dataset_1);

                if (dataset_1.Tables[0].Rows.Count == 0) TrovatoRecord = false;
                else TrovatoRecord = true;

                cmd = null;
                adapter = null;

                if (TrovatoRecord)
                {
                    sql = "";
                    // `DELETE * FROM` is Access SQL syntax. It removes every row of the node so
                    // the inserts below cannot collide with old ids.
                    sql += "DELETE * FROM [PERIODICACTION] ";
                    sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                    sql += "ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // The count of five is fixed here. If `PeriodicAction` holds fewer elements, an
                // `IndexOutOfRangeException` is raised after the DELETE has run, and the node
                // keeps only the rows inserted so far.
                for (int i = 0; i < 5; i++)
                {
                    sql = "";
                    sql += "INSERT INTO [PERIODICACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PERIODICACTION], [DELAY], [PERIOD], [ACTIONIDX], [ENABLED], [NOW]) values (";
                    sql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql += ID_CLUSTER.ToString() + ",";
                    sql += ID_NODO.ToString() + ",";
                    // The loop index is stored as `ID_PERIODICACTION`, so row 0 holds
                    // `PeriodicAction[0]`, row 1 holds `PeriodicAction[1]`, and so on.
                    sql += i.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[i].Delay.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[i].Period.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[i].ActionIdx.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[i].Flag.Enabled.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[i].Flag.Now.ToString();
                    sql += ")";
                    cmd = new OleDbCommand(sql, miaConn);
                    _ = cmd.ExecuteNonQuery();
                }

                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                // A single catch covers the select, delete and inserts. No transaction is opened,
                // so statements that already ran stay applied when a later one fails, and the
                // caller only sees false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the ten DAYLIGHTSAVING rows of one node from `DaylightSavingItem[0..9]`. It
        /// uses the same select, delete, insert sequence and the same open-connection precondition
        /// as `SavePeriodicAction`.
        /// </summary>
        public static bool SaveDaylightSavingItem(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                sql = "";
                sql += "SELECT * FROM [DAYLIGHTSAVING] ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);

                if (dataset_1.Tables[0].Rows.Count == 0) TrovatoRecord = false;
                else TrovatoRecord = true;

                cmd = null;
                adapter = null;

                if (TrovatoRecord)
                {
                    sql = "";
                    sql += "DELETE * FROM [DAYLIGHTSAVING] ";
                    sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                    sql += "ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // `LoadDAYLIGHTSAVING` uses `ID_DAYLIGHT` as the array index. The ids 0 to 9
                // written here must therefore stay within the bounds of `DaylightSavingItem` for a
                // later load to succeed.
                for (int i = 0; i < 10; i++)
                {
                    sql = "";
                    sql += "INSERT INTO [DAYLIGHTSAVING] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DAYLIGHT], [DATETIME], [OFFSET]) values (";
                    sql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql += ID_CLUSTER.ToString() + ",";
                    sql += ID_NODO.ToString() + ",";
                    sql += i.ToString() + ",";
                    // `DateTime` is written as the text of the field's value and read back with
                    // `Convert.ToUInt32`. The column must hold a plain number in the `UInt32`
                    // range.
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DaylightSavingItem[i].DateTime.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DaylightSavingItem[i].Offset.ToString();
                    sql += ")";
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a node's DAYLIGHTSAVING rows into `DaylightSavingItem`. `ref` lets the writes
        /// reach the caller's variable even if `Tag_RAM_Globale` is a value type. Items with no
        /// matching row keep their current values. With no rows at all, nothing changes and the
        /// method still returns true.
        /// </summary>
        public static bool LoadDAYLIGHTSAVING(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet dataset_1 = new DataSet();

            try
            {
                string sql = "";
                sql += "SELECT * FROM [DAYLIGHTSAVING] ";
                sql += "WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);

                // Example: a row with `ID_DAYLIGHT=3` and `OFFSET=60` sets
                // `DaylightSavingItem[3].Offset` to 60. An `OFFSET` outside the `Int16` range, or
                // an id outside the array, throws and is reported by the catch. Rows read before
                // that point stay applied.
                if (dataset_1.Tables[0].Rows.Count > 0)
                    foreach (DataRow dr in dataset_1.Tables[0].Rows)
                    {
                        // The stored id, not the row's position in the result, selects the slot.
                        // Row order from the database therefore does not matter here.
                        int IdDayLight = Convert.ToInt32(dr["ID_DAYLIGHT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DaylightSavingItem[IdDayLight].DateTime = Convert.ToUInt32(dr["DATETIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DaylightSavingItem[IdDayLight].Offset = Convert.ToInt16(dr["OFFSET"]);
                    }

                cmd = null;
                adapter = null;
                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the `MAX_NUM_ZONE` rows of one node in ZONA, with `ID_ZONA` running from 0 to
        /// `MAX_NUM_ZONE`-1. It uses the same select, delete, insert sequence and open-connection
        /// precondition as the other Save methods.
        /// </summary>
        public static bool SaveZone(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                sql = "";
                sql += "SELECT * FROM ZONA  ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);

                if (dataset_1.Tables[0].Rows.Count == 0) TrovatoRecord = false;
                else TrovatoRecord = true;

                cmd = null;
                adapter = null;

                if (TrovatoRecord)
                {
                    sql = "";
                    sql += "DELETE * FROM ZONA  ";
                    sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                    sql += "ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // One command object is reused for every insert. Only `CommandText` changes per
                // iteration, while the connection set once stays attached.
                cmd = new OleDbCommand();
                cmd.Connection = miaConn;

                for (int i = 0; i < MAX_NUM_ZONE; i++)
                {
                    sql = "";
                    sql += "INSERT INTO [ZONA] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ZONA], [LABEL], [PREALARMTIME], [RECOGNIZETIME], [TWOPREALARMFORCEALARM], [CORRELATIONTYPEB], [BYPASSZONE], [CLEARAIR]) values (";
                    sql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql += ID_CLUSTER.ToString() + ",";
                    sql += ID_NODO.ToString() + ",";
                    sql += i.ToString() + ",";
                    // The label is passed through `saveLabel` and wrapped in single quotes so it
                    // reaches the INSERT as a text literal. The other values are appended
                    // unquoted.
                    sql += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].Label) + "',";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].PreAlarmTime.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].RecognizeTime.ToString() + ",";
                    // `TwoPrealarmForceAlarm` and `CorrelationTypeB` come from `Zone[i].Flags`.
                    // `BypassZone` and `ClearAir` are read from the zone itself.
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].Flags.TwoPrealarmForceAlarm.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].Flags.CorrelationTypeB.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].BypassZone.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[i].ClearAir.ToString();
                    sql += ")";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }

                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the `MAX_NUM_GROUP` rows of one node in the GROUP table, with `ID_GRUPPO`
        /// running from 0 to `MAX_NUM_GROUP`-1. It uses the same select, delete, insert sequence as
        /// the other Save methods.
        /// </summary>
        public static bool SaveGruppi(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                sql = "";
                // GROUP is a reserved SQL keyword, so the table name must stay in square brackets
                // in the SELECT, DELETE and INSERT alike.
                sql += "SELECT * FROM [GROUP] ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);

                if (dataset_1.Tables[0].Rows.Count == 0) TrovatoRecord = false;
                else TrovatoRecord = true;

                cmd = null;
                adapter = null;

                if (TrovatoRecord)
                {
                    sql = "";
                    sql += "DELETE * FROM [GROUP] ";
                    sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                    sql += "ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                cmd = new OleDbCommand();
                cmd.Connection = miaConn;

                for (int i = 0; i < MAX_NUM_GROUP; i++)
                {
                    sql = "";
                    // The INSERT names 21 columns, and the appends below supply 21 values in the
                    // same order. Adding or moving a column means changing both in the same
                    // position, or values land in the wrong column.
                    sql += "INSERT INTO [GROUP] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_GRUPPO], [LABEL], [ACTIVATIONTIME], [DEACTIVATIONTIME], [AUTOALARMDELAY], [HORNETGROUP], [CLUSTERGROUP], [ENABLED], [FORCE_DEACTIVATION], [LAMPFUNCTEST], [LAMPBATTTEST], [LAMPRESTMODE], [LAMPDIMMER], [DIMMING], [PROTECTED], [EVACSCENARIO], [LOGICMODE], [DOORHOLDER]) values (";
                    sql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql += ID_CLUSTER.ToString() + ",";
                    sql += ID_NODO.ToString() + ",";
                    sql += i.ToString() + ",";
                    sql += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Label) + "',";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].activation_time.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].deactivation_time.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].AutoAlarmDelay.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.HornetGroup.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.ClusterGroup.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.enabled.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.force_deactivation.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.LampFuncTest.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.LampBattTest.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.LampRestMode.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.LampDimmer.ToString() + ",";
                    // `Dimming`, `EvacScenario`, `LogicMode` and `DoorHolder` are read from the
                    // group itself, while the surrounding boolean-style values come from
                    // `Gruppi[i].Flags`.
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Dimming.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].Flags.Protected.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].EvacScenario.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].LogicMode.ToString() + ",";
                    sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[i].DoorHolder.ToString();
                    sql += ")";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }

                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the node's single ONTRUIMINGALARMPRG row from `OntruimingAlarmPrg`. It deletes
        /// any existing rows for the key first, so at most one row per node remains after a
        /// successful call.
        /// </summary>
        public static bool Save_OntruimingAlarmPrg(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet dataset_1 = new DataSet();
            bool TrovatoRecord = false;

            try
            {
                string sql = "";
                sql = "";
                sql += "SELECT * FROM [ONTRUIMINGALARMPRG] ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);

                if (dataset_1.Tables[0].Rows.Count == 0) TrovatoRecord = false;
                else TrovatoRecord = true;

                cmd = null;
                adapter = null;

                if (TrovatoRecord)
                {
                    sql = "";
                    sql += "DELETE * FROM [ONTRUIMINGALARMPRG] ";
                    sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                    sql += "ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(sql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                cmd = new OleDbCommand();
                cmd.Connection = miaConn;

                sql = "";
                sql += "INSERT INTO [ONTRUIMINGALARMPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ONTRUIMINGALARMPRG], [TIMEOUTDISABLEEVAC], [TIMEOUTRETURNTOEVAC], [MODE], [SELECTABLE], [MASK]) values (";
                sql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                sql += ID_CLUSTER.ToString() + ",";
                sql += ID_NODO.ToString() + ",";
                // The id column is always written as 1, since one program exists per node.
                sql += "1,";
                sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.TimeoutDisableEvac.ToString() + ",";
                sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.TimeoutReturnToEvac.ToString() + ",";
                sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Mode.ToString() + ",";
                sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Selectable.ToString() + ",";
                // `Mask` is stored as the quoted text from `BitConverter.ToString`: hex pairs
                // joined by hyphens. For example, bytes {0x0A, 0xFF} become '0A-FF'.
                // `Load_OntruimingAlarmPrg` splits this text back into bytes.
                sql += "'";
                sql += BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Mask);
                sql += "')";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a node's ONTRUIMINGALARMPRG rows into `OntruimingAlarmPrg`. With no rows, the
        /// structure is left untouched and true is returned.
        /// </summary>
        public static bool Load_OntruimingAlarmPrg(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet dataset_1 = new DataSet();
            try
            {
                string sql = "";
                sql += "SELECT * FROM [ONTRUIMINGALARMPRG]  ";
                sql += "WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();

                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(dataset_1);
                if (dataset_1.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dataset_1.Tables[0].Rows)
                    {
                        // Each row writes into the same single `OntruimingAlarmPrg` of the node,
                        // whatever its id. If several rows match, the last one read stands.
                        int ID_ONTRUIM = Convert.ToInt32(dr["ID_ONTRUIMINGALARMPRG"]);
                        // `Convert.ToByte` throws `OverflowException` for values above 255. The
                        // catch shows that error, and fields assigned earlier keep their new
                        // values.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.TimeoutDisableEvac = Convert.ToByte(dr["TIMEOUTDISABLEEVAC"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.TimeoutReturnToEvac = Convert.ToByte(dr["TIMEOUTRETURNTOEVAC"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Mode = Convert.ToByte(dr["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Selectable = Convert.ToByte(dr["SELECTABLE"]);
                        // This reverses the save format. Example: "0A-FF" splits into ["0A","FF"],
                        // which parse base 16 to `Mask[0]=10` and `Mask[1]=255`. `Mask` slots
                        // beyond the number of pairs keep their old values. More pairs than `Mask`
                        // has elements throw `IndexOutOfRangeException` into the catch.
                        string[] MyArr = Convert.ToString(dr["MASK"].ToString()).Split('-');
                        for (int i = 0; i < MyArr.Length; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].OntruimingAlarmPrg.Mask[i] = Convert.ToByte(MyArr[i], 16);
                    }
                }

                cmd = null;
                adapter = null;
                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills `Logger.Elements` of one node from its LOGGERELEMENT rows and returns true, or
        /// shows the error and returns false. Elements beyond the number of rows are not touched.
        /// </summary>
        public static bool LoadLoggerElement(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                // The dataset is replaced by one named "Tabella", and `Fill` loads into a table of
                // that name. The loop below looks rows up as `Tables["Tabella"]`.
                dataset_1 = new DataSet("Tabella");

                sql = "";
                sql += "SELECT * FROM LOGGERELEMENT  ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                // The command builder is bound to the adapter, but this method only reads. No
                // update is sent back through it.
                OleDbCommandBuilder builder_1 = new OleDbCommandBuilder(adapter);
                adapter.Fill(dataset_1, "Tabella");

                int ContaAnomalie = 0;
                // The element slot is the row's position `i`, not `ID_LOGGERELEMENT`, and the
                // query has no ORDER BY. Slot order follows the order the provider returns rows
                // in. More rows than `Elements` holds throw after earlier slots were already
                // overwritten.
                for (int i = 0; i < dataset_1.Tables["Tabella"].Rows.Count; i++)
                {
                    // Parsing `ID_LOGGERELEMENT` makes a row with a non-numeric id fail the whole
                    // load through the catch. The slot is still chosen by `i`.
                    ContaAnomalie = Convert.ToInt32(dataset_1.Tables["Tabella"].Rows[i]["ID_LOGGERELEMENT"].ToString());
                    // Numeric columns go through `ToString()` before `Convert`. A NULL field
                    // becomes an empty string, which throws `FormatException`, while the label
                    // columns below simply become empty strings.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].EventId = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["ID_EVENT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Panel = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["PANEL"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Cluster = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["CLUSTER"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Point = Convert.ToUInt16(dataset_1.Tables["Tabella"].Rows[i]["POINT"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Block = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["BLOCK"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Zone = Convert.ToUInt16(dataset_1.Tables["Tabella"].Rows[i]["ZONA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PanelLabel = dataset_1.Tables["Tabella"].Rows[i]["PANEL_LABEL"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].ZoneLabel = dataset_1.Tables["Tabella"].Rows[i]["ZONE_LABEL"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].PointLabel = dataset_1.Tables["Tabella"].Rows[i]["POINT_LABEL"].ToString();
                    // `TIMEDATE` must fit an unsigned 32-bit number. Negative or larger values
                    // throw `OverflowException`, which the catch reports.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].TimeDate = Convert.ToUInt32(dataset_1.Tables["Tabella"].Rows[i]["TIMEDATE"].ToString());
                    // `RESTORED`, `ACKED`, `EMPTY` and `SEQUENCE` fill `Elements[i].Control`, each
                    // parsed as a byte in the range 0 to 255.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Restored = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["RESTORED"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Acked = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["ACKED"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Empty = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["EMPTY"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[i].Control.Sequence = Convert.ToByte(dataset_1.Tables["Tabella"].Rows[i]["SEQUENCE"].ToString());
                }

                adapter = null;
                cmd = null;
                dataset_1 = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a node's LISTACONTROLLOINIZIALE rows as a DataSet whose table is named
        /// "Tabella", rather than copying them into `RamGlobale`. `RamGlobale` supplies only the
        /// solution id for the query.
        /// </summary>
        public static DataSet LoadLISTACONTROLLOINIZIALE_DATASET(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd = null;
            OleDbDataAdapter adapter = null;
            DataSet dataset_1 = new DataSet();
            string sql;
            bool TrovatoRecord = false;

            try
            {
                dataset_1 = new DataSet("Tabella");

                sql = "";
                sql += "SELECT * FROM LISTACONTROLLOINIZIALE  ";
                sql += "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                sql += "ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ";
                sql += "ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(sql, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                // The builder and adapter are local, and only the DataSet is returned. The caller
                // gets rows and schema but no adapter to write changes back with.
                OleDbCommandBuilder builder_1 = new OleDbCommandBuilder(adapter);

                // `FillSchema` with `SchemaType.Source` runs first so "Tabella" receives the
                // column types, constraints and primary key from the database. With a key present,
                // the following `Fill` merges rows by key instead of only appending them.
                adapter.FillSchema(dataset_1, SchemaType.Source, "Tabella");
                adapter.Fill(dataset_1, "Tabella");

                int ContaAnomalie = 0;

                adapter = null;
                cmd = null;
                return dataset_1;
            }
            catch (Exception ex)
            {
                // On error the same dataset is returned instead of null. It may have no "Tabella"
                // table, or only its schema, so callers must check `Tables` before reading rows.
                MessageBox.Show(ex.Message);
                return dataset_1;
            }
        }
    }
}
