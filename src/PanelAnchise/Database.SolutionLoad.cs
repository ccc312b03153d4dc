/*
 * Reads a saved configuration out of an OLE DB database, keyed by solution, cluster, node and
 * related IDs. Each method builds a SELECT by appending integer keys to the WHERE clause and fills
 * a DataSet through an OleDbDataAdapter on the caller's connection. The *DS methods hand that
 * DataSet back, while the others copy the row columns into the slot of the shared Tag_RAM_Globale
 * that their ID arguments index. Any exception is shown in a MessageBox and turned into false or
 * null instead of being rethrown. The methods do not call one another, so the caller decides the
 * load order.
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
        /// Copies the SOLUZIONI row for ID_SOLUZIONE into RamGlobale.Soluzione. RamGlobale is
        /// passed by ref so the assignments reach the caller's variable. Returns true even when no
        /// row matches, in which case Soluzione is left exactly as it was.
        /// </summary>
        public static bool LoadSoluzione(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM SOLUZIONI ";
                // The integer is appended as text, so ID_SOLUZIONE 7 produces "SELECT * FROM
                // SOLUZIONI  WHERE ID_SOLUZIONE=7"; the doubled space is harmless to the parser.
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                
                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                // Fill opens miaConn if it is closed and closes it again afterwards, so the caller
                // may pass the connection in either state; the result set lands in ds.Tables[0].
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Every matching row writes the same Soluzione fields, so if the key were
                    // duplicated the last row read would win.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        RamGlobale.Soluzione.ID_SOLUZIONE = Convert.ToInt32(dr["ID_SOLUZIONE"]);
                        // Convert.ToString turns a DBNull column into an empty string, so null
                        // text columns clear the field rather than failing.
                        RamGlobale.Soluzione.NUM_SOLUZIONE = Convert.ToString(dr["NUM_SOLUZIONE"]);
                        RamGlobale.Soluzione.DESCRIZIONE = Convert.ToString(dr["DESCRIZIONE"]);
                        RamGlobale.Soluzione.BRAND = Convert.ToString(dr["BRAND"]);
                        RamGlobale.Soluzione.EMAIL = Convert.ToString(dr["EMAIL"]);
                        RamGlobale.Soluzione.TELEFONO1 = Convert.ToString(dr["TELEFONO1"]);
                        RamGlobale.Soluzione.TELEFONO2 = Convert.ToString(dr["TELEFONO2"]);
                        RamGlobale.Soluzione.INDIRIZZO = Convert.ToString(dr["INDIRIZZO"]);
                        RamGlobale.Soluzione.NOTE = Convert.ToString(dr["NOTE"]);
                        // Unlike the text columns, a DBNull here makes Convert.ToInt32 throw; the
                        // catch then returns false with the fields above already overwritten.
                        RamGlobale.Soluzione.ManualNetwork = Convert.ToInt32(dr["MANUALNETWORK"]);
                        // IAS and NOME_FILE are only assigned when not null, so a null column
                        // keeps whatever value Soluzione already held; IAS must fit 0–255 or
                        // ToByte throws.
                        if (dr["IAS"] != DBNull.Value) RamGlobale.Soluzione.IAS = Convert.ToByte(dr["IAS"]);
                        if (dr["NOME_FILE"] != DBNull.Value) RamGlobale.Soluzione.NOME_FILE = Convert.ToString(dr["NOME_FILE"]);
                    }
                }                
                
                // These assignments only drop local references; nothing is disposed and miaConn is
                // not touched.
                cb = null;
                da = null;
                cb = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                // The method name is glued to the exception text with no separator to show which
                // loader failed.
                MessageBox.Show("LoadSoluzione" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the CLUSTER rows of the solution as a DataSet in Tables[0] without touching
        /// RamGlobale; on error it shows the message and returns null, so callers must check for
        /// null before reading Tables.
        /// </summary>
        public static DataSet LoadClusterDS(int ID_SOLUZIONE, int ID_CLUSTER, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM CLUSTER ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;

                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                // An empty result still yields a DataSet with one table of zero rows, which is
                // distinct from the null failure return.
                da.Fill(ds);
                cb = null;
                da = null;
                cb = null;

                return ds;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the PANELPRG rows matching both the solution and the cluster key as a raw
        /// DataSet, or null after showing the error message.
        /// </summary>
        public static DataSet LoadPanelDS(int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM PANELPRG ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                // Each added condition is joined with AND, so a row must match every key to be
                // returned.
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;


                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                cb = null;
                da = null;
                cb = null;

                return ds;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns LOOPMODULE rows narrowed by solution, cluster and node; null signals a failure
        /// already reported to the user.
        /// </summary>
        public static DataSet LoadLoopModuleDS(int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM LOOPMODULE ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;


                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                cb = null;
                da = null;
                cb = null;

                return ds;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns LOOP rows for one loop module of one node, narrowed by four keys; null on
        /// failure.
        /// </summary>
        public static DataSet LoadLoopDS(int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                // LOOP is used unquoted as the table name, so the query depends on the provider
                // accepting it as an identifier.
                ss = ss + "SELECT * FROM LOOP ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;
                ss = ss + " AND ID_LOOPMODULE=" + ID_LOOPMODULE;


                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                cb = null;
                da = null;
                cb = null;

                return ds;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns COMMONLINE rows narrowed by solution, cluster, node, module, loop and line type;
        /// null on failure after the message box.
        /// </summary>
        public static DataSet LoadCommonLineSDS(int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM COMMONLINE ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;
                // The ID_MODULE argument is matched against the column named ID_MODULO.
                ss = ss + " AND ID_MODULO=" + ID_MODULE;
                ss = ss + " AND ID_LOOP=" + ID_LOOP;
                ss = ss + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE;


                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                cb = null;
                da = null;
                cb = null;

                return ds;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Fills RamGlobale.LanCluster[ID_CLUSTER] from the CLUSTER row with the same key.
        /// ID_CLUSTER is both the filter and the array index, so LanCluster must already exist and
        /// be large enough; otherwise the indexing throws, the catch shows it and false is
        /// returned.
        /// </summary>
        public static bool LoadCluster(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM CLUSTER ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;

                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Convert.ToBoolean accepts a numeric column (non-zero is true) or the
                        // text "True"/"False"; a DBNull here throws and aborts the load.
                        RamGlobale.LanCluster[ID_CLUSTER].IsPresente = Convert.ToBoolean(dr["IS_PRESENTE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Label = Convert.ToString(dr["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].IsRepeater = Convert.ToBoolean(dr["ISREPEATER"]);
                        // The two channel indexes go through ToByte, so stored values outside
                        // 0–255 raise OverflowException and the method returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].indexCanaleNodo = Convert.ToByte(dr["INDEXCANALENODO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].indexCanaleNodoIAS = Convert.ToByte(dr["INDEXCANALENODOIAS"]);
                    }
                }
                cb = null;
                da = null;
                cb = null;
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
        /// Fills LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO] from NETWORKPRG; both nested arrays
        /// must already be allocated and cover the indexes, and a missing row leaves the entry
        /// unchanged while still returning true.
        /// </summary>
        public static bool LoadNetworkPrg(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM NETWORKPRG ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;

                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyNetMask = Convert.ToInt32(dr["MYNETMASK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyGateway = Convert.ToInt32(dr["MYGATEWAY"]);
                        // The IP, netmask and gateway are each held as a single Int32 column
                        // rather than as dotted text.
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyIP = Convert.ToInt32(dr["MYIP"]);
                        // The port must lie in 0–65535 for ToUInt16, otherwise the conversion
                        // throws and the catch reports it.
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyPort = Convert.ToUInt16(dr["MYPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].Stato = Convert.ToByte(dr["STATO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyCluster = Convert.ToByte(dr["MYCLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].HornetGateway = Convert.ToByte(dr["HORNETGATEWAY"]);
                    }
                }
                cb = null;
                da = null;
                cb = null;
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
        /// Loads the CLUSTERPRG rows of one node. Unlike the other loaders, each row picks its own
        /// target slot from its ID_CLUSTERPRG column, so several rows fill different ClusterPrg
        /// entries instead of overwriting one.
        /// </summary>
        public static bool LoadClusterPrg(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM CLUSTERPRG ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;
                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The slot index comes from the data, so an ID_CLUSTERPRG outside the
                        // ClusterPrg array bounds throws and stops the loop, leaving earlier rows
                        // already stored.
                        int index_clusterprg = Convert.ToInt32(dr["ID_CLUSTERPRG"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].IP = Convert.ToInt32(dr["IP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].Label = Convert.ToString(dr["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].Port = Convert.ToUInt16(dr["PORT"]);
                        // PANELS is read as text and cut into five 8-character pieces, piece i
                        // starting at i*8 (i = 2 covers characters 16–23); each piece goes through
                        // AnchiseFunction.ConvertAny2Any with 2 and 10 and the result is parsed
                        // into a byte. A PANELS value shorter than 40 characters makes Substring
                        // throw, and the method returns false.
                        for (int i = 0; i < 5; i++) RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].Panels[i] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(Convert.ToString(dr["PANELS"]).Substring(i * 8,8), 2, 10));
                        // RepeaterOf.Cluster and RepeaterOf.Panels come from two separate byte
                        // columns of the same row.
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].RepeaterOf.Cluster = Convert.ToByte(dr["REPEATEROFCLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[index_clusterprg].RepeaterOf.Panels = Convert.ToByte(dr["REPEATEROFPANEL"]);
                    }
                }
                cb = null;
                da = null;
                cb = null;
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
        /// Loads the CANALENODO row of one node for one channel kind. IAS_CANALE is both part of
        /// the filter and the selector of the destination: 0 writes CanaleNodo[ID_NODO], 1 writes
        /// CanaleNodoIAS[ID_NODO]. Any other value still runs the query but stores nothing, and the
        /// method returns true.
        /// </summary>
        public static bool LoadCANALE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, byte IAS_CANALE)
        {
            OleDbCommand cb;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string ss;
                ss = "";
                ss = ss + "SELECT * FROM CANALENODO ";
                ss = ss + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE;
                ss = ss + " AND ID_CLUSTER=" + ID_CLUSTER;
                ss = ss + " AND ID_NODO=" + ID_NODO;
                // Filtering on IAS_CANALE keeps the two channel kinds of the same node in separate
                // rows, so loading one never overwrites the other.
                ss = ss + " AND IAS_CANALE=" + IAS_CANALE;
                cb = new OleDbCommand(ss, miaConn);
                da = new OleDbDataAdapter(cb);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (IAS_CANALE == 0)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Convertitore = Convert.ToBoolean(dr["CONVERTITORE"]);
                            // Here the address is kept as text, unlike the integer MYIP column of
                            // NETWORKPRG.
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].IPAddress = Convert.ToString(dr["IPADDRESS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].LenFrame = Convert.ToInt32(dr["LENFRAME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Livello = Convert.ToInt16(dr["LIVELLO"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].MaxTent = Convert.ToInt32(dr["MAXTENT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].PasswordTCP = Convert.ToString(dr["PASSWORDTCP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SecureSI = Convert.ToByte(dr["SECURESI"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].UserNameTCP = Convert.ToString(dr["USERNAMETCP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].TimeOut = Convert.ToInt32(dr["TIMEOUT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].TipoComm = Convert.ToInt32(dr["TIPOCOMM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Cluster = Convert.ToByte(dr["CLUSTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Panel = Convert.ToByte(dr["PANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].FirmwareVer = Convert.ToString(dr["FIRMWAREVER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].allOrSignle = Convert.ToBoolean(dr["ALLORSINGLE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].hornetGateway = Convert.ToBoolean(dr["HORNETGATEWAY"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.BaudRate = Convert.ToInt32(dr["BAUDRATE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.DataBits = Convert.ToInt32(dr["DATABITS"]);
                            // Enum.Parse maps the stored text onto Handshake by member name, for
                            // example "None" or "XOnXOff", and also accepts a numeric string; the
                            // match is case-sensitive, and an unknown name throws
                            // ArgumentException, ending the load with false.
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.HandShake = (System.IO.Ports.Handshake)Enum.Parse(typeof(System.IO.Ports.Handshake),Convert.ToString(dr["HANDSHAKE"]));
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), Convert.ToString(dr["PARITY"]));
                            // StopBits is parsed the same way, so the column must hold a StopBits
                            // member name or number.
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.StopBit = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), Convert.ToString(dr["STOPBIT"]));
                            // The serial port identifier is kept as a string, unlike the numeric
                            // serial settings above it.
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.NumPorta = Convert.ToString(dr["NUMPORTA"]);
                        }
                        else if (IAS_CANALE == 1)
                        {
                            // This branch repeats the field mapping of the IAS_CANALE 0 branch,
                            // writing into CanaleNodoIAS instead, so a column added to one branch
                            // has to be added to the other to keep both channel kinds in step.
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Convertitore = Convert.ToBoolean(dr["CONVERTITORE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].IPAddress = Convert.ToString(dr["IPADDRESS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].LenFrame = Convert.ToInt32(dr["LENFRAME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Livello = Convert.ToInt16(dr["LIVELLO"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].MaxTent = Convert.ToInt32(dr["MAXTENT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].PasswordTCP = Convert.ToString(dr["PASSWORDTCP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SecureSI = Convert.ToByte(dr["SECURESI"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].UserNameTCP = Convert.ToString(dr["USERNAMETCP"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TimeOut = Convert.ToInt32(dr["TIMEOUT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TipoComm = Convert.ToInt32(dr["TIPOCOMM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Cluster = Convert.ToByte(dr["CLUSTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Panel = Convert.ToByte(dr["PANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].FirmwareVer = Convert.ToString(dr["FIRMWAREVER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].allOrSignle = Convert.ToBoolean(dr["ALLORSINGLE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].hornetGateway = Convert.ToBoolean(dr["HORNETGATEWAY"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.BaudRate = Convert.ToInt32(dr["BAUDRATE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.DataBits = Convert.ToInt32(dr["DATABITS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.HandShake = (System.IO.Ports.Handshake)Enum.Parse(typeof(System.IO.Ports.Handshake), Convert.ToString(dr["HANDSHAKE"]));
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), Convert.ToString(dr["PARITY"]));
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.StopBit = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), Convert.ToString(dr["STOPBIT"]));
                            RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.NumPorta = Convert.ToString(dr["NUMPORTA"]);
                            // Only the IAS branch reads FPMCPU_CANALE, and it stores it in the
                            // Nodo array rather than in the channel entry, so loading channel 0
                            // leaves Nodo[ID_NODO].FPMCPU_canale unchanged.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_canale= Convert.ToInt32(dr["FPMCPU_CANALE"]);
                        }
                    }
                }
                cb = null;
                da = null;
                cb = null;
                ds = null;

                return true;

            }
            catch (Exception ex)
            {
                // Any failure, whether a query error, a null column, an enum name or an index out
                // of range, ends here with the raw exception text shown and false returned, and
                // the fields written before the failure are left as they are.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
