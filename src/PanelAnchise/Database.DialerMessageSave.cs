/*
 * Saves a node's dialer configuration from the in-memory RamGlobale structure into four Access
 * tables over an OleDb connection. Each public method handles one table: DIALER_CONTACT,
 * DIALERSMS, DIALERVOICEMSG or CMDSMS. Each one follows the same path: select the rows keyed by
 * the solution, cluster and node ids, delete them if any exist, then insert a fixed number of rows
 * built as SQL text. The node's MODELLO string, and for SMS commands its firmware versions, decide
 * which dialer structure in RamGlobale the values are read from. Every method returns true when
 * all statements ran, or shows the exception message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;//per accedere a database access
using System.Data;

namespace PanelAnchise
{
    partial class Database
    {
        //SALVATAGGIO DIALER COMPACT SU TABELLA DIALER_CONTACT
        public static bool SaveCONTACT_COMPACT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Writes 32 DIALER_CONTACT rows, slots 0 to 31, from
            // LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel, replacing any rows the
            // node already had. The caller supplies miaConn and must have it open, because the
            // method does not open it.
            OleDbCommand miocommand;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            String miaStringa;
            Boolean esistente = false;
            try
            {
                //preparo la stringa di selezione
                miaStringa = "";
                // Rows belong to a node through the triple ID_SOLUZIONE, ID_CLUSTER, ID_NODO, and
                // the DELETE below repeats this same WHERE clause.
                miaStringa += "SELECT * FROM DIALER_CONTACT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                //eseguo la stringa trovando tutti i dati
                miocommand = new OleDbCommand(miaStringa, miaConn);
                miodataadapter = new OleDbDataAdapter(miocommand);
                miodataadapter.Fill(miodataset);
                // A Fill with a SELECT creates Tables[0] even when no row matches, so the count
                // can be read directly. The result only decides whether the DELETE runs.
                if (miodataset.Tables[0].Rows.Count == 0) esistente = false;
                else esistente = true;
                //disattivo il command
                miocommand = null;
                miodataadapter = null;
                //procedo alla cancellazione se c'erano dati pregressi
                if (esistente)
                {
                    miaStringa = "";
                    // Uses Access/Jet "DELETE *" syntax. Clearing the node's rows first stops the
                    // insert loop from adding a second copy of slots 0 to 31.
                    miaStringa += "DELETE * FROM DIALER_CONTACT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miocommand = new OleDbCommand(miaStringa, miaConn);
                    // This method opens no transaction. If an exception is thrown after this
                    // point, the node keeps only the rows inserted before the failure.
                    miocommand.ExecuteNonQuery();
                }
                //procedo con l'inserimento dei dati dei contact
                for (Int32 i = 0; i < 32; i++)
                {
                    //preparo la query di inserimento
                    miaStringa = "";
                    // There are 18 columns here, and the values appended below must follow them in
                    // the same order. Every value except the last is followed by a comma.
                    miaStringa += "INSERT INTO [DIALER_CONTACT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DIALER_CONTACT], [LABEL], [SUPERVISIONTIME], [CODICECLIENTE], [TIPO], [NUMERO], [ACTIONONRECOGNIZED], [CHANNEL], [BACKUPSMS], [IP], [PORT], [ENCRYPTION], [KEY], [SIAFLAGS], [SIA_MODE]) values (";
                    miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    miaStringa += ID_CLUSTER.ToString() + ",";
                    miaStringa += ID_NODO.ToString() + ",";
                    // ID_DIALER_CONTACT is the slot index i, so the stored rows go from 0 to 31.
                    miaStringa += i.ToString() + ",";
                    // The label text goes through saveLabel, and this code adds the surrounding
                    // single quotes.
                    miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Label) + "',";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].SupervisionTime.ToString() + ",";
                    String Stringa = "";
                    // CodCliente is passed to LeggiStringa with offset 0 and length 6. Stringa is
                    // cleared before each use because it is passed by ref and reused for several
                    // fields.
                    LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].CodCliente, 0, 6);
                    // Each single quote is doubled so the text stays inside the SQL literal. For
                    // example, O'K becomes 'O''K'.
                    miaStringa += "'" + Stringa.Replace("'", "''") + "',";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Tipo.ToString() + ",";
                    Stringa = "";
                    // miaLista collects only the bytes of Numero that pass the character filter
                    // below, in their original order.
                    List<byte> miaLista = new List<byte>();
                    //filtro per solo i caratteri numerici e simboli di punteggiatura char.IsPunctuation escludendo i caratteri di controllo Es. trattino
                    foreach (var item in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Numero)
                    {
                        try
                        {
                            // Convert.ToChar on a byte gives the character with the same code. For
                            // "+39 02-1234" the '+' (a math symbol) and the space (a separator)
                            // are dropped, and the '-' (dash punctuation) is kept, giving
                            // "3902-1234". Zero bytes are dropped too.
                            if (Char.IsDigit(Convert.ToChar(item)) || Char.IsPunctuation(Convert.ToChar(item)))
                                miaLista.Add(item);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The kept bytes are copied into an array sized to their count, so
                    // LeggiStringa reads exactly them. If no byte passed the filter, the array is
                    // empty and its length is 0.
                    byte[] ArrayNumero = new byte[miaLista.Count];
                    for (Int32 rkl = 0; rkl < miaLista.Count; rkl++) ArrayNumero[rkl] = miaLista[rkl];
                    LeggiStringa(ref Stringa, ArrayNumero, 0, ArrayNumero.Length);
                    miaStringa += "'" + Stringa.Replace("'", "''") + "',";
                    Stringa = "";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].ActionOnRecognized.ToString() + ",";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Opzioni.channel.ToString() + ",";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Opzioni.backupSMS.ToString() + ",";
                    // IP, Port and Encryption are appended without quotes, so each one's ToString
                    // text must be a valid numeric SQL literal.
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].IP.ToString() + ",";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Port.ToString() + ",";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Encryption.ToString() + ",";
                    Stringa = "";
                    // For each of the 32 Key entries, the decimal text is passed to ConvertAny2Any
                    // with 10 and 16, and every result is followed by '-'. The stored text
                    // therefore has 32 groups and ends with a dash.
                    for (Int32 j = 0; j < 32; j++)
                    {
                        Stringa = Stringa + AnchiseFunction.ConvertAny2Any(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].Key[j].ToString(), 10, 16) + "-";
                    }
                    miaStringa += "'" + Stringa + "',";
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].SIAFlags.ToString() + ",";
                    // SIA_Mode is the last value, so no comma follows it before the closing
                    // parenthesis.
                    miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[i].SIA_Mode.ToString();
                    miaStringa += ")";
                    // Each slot runs as its own statement, so one save issues 32 INSERTs after the
                    // optional DELETE.
                    miocommand = new OleDbCommand(miaStringa, miaConn);
                    miocommand.ExecuteNonQuery();
                }
                //disattivo il command
                miocommand = null;
                miodataset = null;
                return true;
            }
            catch (Exception ecc)
            {
                // This catch covers any exception in the method: a cluster or node index out of
                // range, an SQL error or an unusable connection. Rows already deleted or inserted
                // stay as they are.
                MessageBox.Show(ecc.Message);
                return false;
            }
        }
        //SALVATAGGIO DIALER SMS SU TABELLA DIALERSMS
        public static bool SaveDialerSms(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Replaces the node's DIALERSMS rows with its SMS slots. The model string decides both
            // how many rows are written and which dialer structure they come from.
            OleDbCommand miocommand;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            String miaStringa;
            Boolean esistente = false;
            try
            {
                //preparo la stringa di selezione
                miaStringa = "";
                // The selection and the DELETE use the same solution, cluster and node triple as
                // the other save methods.
                miaStringa += "SELECT * FROM DIALERSMS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                //eseguo la stringa trovando tutti i dati
                miocommand = new OleDbCommand(miaStringa, miaConn);
                miodataadapter = new OleDbDataAdapter(miocommand);
                miodataadapter.Fill(miodataset);
                if (miodataset.Tables[0].Rows.Count == 0) esistente = false;
                else esistente = true;
                //disattivo il command
                miocommand = null;
                miodataadapter = null;
                //procedo alla cancellazione se c'erano dati pregressi
                if (esistente)
                {
                    miaStringa = "";
                    miaStringa += "DELETE * FROM DIALERSMS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miocommand = new OleDbCommand(miaStringa, miaConn);
                    miocommand.ExecuteNonQuery();
                }
                //procedo con l'inserimento dei dati degli sms
                miocommand = new OleDbCommand();
                miocommand.Connection = miaConn;
                // The comparison is exact and case-sensitive. Either of the two model strings
                // selects Dialer.Sms with 100 slots, and any other value, null included, uses
                // DialerCompact.Sms with 32 slots.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    for (Int32 i = 0; i < 100; i++)
                    {
                        //preparo la query di inserimento
                        miaStringa = "";
                        miaStringa += "INSERT INTO [DIALERSMS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SMS], [LABEL], [TESTO]) values (";
                        miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        miaStringa += ID_CLUSTER.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        miaStringa += i.ToString() + ",";
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Sms[i].Label) + "',";
                        // The message body also goes through saveLabel. As the last value, it has
                        // no trailing comma.
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Sms[i].body) + "'";
                        miaStringa += ")";
                        miocommand.CommandText = miaStringa;
                        miocommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // For other models only 32 rows are written, with ID_SMS from 0 to 31.
                    for (Int32 i = 0; i < 32; i++)
                    {
                        //preparo la query di inserimento
                        miaStringa = "";
                        miaStringa += "INSERT INTO [DIALERSMS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SMS], [LABEL], [TESTO]) values (";
                        miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        miaStringa += ID_CLUSTER.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        miaStringa += i.ToString() + ",";
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Sms[i].Label) + "',";
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Sms[i].body) + "'";
                        miaStringa += ")";
                        miocommand.CommandText = miaStringa;
                        miocommand.ExecuteNonQuery();
                    }
                }
                //disattivo il command
                miocommand = null;
                miodataset = null;
                return true;
            }
            catch (Exception ecc)
            {
                MessageBox.Show(ecc.Message);
                return false;
            }
        }
        //SALVATAGGIO DIALER VOICEMESSAGE SU TABELLA DIALERVOICEMSG
        public static bool SaveDialerVoiceMsg(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Replaces the node's DIALERVOICEMSG rows with 100 voice message entries, each holding
            // a header (label, start and end address, codifica) and a binary body.
            OleDbCommand miocommand;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            String miaStringa;
            Boolean esistente = false;
            try
            {
                //preparo la stringa di selezione
                miaStringa = "";
                miaStringa += "SELECT * FROM DIALERVOICEMSG  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                //eseguo la stringa trovando tutti i dati
                miocommand = new OleDbCommand(miaStringa, miaConn);
                miodataadapter = new OleDbDataAdapter(miocommand);
                miodataadapter.Fill(miodataset);
                if (miodataset.Tables[0].Rows.Count == 0) esistente = false;
                else esistente = true;
                //disattivo il command
                miocommand = null;
                miodataadapter = null;
                //procedo alla cancellazione se c'erano dati pregressi
                if (esistente)
                {
                    miaStringa = "";
                    miaStringa += "DELETE * FROM DIALERVOICEMSG  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miocommand = new OleDbCommand(miaStringa, miaConn);
                    miocommand.ExecuteNonQuery();
                }

                //procedo con l'inserimento dei dati della tabella
                miocommand = new OleDbCommand();
                miocommand.Connection = miaConn;
                // Both branches write 100 rows and differ only in their source:
                // Dialer.Message_Head/Message_Body or DialerCompact.Message_Head/Message_Body.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    for (Int32 i = 0; i < 100; i++)
                    {
                        //preparo la query di inserimento
                        miaStringa = "";
                        // There are nine columns, and MSG is last, so the binary literal added
                        // after codifica closes the value list.
                        miaStringa += "INSERT INTO [DIALERVOICEMSG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MSG], [LABEL], [ADDR_INIZIO], [ADDR_FINE], [CODIFICA], [MSG]) values (";
                        miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        miaStringa += ID_CLUSTER.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        miaStringa += i.ToString() + ",";
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[i].Label) + "',";
                        // The two addresses and codifica are appended unquoted, as numbers.
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[i].addr_inizio.ToString() + ",";
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[i].addr_fine.ToString() + ",";
                        // The body is written as a hexadecimal literal. For bytes {0x1A, 0xFF},
                        // BitConverter gives "1A-FF", and removing the dashes gives 0x1AFF. A null
                        // or empty body is written as 0x00, so MSG always receives at least one
                        // byte.
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[i].codifica.ToString() + ",";
                        //SAVEIMAGE (OLE OBJECT) - salvo il vettore di byte come stringa HEX
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[i].body != null)
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[i].body.Length != 0)
                                miaStringa += "0x" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[i].body).Replace("-", "");
                            else miaStringa += "0x00"; //forzo almeno un vettore vuoto a 1 byte a 0x00
                        else miaStringa += "0x00"; //forzo almeno un vettore vuoto a 1 byte a 0x00
                        miaStringa += ")";
                        miocommand.CommandText = miaStringa;
                        miocommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Unlike the SMS save, the other models here also write 100 messages, read
                    // from DialerCompact.
                    for (Int32 i = 0; i < 100; i++)
                    {
                        //preparo la query di inserimento
                        miaStringa = "";
                        miaStringa += "INSERT INTO [DIALERVOICEMSG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MSG], [LABEL], [ADDR_INIZIO], [ADDR_FINE], [CODIFICA], [MSG]) values (";
                        miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        miaStringa += ID_CLUSTER.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        miaStringa += i.ToString() + ",";
                        miaStringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[i].Label) + "',";
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[i].addr_inizio.ToString() + ",";
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[i].addr_fine.ToString() + ",";
                        // The MSG value that follows uses the same hex encoding and the same 0x00
                        // substitute as the branch above.
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[i].codifica.ToString() + ",";
                        //SAVEIMAGE (OLE OBJECT) - salvo il vettore di byte come stringa HEX
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[i].body != null)
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[i].body.Length != 0)
                                miaStringa += "0x" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[i].body).Replace("-", "");
                            else miaStringa += "0x00"; //forzo un vettore di almeno 1 byte = 0x00
                        else miaStringa += "0x00"; //forzo un vettore di almeno 1 byte = 0x00
                        miaStringa += ")";
                        miocommand.CommandText = miaStringa;
                        miocommand.ExecuteNonQuery();
                    }
                }
                //disattivo il command
                miocommand = null;
                miodataset = null;
                return true;
            }
            catch (Exception ecc)
            {
                MessageBox.Show(ecc.Message);
                return false;
            }
        }
        //SALVATAGGIO DIALER CMD/SMSCMDx SU TABELLA CMDSMS
        public static bool SaveCMDSMS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Replaces the node's CMDSMS rows with its 10 SMS command slots. The source is
            // Dialer4G, Dialer or DialerCompact, chosen by the model and, for the two listed
            // models, by the firmware versions.
            OleDbCommand miocommand;
            OleDbDataAdapter miodataadapter;
            DataSet miodataset = new DataSet();
            String miaStringa;
            Boolean esistente = false;
            try
            {
                //preparo la stringa di selezione
                miaStringa = "";
                miaStringa += "SELECT * FROM CMDSMS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                //eseguo la stringa trovando tutti i dati
                miocommand = new OleDbCommand(miaStringa, miaConn);
                miodataadapter = new OleDbDataAdapter(miocommand);
                miodataadapter.Fill(miodataset);
                if (miodataset.Tables[0].Rows.Count == 0) esistente = false;
                else esistente = true;
                //disattivo il command
                miocommand = null;
                miodataadapter = null;
                //procedo alla cancellazione se c'erano dati pregressi
                if (esistente)
                {
                    miaStringa = "";
                    miaStringa += "DELETE * FROM CMDSMS  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miocommand = new OleDbCommand(miaStringa, miaConn);
                    miocommand.ExecuteNonQuery();
                }
                //procedo con l'inserimento dei dati dei comandi sms
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // Only Repeater[0]'s panel firmware signature is checked, so that element must
                    // exist. Any one of the four versions at 12 or above selects Dialer4G. For
                    // example, PrgMapVersion 11 with CmdVersion 12 still uses Dialer4G.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.StructVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.RtMapVersion >= 12
                      || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.CmdVersion >= 12)
                    {
                        // Every branch writes exactly 10 rows, with ID_CMDSMS from 0 to 9.
                        for (Int32 i = 0; i < 10; i++)
                        {
                            //preparo la query di inserimento
                            miaStringa = "";
                            miaStringa += "INSERT INTO [CMDSMS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CMDSMS], [ID_DIALER], [TEXT], [ACTION]) values (";
                            miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            miaStringa += ID_CLUSTER.ToString() + ",";
                            miaStringa += ID_NODO.ToString() + ",";
                            miaStringa += i.ToString() + ",";
                            // The ID_DIALER column gets the value of ID_NODO, the same value
                            // written to the ID_NODO column.
                            miaStringa += ID_NODO.ToString() + ",";
                            String Stringa = "";
                            // The command text is passed with offset 0 and length 20, and its
                            // single quotes are doubled before quoting.
                            LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.SmsCmdx[i].Text, 0, 20);
                            miaStringa += "'" + Stringa.Replace("'", "''") + "',";
                            miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.SmsCmdx[i].Action.ToString();
                            miaStringa += ")";
                            miocommand = new OleDbCommand(miaStringa, miaConn);
                            miocommand.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // When none of the four versions reaches 12, the commands come from
                        // Dialer.SmsCmdx instead of Dialer4G.
                        for (Int32 i = 0; i < 10; i++)
                        {
                            //preparo la query di inserimento
                            miaStringa = "";
                            miaStringa += "INSERT INTO [CMDSMS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CMDSMS], [ID_DIALER], [TEXT], [ACTION]) values (";
                            miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            miaStringa += ID_CLUSTER.ToString() + ",";
                            miaStringa += ID_NODO.ToString() + ",";
                            miaStringa += i.ToString() + ",";
                            miaStringa += ID_NODO.ToString() + ",";
                            String Stringa = "";
                            LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.SmsCmdx[i].Text, 0, 20);
                            miaStringa += "'" + Stringa.Replace("'", "''") + "',";
                            miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.SmsCmdx[i].Action.ToString();
                            miaStringa += ")";
                            miocommand = new OleDbCommand(miaStringa, miaConn);
                            miocommand.ExecuteNonQuery();
                        }
                    }

                }
                else
                {
                    // Models other than the two listed have no firmware check and always read
                    // DialerCompact.SmsCmdx.
                    for (Int32 i = 0; i < 10; i++)
                    {
                        //preparo la query di inserimento
                        miaStringa = "";
                        miaStringa += "INSERT INTO [CMDSMS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CMDSMS], [ID_DIALER], [TEXT], [ACTION]) values (";
                        miaStringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        miaStringa += ID_CLUSTER.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        miaStringa += i.ToString() + ",";
                        miaStringa += ID_NODO.ToString() + ",";
                        String Stringa = "";
                        LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.SmsCmdx[i].Text, 0, 20);
                        miaStringa += "'" + Stringa.Replace("'", "''") + "',";
                        miaStringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.SmsCmdx[i].Action.ToString();
                        miaStringa += ")";
                        miocommand = new OleDbCommand(miaStringa, miaConn);
                        miocommand.ExecuteNonQuery();
                    }
                }
                //disattivo il command
                miocommand = null;
                miodataset = null;
                return true;
            }
            catch (Exception ecc)
            {
                // The user sees only the exception message, and false is returned. Since this
                // method opens no transaction, a DELETE that already ran is not undone here.
                MessageBox.Show(ecc.Message);
                return false;
            }
        }           
    }
}
