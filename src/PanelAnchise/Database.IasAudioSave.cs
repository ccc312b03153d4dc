/*
 * Each method copies one part of a single node's in-memory configuration, addressed by the
 * solution ID, a cluster index and a node index into RamGlobale, into one table reached through
 * the caller's OleDbConnection. Every method runs the same three steps. A SELECT finds out whether
 * rows already exist for that solution, cluster and node, a DELETE removes them if so, and INSERTs
 * then write a fresh set of rows, so a save fully replaces that node's rows in that table. Row
 * counts per table are fixed by the loop bounds, and the row index becomes the per-table ID
 * column. The connection is owned by the caller and must be open for ExecuteNonQuery to run. Any
 * exception is shown in a message box and turned into a false return, and rows already written
 * before the failing statement stay in the table.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using static PanelAnchise.AnchiseGeneral;
namespace PanelAnchise
{
    

   
    
    partial class Database
    {
#pragma warning disable CS0472
         
        /// <summary>
        /// Replaces the node's GRUPPO_IAS rows with 240 rows, one per entry of GruppiIAS, using the
        /// loop index 0 to 239 as ID_GRUPPO_IAS. RamGlobale is only read here, although it is
        /// passed by ref. Returns true only when the select, the optional delete and all 240
        /// inserts succeed.
        /// </summary>
        public static bool SaveGruppi_IAS(ref Tag_RAM_Globale RamGlobale,   int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            // myDS only carries the SELECT result so its row count can decide whether the DELETE
            // runs.
            DataSet myDS = new DataSet();
            string strSql;
            // esiste records whether the node already has rows in the table, and only that flag
            // gates the DELETE.
            bool esiste = false;

            try
            {
                strSql = "";
                // The three IDs are appended as integer text, so the filter matches exactly one
                // solution, cluster and node. For example, solution 3, cluster 1 and node 2 give
                // "... WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2".
                strSql += "SELECT * FROM [GRUPPO_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                // Fill opens the connection itself if it is closed and leaves it in the state it
                // found it; the single result set lands in Tables[0].
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                // Dropping these references does not touch the connection, which stays open and
                // stays owned by the caller.
                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    // The Access-style DELETE * clears every row for this node first. Without it,
                    // a second save would add another 240 rows beside the old ones.
                    strSql += "DELETE * FROM [GRUPPO_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }



                // One command object is reused for all 240 inserts; only CommandText changes on
                // each pass.
                miaCmd = new OleDbCommand();
                miaCmd.Connection = miaConn;
                // The bound is fixed at 240, so GruppiIAS must hold at least that many entries. If
                // it holds fewer, the out-of-range index throws into the catch after the earlier
                // rows are already inserted.
                for (int mi = 0; mi < 240; mi++)
                {
                    strSql = "";
                    // The 18 column names here must stay in the same order as the 18 values
                    // appended below, because the values are matched to columns by position.
                    strSql += "INSERT INTO [GRUPPO_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_GRUPPO_IAS], [LABEL], [ACTIVATIONTIME], [DEACTIVATIONTIME], [AUTOALARMDELAY], [HORNETGROUP], [CLUSTERGROUP], [ENABLED], [FORCE_DEACTIVATION], [LAMPFUNCTEST], [LAMPBATTTEST], [LAMPRESTMODE], [LAMPDIMMER], [DIMMING], [PROTECTED]) values (";
                    strSql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSql += ID_CLUSTER.ToString() + ",";
                    strSql += ID_NODO.ToString() + ",";
                    strSql += mi.ToString() + ",";

                    // The label is wrapped in single quotes as a text literal, and saveLabel's
                    // result is placed verbatim between them.
                    strSql += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Label) + "',";
                    // Every value after the label is inserted as unquoted ToString() text. Each
                    // field must therefore format as something the database reads as a number or
                    // boolean literal.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].activation_time.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].deactivation_time.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].AutoAlarmDelay.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.HornetGroup.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.ClusterGroup.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.enabled.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.force_deactivation.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.LampFuncTest.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.LampBattTest.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.LampRestMode.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.LampDimmer.ToString() + ",";
                    // DIMMING comes from the group's own Dimming field rather than Flags, and sits
                    // between LAMPDIMMER and PROTECTED to match the column list.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Dimming.ToString() + ",";
                    // PROTECTED is the last value, so it carries no trailing comma before the
                    // closing parenthesis added next.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[mi].Flags.Protected.ToString();

                    strSql += ")";
                    miaCmd.CommandText = strSql;
                    miaCmd.ExecuteNonQuery();



                }
                miaCmd = null;
                myDS = null;
                return true;
            }
            catch (Exception ex)
            {
                // The error text is shown to the user and false is returned. The DELETE and any
                // inserts done before the failure are not undone.
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces the node's MODULES_IAS rows with one row per CanStatusIAS.Modules entry, using
        /// the loop index as ID_MODULES_IAS.
        /// </summary>
        public static bool SaveMODULES_IAS(ref Tag_RAM_Globale RamGlobale,   int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [MODULES_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [MODULES_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }






                int b = 39;

                b = 44;
                // b is 44 when the loop starts, so Modules[0] to Modules[43] are written and that
                // array must have at least 44 entries.
                for (int mi = 0; mi < b; mi++)
                {
                    strSql = "";
                    // There are 15 columns, and the column names must match the table exactly as
                    // spelled here. Values follow in the same order.
                    strSql += "INSERT INTO [MODULES_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MODULES_IAS], [ID_CANSTATUS_IAS], [SERILANUMBER], [ADDRESS], [POSITION], [CABINET], [TIPO], [PRESENCE], [IGNORE], [CHANNEL], [TIMEOUT], [ARBITRAGGIO]) values (";
                    strSql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSql += ID_CLUSTER.ToString() + ",";
                    strSql += ID_NODO.ToString() + ",";
                    strSql += mi.ToString() + ",";
                    // ID_CANSTATUS_IAS receives ID_NODO, which is the same value SaveCANSTATUS_IAS
                    // writes as that node's ID_CANSTATUS_IAS. This ties every module row to its
                    // node's single CAN status row.
                    strSql += ID_NODO.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].SerialNumber.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Address.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Position.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Cabinet.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Tipo.ToString() + ",";

                    // Presence, Ignore and Channel are read from the module's ModuleFlag, while
                    // Timeout comes from the module itself.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].ModuleFlag.Presence.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].ModuleFlag.Ignore.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].ModuleFlag.Channel.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Timeout.ToString() + ",";

                    // The ARBITRAGGIO column takes the module's Future field, and this value
                    // closes the VALUES list.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[mi].Future.ToString() + ")";



                    // Unlike SaveGruppi_IAS, a new command is built for every row here.
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }
                miaCmd = null;
                myDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces the node's CANSTATUS_IAS data with exactly one row, so no loop is needed after
        /// the delete.
        /// </summary>
        public static bool SaveCANSTATUS_IAS(ref Tag_RAM_Globale RamGlobale,   int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [CANSTATUS_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [CANSTATUS_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }


                strSql = "";
                // There are nine columns and a single insert. Its key values are the solution,
                // cluster and node, with the node index repeated as ID_CANSTATUS_IAS.
                strSql += "INSERT INTO [CANSTATUS_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CANSTATUS_IAS], [FLAGS], [DOUBLEADDRESS], [INVALIDADDRESS], [NOTCONFIGUREADDRESS], [MISSINGMODULE]) values (";
                strSql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                strSql += ID_CLUSTER.ToString() + ",";
                strSql += ID_NODO.ToString() + ",";
                // Writing the node index as ID_CANSTATUS_IAS matches the value SaveMODULES_IAS
                // puts in its ID_CANSTATUS_IAS column.
                strSql += ID_NODO.ToString() + ",";

                // FLAGS stores only the Changed member of CanStatusIAS.Flags.
                strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Flags.Changed.ToString() + ",";

                // The four address and module fields all come from the bitfield view
                // MultiPacketCommand.ByBit.
                strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.DoubleAddress.ToString() + ",";
                strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.InvalidAddress.ToString() + ",";
                strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.notConfiguredAddress.ToString() + ",";

                strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.MissingModule.ToString() + ")";

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaCmd.ExecuteNonQuery();

                miaCmd = null;
                myDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the node's AUDIO_ZONE rows with MAX_NUM_AUDIO_ZONES rows. Each row holds a
        /// label plus, for four scenarios, a panel and a message value for each of three message
        /// kinds, giving 5 + 4 × 3 × 2 = 29 columns.
        /// </summary>
        public static bool Save_AUDIO_ZONE(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [AUDIO_ZONE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [AUDIO_ZONE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }

                // The row count comes from the MAX_NUM_AUDIO_ZONES constant rather than a literal,
                // so AudioZone must have at least that many entries.
                for (int mi = 0; mi < MAX_NUM_AUDIO_ZONES; mi++)
                {
                    strSql = "";
                    // The column list spans two strings, and the second one begins with ", " to
                    // continue it. The order runs AS1 to AS4, and within each one E, A, S, with
                    // PANEL before MSG.
                    strSql += "INSERT INTO [AUDIO_ZONE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUDIO_ZONE], [LABEL], [AS1_E_PANEL], [AS1_E_MSG], [AS1_A_PANEL], [AS1_A_MSG], [AS1_S_PANEL], [AS1_S_MSG], [AS2_E_PANEL], [AS2_E_MSG], [AS2_A_PANEL], [AS2_A_MSG], [AS2_S_PANEL], [AS2_S_MSG]";
                    strSql += ", [AS3_E_PANEL], [AS3_E_MSG], [AS3_A_PANEL], [AS3_A_MSG], [AS3_S_PANEL], [AS3_S_MSG], [AS4_E_PANEL], [AS4_E_MSG], [AS4_A_PANEL], [AS4_A_MSG], [AS4_S_PANEL], [AS4_S_MSG]) values (";

                    strSql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSql += ID_CLUSTER.ToString() + ",";
                    strSql += ID_NODO.ToString() + ",";
                    strSql += mi.ToString() + ",";
                    strSql += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].Label) + "',";

                    // ASn maps to AudioZoneScenario[n-1], and E, A and S map to
                    // EvacuationMessages, AlertMessages and StaffAlertMessages. For example,
                    // AS3_A_MSG receives AudioZoneScenario[2].AlertMessages.Message.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].EvacuationMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].EvacuationMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].AlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].AlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].StaffAlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[0].StaffAlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].EvacuationMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].EvacuationMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].AlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].AlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].StaffAlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[1].StaffAlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].EvacuationMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].EvacuationMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].AlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].AlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].StaffAlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[2].StaffAlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].EvacuationMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].EvacuationMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].AlertMessages.Panel.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].AlertMessages.Message.ToString() + ",";

                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].StaffAlertMessages.Panel.ToString() + ",";
                    // AS4's staff alert message is the 29th value and closes the VALUES list. Each
                    // AudioZoneScenario array must have at least four entries.
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[mi].AudioZoneScenario[3].StaffAlertMessages.Message.ToString() + ")";

                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();

                }

                miaCmd = null;
                myDS = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the node's SD_AUDIO_FILE rows with 40 rows. Unlike the tables above, it uses a
        /// parameterized insert so the binary BODY can be stored.
        /// </summary>
        public static bool Save_SD_AUDIO_FILE(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [SD_AUDIO_FILE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [SD_AUDIO_FILE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }



                miaCmd = new OleDbCommand();
                miaCmd.Connection = miaConn;
                for (int mi = 0; mi < 40; mi++)
                {
                    strSql = "";
                    // OleDb binds ? placeholders by position and ignores the parameter names. The
                    // AddWithValue calls below must therefore stay in the same order as the nine
                    // columns.
                    strSql = "INSERT INTO [SD_AUDIO_FILE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SD_AUDIO_FILE], [LABEL], [STARTADDRESS], [LENGTH], [TYPE], [BODY])VALUES(?,?,?,?,?,?,?,?,?)";
                    miaCmd.CommandText = strSql;
                    // The command is reused, so its parameters are cleared on every pass. Without
                    // the clear they would pile up, and the second insert would carry 18 values
                    // for nine placeholders.
                    miaCmd.Parameters.Clear();

                    miaCmd.Parameters.AddWithValue("@ID_SOLUZIONE", RamGlobale.Soluzione.ID_SOLUZIONE);
                    miaCmd.Parameters.AddWithValue("@ID_CLUSTER", ID_CLUSTER);
                    miaCmd.Parameters.AddWithValue("@ID_NODO", ID_NODO);
                    miaCmd.Parameters.AddWithValue("@ID_SD_AUDIO_FILE", mi);
                    // A null label from saveLabel is stored as an empty string instead. saveLabel
                    // is called a second time to get the value that is actually added.
                    if (saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].Label) != null)
                    {
                        miaCmd.Parameters.AddWithValue("@LABEL", saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].Label));
                    }
                    else
                    {
                        miaCmd.Parameters.AddWithValue("@LABEL", "");
                    }
                    // STARTADDRESS and LENGTH are always written as 0 here, unlike
                    // Save_AUDIO_FILE, which stores the in-memory start address and length.
                    miaCmd.Parameters.AddWithValue("@STARTADDRESS", 0);
                    miaCmd.Parameters.AddWithValue("@LENGTH", 0);
                    miaCmd.Parameters.AddWithValue("@TYPE", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].Type);
                    // A null or zero-length body is stored as a database NULL via DBNull.Value.
                    // Only a body with at least one byte is written as binary data.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].body != null  && RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].body.Length>0)
                    {
                        miaCmd.Parameters.AddWithValue("@BODY", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[mi].body);
                    }
                    else
                    {
                        miaCmd.Parameters.AddWithValue("@BODY", System.DBNull.Value);
                    }

                    miaCmd.ExecuteNonQuery();
                }


                miaCmd = null;
                myDS = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces the node's AUDIO_FILE rows with 60 rows through the same positional-parameter
        /// insert as Save_AUDIO_SECTOR's sibling Save_SD_AUDIO_FILE, with start address and length
        /// taken from memory.
        /// </summary>
        public static bool Save_AUDIO_FILE(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [AUDIO_FILE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [AUDIO_FILE]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }

                miaCmd = new OleDbCommand();
                miaCmd.Connection = miaConn;
                // The bound is fixed at 60, so AudioFile must have at least 60 entries.
                for (int mi = 0; mi < 60; mi++)
                {
                    strSql = "";
                    strSql = "INSERT INTO [AUDIO_FILE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUDIO_FILE], [LABEL], [STARTADDRESS], [LENGTH], [TYPE], [BODY])VALUES(?,?,?,?,?,?,?,?,?)";
                    miaCmd.CommandText = strSql;
                    miaCmd.Parameters.Clear();

                    miaCmd.Parameters.AddWithValue("@ID_SOLUZIONE", RamGlobale.Soluzione.ID_SOLUZIONE);
                    miaCmd.Parameters.AddWithValue("@ID_CLUSTER", ID_CLUSTER);
                    miaCmd.Parameters.AddWithValue("@ID_NODO", ID_NODO);
                    miaCmd.Parameters.AddWithValue("@ID_AUDIO_FILE", mi);
                    if (saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].Label) != null)
                    {
                        miaCmd.Parameters.AddWithValue("@LABEL", saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].Label));
                    }
                    else
                    {
                        miaCmd.Parameters.AddWithValue("@LABEL", "");
                    }
                    miaCmd.Parameters.AddWithValue("@STARTADDRESS", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].StartAddress);
                    miaCmd.Parameters.AddWithValue("@LENGTH", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].Length);
                    miaCmd.Parameters.AddWithValue("@TYPE", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].Type);
                    // This check uses the record's Length field, not body.Length. A file whose
                    // Length is 0 gets a NULL BODY even if body holds bytes.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].body != null && RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].Length>0)
                    {
                        miaCmd.Parameters.AddWithValue("@BODY", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[mi].body);
                    }
                    else
                    {
                        miaCmd.Parameters.AddWithValue("@BODY", System.DBNull.Value);
                    }

                    miaCmd.ExecuteNonQuery();
                }


                miaCmd = null;
                myDS = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the node's AUDIO_SECTOR rows with 50 rows, each holding a label and the
        /// sector's zone mask.
        /// </summary>
        public static bool Save_AUDIO_SECTOR(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdp;
            DataSet myDS = new DataSet();
            string strSql;
            bool esiste = false;

            try
            {
                strSql = "";
                strSql += "SELECT * FROM [AUDIO_SECTOR] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(strSql, miaConn);
                miaAdp = new OleDbDataAdapter(miaCmd);
                miaAdp.Fill(myDS);

                if (myDS.Tables[0].Rows.Count == 0) esiste = false; else esiste = true;

                miaCmd = null;
                miaAdp = null;

                if (esiste)
                {
                    strSql = "";
                    strSql += "DELETE * FROM [AUDIO_SECTOR] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();
                }

                // The bound is fixed at 50, so AudioSector must have at least 50 entries.
                for (int mi = 0; mi < 50; mi++)
                {
                    strSql = "";
                    strSql += "INSERT INTO [AUDIO_SECTOR] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUDIO_SECTOR], [LABEL], [AUDIO_ZONEMASK]) values (";
                    strSql += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSql += ID_CLUSTER.ToString() + ",";
                    strSql += ID_NODO.ToString() + ",";
                    strSql += mi.ToString() + ",";
                    strSql += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioSector[mi].Label) + "',";
                    // The mask byte array is stored as quoted text in BitConverter.ToString's
                    // format of hyphen-separated hex pairs, so the bytes 0x01 and 0xA0 become
                    // '01-A0'. A null mask makes BitConverter throw, which lands in the catch.
                    strSql += "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioSector[mi].AudioZoneMask) + "'";
                    strSql += ")";


                    miaCmd = new OleDbCommand(strSql, miaConn);
                    miaCmd.ExecuteNonQuery();

                }

                miaCmd = null;
                myDS = null;






                // True is returned only after all 50 sector rows are inserted.
                return true;
            }
            catch (Exception ex)
            {
                // As in the other methods, the message box reports the failure and false tells the
                // caller the node's sectors may be only partly written.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
#pragma warning restore CS0472
}
