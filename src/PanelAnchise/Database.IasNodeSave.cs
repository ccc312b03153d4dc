/*
 * Copies one node's configuration from the in-memory RamGlobale tree into OleDb tables, with one
 * static method per table, each taking a solution/cluster/node key and an already open connection.
 * Every method runs the same three steps: a SELECT counts the rows under the key, a DELETE clears
 * them if any exist, and then one or more INSERT statements are built by concatenating values read
 * from RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Each call is its own unit and shares no
 * state with the others. Any exception is shown in a MessageBox and reported as false. Nothing
 * runs inside a transaction, so a failure after the DELETE leaves the rows deleted and keeps
 * whatever inserts already ran.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using static PanelAnchise.AnchiseGeneral;
namespace PanelAnchise {
    partial class Database {


        /// <summary>
        /// Writes a single IFAMEVAC row for the node from IFAMEVACModulePrg, replacing any earlier
        /// rows under the same solution, cluster and node key. It returns true only after the
        /// INSERT has run; any failure along the way returns false.
        /// </summary>
        public static bool Save_IFAMEVAC(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            // The DataSet is filled only once, by the existence query, so Tables[0] below is
            // always that query's result.
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {

                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                // With solution 5, cluster 2 and node 7 the finished text reads "SELECT * FROM
                // [IFAMEVAC]  WHERE ID_SOLUZIONE=5 AND ID_CLUSTER=2 AND ID_NODO=7". The DELETE
                // below repeats the same three conditions, so it removes exactly the rows counted
                // here.
                msgSql = msgSql + "SELECT * FROM [IFAMEVAC]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                // OleDbDataAdapter.Fill opens a closed connection and closes it again afterwards,
                // but ExecuteNonQuery does not, so the caller must pass a connection that is
                // already open.
                da.Fill(DS);
                // Only the row count is used: 0 rows skips the DELETE, and 1 or more rows triggers
                // it.
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    // The "DELETE * FROM" form and the bracketed table names follow Access/Jet SQL
                    // syntax.
                    msgSql = msgSql + "DELETE * FROM [IFAMEVAC]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }


                //-------------------------------------
                msgSql = "";

                // The 25 columns listed here must stay in the same order as the 25 values appended
                // below. Adding or moving a column means changing both lists together.
                msgSql = msgSql + "INSERT INTO [IFAMEVAC] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IFAMEVAC], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [IP], [NETMASK], [GATEWAY], [TCP_PORT], [UDP_PORTRX], [UDP_PORTTX], [MONITORVOLUME], [EMERGENCYPRIORITY], ";
                msgSql = msgSql + "[ADDRESSLIST1], [ADDRESSLIST2], [ADDRESSLIST3], [ADDRESSLIST4], [MAXSTREAMPRIORITY], [ENROLLED_SERVER], [USELIST], [PREDEFEQ_A], [PREDEFEQ_B]) values (";
                // Values are appended as unquoted text, so every field from here to the end is
                // written as a bare literal, and each value must look like a number in SQL.
                msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                msgSql = msgSql + ID_CLUSTER + ",";
                msgSql = msgSql + ID_NODO + ",";
                msgSql = msgSql + ID_NODO + ","; // Solo un IFAMEVAC per nodo
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.SerialNumber.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.SLot.ToString() + ",";
                // Position has no explicit ToString, but string concatenation formats it the same
                // way.
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.Position + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.MonitorVolume.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.EmergencyPriority.ToString() + ",";
                // AddressList entries 0 to 3 fill ADDRESSLIST1 to ADDRESSLIST4. An array shorter
                // than four raises an IndexOutOfRangeException, which the catch below reports.
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[0].ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[1].ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[2].ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[3].ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList.ToString() + ",";
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA.ToString() + ",";
                // The last value closes the parenthesis instead of adding a comma, which completes
                // the VALUES list.
                msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB.ToString() + ")";
                cmd = new OleDbCommand(msgSql, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                // The caller learns of a failure only through the false result. The message box is
                // the only place the exception text appears, and it blocks until the user
                // dismisses it.
                MessageBox.Show(ee.Message);
                return false;
            }

        }



        /// <summary>
        /// Replaces the node's CUSTOMBUTTON_IAS rows with exactly ten rows, one for each
        /// DisplayIAS.Button slot from 0 to 9. The slot index is stored as ID_CUSTOMBUTTON_IAS. All
        /// ten slots are written whether or not they are marked present, so the Button array must
        /// hold at least ten entries.
        /// </summary>
        public static bool SaveCUSTOMBUTTON_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {

                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                // This query and the DELETE use the table name without brackets, unlike the INSERT
                // below.
                msgSql = msgSql + @"SELECT * FROM CUSTOMBUTTON_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM CUSTOMBUTTON_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }


                //-------------------------------------
                for (int i = 0; i < 10; i++) {
                    // Each iteration builds and runs its own INSERT. If slot 6 throws, rows 0 to 5
                    // stay written and the method returns false.
                    msgSql = "";

                    // There are 14 columns here, matched one-to-one by the 14 values appended in
                    // this loop.
                    msgSql = msgSql + "INSERT INTO [CUSTOMBUTTON_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CUSTOMBUTTON_IAS], [LABEL], [ACTIONID], [XPOS], [YPOS], [XSIZE], [YSIZE], [BITMAPNUMBER], [ENABLED], [LEVEL], [ISPRESENTE]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    msgSql = msgSql + i + ",";
                    // The label passes through saveLabel and is then wrapped in single quotes,
                    // making it the only text literal in the row.
                    msgSql = msgSql + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].Label) + "'" + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].ActionId.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].xPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].yPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].xSize.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].ySize.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].BitMapNumber.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].Flags.Enabled.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].Flags.Level.ToString() + ",";
                    // Convert.ToByte turns the boolean into 1 or 0, so ISPRESENTE receives a
                    // number rather than the text "True" or "False".
                    msgSql = msgSql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[i].isPresente).ToString();
                    msgSql = msgSql + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // The loop runs a fixed ten times, so control reaches this point only after all
                // ten inserts have succeeded.
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }


        /// <summary>
        /// Replaces the node's CUSTOMBITMAP_IAS rows with ten rows taken from DisplayIAS.Bitmap
        /// slots 0 to 9, using the same select, delete and insert sequence as the button save. No
        /// text column is written, so every value is a bare literal.
        /// </summary>
        public static bool SaveCUSTOMBITMAP_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {

                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                // The key check uses only solution, cluster and node, so all ten slot rows under
                // that key count as present.
                msgSql = msgSql + @"SELECT * FROM CUSTOMBITMAP_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM CUSTOMBITMAP_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }


                //-------------------------------------
                for (int i = 0; i < 10; i++) {
                    // The loop index becomes ID_CUSTOMBITMAP_IAS. If the database already holds
                    // row 3 under this key, an insert can conflict only when the DELETE did not
                    // run.
                    msgSql = "";

                    // There are 15 columns, matched in order by the 15 values appended below,
                    // ending with the ISPRESENTE flag.
                    msgSql = msgSql + "INSERT INTO [CUSTOMBITMAP_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CUSTOMBITMAP_IAS], [XPOS], [YPOS], [XSIZE], [YSIZE], [BMSPANEL], [BMSREGISTER], [MASK], [IDBITMAPSET], [IDBITMAPUNSET], [ENABLED], [ISPRESENTE]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    msgSql = msgSql + i + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].xPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].yPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].xSize.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].ySize.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].BmsPanel.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].BmsRegister.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].Mask.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].IdBmpSet.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].IdBmpUnset.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].Flags.Enabled.ToString() + ",";
                    // As with buttons, the present flag is written as 1 or 0 through
                    // Convert.ToByte.
                    msgSql = msgSql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[i].isPresente).ToString();
                    msgSql = msgSql + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }


        /// <summary>
        /// Replaces the node's CUSTOMLABEL_IAS rows with ten rows from DisplayIAS.Label slots 0 to
        /// 9. The label text is quoted, while colour, font and enabled state come from each entry's
        /// Color and Stile fields.
        /// </summary>
        public static bool SaveCUSTOMLABEL_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {

                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                msgSql = msgSql + @"SELECT * FROM CUSTOMLABEL_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM CUSTOMLABEL_IAS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }


                //-------------------------------------
                for (int i = 0; i < 10; i++) {
                    // Each label slot produces one INSERT, and the slot index i is stored as
                    // ID_CUSTOMLABEL_IAS.
                    msgSql = "";

                    // There are 11 columns, matched by the 11 values appended in this iteration.
                    msgSql = msgSql + "INSERT INTO [CUSTOMLABEL_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CUSTOMLABEL_IAS], [LABEL], [XPOS], [YPOS], [COLOR], [FONT], [ENABLED], [ISPRESENTE]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    msgSql = msgSql + i + ",";
                    // saveLabel's result is placed between single quotes as the LABEL value.
                    msgSql = msgSql + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].Label) + "'" + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].xPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].yPos.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].Color.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].Stile.Font.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].Stile.Enabled.ToString() + ",";
                    // ISPRESENTE is stored as 1 for true and 0 for false.
                    msgSql = msgSql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[i].isPresente).ToString();
                    msgSql = msgSql + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }


        /// <summary>
        /// Replaces the node's NODECFG rows with 48 rows, one for each NodeCfg entry from 0 to 47,
        /// using the entry index as ID_NODECFG. NodeCfg must therefore hold at least 48 entries, or
        /// the loop stops with an exception partway through.
        /// </summary>
        public static bool Save_NODECFG(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {
                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                // The existence check and DELETE use the node key only, so all 48 rows are cleared
                // together before rewriting.
                msgSql = msgSql + "SELECT * FROM [NODECFG]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM [NODECFG]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                //-------------------------------------
                for (int i = 0; i < 48; i++) {
                    // For i = 12 the row gets ID_NODECFG 12 and the six fields of NodeCfg[12].
                    msgSql = "";

                    // The column names are used as they stand in the table, and the 10 of them
                    // line up with the 10 values appended below.
                    msgSql = msgSql + "INSERT INTO [NODECFG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_NODECFG], [HASIDANET], [HASHORNET], [HASFPMCPU], [HASFPAM], [ISGETEWAY], [PRESENCE]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    msgSql = msgSql + i + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].HasIdanet.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].HasHornet.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].HasFPMCPU.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].HasFPAM.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].IsGateway.ToString() + ",";
                    // Presence is the last value and closes the VALUES list.
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NodeCfg[i].Presence.ToString() + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // Reached only after all 48 inserts have run.
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }

        /// <summary>
        /// Replaces the node's IFAMIDANET row, but inserts a new one only when the module's
        /// Enrolled flag equals 1. Any existing row is deleted either way, so saving a node whose
        /// module is not enrolled leaves no IFAMIDANET row for it and still returns true.
        /// </summary>
        public static bool Save_IFAMIDANET(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {
                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                // The key has three parts, so each node keeps at most the single row inserted
                // below.
                msgSql = msgSql + "SELECT * FROM [IFAMIDANET]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;

                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM [IFAMIDANET]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                //-------------------------------------

                // Carico solo se enrolled uguale a 1
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    // This branch is skipped for any Enrolled value other than 1, including 0.
                    msgSql = "";

                    // There are 11 columns, matched by the 11 values appended below. PANELCONFIG
                    // is the only text value.
                    msgSql = msgSql + "INSERT INTO [IFAMIDANET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IFAMIDANET], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [ETHERNETSEED], [ADDRESS], [PANELCONFIG]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    // Because msgSql is a string, the + operators join left to right as text, so
                    // this appends "1," and writes a fixed ID_IFAMIDANET of 1.
                    msgSql = msgSql + 1 + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.SerialNumber.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.SLot.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.Position.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.EthernetSpeed.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.Address.ToString() + ",";
                    // BitConverter.ToString writes the byte array as hexadecimal pairs joined by
                    // hyphens: bytes 0x0A and 0xFF become "0A-FF", and an empty array becomes an
                    // empty string. A null PanelConfig throws ArgumentNullException, which lands
                    // in the catch after the old row has been deleted.
                    msgSql = msgSql + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMIDANETModulePrg.PanelConfig) + "'";
                    msgSql = msgSql + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                // Reached on both the enrolled and non-enrolled paths, so the return value does
                // not tell whether a row was inserted.
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }



        /// <summary>
        /// Replaces the riser rows of one IFAMFFT module, chosen by ID_IFAMFFT within the node's
        /// IFAMFFTModulePrg array. It writes one row for each entry in that module's RiserPanelPrg.
        /// </summary>
        public static bool Save_RISE_IFAMFFT(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int ID_IFAMFFT) {
            OleDbCommand cmd;
            OleDbDataAdapter da;
            System.Data.DataSet DS = new System.Data.DataSet();
            string msgSql;
            bool isPresente = false;
            try {
                //-------------------------------------
                // Controllo se è presente quella soluzione...
                msgSql = "";
                msgSql = msgSql + "SELECT * FROM [RISE_IFAMFFT]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                // Adding ID_IFAMFFT to the key means this query and the DELETE touch only this
                // module's rows. Rows of other IFAMFFT modules on the same node are left as they
                // are.
                msgSql = msgSql + " AND ID_IFAMFFT=" + ID_IFAMFFT;

                cmd = new OleDbCommand(msgSql, miaConn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(DS);
                if (DS.Tables[0].Rows.Count == 0) isPresente = false; else isPresente = true;
                cmd = null; da = null;
                //--------------------------------------
                // se è presente cancello tutto per ricopiare...

                if (isPresente == true) {
                    msgSql = "";
                    msgSql = msgSql + "DELETE * FROM [RISE_IFAMFFT]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE;
                    msgSql = msgSql + " AND ID_CLUSTER=" + ID_CLUSTER;
                    msgSql = msgSql + " AND ID_NODO=" + ID_NODO;
                    msgSql = msgSql + " AND ID_IFAMFFT=" + ID_IFAMFFT;
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }
                //-------------------------------------


                for (int i = 0; i < RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].RiserPanelPrg.Length; i++) {
                    // The row count follows RiserPanelPrg.Length, but each iteration also reads
                    // BoardParams.RiserPrg[i]. RiserPrg must therefore be at least as long, or the
                    // loop throws on the first missing index.
                    msgSql = "";

                    // The column list puts ID_RISE_IFAMFFT before ID_IFAMFFT, so the riser index i
                    // is appended before the module number.
                    msgSql = msgSql + "INSERT INTO [RISE_IFAMFFT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_RISE_IFAMFFT], [ID_IFAMFFT], [LABEL], [ENROLLED], [OPENTHRESHOLD], [OFFHOOKTHRESHOLD], [LOOPWIRED], [UNUSED]) values (";
                    msgSql = msgSql + RamGlobale.Soluzione.ID_SOLUZIONE + ",";
                    msgSql = msgSql + ID_CLUSTER + ",";
                    msgSql = msgSql + ID_NODO + ",";
                    msgSql = msgSql + i + ",";
                    msgSql = msgSql + ID_IFAMFFT + ",";
                    // The label comes from RiserPanelPrg and the thresholds from
                    // BoardParams.RiserPrg, and both are read at the same index i.
                    msgSql = msgSql + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].RiserPanelPrg[i].Label) + "'" + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].RiserPanelPrg[i].Flags.Enrolled.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].BoardParams.RiserPrg[i].OpenThreshold.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].BoardParams.RiserPrg[i].OffHookThreshold.ToString() + ",";
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].BoardParams.RiserPrg[i].LoopWired.ToString() + ",";
                    // The unused field is still written, as the eleventh value that closes the
                    // list.
                    msgSql = msgSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[ID_IFAMFFT].BoardParams.RiserPrg[i].unused.ToString() + ")";
                    cmd = new OleDbCommand(msgSql, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // With an empty RiserPanelPrg the loop does not run, so the old rows are deleted,
                // nothing is inserted, and the method still returns true.
                cmd = null;
                DS = null;
                return true;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return false;
            }

        }

    }


}
