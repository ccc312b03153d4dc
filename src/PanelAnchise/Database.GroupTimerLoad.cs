/*
 * Loads per-node configuration for one cluster node from an OLE DB database into the shared
 * RamGlobale structure, and compacts the Access data file. Each Load method builds a SELECT
 * filtered at least by solution, cluster and node. It fills a DataSet through an OleDbDataAdapter
 * on the caller's connection, and in most of them copies each returned row into the array slot
 * named by the row's own ID column, so database IDs are used directly as array indexes. Every Load
 * method reports failure the same way: the exception message is shown in a message box and false
 * is returned, and rows already copied stay in place. Compatta gets the connection string from a
 * connection opened by ApriChiudiConnessione, closes that connection, and hands the string to
 * CompactAccessDB, which replaces the data file with a compacted copy.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Copies each GROUP row of the node into Gruppi, indexed by the row's ID_GRUPPO, so a row
        /// with ID_GRUPPO 3 overwrites Gruppi[3] of LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Entries
        /// without a row keep whatever they held before, and true is returned even when no rows
        /// match. ID_SOLUZIONE only narrows the query; it does not select anything inside
        /// RamGlobale.
        /// </summary>
        public static bool LoadGruppi(
                                 ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                 int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                 OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";
                // The IDs are ints formatted with ToString and concatenated into the SQL text.
                // GROUP is bracketed because it is a reserved word in Jet SQL.
                strSQL = strSQL + "SELECT * FROM [GROUP] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                // Fill puts the result in Tables[0] of the DataSet. A query that matches nothing
                // still produces that table with zero rows, so the Count check below only skips an
                // empty loop.
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        // ID_GRUPPO must be within the bounds of Gruppi. An out-of-range value
                        // throws IndexOutOfRangeException, which the catch turns into a message
                        // box and a false result after earlier rows have already been written.
                        int iIdGruppo = Convert.ToInt32(drow["ID_GRUPPO"]);
                        // Convert.ToString turns a DBNull label into an empty string instead of
                        // throwing, unlike the numeric conversions that follow.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Label = Convert.ToString(drow["LABEL"]);
                        // The times and the delay are converted to UInt16, so a stored value above
                        // 65535 or below 0 throws OverflowException. The byte flags below likewise
                        // accept only 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].activation_time = Convert.ToUInt16(drow["ACTIVATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].deactivation_time = Convert.ToUInt16(drow["DEACTIVATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].AutoAlarmDelay = Convert.ToUInt16(drow["AUTOALARMDELAY"]);

                        // These flag columns are read without a DBNull check, so a null in any of
                        // them makes Convert.ToByte throw InvalidCastException and ends the load
                        // with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.HornetGroup = Convert.ToByte(drow["HORNETGROUP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.ClusterGroup = Convert.ToByte(drow["CLUSTERGROUP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.enabled = Convert.ToByte(drow["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.force_deactivation = Convert.ToByte(drow["FORCE_DEACTIVATION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.LampFuncTest = Convert.ToByte(drow["LAMPFUNCTEST"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.LampBattTest = Convert.ToByte(drow["LAMPBATTTEST"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.LampRestMode = Convert.ToByte(drow["LAMPRESTMODE"]);
                        // The columns from LAMPDIMMER on are checked for DBNull first. When a
                        // column is null, its field is not assigned and keeps its previous value
                        // in RamGlobale instead of being reset.
                        if (!(drow["LAMPDIMMER"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.LampDimmer = Convert.ToByte(drow["LAMPDIMMER"]);
                        if (!(drow["PROTECTED"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Flags.Protected = Convert.ToByte(drow["PROTECTED"]);

                        if (!(drow["DIMMING"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].Dimming = Convert.ToByte(drow["DIMMING"]);
                        if (!(drow["EVACSCENARIO"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].EvacScenario = Convert.ToByte(drow["EVACSCENARIO"]);
                        if (!(drow["LOGICMODE"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].LogicMode = Convert.ToByte(drow["LOGICMODE"]);
                        if (!(drow["DOORHOLDER"] == DBNull.Value)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Gruppi[iIdGruppo].DoorHolder = Convert.ToByte(drow["DOORHOLDER"]);
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                // The caller learns of the failure only from the false return. RamGlobale may then
                // hold a mix of new and old values for this node.
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Opens the data database through ApriChiudiConnessione only to obtain its connection
        /// string, then compacts the file at AnchiseGeneral.PathDataDB(). If opening reports false,
        /// nothing is done.
        /// </summary>
        public static void Compatta()
        {
            OleDbConnection miaConn = new OleDbConnection();

            if (ApriChiudiConnessione(ref miaConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                // The string is read before Close so the same connection settings can be passed as
                // the source for CompactDatabase.
                string conn = miaConn.ConnectionString;
                // The connection is closed before compacting because the original file is deleted
                // and replaced afterwards, and File.Delete fails while this process still holds
                // the file open.
                miaConn.Close();
                CompactAccessDB(conn, AnchiseGeneral.PathDataDB());
            }
        }

        /// <summary>
        /// Compacts an Access file through the JRO JetEngine COM object, which is late-bound by
        /// ProgID so no interop reference is needed at compile time. The compacted copy is written
        /// to a uniquely named temporary file beside the original and then replaces the original file.
        /// </summary>
        public static void CompactAccessDB(string connectionString, string mdwfilename) 
        {
            try
            {
                // Type.GetTypeFromProgID returns null when the JRO.JetEngine class is not
                // registered. In that case CreateInstance throws, and the catch leaves the
                // original file untouched.
                object JetEngine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                // A GUID formatted with "N" gives 32 hexadecimal digits with no hyphens. Because
                // the temporary file goes in the same directory as the original, the later Move
                // stays on one volume.
                string tempFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(mdwfilename)), Guid.NewGuid().ToString("N") + ".mdb");
                // The first argument is the source connection string. The second describes the
                // destination file, giving its provider, its path and its engine type.
                object[] paramss = new object[] { connectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFile + ";Jet OLEDB:Engine Type=5" };
                // CompactDatabase is called by name through reflection because the object is
                // late-bound. It writes the compacted data to tempFile.
                JetEngine.GetType().InvokeMember("CompactDatabase", 
                       System.Reflection.BindingFlags.InvokeMethod,
                       null, JetEngine, paramss);

                // The original is deleted only after CompactDatabase has returned, so an exception
                // during compaction leaves the original file in place.
                System.IO.File.Delete(mdwfilename);
                System.IO.File.Move(tempFile, mdwfilename);
                // ReleaseComObject drops the runtime callable wrapper's reference to the COM
                // object. This line is reached only when the delete and move both succeed.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(JetEngine);

                JetEngine = null;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Loads a single matrix row, ID_ROW, of the node. Each GROUPMATRIX record for that row
        /// supplies one cell, stored at GrupMatrix[ID_ROW].Row[ID_COLUMN]. Cells without a record
        /// keep their previous value.
        /// </summary>
        public static bool LoadGroupMatrix(
                                       ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                       int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_ROW,
                                       OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM GROUPMATRIX ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();
                strSQL = strSQL + " AND ID_ROW=" + ID_ROW.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iIdColumn = Convert.ToInt32(drow["ID_COLUMN"]);
                        // The value column is chosen from the record's own column index plus one,
                        // because the VALUE columns are numbered from 1: ID_COLUMN 0 reads VALUE1
                        // and ID_COLUMN 7 reads VALUE8. A column index with no matching VALUE
                        // column makes the DataRow indexer throw ArgumentException, which the
                        // catch reports.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupMatrix[ID_ROW].Row[iIdColumn] = Convert.ToByte(drow["VALUE" + Convert.ToString(iIdColumn + 1)]);
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Loads every matrix row of the node in one query. Each record is a whole row, placed in
        /// GrupMatrix by its ID_ROW column, with its VALUE1 to VALUE240 columns copied into Row[0]
        /// to Row[239].
        /// </summary>
        public static bool LoadGroupMatrix1(
                                    ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                    int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,int ID_ROW,
                                    OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM GROUPMATRIX ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iIdRow = Convert.ToInt32(drow["ID_ROW"]);
                        // The loop is fixed at 240 cells. Each record must therefore have columns
                        // VALUE1 through VALUE240, none of them null, and Row must hold at least
                        // 240 entries. For example, x = 0 reads VALUE1 and x = 239 reads VALUE240.
                        for (int x = 0; x < 240; x++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupMatrix[iIdRow].Row[x] = Convert.ToByte(drow["VALUE" + Convert.ToString(x + 1)]);
                        }

                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Rebuilds the node's GrupList. First each of its first 10000 entries is reset to GroupId
        /// 0 and NextGroup 65535, then the selected GROUPLIST records are written over their
        /// ID_GROUPLIST slots.
        /// </summary>
        public static bool LoadGROUPLIST(
                                  ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                  int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                  OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM GROUPLIST ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();
                // Only records that differ from the reset values are fetched. A record is skipped
                // exactly when GROUPID is 0 and NEXTGROUP is 65535, the state the reset loop below
                // already gives every entry. For example, GROUPID 0 with NEXTGROUP 12 is kept.
                strSQL = strSQL + " AND ([GROUPID] <> 0 ";
                strSQL = strSQL + " OR [GROUPLIST.NEXTGROUP] <> 65535) ";
                // Records are applied in ascending ID_GROUPLIST order. Each record writes its own
                // slot, so the order matters only when two records share an ID.
                strSQL = strSQL + " ORDER BY [ID_GROUPLIST]";

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                //Carico 0 e 65535 nelle variabili che verranno caricati nell'oggetto...
                //in questo modo prendo solo quello che e' presente a DB...
                for (int i = 0; i < 10000; i++)
                {
                    // The reset runs after Fill. A query failure therefore leaves the previous
                    // list intact, while a failure inside the row loop leaves it reset and only
                    // partly reloaded.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[i].GroupId = 0;
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[i].NextGroup = 65535;
                }


                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iId_Grouplist = Convert.ToInt32(drow["ID_GROUPLIST"]);
                        // GROUPID and NEXTGROUP are stored as UInt16, so 65535 is the largest
                        // value they can hold; values outside 0 to 65535 throw OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[iId_Grouplist].GroupId = Convert.ToUInt16(drow["GROUPID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[iId_Grouplist].NextGroup = Convert.ToUInt16(drow["NEXTGROUP"]);
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Sets GroupId for each MYGROUPLIST record of the node at MyGrupList[ID_MYGROUPLIST].
        /// Unlike LoadGROUPLIST, there is no reset first, so entries without a record keep their
        /// earlier GroupId. The entries' IN and OUT item lists are filled separately by
        /// LoadMYGROUPLIST_ITEM.
        /// </summary>
        public static bool LoadMYGROUPLIST(
                                  ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                  int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                  OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM MYGROUPLIST ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);


                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iId_MyGrouplist = Convert.ToInt32(drow["ID_MYGROUPLIST"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupList[iId_MyGrouplist].GroupId = Convert.ToUInt16(drow["GROUPID"]);
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Appends the items of one MYGROUPLIST entry, chosen by ID_MYGROUPLIST, to that entry's
        /// GroupIN or GroupOUT list according to each record's TYPEIO. Nothing here clears the
        /// lists, so afterwards they hold whatever they held before plus these records.
        /// </summary>
        public static bool LoadMYGROUPLIST_ITEM(
                                  ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                  int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MYGROUPLIST, int TYPE,
                                  OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM MYGROUPLIST_ITEM ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_MYGROUPLIST=" + ID_MYGROUPLIST.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);


                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        // The index is taken from the record, but the query already limits records
                        // to ID_MYGROUPLIST, so every record targets the same MyGrupList entry.
                        int iId_MyGrouplist = Convert.ToInt32(drow["ID_MYGROUPLIST"]);
                        // TYPEIO 1 becomes an input item and 0 becomes an output item. Any other
                        // value matches neither branch, so that record is skipped.
                        if (Convert.ToByte(drow["TYPEIO"]) == 1)
                        {
                            AnchiseGeneral.T_GroupList_IN GroupIN;
                            GroupIN = new AnchiseGeneral.T_GroupList_IN();

                            // PANEL, TIPO, MODULO, LOOP, INDICE, PROTOCOLLO and COMMONTYPE are
                            // copied the same way into the _IN and _OUT fields. The two branches
                            // differ only in the item type and the target list.
                            GroupIN.A_panel_IN = Convert.ToInt32(drow["PANEL"]);
                            GroupIN.A_tipo_IN = Convert.ToInt32(drow["TIPO"]);
                            GroupIN.Modulo_IN = Convert.ToInt32(drow["MODULO"]);
                            GroupIN.Loop_IN = Convert.ToInt32(drow["LOOP"]);
                            GroupIN.indice_IN = Convert.ToInt32(drow["INDICE"]);
                            GroupIN.protocollo_IN = Convert.ToInt32(drow["PROTOCOLLO"]);
                            GroupIN.commontype_IN = Convert.ToInt32(drow["COMMONTYPE"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupList[iId_MyGrouplist].GroupIN.Add(GroupIN);

                        }
                        else if (Convert.ToByte(drow["TYPEIO"]) == 0)
                        {
                            AnchiseGeneral.T_GroupList_OUT GroupOUT;
                            GroupOUT = new AnchiseGeneral.T_GroupList_OUT();

                            GroupOUT.A_panel_OUT = Convert.ToInt32(drow["PANEL"]);
                            GroupOUT.A_tipo_OUT = Convert.ToInt32(drow["TIPO"]);
                            GroupOUT.Modulo_OUT = Convert.ToInt32(drow["MODULO"]);
                            GroupOUT.Loop_OUT = Convert.ToInt32(drow["LOOP"]);
                            GroupOUT.indice_OUT = Convert.ToInt32(drow["INDICE"]);
                            GroupOUT.protocollo_OUT = Convert.ToInt32(drow["PROTOCOLLO"]);
                            GroupOUT.commontype_OUT = Convert.ToInt32(drow["COMMONTYPE"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupList[iId_MyGrouplist].GroupOUT.Add(GroupOUT);
                        }


                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Fills Timers[ID_TIMER] of the node from each TIMER record. A record supplies a label,
        /// two Fascia ranges of start and stop hour and minute, a Day, Month and Year byte, the
        /// DayOfWeek byte flags (including FESTIVI, NOFESTIVO and ENABLED), and start and stop
        /// action IDs. Timers with no record are left unchanged.
        /// </summary>
        public static bool LoadTimer(
                                    ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                    int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                    OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM TIMER ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iIdTimer = Convert.ToInt32(drow["ID_TIMER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Label = Convert.ToString(drow["LABEL"]);
                        // Hours and minutes are held as separate bytes, so each column must hold 0
                        // to 255. The values are copied exactly as read.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia1.OraStart = Convert.ToByte(drow["ORASTART1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia1.OraStop = Convert.ToByte(drow["ORASTOP1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia1.MinStart = Convert.ToByte(drow["MINSTART1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia1.MinStop = Convert.ToByte(drow["MINSTOP1"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia2.OraStart = Convert.ToByte(drow["ORASTART2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia2.OraStop = Convert.ToByte(drow["ORASTOP2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia2.MinStart = Convert.ToByte(drow["MINSTART2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Fascia2.MinStop = Convert.ToByte(drow["MINSTOP2"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Day = Convert.ToByte(drow["DAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Month = Convert.ToByte(drow["MONTH"]);
                        // YEAR is also narrowed to a byte, so the stored value must fit 0 to 255
                        // or Convert.ToByte throws OverflowException and the load returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].Year = Convert.ToByte(drow["YEAR"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Domenica = Convert.ToByte(drow["DOMENICA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Lunedi = Convert.ToByte(drow["LUNEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Martedi = Convert.ToByte(drow["MARTEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Mercoledi = Convert.ToByte(drow["MERCOLEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Giovedi = Convert.ToByte(drow["GIOVEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Venerdi = Convert.ToByte(drow["VENERDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Sabato = Convert.ToByte(drow["SABATO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Festivi = Convert.ToByte(drow["FESTIVI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.NoFestivo = Convert.ToByte(drow["NOFESTIVO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].DayOfWeek.Enabled = Convert.ToByte(drow["ENABLED"]);

                        // The action IDs are UInt16 and accept values from 0 to 65535.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].StartActionId = Convert.ToUInt16(drow["STARTACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[iIdTimer].StopActionId = Convert.ToUInt16(drow["STOPACTIONID"]);


                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Fills Triggers[ID_TRIGGER] of the node from each TRIGGER record. A record supplies a
        /// label, start and stop events, panel and cluster, a zone range, a point block with start
        /// and end addresses, an output block and address, and the Option bytes MODE, ACTIVATIONEVT
        /// and SIGNAL.
        /// </summary>
        public static bool LoadTrigger(
                                  ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                  int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                  OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM TRIGGER ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iIdTrig = Convert.ToInt32(drow["ID_TRIGGER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Label = Convert.ToString(drow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Event_start = Convert.ToByte(drow["EVENT_START"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Event_stop = Convert.ToByte(drow["EVENT_STOP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Panel = Convert.ToByte(drow["PANEL"]);
                        // CLUSTER is a value stored in the record. It is separate from the
                        // ID_CLUSTER parameter, which picks the LanCluster entry being filled.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Cluster = Convert.ToByte(drow["CLUSTER"]);

                        // Zone bounds are UInt16, while point addresses and the output address are
                        // bytes. So ZONA_START and ZONA_END may exceed 255, but POINT_START,
                        // POINT_END and OUT_ADDRESS may not.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Zona.Start = Convert.ToUInt16(drow["ZONA_START"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Zona.End = Convert.ToUInt16(drow["ZONA_END"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Punto.Block = Convert.ToByte(drow["POINT_BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Punto.Address.Start = Convert.ToByte(drow["POINT_START"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Punto.Address.End = Convert.ToByte(drow["POINT_END"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Uscita.block = Convert.ToByte(drow["OUT_BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Uscita.address = Convert.ToByte(drow["OUT_ADDRESS"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Option.Mode = Convert.ToByte(drow["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Option.ActivationEvt = Convert.ToByte(drow["ACTIVATIONEVT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[iIdTrig].Option.Signal = Convert.ToByte(drow["SIGNAL"]);

                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Copies each LOGGERELEMENT record of the node into Logger.Elements[ID_LOGGERELEMENT]. A
        /// record supplies event, panel, cluster, point, block and zone numbers, three labels, a
        /// 32-bit TIMEDATE value and the Control bytes RESTORED, ACKED, EMPTY and SEQUENCE. Slots
        /// without a record are left as they were.
        /// </summary>
        public static bool LoadLoggerElements(
                                  ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,
                                  int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,
                                  OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet myDataset = new DataSet();

            try
            {
                string strSQL;
                strSQL = "";

                strSQL = strSQL + "SELECT * FROM LOGGERELEMENT ";
                strSQL = strSQL + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                strSQL = strSQL + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strSQL = strSQL + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQL, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(myDataset);

                if (myDataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drow in myDataset.Tables[0].Rows)
                    {
                        int iIdLogElem = Convert.ToInt32(drow["ID_LOGGERELEMENT"]);
                        // ID_EVENT is narrowed to a byte, so an event ID above 255 throws and ends
                        // the whole load with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].EventId = Convert.ToByte(drow["ID_EVENT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Panel = Convert.ToByte(drow["PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Cluster = Convert.ToByte(drow["CLUSTER"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Point = Convert.ToUInt16(drow["POINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Block = Convert.ToByte(drow["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Zone = Convert.ToUInt16(drow["ZONA"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].PanelLabel = Convert.ToString(drow["PANEL_LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].ZoneLabel = Convert.ToString(drow["ZONE_LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].PointLabel = Convert.ToString(drow["POINT_LABEL"]);
                        // TIMEDATE is read as UInt32, so it accepts 0 to 4294967295. It is stored
                        // as a number, with no conversion to a date here.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].TimeDate = Convert.ToUInt32(drow["TIMEDATE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Control.Restored = Convert.ToByte(drow["RESTORED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Control.Acked = Convert.ToByte(drow["ACKED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Control.Empty = Convert.ToByte(drow["EMPTY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[iIdLogElem].Control.Sequence = Convert.ToByte(drow["SEQUENCE"]);
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                myDataset = null;

                return true;

            }
            catch (Exception ex)
            {
                // As in the other loaders, elements written before the failing record remain in
                // Logger.Elements.
                MessageBox.Show(ex.Message.ToString());
                return false;
            }

        }

    }
}
