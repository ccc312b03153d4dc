/*
 * Static helpers over an OleDb connection to a Jet database: opening and closing it, computing the
 * next id as a column maximum plus one, reading and writing the ApplicationSetting row whose IDAS
 * is 1, and a set of schema routines that add, alter or create tables and columns. Callers open
 * the connection with ApriChiudiConnessione first; the data adapter reads can manage a closed
 * connection, but every ExecuteNonQuery here needs it open. Each schema routine runs its
 * statements one by one and returns a bool instead of throwing, so when one statement fails the
 * earlier ones stay applied and the rest are skipped. GetMaxID passes errors on, while the
 * settings readers fall back to fixed default strings. Two static UI fields let database code
 * report progress; AssegnaLabel writes the status text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace PanelAnchise {
    partial class Database {

        /// <summary>
        /// Static, so one progress bar instance is shared by every caller of this class and must be
        /// assigned before anything uses it.
        /// </summary>
        public static MetroFramework.Controls.MetroProgressBar pb;

        /// <summary>
        /// Status label written by AssegnaLabel; when it has not been assigned, the access there
        /// throws and the empty catch hides it, so no text appears.
        /// </summary>
        public static Label lblRW;

        /// <summary>
        /// Builds the status text from two looked-up strings joined by a space: Rw 0 takes string
        /// 155 as prefix, Rw 1 takes string 154, and the suffix is string 100 + indice, so Rw 1
        /// with indice 3 gives string 154, a space, then string 103. Any other Rw leaves the
        /// current text unchanged but still shows and repaints the label. Every exception is
        /// swallowed, so a failed lookup never interrupts the caller.
        /// </summary>
        public static void AssegnaLabel(int Rw, int indice) {
            try {
                if (Rw == 0) {
                    // Plain assignment first so earlier status text is replaced, not appended to.
                    lblRW.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 155, true);
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, (100 + indice), true);
                }
                else if (Rw == 1) {
                    lblRW.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 154, true);
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, (100 + indice), true);
                }
                // Runs for every Rw value, including ones that set no text.
                lblRW.Visible = true;
                // Refresh repaints at once, so the text shows even while the UI thread is busy
                // with the database work that follows.
                lblRW.Refresh();
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Returns the next free id for a whole table as the largest NomeCampo value plus one: a
        /// table whose maximum is 41 yields 42, and an empty table yields 1.
        /// </summary>
        public static int GetMaxID(System.Data.OleDb.OleDbConnection cn, string Tabella, string NomeCampo) {
            OleDbCommand cmd;
            OleDbDataAdapter da;

            DataSet ds = new DataSet();
            string q = "";

            try {
                q = "";
                // Tabella and NomeCampo are spliced into the SQL as given, with no brackets added,
                // so they must already be valid Jet identifiers.
                q = q + " SELECT max(" + NomeCampo + ") AS MAXID FROM " + Tabella;
                cmd = new OleDbCommand(q, cn);
                da = new OleDbDataAdapter(cmd);
                // Fill opens a closed connection for the query and closes it again, so this works
                // whether cn is open or not.
                da.Fill(ds);
                cmd = null;
                da = null;

                // An aggregate query always returns one row. On an empty table that row holds
                // DBNull, which also yields 1.
                if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["MAXID"] == DBNull.Value) {
                    return 1;
                }
                else {
                    // A fractional maximum is rounded by Convert.ToInt32 before the increment, so
                    // 41.6 becomes 42 and the result is 43; a maximum beyond Int32 range throws
                    // and reaches the caller.
                    return Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[0]["MAXID"]) + 1);
                }
            }
            catch (Exception) {

                // Every failure, including an unknown table or column, is passed on to the
                // caller.
                throw;
            }
        }

        /// <summary>
        /// Same next-id rule scoped to one solution, cluster and node, so numbering restarts per
        /// node: a node with no rows gets 1 even when other nodes already hold rows.
        /// </summary>
        public static int GetMaxID(System.Data.OleDb.OleDbConnection cn, string Tabella, string NomeCampo, int ID_CLUSTER, int ID_NODO, int ID_SOLUZIONE) {
            OleDbCommand cmd;
            OleDbDataAdapter da;

            DataSet ds = new DataSet();
            string q = "";

            try {
                q = "";
                // The WHERE clause lists ID_SOLUZIONE first while the parameters take ID_CLUSTER
                // first, so callers must pass arguments in signature order, not query order.
                q = q + " SELECT max(" + NomeCampo + ") AS MAXID FROM " + Tabella + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                cmd = new OleDbCommand(q, cn);
                da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                cmd = null;
                da = null;

                // Empty scope or a null maximum gives 1, exactly as in the unscoped overload.
                if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["MAXID"] == DBNull.Value) {
                    return 1;
                }
                else {
                    return Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[0]["MAXID"]) + 1);
                }
            }
            catch (Exception) {


                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// c_d true opens the connection and false closes it. The connection string is rebuilt with
        /// the Jet 4.0 provider on the open path.
        /// </summary>
        public static bool ApriChiudiConnessione(ref OleDbConnection miaConn, string userId, string pwd, string DataName, bool c_d) {



            // Setting ConnectionString on an already open OleDbConnection throws
            // InvalidOperationException, which lands in the catch below and makes the open path
            // return false.
            if (c_d == true) {
                try {
                    // DataName is used as the Data Source path exactly as given, with no quoting.
                    miaConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataName;
                    miaConn.Open();
                }
                catch (Exception ex) {
                    // The modal box blocks until dismissed; afterwards the caller learns only that
                    // the open failed, not why.
                    MessageBox.Show(ex.Message);
                    return false;
                }

                return true;
            }
            else {

                // The close path has no try, so an exception from Close reaches the caller instead
                // of turning into false.
                miaConn.Close();

                return true;
            }


        }


        /// <summary>
        /// Reads VersioneDB from the ApplicationSetting row with IDAS 1 and returns it as text, or
        /// "0" when the table, the row or the column is missing. Private, so only members of this
        /// class see the stored version; Aggiorna_Versione_DB writes the same field.
        /// </summary>
        private static string DatabaseVersion(System.Data.OleDb.OleDbConnection myConn) {
            DataSet ds = new DataSet();
            OleDbDataAdapter da = null;
            string ris = "0";
            try {
                try {
                    da = new OleDbDataAdapter("SELECT * FROM ApplicationSetting WHERE IDAS=1", myConn);
                    da.Fill(ds, "ApplicationSetting");
                    // Rows[0] throws when no row has IDAS 1, giving "0"; a DBNull field does not
                    // throw but turns into an empty string, so a null version reads as "" rather
                    // than "0".
                    DataRow RowScheda = ds.Tables["ApplicationSetting"].Rows[0];
                    ris = RowScheda["VersioneDB"].ToString();
                }
                catch (Exception) {
                    ris = "0";
                }
            }
            catch (Exception) {
                ris = "0";
            }
            da.Dispose();
            return ris;
        }
        /// <summary>
        /// Stores val in SField1 of the IDAS 1 row and returns true once the statement runs, even
        /// when no row matched, because the affected count is not checked. A null val is stored as
        /// an empty string; a closed connection or missing table makes ExecuteNonQuery throw, which
        /// yields false.
        /// </summary>
        public static bool AggiornaApplicationSetting(System.Data.OleDb.OleDbConnection myConn, string val) {
            OleDbCommand cmd = null;
            bool AggVers = false;
            try {
                cmd = new OleDbCommand("UPDATE ApplicationSetting SET SField1 = ? WHERE IDAS=1", myConn);
                // OleDb binds ? placeholders by position, so the parameter name is only a label
                // and the order of Add calls is what matters.
                cmd.Parameters.AddWithValue("@SField1", val ?? "");
                cmd.ExecuteNonQuery();
                cmd = null;
                AggVers = true;
            }
            catch {

            }

            return AggVers;

        }

        /// <summary>
        /// Reads back what AggiornaApplicationSetting stores, returning "000" when the query fails
        /// and "00" from the outer catch; an empty string written for a null value reads back as
        /// "".
        /// </summary>
        public static string ApplicationSetting(System.Data.OleDb.OleDbConnection myConn) {
            DataSet ds = new DataSet();
            OleDbDataAdapter da = null;
            string ris = "000";
            try {
                try {
                    da = new OleDbDataAdapter("SELECT * FROM ApplicationSetting WHERE IDAS=1", myConn);
                    da.Fill(ds, "ApplicationSetting");
                    DataRow RowScheda = ds.Tables["ApplicationSetting"].Rows[0];
                    // Unlike DatabaseVersion, a DBNull field keeps the "000" default instead of
                    // becoming an empty string.
                    if (RowScheda["SField1"] != DBNull.Value)
                        ris = RowScheda["SField1"].ToString();
                }
                catch (Exception) {
                    ris = "000";
                }
            }
            catch (Exception) {
                ris = "00";
            }
            da.Dispose();
            return ris;
        }

        /// <summary>
        /// Writes the version string that DatabaseVersion reads, using the same positional
        /// parameter rule, and turns any failure into false.
        /// </summary>
        static bool Aggiorna_Versione_DB(System.Data.OleDb.OleDbConnection myConn, string sCurrVer) {
            OleDbCommand cmd = null;
            bool AggVers = false;
            try {
                cmd = new OleDbCommand("UPDATE ApplicationSetting SET VersioneDB = ? WHERE IDAS=1", myConn);
                cmd.Parameters.AddWithValue("@VersioneDB", sCurrVer ?? "");
                cmd.ExecuteNonQuery();
                cmd = null;
                AggVers = true;
            }
            catch {

            }
            return AggVers;
        }


        /// <summary>
        /// Adds twelve columns to LAN, two STRING and ten BYTE, and after each ALTER fills existing
        /// rows with '0' or 0, because a newly added column holds null in rows that already exist.
        /// The sequence stops at the first statement that throws: a second run fails on MYADDRESS
        /// and returns false, and a run that fails at PORT leaves MYADDRESS and PAGEADDRESS added
        /// while a rerun stops on MYADDRESS and never reaches the later columns.
        /// </summary>
        public static bool Aggiungi_ESPA444(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool AggVers = false;
            try {
                // STRING is a Jet DDL synonym for a Text column.
                cmd = new OleDbCommand("ALTER TABLE LAN ADD MYADDRESS STRING", myConn);
                cmd.ExecuteNonQuery();
                // No WHERE clause, so every existing LAN row receives the value.
                cmd = new OleDbCommand("UPDATE LAN SET MYADDRESS = '0'", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD PAGEADDRESS STRING", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET PAGEADDRESS = '0'", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD PORT BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET PORT = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD BITRATE BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET BITRATE = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD ISMASTER BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET ISMASTER = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD TBD BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET TBD = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD DATABIT BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET DATABIT = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD STOP BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET STOP = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD HANDSHAKE BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET HANDSHAKE = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD PARITY BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET PARITY = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD APPENDZONELABEL BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET APPENDZONELABEL = 0", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD APPENDPANELLABEL BYTE", myConn);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE LAN SET APPENDPANELLABEL = 0", myConn);
                cmd.ExecuteNonQuery();



                cmd = null;
                AggVers = true;
            }
            catch {

            }

            return AggVers;

        }


        /// <summary>
        /// Adds five columns to LAN with no fill step, so existing rows hold null in all of them.
        /// The four REMOTEEVAC_ columns are also added by Aggiungi_REMOTEEVAC, so when that has run
        /// first, this one adds BACNETPASS, throws on REMOTEEVAC_IP and returns false.
        /// </summary>
        public static bool Aggiungi_BACNETPASS(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool AggVers = false;
            try {
                cmd = new OleDbCommand("ALTER TABLE LAN ADD BACNETPASS STRING", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_IP DOUBLE", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_PORT LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_TYPE LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_ZONENUMBER LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = null;
                AggVers = true;
            }
            catch {

            }

            return AggVers;

        }


        /// <summary>
        /// Adds DUMMY to LAN, two LONG columns to EVACZONE, then the same four REMOTEEVAC_ columns
        /// as Aggiungi_BACNETPASS. When those already exist, the first three columns are still
        /// added before REMOTEEVAC_IP throws and the method returns false.
        /// </summary>
        public static bool Aggiungi_REMOTEEVAC(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool AggVers = false;
            try {
                cmd = new OleDbCommand("ALTER TABLE LAN ADD DUMMY LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE EVACZONE ADD SILENCEBLE LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE EVACZONE ADD BYBYTE LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_IP DOUBLE", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_PORT LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_TYPE LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = new OleDbCommand("ALTER TABLE LAN ADD REMOTEEVAC_ZONENUMBER LONG", myConn);
                cmd.ExecuteNonQuery();

                cmd = null;
                AggVers = true;
            }
            catch {

            }

            return AggVers;

        }


        /// <summary>
        /// Adds MYDNS to PANELPRG as a Jet FLOAT, a double, then sets it to 0 in every row; the
        /// local variable is the same connection object, not a copy. A second run fails on the
        /// ALTER and returns false without touching data.
        /// </summary>
        public static bool UpdatePANELPRG_MYDNS(System.Data.OleDb.OleDbConnection _miaConn) {
            OleDbConnection miaConn = _miaConn;
            try {
                OleDbCommand cmd;
                string q = "";
                q = "";
                q = q + "ALTER TABLE [PANELPRG] ADD [MYDNS] FLOAT";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();

                q = "";
                q = q + "UPDATE [PANELPRG] SET [MYDNS] = 0";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();

                cmd = null;
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Adds two BYTE columns to ZONA, then a single UPDATE sets BYPASSZONE to 10 and CLEARAIR
        /// to 2 in every row, both within the 0 to 255 BYTE range.
        /// </summary>
        public static bool UpdateZONE(System.Data.OleDb.OleDbConnection _miaConn) {
            OleDbConnection miaConn = _miaConn;
            try {
                OleDbCommand cmd;
                string q = "";
                q = "";
                q = q + "ALTER TABLE [ZONA] ADD [BYPASSZONE] BYTE";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                q = "";
                // When this second ALTER fails, BYPASSZONE stays added but null, since the UPDATE
                // below is never reached.
                q = q + "ALTER TABLE [ZONA] ADD [CLEARAIR] BYTE";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;

                q = "";
                q = q + "UPDATE [ZONA] SET [BYPASSZONE] = 10, [CLEARAIR] = 2";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Redefines ADDRESSBOOK.KEY as Text(100); KEY is bracketed because it is a reserved word
        /// in Jet SQL. Returns false on any failure.
        /// </summary>
        public static bool Update_ADDRESSBOOK(System.Data.OleDb.OleDbConnection _miaConn) {
            OleDbConnection miaConn = _miaConn;
            try {
                OleDbCommand cmd;
                string q = "";
                q = "";
                // ALTER COLUMN changes the column in place, so existing rows keep their values
                // under the new type.
                q = q + "ALTER TABLE [ADDRESSBOOK] ALTER COLUMN [KEY] Text(100)";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                q = "";
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Same single-column change as Update_ADDRESSBOOK, applied to DIALER_CONTACT.KEY.
        /// </summary>
        public static bool Update_DIALER_CONTACT(System.Data.OleDb.OleDbConnection _miaConn) {
            OleDbConnection miaConn = _miaConn;
            try {
                OleDbCommand cmd;
                string q = "";
                q = "";
                q = q + "ALTER TABLE [DIALER_CONTACT] ALTER COLUMN [KEY] Text(100)";
                cmd = new OleDbCommand(q, miaConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                q = "";
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Creates the CLOUD table keyed by solution, cluster and node ids like most tables here,
        /// and returns false when the statement fails, for example when the table already exists.
        /// Private, so only this class can run it.
        /// </summary>
        private static bool CreateTable_CLOUD(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA CLOUD
                string q = "";
                q = "CREATE TABLE [CLOUD] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_CLOUD] LONG DEFAULT 0,";
                // Columns without DEFAULT, this one and the Text and MEMO columns below, start as
                // null in new rows.
                q = q + " [AES_KEY] Text(50),";
                q = q + " [ENROLLED] BYTE DEFAULT 0,";
                q = q + " [ETHERNET] BYTE DEFAULT 0,";
                q = q + " [SIM] BYTE DEFAULT 0,";
                q = q + " [GETTIME] BYTE DEFAULT 0,";
                q = q + " [IFMLANENABLED] BYTE DEFAULT 0,";
                q = q + " [IFMDIALENABLED] BYTE DEFAULT 0,";
                q = q + " [TIMEZONE] Text(100),";
                q = q + " [EVENTMASK] Text(100),";
                // MEMO holds text longer than the 255 characters a Text column allows.
                q = q + " [SOFTWAREDATA] MEMO,";
                q = q + " [FAILUREDELAY] LONG DEFAULT 0,";
                q = q + " [KEEPALIVETIMEOUT] BYTE DEFAULT 0,";
                q = q + " [TIMEAREA] BYTE DEFAULT 0,";
                q = q + " [TIMEREGION] BYTE DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// Creates [CCCOMMODULEPRG], spelled with three Cs, unlike the method name. Numeric columns
        /// default to 0, while the two Text(100) address columns have no default and start null;
        /// the address-like columns IP_EVAC, IP, NETMASK, GATEWAY and DNS are Jet FLOAT, a double,
        /// matching how MYDNS is added elsewhere.
        /// </summary>
        private static bool CreateTable_CCOMModulePrg(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA CCCOMMODULEPRG
                string q = "";
                q = "CREATE TABLE [CCCOMMODULEPRG] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_CCCOMMODULEPRG] LONG DEFAULT 0,";
                q = q + " [SERVICE1] BYTE DEFAULT 0,";
                q = q + " [SERVICE2] BYTE DEFAULT 0,";
                q = q + " [SERVICE3] BYTE DEFAULT 0,";
                q = q + " [SERVICE4] BYTE DEFAULT 0,";
                q = q + " [IP_EVAC] FLOAT DEFAULT 0,";
                q = q + " [RACK] BYTE DEFAULT 0,";
                q = q + " [DUMMY] LONG DEFAULT 0,";
                q = q + " [TYPE] BYTE DEFAULT 0,";
                q = q + " [ZONENUMBER] BYTE DEFAULT 0,";
                q = q + " [MYADDRESS] Text(100),";
                q = q + " [PAGEADDRESS] Text(100),";
                q = q + " [BITRATE] BYTE DEFAULT 0,";
                q = q + " [ISMASTER] BYTE DEFAULT 0,";
                q = q + " [TBD]  BYTE DEFAULT 0,";
                q = q + " [DATABIT] BYTE DEFAULT 0,";
                q = q + " [STOP] BYTE DEFAULT 0,";
                q = q + " [HANDSHAKE] BYTE DEFAULT 0,";
                q = q + " [PARITY] BYTE DEFAULT 0,";
                q = q + " [APPENDZONELABEL] BYTE DEFAULT 0,";
                q = q + " [APPENDPANELLABEL] BYTE DEFAULT 0,";
                q = q + " [DISCARDEVENTLABEL] BYTE DEFAULT 0,";
                q = q + " [WWO_DUMMY] BYTE DEFAULT 0,";
                q = q + " [FORMAT] BYTE DEFAULT 0,";
                q = q + " [RTS]  BYTE DEFAULT 0,";
                q = q + " [ADDRESSMASK] LONG DEFAULT 0,";
                q = q + " [IP] FLOAT DEFAULT 0,";
                q = q + " [NETMASK] FLOAT DEFAULT 0,";
                q = q + " [GATEWAY] FLOAT DEFAULT 0,";
                q = q + " [DNS] FLOAT DEFAULT 0,";
                q = q + " [COMMPORT] LONG DEFAULT 0,";
                q = q + " [WESERVERPORT] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }

        /// <summary>
        /// Creates CCCOMLOCALPRG with eight numeric columns, each defaulting to 0, keyed like the
        /// other node tables by solution, cluster and node ids. Returns false on any failure,
        /// including an existing table.
        /// </summary>
        private static bool CreateTable_CCOMLocalPrg(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA CCCOMLOCALPRG
                string q = "";
                q = "CREATE TABLE [CCCOMLOCALPRG] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_CCCOMLOCALPRG] LONG DEFAULT 0,";
                q = q + " [PRESENCE] BYTE DEFAULT 0,";
                q = q + " [DUMMY] BYTE DEFAULT 0,";
                q = q + " [ENDMSGGROUPS] LONG DEFAULT 0,";
                q = q + " [DUMMY_EVAC] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }

        /// <summary>
        /// Creates SMART485IN with fourteen LONG columns, each defaulting to 0: the three scope
        /// ids, its own id, and ten group columns split into input and output sets.
        /// </summary>
        private static bool CreateTable_SMART485IN(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA SMART485IN
                string q = "";
                q = "CREATE TABLE [SMART485IN] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_SMART485IN] LONG DEFAULT 0,";
                q = q + " [SILENCEINGROUPS] LONG DEFAULT 0,";
                q = q + " [OFFDIALERINGROUPS] LONG DEFAULT 0,";
                q = q + " [RESETINGROUPS] LONG DEFAULT 0,";
                q = q + " [TESTDIALERINGROUPS] LONG DEFAULT 0,";
                q = q + " [EXTINGUISHMENTOUTGROUPS] LONG DEFAULT 0,";
                q = q + " [SILENCEOUTGROUPS] LONG DEFAULT 0,";
                q = q + " [OFFDIALEROUTGROUPS] LONG DEFAULT 0,";
                q = q + " [DIALERONOUTGROUPS] LONG DEFAULT 0,";
                q = q + " [FAULTOUTGROUPS] LONG DEFAULT 0,";
                q = q + " [RESETOUTGROUPS] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// The method name reads MIMIMC but the table created is MIMIC, with eight LONG columns
        /// each defaulting to 0.
        /// </summary>
        private static bool CreateTable_MIMIMC(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA MIMIC
                string q = "";
                q = "CREATE TABLE [MIMIC] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_MIMIC] LONG DEFAULT 0,";
                q = q + " [BEEPINALARM] LONG DEFAULT 0,";
                q = q + " [BEEPINFAULT] LONG DEFAULT 0,";
                q = q + " [BEEPNEWLEDON] LONG DEFAULT 0,";
                q = q + " [ISPRESENT] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// Creates MIMIC_IN, which carries ID_MIMIC next to its own ID_MIMIC_IN; no constraint is
        /// declared, so rows relate to MIMIC only by matching values. FUNCTION is bracketed because
        /// it is a reserved word.
        /// </summary>
        private static bool CreateTable_MIMIMC_IN(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA MIMIC_IN
                string q = "";
                q = "CREATE TABLE [MIMIC_IN] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_MIMIC] LONG DEFAULT 0,";
                q = q + " [ID_MIMIC_IN] LONG DEFAULT 0,";
                q = q + " [ONACTIONID] LONG DEFAULT 0,";
                q = q + " [OFFACTIONID] LONG DEFAULT 0,";
                q = q + " [FUNCTION] LONG DEFAULT 0,";
                q = q + " [L2REQUIRED] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// Creates LANMAP, which holds binary image data in an OLEOBJECT column that defaults to
        /// null, next to the scope, LAN and map ids.
        /// </summary>
        private static bool CreateTable_LANMAP(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA LANMAP
                string q = "";
                q = "CREATE TABLE [LANMAP] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_LAN] LONG DEFAULT 0,";
                q = q + " [ID_MAP] LONG DEFAULT 0,";
                q = q + " [FILEDATA] OLEOBJECT DEFAULT NULL,";
                q = q + " [LABEL] STRING DEFAULT 0,";
                q = q + " [IMGFILENAME] STRING DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// Creates LANMAP_OBJECT, one row per object placed on a map, with position and size in X,
        /// Y, WIDTH and HEIGHT. CLASS is the only column in these tables that defaults to -1
        /// instead of 0.
        /// </summary>
        private static bool CreateTable_LANMAP_OBJECT(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA LANMAP_OBJECT
                string q = "";
                q = "CREATE TABLE [LANMAP_OBJECT] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_LAN] LONG DEFAULT 0,";
                q = q + " [ID_MAP] LONG DEFAULT 0,";
                q = q + " [ID_OBJECT] LONG DEFAULT 0,";
                q = q + " [FILEDATA] OLEOBJECT DEFAULT NULL,";
                q = q + " [IMGFILENAME] TEXT DEFAULT 0,";
                q = q + " [ACTION] LONG DEFAULT 0,";
                q = q + " [TYPE] LONG DEFAULT 0,";
                q = q + " [COUNTER] LONG DEFAULT 0,";
                q = q + " [LOOP] LONG DEFAULT 0,";
                q = q + " [PANEL] LONG DEFAULT 0,";
                q = q + " [CLASS] LONG DEFAULT -1,";
                q = q + " [X] LONG DEFAULT 0,";
                q = q + " [Y] LONG DEFAULT 0,";
                q = q + " [WIDTH] LONG DEFAULT 0,";
                q = q + " [HEIGHT] LONG DEFAULT 0,";
                q = q + " [ELEMENT_TYPE] LONG DEFAULT 0,";
                q = q + " [LABEL] STRING DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }

        /// <summary>
        /// Creates LANMAP_IMAGE, keyed only by ID_SOLUZIONE, unlike the other tables here, which
        /// also carry cluster and node ids.
        /// </summary>
        private static bool CreateTable_LANMAP_IMAGE(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA LANMAP_IMAGE
                string q = "";
                q = "CREATE TABLE [LANMAP_IMAGE] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [FILEDATA] OLEOBJECT DEFAULT NULL,";
                q = q + " [IMGFILENAME] STRING DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }


        /// <summary>
        /// Creates MIMIC_OUT, with eleven LONG columns each defaulting to 0, linked to MIMIC by
        /// ID_MIMIC value like MIMIC_IN.
        /// </summary>
        private static bool CreateTable_MIMIMC_OUT(System.Data.OleDb.OleDbConnection myConn) {
            OleDbCommand cmd = null;
            bool va = false;
            try {
                //CREO TABELLA MIMIC_OUT
                string q = "";
                q = "CREATE TABLE [MIMIC_OUT] (";
                q = q + " [ID_SOLUZIONE] LONG DEFAULT 0,";
                q = q + " [ID_CLUSTER] LONG DEFAULT 0,";
                q = q + " [ID_NODO] LONG DEFAULT 0,";
                q = q + " [ID_MIMIC] LONG DEFAULT 0,";
                q = q + " [ID_MIMIC_OUT] LONG DEFAULT 0,";
                q = q + " [BMSPANEL] LONG DEFAULT 0,";
                q = q + " [BMSREGISTER] LONG DEFAULT 0,";
                q = q + " [MASK] LONG DEFAULT 0,";
                q = q + " [BLINKFIRST] LONG DEFAULT 0,";
                q = q + " [IGNOREFORBLINK] LONG DEFAULT 0,";
                q = q + " [IGNOREFORBUZZER] LONG DEFAULT 0)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }

        /// <summary>
        /// Creates MODBUSADD with the three scope ids plus BYTE columns ADD1 through ADD48, 51
        /// columns in all, and no DEFAULT clauses, so new rows start null in every column. The
        /// uneven spacing and commas across the concatenated pieces still form one valid column
        /// list.
        /// </summary>
        private static bool CreateTable_MODBUSADD(System.Data.OleDb.OleDbConnection myConn) {

            OleDbCommand cmd = null;
            bool va = false;
            try {
                string q = "";
                q = "CREATE TABLE MODBUSADD (ID_SOLUZIONE Long, ID_CLUSTER Long,  ID_NODO Long, ";
                q = q + " ADD1 BYTE, ADD2 BYTE, ADD3 BYTE, ADD4 BYTE, ADD5 BYTE, ADD6 BYTE, ADD7 BYTE,";
                q = q + " ADD8 BYTE, ADD9 BYTE, ADD10 BYTE, ADD11 BYTE, ADD12 BYTE, ADD13 BYTE, ADD14 BYTE, ADD15 BYTE, ADD16 BYTE,";
                q = q + " ADD17 BYTE, ADD18 BYTE, ADD19 BYTE, ADD20 BYTE, ADD21 BYTE, ADD22 BYTE, ADD23 BYTE, ADD24 BYTE, ADD25 BYTE, ADD26 BYTE,";
                q = q + " ADD27 BYTE,ADD28 BYTE,ADD29 BYTE,ADD30 BYTE,ADD31 BYTE,ADD32 BYTE,ADD33 BYTE,ADD34 BYTE,ADD35 BYTE,ADD36 BYTE,ADD37 BYTE,ADD38 BYTE,";
                q = q + "ADD39 BYTE,ADD40 BYTE,ADD41 BYTE,ADD42 BYTE,ADD43 BYTE,ADD44 BYTE,ADD45 BYTE,ADD46 BYTE,ADD47 BYTE,ADD48 BYTE)";
                cmd = new OleDbCommand(q, myConn);
                cmd.ExecuteNonQuery();
                cmd = null;
                va = true;
            }
            catch (Exception) {

            }
            return va;
        }

    }
}
