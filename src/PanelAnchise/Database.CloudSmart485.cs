/*
 * Moves two blocks of per-node panel programming between the in-memory RamGlobale tree and an OLE
 * DB database: the SMART485IN group masks under a node's CCCom, and the node's CLOUD parameters.
 * Each Save method reads the node's data from RamGlobale, deletes any rows already stored for the
 * same solution, cluster and node, then inserts fresh rows. Each Load method selects those rows
 * and writes the values back into the same nested fields. Byte arrays are stored as dash-separated
 * text built by BufferToString and parsed back by StringToBuffer with fixed lengths. Every method
 * catches any exception, shows its message and returns false; otherwise it returns true.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        
        /// <summary>
        /// Rewrites the SMART485IN rows for one node by deleting and then inserting, one row per
        /// element of Smart485InGroups. Each row stores its array index as ID_SMART485IN so
        /// LoadCCCOM_SMART485IN can put it back at the same index. The solution key comes from
        /// RamGlobale.Soluzione rather than from a parameter, unlike in the load method. ID_CLUSTER
        /// and ID_NODO must be valid indexes into LanCluster and Nodo; otherwise the exception is
        /// caught and false is returned.
        /// </summary>
        public static bool SaveCCCOM_SMART485IN(ref Tag_RAM_Globale RamGlobale,
                                            int ID_CLUSTER,
                                            int ID_NODO,
                                OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strq;
            // mod records whether rows for this node already exist; its only use is to decide
            // whether the DELETE runs.
            bool mod = false;

            try
            {
                //------------------
                // E' un NEW o UPDATE
                //------------------
                strq = "";
                // The key values are integers turned into text and placed straight into the SQL.
                // This WHERE clause must stay identical to the one in the DELETE below and to the
                // one in the load method, so that all three address the same rows.
                strq = strq + "SELECT * FROM SMART485IN " +
                              " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                              " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                              " AND ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strq, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);
                // Any row count above zero counts as an existing record, even several rows from an
                // earlier save; the DELETE then removes all of them at once.
                if (ds.Tables[0].Rows.Count == 0) mod = false;
                else mod = true;
                cmd = null;
                adapter = null;

                // se è una modifica cancella
                if (mod)
                {
                    strq = "";
                    strq = strq + "DELETE * FROM SMART485IN " +
                                  " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                  " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                  " AND ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(strq, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // insert 
                for (int x = 0; x < RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups.Length; x++)
                {
                    strq = "";
                    // The column list fixes the order in which the values below must be appended:
                    // the three keys, the index, then ten group fields. A new column needs its
                    // value added at the matching position, or the insert fails.
                    strq = strq + $@"INSERT INTO [SMART485IN] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SMART485IN],
                    [SILENCEINGROUPS], [OFFDIALERINGROUPS], [RESETINGROUPS], [TESTDIALERINGROUPS], [EXTINGUISHMENTOUTGROUPS], [SILENCEOUTGROUPS], [OFFDIALEROUTGROUPS], [DIALERONOUTGROUPS], [FAULTOUTGROUPS], [RESETOUTGROUPS]) values (";
                    strq = strq + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strq = strq + ID_CLUSTER.ToString() + ",";
                    strq = strq + ID_NODO.ToString() + ",";
                    // x is the position in Smart485InGroups; for an array of length 3 the rows get
                    // ID_SMART485IN 0, 1 and 2.
                    strq = strq + x.ToString() + ",";
                    // Each group field is appended as its numeric text followed by a comma; the
                    // load side reads these same columns back with Convert.ToUInt16.
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].SilenceInGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].OffDIalerInGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ResetInGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].TestDialerInGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ExtinguishmentOutGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].SilenceOutGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].OffDialerOutGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].DialerOnOutGroups.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].FaultOutGroups.ToString() + ",";
                    // The last value has no trailing comma because the closing parenthesis follows
                    // it.
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ResetOutGroups.ToString() ;
                    strq = strq + ")";
                    // Each row is its own statement. If the insert for row x fails, the earlier
                    // rows stay inserted, the old rows are already deleted, and the method returns
                    // false.
                    cmd = new OleDbCommand(strq, miaConn);
                    cmd.ExecuteNonQuery();
                    cmd = null;

                }

                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                // All errors end here: failures in the SELECT, DELETE or INSERT, and any index
                // outside LanCluster, Nodo or the group array. The user sees only the message text
                // and the caller gets false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills Smart485InGroups for one node from the SMART485IN rows that match the given
        /// solution, cluster and node. Groups with no row keep their current values, so loading
        /// over existing data overwrites only the indexes present in the table.
        /// </summary>
        public static bool LoadCCCOM_SMART485IN(ref Tag_RAM_Globale RamGlobale,
                                            int ID_SOLUZIONE,
                                            int ID_CLUSTER,
                                            int ID_NODO,
                                           OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            try
            {
                string strq = "";
                strq = strq + "SELECT * FROM SMART485IN " +
                               " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                               " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                               " AND ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strq, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);
                // With no rows the method still returns true and leaves RamGlobale untouched.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        // The stored index selects the array slot. A value at or beyond the array
                        // length throws; the exception is caught and the method returns false
                        // after any earlier rows have already been copied.
                        int x = Convert.ToInt32(dr["ID_SMART485IN"]);
                        // Convert.ToUInt16 throws on values outside 0 to 65535 and on a null
                        // database value, so each column must hold a value in that range.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].SilenceInGroups = Convert.ToUInt16(dr["SILENCEINGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].OffDIalerInGroups = Convert.ToUInt16(dr["OFFDIALERINGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ResetInGroups = Convert.ToUInt16(dr["RESETINGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].TestDialerInGroups = Convert.ToUInt16(dr["TESTDIALERINGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ExtinguishmentOutGroups = Convert.ToUInt16(dr["EXTINGUISHMENTOUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].SilenceOutGroups = Convert.ToUInt16(dr["SILENCEOUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].OffDialerOutGroups = Convert.ToUInt16(dr["OFFDIALEROUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].DialerOnOutGroups = Convert.ToUInt16(dr["DIALERONOUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].FaultOutGroups = Convert.ToUInt16(dr["FAULTOUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[x].ResetOutGroups = Convert.ToUInt16(dr["RESETOUTGROUPS"]);
                    }
                }
                cmd = null;
                adapter = null;

                cmd = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }



        /// <summary>
        /// Turns a byte array into a quoted SQL text literal. ConvertAny2Any converts each byte's
        /// decimal text from base 10 to base 16, and the pieces are joined with dashes, so three
        /// bytes give the form 'p1-p2-p3'. The single quotes act as SQL string delimiters, so the
        /// stored value is just the dash-separated pieces that StringToBuffer later splits.
        /// </summary>
        public static string BufferToString(byte[] buffer)
        {
            string tmpStr;
            tmpStr = "'";
            foreach (byte b in buffer)
            {
                string st = AnchiseFunction.ConvertAny2Any(b.ToString(), 10, 16);
                tmpStr = tmpStr + st + "-";
            }
            // Every piece is followed by a dash, so the final character is removed to drop the
            // dash after the last byte before the closing quote is added.
            tmpStr = tmpStr.Substring(0, tmpStr.Length - 1);
            tmpStr = tmpStr + "'";
            return tmpStr;
        }


        /// <summary>
        /// Rewrites the single CLOUD row for one node by deleting and then inserting. The node's
        /// MODELLO decides where the values come from: PRAESIDIA and PRAESIDIA-ULTRA use
        /// CloudParametersPrg, and every other model uses CloudParametersPrgCOMPACT. Columns that
        /// one layout lacks are filled with placeholders, so both layouts share one table.
        /// </summary>
        public static bool SaveCLOUD(ref Tag_RAM_Globale RamGlobale,
                                           int ID_CLUSTER,
                                           int ID_NODO,
                                OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strq;
            bool mod = false;

            try
            {
                //------------------
                // E' un NEW o UPDATE
                //------------------
                strq = "";
                strq = strq + "SELECT * FROM CLOUD " + 
                              " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                              " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                              " AND ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strq, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);
                // As in the SMART485IN save, finding any existing rows for the key leads to
                // deleting all of them before the insert.
                if (ds.Tables[0].Rows.Count == 0) mod = false;
                else mod = true;
                cmd = null;
                adapter = null;

                // se è una modifica cancella
                if (mod)
                {
                    strq = "";
                    strq = strq + "DELETE * FROM CLOUD " +
                                  " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                  " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                  " AND ID_NODO=" + ID_NODO.ToString();
                    cmd = new OleDbCommand(strq, miaConn);
                    cmd.ExecuteNonQuery();
                }

                // insert 
                 strq = "";
                    // The values appended below must follow this column order exactly. Both
                    // branches of the model test supply fifteen values after ID_CLOUD, which
                    // matches the nineteen columns listed.
                    strq = strq + $@"INSERT INTO [CLOUD] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO],
                    [ID_CLOUD], [AES_KEY], [ENROLLED], [ETHERNET], [SIM], [GETTIME], [IFMLANENABLED], [IFMDIALENABLED], [TIMEZONE], [EVENTMASK], [SOFTWAREDATA], [FAILUREDELAY], [KEEPALIVETIMEOUT], [TIMEAREA],[TIMEREGION],[BACKUPPORT]) values (";
                    strq = strq + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strq = strq + ID_CLUSTER.ToString() + ",";
                    strq = strq + ID_NODO.ToString() + ",";
                    // ID_CLOUD receives the node index again, so it equals ID_NODO in every row
                    // written here.
                    strq = strq + ID_NODO.ToString() + ",";
                    // The model is compared as an exact string; any other value, including the
                    // same name in a different case, takes the COMPACT branch.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // Non esiste l'AES_KEY per PRAESIDIA
                    strq = strq + "''," ;
                    // These three zeros fill ENROLLED, ETHERNET and SIM, which the PRAESIDIA
                    // layout does not carry; LoadCLOUD does not read them back for these models.
                    strq = strq + "0," ;
                    strq = strq + "0," ;
                    strq = strq + "0," ;
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.GetTime.ToString()+ "," ;
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.IFMLanEnabled.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.IFMDialEnabled.ToString() + ",";
                    // TimeZone, EvtToCloud and SoftwareData go in as quoted dash-separated text.
                    // LoadCLOUD expects 32, 32 and 200 pieces respectively, so a shorter array
                    // saved here cannot be loaded back.
                    strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.TimeZone) + ",";
                    strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.EvtToCloud) + ",";
                    strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.SoftwareData) + ",";
                    // FaultSocketTimeout is stored in the FAILUREDELAY column, and LoadCLOUD reads
                    // that column back into the same field for these models.
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.FaultSocketTimeout.ToString() + ",";
                    strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.KeepAliveTimeout.ToString() + ",";
                    // These three zeros fill TIMEAREA, TIMEREGION and BACKUPPORT. The last one has
                    // no comma because the closing parenthesis is appended after the branch.
                    strq = strq + "0," ;
                    strq = strq + "0,";
                    strq = strq + "0";

                }
                    // Per idNode - remote o Compact 
                    else
                    {
                        // The key is written as the same dash-separated text as the other buffers
                        // and is parsed back with a length of 16.
                        strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.AES_Key) + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.Enrolled.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.Ethernet.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.SIM.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.GetTime.ToString() + ",";
                        // IFMLANENABLED and IFMDIALENABLED are written as zero for these models
                        // and are not read back in this branch of LoadCLOUD.
                        strq = strq + "0," ;
                        strq = strq + "0," ;
                        strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeZone) + ",";
                        strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.EvtToCloud) + ",";
                        strq = strq + BufferToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.SoftwareData)+ ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.FailureDelay.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.KeepAliveTimeout.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeArea.ToString() + ",";
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeRegion.ToString() + ",";
                        // BackupPorts goes into the BACKUPPORT column and is the last value, so it
                        // has no trailing comma.
                        strq = strq + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.BackupPorts.ToString();
                    }

                // Closes the values list for whichever branch ran. The statement then runs once,
                // giving one CLOUD row per node.
                strq = strq + ")";
                    cmd = new OleDbCommand(strq, miaConn);
                    cmd.ExecuteNonQuery();
                    cmd = null;

                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses the dash-separated text made by BufferToString into exactly len bytes. Each piece
        /// goes through ConvertAny2Any from base 16 back to base 10 and then becomes a byte.
        /// </summary>
        public static byte[] StringToBuffer(string val, int len)
        {
            byte[] result = new byte[len];
            string[] tmp;
            tmp = val.Split('-');
            // Only the first len pieces are used, and extra pieces are ignored; with len 32 and a
            // stored text of 40 pieces, the last 8 are dropped. Fewer pieces than len throw
            // IndexOutOfRangeException, and a piece above 255 makes Convert.ToByte throw.
            for (int x = 0; x < len; x++)
            {
                byte bt = Convert.ToByte(AnchiseFunction.ConvertAny2Any(tmp[x].ToString(), 16, 10));
                result[x] = bt;
            }
            return result;
        }

        /// <summary>
        /// Copies the CLOUD row for one node into RamGlobale, choosing the target structure by the
        /// node's MODELLO just as SaveCLOUD does. MODELLO must therefore already be set in
        /// RamGlobale before this runs. With several rows, each overwrites the previous one, so the
        /// last row returned wins; with no rows, nothing changes and true is returned.
        /// </summary>
        public static bool LoadCLOUD(ref Tag_RAM_Globale RamGlobale,
                                    int ID_SOLUZIONE,
                                    int ID_CLUSTER,
                                    int ID_NODO,
                                    OleDbConnection miaConn)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            try
            {
                string strq = "";
                strq = strq + "SELECT * FROM CLOUD " +
                               " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                               " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                               " AND ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(strq, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {

                        // The same two model names as in SaveCLOUD select CloudParametersPrg, and
                        // the placeholder columns written for this layout are not read.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.GetTime = Convert.ToByte(dr["GETTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.IFMDialEnabled = Convert.ToByte(dr["IFMDIALENABLED"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.Flags.IFMLanEnabled = Convert.ToByte(dr["IFMLANENABLED"]);
                            // For these models FAILUREDELAY holds FaultSocketTimeout, matching
                            // what SaveCLOUD wrote.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.FaultSocketTimeout = Convert.ToUInt16(dr["FAILUREDELAY"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.KeepAliveTimeout = Convert.ToByte(dr["KEEPALIVETIMEOUT"]);
                            // Each call replaces the array with a new one of exactly the given
                            // length. A stored text with fewer pieces throws, and the method
                            // returns false with the fields before it already assigned.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.TimeZone = StringToBuffer(dr["TIMEZONE"].ToString(), 32);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.EvtToCloud = StringToBuffer(dr["EVENTMASK"].ToString(), 32);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrg.SoftwareData = StringToBuffer(dr["SOFTWAREDATA"].ToString(), 200);
                        }
                        else
                        {
                            // The AES key is parsed with a length of 16; IFMLANENABLED and
                            // IFMDIALENABLED are not read for these models.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.AES_Key = StringToBuffer(dr["AES_KEY"].ToString(), 16);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.GetTime = Convert.ToByte(dr["GETTIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.Ethernet = Convert.ToByte(dr["ETHERNET"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.SIM = Convert.ToByte(dr["SIM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.Flags.BackupPorts = Convert.ToByte(dr["BACKUPPORT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.FailureDelay = Convert.ToUInt16(dr["FAILUREDELAY"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.KeepAliveTimeout = Convert.ToByte(dr["KEEPALIVETIMEOUT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeZone = StringToBuffer(dr["TIMEZONE"].ToString(), 32);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.EvtToCloud = StringToBuffer(dr["EVENTMASK"].ToString(), 32);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.SoftwareData = StringToBuffer(dr["SOFTWAREDATA"].ToString(), 200);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeArea = Convert.ToByte(dr["TIMEAREA"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CloudParametersPrgCOMPACT.TimeRegion = Convert.ToByte(dr["TIMEREGION"]);
                        }
                    }
                }
                cmd = null;
                adapter = null;

                cmd = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                // Any conversion, parsing or index error ends here, and fields assigned before the
                // failure keep their new values.
                MessageBox.Show(ex.Message);
                return false;
            }

        }


    }
}
