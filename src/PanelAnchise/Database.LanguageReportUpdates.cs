/*
 * Schema upgrades and small reads and writes for the panel's OLE DB database, all as static
 * members of the partial Database class that act on a connection the caller has already opened.
 * The save methods read settings out of the in-memory Tag_RAM_Globale and replace the matching
 * rows with a SELECT, an optional DELETE, then an INSERT. The load methods copy rows back into
 * that structure or into ref arguments. The Update* methods each run one or more ALTER TABLE
 * statements, often followed by an UPDATE that sets a start value, and they report any failure
 * only as false. Each statement runs as its own command with no transaction, so a failure partway
 * leaves the earlier statements applied.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace PanelAnchise
{
    /// <summary>
    /// Classe per la gestione database funzioni comuni a giugno 2019
    /// </summary>
    partial class Database
    {
        /// <summary>
        /// Replaces the CANALENODO row for the current solution, the given cluster and node, and
        /// the channel kind IAS_CANALE (0 for the plain channel, 1 for the IAS channel), using the
        /// matching entry in RamGlobale.LanCluster[ID_CLUSTER]. Returns true once the insert runs;
        /// any exception is shown in a message box and gives false.
        /// </summary>
        public static bool SaveCANALENODO(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, byte IAS_CANALE)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            string sql;
            bool trovato = false;
            // Values for the "?" placeholders in the INSERT, kept in the order they are added. OLE
            // DB binds placeholders by position, so this order must match the order of the "?" in
            // the SQL text.
            List<string> parametri = new List<string>();
            try
            {
                // The SELECT only decides whether a DELETE is needed; the key is solution,
                // cluster, node and IAS_CANALE, so rows for the other channel kind of the same
                // node are left alone.
                sql = ""; sql = sql + "SELECT * FROM CANALENODO "; sql = sql + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                sql = sql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); sql = sql + " AND ID_NODO=" + ID_NODO.ToString();
                sql = sql + " AND IAS_CANALE=" + IAS_CANALE.ToString();
                myCommand = new OleDbCommand(sql, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;

                myCommand = null;
                myDataAdapter = null;

                // Every row with the same key is removed before the insert, so after a successful
                // call the key has exactly the one row written below.
                if (trovato)
                {
                    sql = ""; sql = sql + "DELETE * FROM CANALENODO "; sql = sql + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    sql = sql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); sql = sql + " AND ID_NODO=" + ID_NODO.ToString();
                    sql = sql + " AND IAS_CANALE=" + IAS_CANALE.ToString();
                    myCommand = new OleDbCommand(sql, miaConn);
                    myCommand.ExecuteNonQuery();
                }

                sql = "";
                // The column list fixes the order of the values appended below; adding or moving a
                // column means changing both branches and keeping the "?" order in step with
                // parametri.
                sql += "INSERT INTO [CANALENODO] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CANALE], [CONVERTITORE], [IPADDRESS], [LENFRAME], [LIVELLO], [MAXTENT], [PASSWORDTCP], [SECURESI], [USERNAMETCP], [TIMEOUT], [TIPOCOMM], [CLUSTER], [PANEL], [FIRMWAREVER], [ALLORSINGLE], [HORNETGATEWAY], [BAUDRATE], [DATABITS], [HANDSHAKE], [NUMPORTA], [PARITY], [STOPBIT], [IAS_CANALE], [FPMCPU_CANALE]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                // ID_CANALE is filled with the node number as well, so for a given node the
                // channel id equals ID_NODO.
                sql = sql + ID_NODO.ToString() + ",";
                // With IAS_CANALE 0 the values come from CanaleNodo[ID_NODO], and FPMCPU_CANALE is
                // written as a fixed 0 at the end.
                if (IAS_CANALE == 0)
                {
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Convertitore.ToString() + ",";
                    // The text fields (IP address, password, user name, firmware version, port
                    // number) go in as parameters, while numeric fields are put straight into the
                    // SQL text with ToString.
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].IPAddress) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].LenFrame.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Livello.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].MaxTent.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].PasswordTCP) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SecureSI.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].UserNameTCP) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].TimeOut.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].TipoComm.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Cluster.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].Panel.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].FirmwareVer) ?? "");
                    // These two values go through Convert.ToInt32 so the SQL text holds a number
                    // rather than the result of ToString on the original type.
                    sql = sql + Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].allOrSignle).ToString() + ",";
                    sql = sql + Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].hornetGateway).ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.BaudRate.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.DataBits.ToString() + ",";
                    // HandShake, Parity and StopBit are written as quoted text literals of their
                    // ToString result, not as numbers.
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.HandShake.ToString() + "',";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.NumPorta) ?? "");
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.Parity.ToString() + "',";
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodo[ID_NODO].SerialeLocale.StopBit.ToString() + "'";
                    // The IAS_CANALE value itself is stored, followed by the FPMCPU_CANALE value,
                    // which is 0 in this branch.
                    sql = sql + "," + IAS_CANALE.ToString() + ",";
                    sql = sql + "0";
                }
                else if (IAS_CANALE == 1)
                {
                    // With IAS_CANALE 1 the same fields are read from CanaleNodoIAS[ID_NODO] in
                    // the same order, so both branches produce the same column layout.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Convertitore.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].IPAddress) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].LenFrame.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Livello.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].MaxTent.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].PasswordTCP) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SecureSI.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].UserNameTCP) ?? "");
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TimeOut.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TipoComm.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Cluster.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Panel.ToString() + ",";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].FirmwareVer) ?? "");
                    sql = sql + Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].allOrSignle).ToString() + ",";
                    sql = sql + Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].hornetGateway).ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.BaudRate.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.DataBits.ToString() + ",";
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.HandShake.ToString() + "',";
                    sql = sql + "?,"; parametri.Add(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.NumPorta) ?? "");
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.Parity.ToString() + "',";
                    sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.StopBit.ToString() + "'";
                    sql = sql + "," + IAS_CANALE.ToString() + ",";
                    // Unlike the plain channel, the IAS row takes FPMCPU_CANALE from
                    // Nodo[ID_NODO].FPMCPU_canale.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_canale.ToString();
                }

                sql += ")";
                myCommand = new OleDbCommand(sql, miaConn);
                // Each collected string is bound in list order under the name "?", which OLE DB
                // ignores in favour of position.
                foreach (string parametro in parametri) myCommand.Parameters.AddWithValue("?", parametro);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                myDataSet = null;
                return true;
            }
            catch (Exception err)
            {
                // The exception text is shown to the user here, so callers get only false and no
                // exception.
                MessageBox.Show(err.Message);
                return (false);
            }
        }

        /// <summary>
        /// Writes the language code into LINGUA on every row of ApplicationSetting, since the
        /// UPDATE has no WHERE clause. A null argument is stored as an empty string. Any exception
        /// is swallowed and gives false.
        /// </summary>
        public static bool UpdateLanguage(string lingua, System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "UPDATE [ApplicationSetting] SET LINGUA=?";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.Parameters.AddWithValue("?", lingua ?? "");
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Sets LSTL to ID on every row of ApplicationSetting; LoadLSTL reads the value back from
        /// the first row. Returns false on any exception without telling the user.
        /// </summary>
        public static bool UpdateLSTL(int ID, System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "UPDATE [ApplicationSetting] SET LSTL=" + ID.ToString();

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Changes the data type of COMMONLINE.VERIFICATIONCHECKTIME to INTEGER. Whether existing
        /// values convert is up to the database engine; any error gives false.
        /// </summary>
        public static bool UpdateVERIFICATIONCHECKTIME(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ALTER COLUMN [VERIFICATIONCHECKTIME] INTEGER";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds DEVICE.EXTENDEDDATAINDEX and sets it to 0 on every existing row.
        /// </summary>
        public static bool UpdateDEVICE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [DEVICE] ADD [EXTENDEDDATAINDEX] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                // If the column already exists this ALTER throws, the UPDATE below is skipped and
                // the method returns false, so false can also mean the upgrade was applied
                // earlier.
                myCommand.ExecuteNonQuery();

                sql = "";
                // A newly added column holds NULL in existing rows; this sets a defined 0 instead.
                sql = sql + "UPDATE [DEVICE] SET [EXTENDEDDATAINDEX] = 0";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Creates the DIALER_CONTACT table with its default values. Returns true only when CREATE
        /// TABLE succeeds; any exception, for example when the table already exists, is swallowed
        /// and gives false.
        /// </summary>
        static bool CreateTable_DIALER_CONTACT(System.Data.OleDb.OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ritono = false;
            string sql = "";
            try
            {
                sql = "";
                sql = "CREATE TABLE [DIALER_CONTACT] (";
                sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                sql += " [ID_CLUSTER] LONG DEFAULT 0,";
                sql += " [ID_NODO] LONG DEFAULT 0,";
                sql += " [ID_DIALER_CONTACT] LONG DEFAULT 0,";
                sql += " [LABEL] Text(255), ";
                sql += " [SUPERVISIONTIME] LONG DEFAULT 0,";
                sql += " [CODICECLIENTE] Text(50),";
                sql += " [TIPO] BYTE DEFAULT 0,";
                sql += " [NUMERO] Text(50),";
                sql += " [ACTIONONRECOGNIZED] BYTE DEFAULT 0,";
                sql += " [CHANNEL] BYTE DEFAULT 0,";
                sql += " [BACKUPSMS] BYTE DEFAULT 0,";
                // IP is declared as FLOAT, so whatever the caller stores here must be a number,
                // not dotted text.
                sql += " [IP] FLOAT DEFAULT 0,";
                sql += " [PORT] LONG DEFAULT 0,";
                sql += " [ENCRYPTION] BYTE DEFAULT 0,";
                sql += " [KEY] Text(50),";
                sql += " [SIAFLAGS] BYTE DEFAULT 0)";

                myCommand = new OleDbCommand(sql, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ritono = true;
                return (ritono);
            }
            catch (Exception)
            {
            }
            // Reached only from the catch block, where ritono is still false.
            return (ritono);
        }

        /// <summary>
        /// Changes DIALERSMS.TESTO to a text column of up to 255 characters. Returns false on any
        /// error.
        /// </summary>
        public static bool UpdateDIALERSMS_TESTO(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [DIALERSMS] ALTER COLUMN [TESTO] Text(255)";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds DIALER.RITARDOGUASTOGSM and sets it to 0 on existing rows. If the ALTER fails, for
        /// example because the column exists, the UPDATE does not run and false is returned.
        /// </summary>
        public static bool UpdateDIALER_RitardoGuastoGSM(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [DIALER] ADD [RITARDOGUASTOGSM] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "UPDATE [DIALER] SET [RITARDOGUASTOGSM] = 0";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                myCommand = null;
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds EXTINGUISHMODULE.MISSCONFTEST and sets it to 1, not 0, on every existing row. If
        /// the ALTER fails, no row is touched and false is returned.
        /// </summary>
        public static bool UpdateEXT_MissingConfirmationTests(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [EXTINGUISHMODULE] ADD [MISSCONFTEST] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "UPDATE [EXTINGUISHMODULE] SET [MISSCONFTEST] = 1";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds SOLUZIONI.MANUALNETWORK and sets it to 0 on all existing solutions; any error gives
        /// false.
        /// </summary>
        public static bool UpdateSOLUZIONI_MANUALNETWORK(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [SOLUZIONI] ADD [MANUALNETWORK] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "UPDATE [SOLUZIONI] SET [MANUALNETWORK] = 0";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Changes ADDRESSLIST1 to ADDRESSLIST4 of IFAMEVAC to FLOAT, one statement per column. If
        /// one fails, the columns before it keep their new type, the ones after it are not changed,
        /// and false is returned.
        /// </summary>
        public static bool Update_IFAMEVAC_ADDRESSLIST(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [IFAMEVAC] ALTER COLUMN [ADDRESSLIST1] FLOAT";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "ALTER TABLE [IFAMEVAC] ALTER COLUMN [ADDRESSLIST2] FLOAT";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "ALTER TABLE [IFAMEVAC] ALTER COLUMN [ADDRESSLIST3] FLOAT";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "ALTER TABLE [IFAMEVAC] ALTER COLUMN [ADDRESSLIST4] FLOAT";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                sql = "";
                return true;
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds SOLUZIONI.NOME_FILE as text of up to 255 characters, then clears non-empty values.
        /// </summary>
        public static bool Update_SOLUZIONI_NOME_FILE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [SOLUZIONI] ADD [NOME_FILE] Text(255)";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                // Only rows whose NOME_FILE is non-empty text match; rows where it is NULL do not
                // satisfy <> '' and keep NULL.
                sql = sql + "UPDATE [SOLUZIONI] SET [NOME_FILE] = '' WHERE [NOME_FILE] <> ''";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds two PANELPRG columns in one statement, MODELLO as text and MODEL as a byte, then
        /// sets the same text literal and 0 on every existing row. If the ALTER fails, neither
        /// column is filled and false is returned.
        /// </summary>
        public static bool UpdatePANELPRG_MODELLO(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [PANELPRG] ADD [MODELLO] STRING, [MODEL] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();

                sql = "";
                sql = sql + "UPDATE [PANELPRG] SET [MODELLO] = 'PRAESIDIA', [MODEL] = 0";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds COMMONLINE.ALERTTOSUPERVISE and sets it to 0 on existing rows; any error gives
        /// false.
        /// </summary>
        public static bool UpdateCOMMONLINE_AlertToSupervise(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [ALERTTOSUPERVISE] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                myCommand = null;
                sql = "";
                sql = sql + "UPDATE [COMMONLINE] SET [ALERTTOSUPERVISE]=0";
                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds five byte columns to COMMONLINE, one statement each, with no start value, so
        /// existing rows hold NULL in them. A failure stops at that column; on a later run the
        /// first column that already exists fails again, so the later ones are only added once the
        /// earlier ones are missing.
        /// </summary>
        public static bool UpdateCOMMONLINE(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [OUTPUTLATCHED] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [LOWVOLUME] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [LOWLIGHT] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [INDICATEDSILENCED] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [COMMONLINE] ADD [NOTSYNCHRONIZED] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds LAMPDIMMER, DIMMING and PROTECTED to GROUP in that order, with no start value. A
        /// failure stops at the failing column and returns false.
        /// </summary>
        public static bool UpdateGROUP(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [GROUP] ADD [LAMPDIMMER] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [GROUP] ADD [DIMMING] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                sql = "";
                sql = sql + "ALTER TABLE [GROUP] ADD [PROTECTED] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds PANELPRG.MODBUSTCPDISABLED with no start value; any error gives false.
        /// </summary>
        public static bool UpdatePANELPRG(System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "ALTER TABLE [PANELPRG] ADD [MODBUSTCPDISABLED] BYTE";

                myCommand = new OleDbCommand(sql, miaConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Stores RQP for the user whose IDUSER equals ID, encrypted together with the id. Returns
        /// false on any error, including a failure inside the encryption.
        /// </summary>
        public static bool UpdateUSER_RQP(string RQP, int ID, System.Data.OleDb.OleDbConnection _miaConn)
        {
            System.Data.OleDb.OleDbConnection miaConn = _miaConn;
            try
            {
                OleDbCommand myCommand;
                string sql = "";
                sql = "";
                sql = sql + "UPDATE [USERS] SET RQP=? WHERE IDUSER=" + ID.ToString();

                myCommand = new OleDbCommand(sql, miaConn);
                // The id is formatted with at least three digits and put before RQP before
                // encrypting, e.g. ID 7 and RQP "abc" give "007abc", while ID 1234 gives
                // "1234abc". A null result from EncryptString is stored as an empty string.
                myCommand.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(ID.ToString("000") + RQP) ?? "");
                myCommand.ExecuteNonQuery();
                myCommand = null;
                return true;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads LSTL from the first ApplicationSetting row into ID. ID becomes -1 when the table
        /// is empty or when any error occurs; errors are also shown in a message box and give
        /// false.
        /// </summary>
        public static bool LoadLSTL(ref int ID, System.Data.OleDb.OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            try
            {
                string sql = "";
                sql += "SELECT * FROM [ApplicationSetting] ";
                myCommand = new OleDbCommand(sql, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                {
                    ID = -1;
                }
                else
                {
                    // A NULL LSTL turns into "" through ToString, Convert.ToInt32 then throws, and
                    // the catch below sets ID to -1.
                    ID = Convert.ToInt32(myDataSet.Tables[0].Rows[0]["LSTL"].ToString());

                }

                myCommand = null;
                myDataAdapter = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                ID = -1;
                return false;
            }
        }

        /// <summary>
        /// Reads LINGUA from the first ApplicationSetting row into Lingua. An empty table, a NULL
        /// value or an error all give an empty string; only an error returns false, after showing
        /// the message.
        /// </summary>
        public static bool LoadLanguage(ref string Lingua, System.Data.OleDb.OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            try
            {
                string sql = "";
                sql += "SELECT * FROM [ApplicationSetting] ";
                myCommand = new OleDbCommand(sql, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                {
                    Lingua = "";
                }
                else
                {
                    Lingua = (myDataSet.Tables[0].Rows[0]["LINGUA"].ToString());
                }

                myCommand = null;
                myDataAdapter = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                Lingua = "";
                return false;
            }
        }

        /// <summary>
        /// Replaces the REPORT_INT row for ID_SOLUZIONE with the five report lines and the file
        /// bytes held in RamGlobale.Report_Int. RamGlobale is only read here. Errors are shown in a
        /// message box and give false.
        /// </summary>
        public static bool SaveReportInt(ref Tag_RAM_Globale RamGlobale, System.Data.OleDb.OleDbConnection miaConn, int ID_SOLUZIONE)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            string sql;
            bool trovato = false;
            try
            {

                sql = "";
                sql = sql + "SELECT * FROM REPORT_INT ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " ";
                myCommand = new OleDbCommand(sql, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                myCommand = null;
                myDataAdapter = null;

                // Every existing row for the solution is removed first, so a successful save
                // leaves exactly one row for ID_SOLUZIONE.
                if (trovato)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM REPORT_INT ";
                    sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " ";
                    myCommand = new OleDbCommand(sql, miaConn);
                    myCommand.ExecuteNonQuery();
                }

                // Parameters are added to this command while the SQL text is built, so each
                // AddWithValue must stay next to its "?" to keep the positional order.
                myCommand = new OleDbCommand();
                myCommand.Connection = miaConn;

                sql = "";
                sql += "INSERT INTO [REPORT_INT] ([ID_SOLUZIONE], [RIGA1], [RIGA2], [RIGA3], [RIGA4], [RIGA5], [FILE]) values (";
                sql = sql + ID_SOLUZIONE.ToString() + ",";
                // Null report lines are stored as empty strings.
                sql = sql + "?,"; myCommand.Parameters.AddWithValue("?", RamGlobale.Report_Int.Int1 ?? "");
                sql = sql + "?,"; myCommand.Parameters.AddWithValue("?", RamGlobale.Report_Int.Int2 ?? "");
                sql = sql + "?,"; myCommand.Parameters.AddWithValue("?", RamGlobale.Report_Int.Int3 ?? "");
                sql = sql + "?,"; myCommand.Parameters.AddWithValue("?", RamGlobale.Report_Int.Int4 ?? "");
                sql = sql + "?,"; myCommand.Parameters.AddWithValue("?", RamGlobale.Report_Int.Int5 ?? "");

                // The file goes into the SQL text as a hex literal: bytes 0x1A and 0x2B give
                // "1A-2B" from BitConverter, "1A2B" after removing the dashes, and 0x1A2B in the
                // statement. A null or empty array is stored as the single byte 0x00, so
                // LoadReportInt reads back one byte rather than an empty array.
                if (RamGlobale.Report_Int.File!=null)
                    if (RamGlobale.Report_Int.File.Length!=0) 
                        sql = sql + "0x" + BitConverter.ToString(RamGlobale.Report_Int.File).Replace("-", "");
                    else sql += "0x00";
                else sql+="0x00";
                sql += ")";

                // The SQL text is set only now, after every parameter has been added in
                // placeholder order.
                myCommand.CommandText = sql;
                myCommand.ExecuteNonQuery();
                myCommand = null;

                myDataSet = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return (false);
            }
        }


        /// <summary>
        /// Loads the REPORT_INT row for ID_SOLUZIONE into RamGlobale.Report_Int. With no matching
        /// row, Report_Int is left as it was and true is still returned. Errors are shown in a
        /// message box and give false.
        /// </summary>
        public static bool LoadReportInt(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            try
            {

                string sql = "";
                sql = sql + "SELECT * FROM REPORT_INT ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                myCommand = new OleDbCommand(sql, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    // If several rows match, each one overwrites the fields, so the last row read
                    // wins.
                    foreach (DataRow row in myDataSet.Tables[0].Rows)
                    {

                        // File is set only when FILE is not NULL, so a NULL keeps whatever array
                        // Report_Int already held. The cast expects FILE to come back as a byte
                        // array.
                        if (!Convert.IsDBNull(row["FILE"])) RamGlobale.Report_Int.File = (byte[])row["FILE"];
                        // Convert.ToString gives an empty string for NULL lines.
                        RamGlobale.Report_Int.Int1 = Convert.ToString(row["RIGA1"]);
                        RamGlobale.Report_Int.Int2 = Convert.ToString(row["RIGA2"]);
                        RamGlobale.Report_Int.Int3 = Convert.ToString(row["RIGA3"]);
                        RamGlobale.Report_Int.Int4 = Convert.ToString(row["RIGA4"]);
                        RamGlobale.Report_Int.Int5 = Convert.ToString(row["RIGA5"]);
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return (false);
            }
        }
    }

}
