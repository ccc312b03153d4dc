/*
 * Reads and writes rows of the USERS table through OleDb, with each method opening its own
 * connection via ApriChiudiConnessione and closing it before returning. CaricaDatasetUtente loads
 * active users, InserisciUtente, UpdateUtente and EliminaUtente change single rows, and
 * SalvaUtente rewrites the whole table from the in-memory user array. Every query binds values
 * through positional "?" parameters, so the order of AddWithValue calls must match the order of
 * placeholders in the SQL text. Failures surface as a null DataSet or a false return rather than
 * an exception.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Returns the filled DataSet, or null when the connection cannot be opened or the query
        /// throws; in the throw case the error is also shown in a message box.
        /// </summary>
        public static DataSet CaricaDatasetUtente(string username)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection();
                OleDbCommand cmd;
                OleDbDataAdapter da;
                DataSet ds = new DataSet();
                string stringa = "";
                if (ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    // An empty username loads every active user, while any other value, including
                    // null, filters by name; a null name is then bound as "".
                    if (username != "")
                        stringa = "SELECT  * FROM [USERS] WHERE [USERNAME]=? AND [ATTIVO]=1";
                    else
                        stringa = "SELECT  * FROM [USERS] WHERE [ATTIVO]=1";
                    cmd = new OleDbCommand(stringa, conn);
                    if (username != "")
                        cmd.Parameters.AddWithValue("?", username ?? "");
                    da = new OleDbDataAdapter(cmd);
                    da.Fill(ds);
                    cmd = null;
                    da = null;
                    conn.Close();
                    return ds;
                }
                return null;
            }
            catch (Exception Mess1)
            {
                MessageBox.Show("CaricaDatasetUtente" + Mess1.Message);
                return null;
            }
        }
        /// <summary>
        /// Adds one row with positional VALUES, so the statement depends on the column order of
        /// USERS: id, username, password, level, an empty string, the fifty-character flag string,
        /// pin, then 1. The values are stored as passed, without the EncryptString step that
        /// SalvaUtente applies.
        /// </summary>
        public static bool InserisciUtente(string username, string pwd, string LVL, string pin)
        {
            OleDbConnection conn = new OleDbConnection();
            OleDbCommand cmd;
            DataSet ds = new DataSet();
            try
            {
                // Opens the path returned by PathData(), whereas the load and save methods use
                // PathDataDB().
                if (ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathData(), true))
                {
                    string stringa = "";
                    stringa = "";
                    string Zero50 = "01111111111111111111111111111111111111111111111111";
                    stringa += "INSERT INTO [USERS] VALUES (";
                    // Only the row id is concatenated into the SQL, and it comes from GetMaxID
                    // rather than from the caller; the four user values stay as parameters.
                    stringa += GetMaxID(conn, "[USERS]", "IDUSER").ToString() + ", ?, ?, ?,'', '" + Zero50 + "',?, 1 )";
                    cmd = new OleDbCommand(stringa, conn);
                    cmd.Parameters.AddWithValue("?", username ?? "");
                    cmd.Parameters.AddWithValue("?", pwd ?? "");
                    cmd.Parameters.AddWithValue("?", LVL ?? "");
                    cmd.Parameters.AddWithValue("?", pin ?? "");
                    cmd.ExecuteNonQuery();
                    cmd = null;
                    ds = null;
                    conn.Close();
                    conn = null;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table: all rows are deleted, then one row is inserted for each
        /// present slot of RamGlobale.User, using the slot index as IDUSER. If no slot is present,
        /// the table is left empty.
        /// </summary>
        public static bool SalvaUtente(Tag_RAM_Globale RamGlobale)
        {
            OleDbConnection conn = new OleDbConnection();
            OleDbTransaction trans = null;
            try
            {
                OleDbCommand cmd;
                OleDbDataAdapter da;
                DataSet ds = new DataSet();
                string stringa = "";
                // Controlla il risultato di ApriChiudiConnessione
                if (ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    // The DELETE and the INSERTs are one transaction: a failing INSERT undoes the DELETE too.
                    trans = conn.BeginTransaction();
                    // --- Sezione DELETE (Eseguita solo se la connessione è riuscita) ---
                    stringa = "";
                    // No WHERE clause, so every user row is removed before the loop writes the
                    // current set back.
                    stringa += "DELETE FROM [USERS] ";
                    cmd = new OleDbCommand(stringa, conn, trans);
                    cmd.ExecuteNonQuery();
                    cmd = null;
                    // --- Fine Sezione DELETE ---

                    for (int i = 0; i < MAX_NUM_USER; i++)
                    {
                        // Slots that are not present get no row, so the IDUSER values written can
                        // have gaps, for example 0, 2 and 5.
                        if (RamGlobale.User[i].isPresent)
                        {
                            stringa = "";
                            string Zero50 = "00000000000000000000000000000000000000000000000000";
                            // Users at level AM or AD get the all-ones flag string, and every
                            // other level gets all zeros.
                            if (RamGlobale.User[i].LVLUSER == "AM" || RamGlobale.User[i].LVLUSER == "AD")
                            {
                                Zero50 = "11111111111111111111111111111111111111111111111111";
                            }
                            stringa += "INSERT INTO [USERS] ([IDUSER], [USERNAME], [PWD], [PIN_PANEL], [LVLUSER], [LEVEL_SW], [ATTIVO], [RQP]) values (";
                            stringa += i.ToString() + ", ?, ?, ?, ?,?, 1 ";
                            stringa += ", ?)";
                            cmd = new OleDbCommand(stringa, conn, trans);
                            cmd.Parameters.AddWithValue("?", RamGlobale.User[i].Username ?? "");
                            // Each encrypted value is prefixed with the slot index padded to three
                            // digits; for slot 7 with password "abc" the plaintext passed to
                            // EncryptString is "007abc".
                            cmd.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(i.ToString("000") + RamGlobale.User[i].Password) ?? "");
                            cmd.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(i.ToString("000") + RamGlobale.User[i].Pin_Panel) ?? "");
                            cmd.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(i.ToString("000") + RamGlobale.User[i].LVLUSER) ?? "");
                            cmd.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(i.ToString("000") + Zero50) ?? "");
                            cmd.Parameters.AddWithValue("?", AnchiseFunction.EncryptString(i.ToString("000") + RamGlobale.User[i].RQP) ?? "");
                            cmd.ExecuteNonQuery();
                            cmd = null;
                        }
                    }
                    cmd = null;
                    da = null;
                    trans.Commit();
                    conn.Close();
                    return true;
                }
                // Se ApriChiudiConnessione ritorna false, esce e restituisce false
                return false;
            }
            catch
            {
                // Rolls back only if the transaction was started, so a failure while opening the
                // connection just disposes it and returns false.
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                // Assicura che la connessione venga chiusa in caso di eccezione
                conn.Dispose();
                return false;
            }
        }

        /// <summary>
        /// The row must match both the username and the id; if none matches, nothing changes and
        /// the method still returns true, because the affected-row count is not checked.
        /// </summary>
        public static bool UpdateUtente(string username, string pwd, string LVL, int iduser)
        {
            OleDbConnection conn = new OleDbConnection();
            OleDbCommand cmd;
            DataSet ds = new DataSet();
            try
            {
                if (ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathData(), true))
                {
                    string stringa = "";
                    stringa = "";
                    stringa = stringa + "UPDATE [USERS] SET PWD=?, LVLUSER=?";
                    // The id is an int, so concatenating it into the SQL adds only digits; the
                    // username stays a bound parameter.
                    stringa = stringa + " WHERE USERNAME=? AND IDUSER=" + iduser.ToString();
                    cmd = new OleDbCommand(stringa, conn);
                    cmd.Parameters.AddWithValue("?", pwd ?? "");
                    cmd.Parameters.AddWithValue("?", LVL ?? "");
                    cmd.Parameters.AddWithValue("?", username ?? "");
                    cmd.ExecuteNonQuery();
                    cmd = null;
                    ds = null;
                    conn.Close();
                    conn = null;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the row only when both username and id match, and returns true whether or not a
        /// row was removed.
        /// </summary>
        public static bool EliminaUtente(string username, int iduser)
        {
            OleDbConnection conn = new OleDbConnection();
            OleDbCommand cmd;
            DataSet ds = new DataSet();
            try
            {
                if (ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathData(), true))
                {
                    string stringa = "";
                    stringa = "";
                    stringa += "DELETE FROM [USERS] ";
                    stringa = stringa + " WHERE USERNAME=? AND IDUSER=" + iduser.ToString();
                    cmd = new OleDbCommand(stringa, conn);
                    cmd.Parameters.AddWithValue("?", username ?? "");
                    cmd.ExecuteNonQuery();
                    cmd = null;
                    ds = null;
                    conn.Close();
                    conn = null;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
