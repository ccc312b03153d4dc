/*
 * Writes one node's dialer actions, dialer phone numbers, snapshot entries and camera list from
 * the in-memory global structure into four tables, each keyed by solution, cluster and node. Every
 * method follows the same order: select the rows for that key, delete them if any exist, then
 * insert one fresh row per slot of the matching in-memory array. The caller's open connection is
 * shared by all statements, which run one at a time, so an exception after the delete leaves only
 * the rows inserted up to that point. Errors are shown in a message box and reported as a false
 * return instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Salva le Remote Call Action
        /// </summary>
        /// <param name="RamGlobale"></param>
        /// <param name="ID_CLUSTER">Cluster</param>
        /// <param name="ID_NODO">Nodo nel Cluster</param>
        /// <param name="miaConn">Connessione al Database</param>
        /// <returns></returns>
        public static bool SaveREMOTECALLACTION(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand mycomm;
            OleDbDataAdapter env;
            DataSet ds = new DataSet();
            string sQuery;
            // Decides only whether the DELETE below is issued; it plays no part in the inserts.
            bool ExistRows = false;
            try
            {
                // The key is the solution id from the global structure plus the cluster and node
                // ids passed in, concatenated as integer literals.
                sQuery = "";
                sQuery += "SELECT * FROM REMOTECALLACTION "; //KEY
                sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                mycomm = new OleDbCommand(sQuery, miaConn);
                env = new OleDbDataAdapter(mycomm);
                // Fill creates Tables[0] even when nothing matches, so the Rows.Count test below
                // sees 0 instead of failing on a missing table.
                env.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) ExistRows = false;
                else ExistRows = true;
                mycomm = null;
                env = null;
                // Deleting without the check would leave the table in the same state; the select
                // only skips the DELETE when there is nothing to remove. Either way, the inserts
                // that follow rebuild the full set for this key.
                if (ExistRows)
                {
                    sQuery = "";
                    // DELETE * FROM is the Jet/Access form of DELETE FROM, which the OLE DB
                    // provider here accepts.
                    sQuery += "DELETE * FROM REMOTECALLACTION "; //KEY
                    sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                    sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                    sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }

                // Chooses the row layout: the two model strings, compared exactly and
                // case-sensitively, lead to 100 action rows without a label. Any other model,
                // including a null one, leads to 32 compact rows that also carry a LABEL column.
                if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") ||
                    (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                {
                    // The firmware signature of the panel on repeater 0 picks the source
                    // structure. The condition is false, and the legacy Dialer is read, only when
                    // all four versions are below 12. Examples: versions 11, 11, 11 with
                    // CmdVersion 12 give Dialer4G; all four at 11 give Dialer; PrgMapVersion 12
                    // with the others at 5 gives Dialer4G.
                    if (!((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12)
                         && (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.StructVersion < 12)
                         && (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.RtMapVersion < 12))
                        || !(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.CmdVersion < 12))
                    {

                        // Writes exactly 100 rows, with ID_REMOTECALLACTION 0 to 99.
                        // Dialer4G.Action must hold at least 100 entries; a shorter array throws
                        // after the delete and ends in the outer catch with rows 0 onward partly
                        // written.
                        for (int iAction = 0; iAction < 100; iAction++)
                        {
                            sQuery = "";
                            // This column list has no LABEL, unlike the compact branch, so LABEL
                            // is left to the table's default for these rows.
                            sQuery += "INSERT INTO [REMOTECALLACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REMOTECALLACTION], [ID_DIALER], [MASKNUMERI], [FROMZONE],";
                            sQuery += " [TOZONE], [FROMEVENT], [TOEVENT], [FROMPOINT], [TOPOINT], [BLOCK], [CLUSTER],"; //ACTION
                            sQuery += " [PANEL], [CODICEEVENTO], [MESSAGGIVOCALI1], [MESSAGGIVOCALI2], [MESSAGGIVOCALI3], [MESSAGGIVOCALI4], [IDXSMS], [FLAGS]) values (";

                            sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            sQuery += ID_CLUSTER.ToString() + ",";
                            sQuery += ID_NODO.ToString() + ",";
                            sQuery += iAction.ToString() + ",";
                            // ID_DIALER receives the node id again, so it always equals the
                            // ID_NODO column in rows written here.
                            sQuery += ID_NODO.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].MaskNumeri.ToString() + ",";

                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.FromZone.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.ToZone.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.FromEvent.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.ToEvent.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.FromPoint.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.ToPoint.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.Block.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.Cluster.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.Panel.ToString() + ",";
                            string sCodiceEvento = "";
                            // Fills sCodiceEvento from the CodiceEvento field using offset 0 and
                            // length 4. The result is stored as a quoted text value.
                            LeggiStringa(ref sCodiceEvento, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.CodiceEvento, 0, 4);
                            sQuery += "'" + sCodiceEvento + "',";
                            sCodiceEvento = "";
                            // The four voice-message slots, indexes 0 to 3, map in order to
                            // MESSAGGIVOCALI1 to MESSAGGIVOCALI4.
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].MessaggiVocali[0].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].MessaggiVocali[1].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].MessaggiVocali[2].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].MessaggiVocali[3].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].IdxSms.ToString() + ",";
                            // Flags is the last value, so no comma follows it; the closing
                            // parenthesis is appended next.
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[iAction].BodyAction.Flags.ToString();
                            sQuery += ")";

                            // Each action is a separate ExecuteNonQuery, so 100 round trips are
                            // made for this branch.
                            mycomm = new OleDbCommand(sQuery, miaConn);
                            mycomm.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Same columns and the same 100 rows as the branch above, but the values
                        // come from the Dialer structure. The stored rows are identical in shape,
                        // so the table does not record which structure supplied them.
                        for (int iAction = 0; iAction < 100; iAction++)
                        {
                            sQuery = "";
                            sQuery += "INSERT INTO [REMOTECALLACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REMOTECALLACTION], [ID_DIALER], [MASKNUMERI], [FROMZONE],";
                            sQuery += " [TOZONE], [FROMEVENT], [TOEVENT], [FROMPOINT], [TOPOINT], [BLOCK], [CLUSTER],"; //ACTION
                            sQuery += " [PANEL], [CODICEEVENTO], [MESSAGGIVOCALI1], [MESSAGGIVOCALI2], [MESSAGGIVOCALI3], [MESSAGGIVOCALI4], [IDXSMS], [FLAGS]) values (";

                            sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            sQuery += ID_CLUSTER.ToString() + ",";
                            sQuery += ID_NODO.ToString() + ",";
                            sQuery += iAction.ToString() + ",";
                            sQuery += ID_NODO.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].MaskNumeri.ToString() + ",";

                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.FromZone.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.ToZone.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.FromEvent.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.ToEvent.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.FromPoint.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.ToPoint.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.Block.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.Cluster.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.Panel.ToString() + ",";
                            string sCodiceEvento = "";
                            LeggiStringa(ref sCodiceEvento, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.CodiceEvento, 0, 4);
                            sQuery += "'" + sCodiceEvento + "',";
                            sCodiceEvento = "";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].MessaggiVocali[0].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].MessaggiVocali[1].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].MessaggiVocali[2].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].MessaggiVocali[3].ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].IdxSms.ToString() + ",";
                            sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[iAction].BodyAction.Flags.ToString();
                            sQuery += ")";

                            mycomm = new OleDbCommand(sQuery, miaConn);
                            mycomm.ExecuteNonQuery();
                        }

                    }
                }
                else
                {
                    // Compact layout: 32 rows, ID_REMOTECALLACTION 0 to 31, read from
                    // DialerCompact, whose Action and ActionLabel arrays must each hold at least
                    // 32 entries.
                    for (Int32 iAction = 0; iAction < 32; iAction++)
                    {
                        sQuery = "";
                        sQuery += "INSERT INTO [REMOTECALLACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REMOTECALLACTION], [ID_DIALER], [LABEL], [MASKNUMERI], [FROMZONE],";
                        sQuery += " [TOZONE], [FROMEVENT], [TOEVENT], [FROMPOINT], [TOPOINT], [BLOCK], [CLUSTER],"; //ACTION
                        sQuery += " [PANEL], [CODICEEVENTO], [MESSAGGIVOCALI1], [MESSAGGIVOCALI2], [MESSAGGIVOCALI3], [MESSAGGIVOCALI4], [IDXSMS], [FLAGS]) values (";

                        sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        sQuery += ID_CLUSTER.ToString() + ",";
                        sQuery += ID_NODO.ToString() + ",";
                        sQuery += iAction.ToString() + ",";
                        sQuery += ID_NODO.ToString() + ",";
                        // Prefixing "" turns a null label into empty text. Doubling single quotes
                        // keeps the literal intact, for example it's becomes 'it''s'.
                        sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.ActionLabel[iAction]).Replace("'", "''") + "',";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].MaskNumeri.ToString() + ",";

                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.FromZone.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.ToZone.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.FromEvent.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.ToEvent.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.FromPoint.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.ToPoint.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.Block.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.Cluster.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.Panel.ToString() + ",";
                        string sCodiceEvento = "";
                        // Same 4-character event code read as in the other two branches, taken
                        // here from the compact action.
                        LeggiStringa(ref sCodiceEvento, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.CodiceEvento, 0, 4);
                        sQuery += "'" + sCodiceEvento + "',";
                        sCodiceEvento = "";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].MessaggiVocali[0].ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].MessaggiVocali[1].ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].MessaggiVocali[2].ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].MessaggiVocali[3].ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].IdxSms.ToString() + ",";
                        sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[iAction].BodyAction.Flags.ToString();
                        sQuery += ")";

                        mycomm = new OleDbCommand(sQuery, miaConn);
                        mycomm.ExecuteNonQuery();
                    }
                }

                // True is returned only after the select, the optional delete and every insert of
                // the chosen branch have completed without an exception.
                mycomm = null;
                ds = null;
                return (true);
            }
            catch (Exception eccezione)
            {
                // The exception text is shown to the user before returning false; the caller
                // learns of the failure only through the return value.
                MessageBox.Show(eccezione.Message);
                return (false);
            }
        }
        /// <summary>
        /// Salva i Numeri di Telefono del Dialer
        /// </summary>
        /// <param name="RamGlobale"></param>
        /// <param name="ID_CLUSTER">Cluster</param>
        /// <param name="ID_NODO">Nodo nel Cluster</param>
        /// <param name="miaConn">Connessione al Database</param>
        /// <returns></returns>
        public static bool SaveREMOTENUMTEL(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Same select, delete and reinsert sequence as the action save, applied to the
            // phone-number table.
            OleDbCommand mycomm;
            OleDbDataAdapter env;
            DataSet ds = new DataSet();
            string sQuery;
            bool ExistRows = false;
            try
            {
                sQuery = "";
                sQuery += "SELECT * FROM REMOTENUMTEL "; //KEY
                sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                mycomm = new OleDbCommand(sQuery, miaConn);
                env = new OleDbDataAdapter(mycomm);
                env.Fill(ds);
                // Zero rows means there are no numbers stored yet for this solution, cluster and
                // node, so the DELETE is skipped.
                if (ds.Tables[0].Rows.Count == 0) ExistRows = false;
                else ExistRows = true;
                mycomm = null;
                env = null;
                if (ExistRows)
                {
                    sQuery = "";
                    sQuery += "DELETE * FROM REMOTENUMTEL "; //KEY
                    sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                    sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                    sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }

                // Always writes 15 rows, ID_REMOTENUMTEL 0 to 14, and always reads Dialer.NumTel,
                // whatever the node model. Unlike the action save, no Dialer4G or DialerCompact
                // branch exists here.
                for (int iNumTel = 0; iNumTel < 15; iNumTel++)
                {
                    sQuery = "";
                    sQuery += "INSERT INTO [REMOTENUMTEL] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REMOTENUMTEL], [ID_DIALER], [LABEL],";
                    sQuery += " [NUMERO], [CODICECLIENTE], [TIPO], [ACTIONRECOGNIZED], [OPZIONI]) values (";

                    sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sQuery += ID_CLUSTER.ToString() + ",";
                    sQuery += ID_NODO.ToString() + ",";
                    sQuery += iNumTel.ToString() + ",";
                    sQuery += ID_NODO.ToString() + ",";
                    // The label passes through saveLabel and is then wrapped in single quotes; no
                    // further escaping is done here.
                    sQuery += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].Label) + "',";
                    string sNumTel = "";
                    // Phone numbers are read with a separate helper, LeggiStringaNumeriTel, using
                    // offset 0 and length 20, not with the generic LeggiStringa used for codes.
                    LeggiStringaNumeriTel(ref sNumTel, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].Numero, 0, 20);
                    sQuery += "'" + sNumTel + "',";
                    // The variable is cleared before it is reused for the 6-character client code,
                    // so the phone number just read is not what the next call starts from.
                    sNumTel = "";
                    LeggiStringa(ref sNumTel, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].CodCliente, 0, 6);
                    sQuery += "'" + sNumTel + "',";

                    // Tipo, ActionOnRecognized and Opzioni are written unquoted, in that order,
                    // into TIPO, ACTIONRECOGNIZED and OPZIONI.
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].Tipo.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].ActionOnRecognized.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[iNumTel].Opzioni.ToString();
                    sQuery += ")";

                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }
                // Reaching this point means all 15 inserts succeeded.
                mycomm = null;
                ds = null;
                return (true);
            }
            catch (Exception eccezione)
            {
                // Any failure in the select, the delete or one of the 15 inserts lands here, after
                // the old rows may already have been removed.
                MessageBox.Show(eccezione.Message);
                return (false);
            }
        }
        /// <summary>
        /// Salva le informazioni degli Snapshot
        /// </summary>
        /// <param name="RamGlobale"></param>
        /// <param name="ID_CLUSTER">Cluster</param>
        /// <param name="ID_NODO">Nodo nel Cluster</param>
        /// <param name="miaConn">Connessione al Database</param>
        /// <returns></returns>
        public static bool SaveSNAPSHOTINFO(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Same sequence again, for the snapshot table; every value here is numeric, so no
            // quoting or escaping is involved.
            OleDbCommand mycomm;
            OleDbDataAdapter env;
            DataSet ds = new DataSet();
            string sQuery;
            bool ExistRows = false;
            try
            {
                sQuery = "";
                sQuery += "SELECT * FROM SNAPSHOTINFO "; //KEY
                sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                mycomm = new OleDbCommand(sQuery, miaConn);
                env = new OleDbDataAdapter(mycomm);
                env.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) ExistRows = false;
                else ExistRows = true;
                mycomm = null;
                env = null;
                if (ExistRows)
                {
                    sQuery = "";
                    sQuery += "DELETE * FROM SNAPSHOTINFO "; //KEY
                    sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                    sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                    sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }

                // MAX_SNAPSHOT_ENTRY comes from the statically imported AnchiseGeneral.
                // SnapshotInfo must have at least that many entries, or the loop throws into the
                // outer catch.
                for (int i = 0; i < MAX_SNAPSHOT_ENTRY; i++)
                {
                    sQuery = "";
                    sQuery += "INSERT INTO [SNAPSHOTINFO] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SNAPSHOTINFO], [IP],";
                    sQuery += " [PORT], [ZONE], [POINT], [BLOCK], [CLUSTER], [PANEL], [CAMERA], [PRESET]) values (";

                    sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sQuery += ID_CLUSTER.ToString() + ",";
                    sQuery += ID_NODO.ToString() + ",";
                    sQuery += i.ToString() + ",";
                    // IP goes in unquoted, like every other field in this row, so the statement is
                    // valid only while its ToString yields a numeric literal.
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].IP.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Port.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Zone.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Point.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Block.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Cluster.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Panel.ToString() + ",";
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Camera.ToString() + ",";
                    // Preset closes the value list; the nine fields follow the column order IP to
                    // PRESET declared above.
                    sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[i].Preset.ToString();
                    sQuery += ")";

                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }
                mycomm = null;
                ds = null;
                return (true);
            }
            catch (Exception eccezione)
            {
                // A failure partway through leaves the entries before it inserted and the rest
                // missing.
                MessageBox.Show(eccezione.Message);
                return (false);
            }
        }
        /// <summary>
        /// Salva le telecamere Onvif
        /// </summary>
        /// <param name="RamGlobale"></param>
        /// <param name="ID_CLUSTER">Cluster</param>
        /// <param name="ID_NODO">Nodo nel Cluster</param>
        /// <param name="miaConn">Connessione al Database</param>
        /// <returns></returns>
        public static bool SaveTELECAMEREONVIF(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Same select and delete as the other methods, but the inserts run per camera inside
            // their own try, so one bad camera does not stop the others.
            OleDbCommand mycomm;
            OleDbDataAdapter env;
            DataSet ds = new DataSet();
            string sQuery;
            bool ExistRows = false;
            try
            {
                sQuery = "";
                sQuery += "SELECT * FROM TELECAMEREONVIF "; //KEY
                sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                mycomm = new OleDbCommand(sQuery, miaConn);
                env = new OleDbDataAdapter(mycomm);
                env.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) ExistRows = false;
                else ExistRows = true;
                mycomm = null;
                env = null;
                if (ExistRows)
                {
                    sQuery = "";
                    sQuery += "DELETE * FROM TELECAMEREONVIF "; //KEY
                    sQuery += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString(); //KEY
                    sQuery += " AND ID_CLUSTER=" + ID_CLUSTER.ToString(); //KEY
                    sQuery += " AND ID_NODO=" + ID_NODO.ToString(); //KEY
                    mycomm = new OleDbCommand(sQuery, miaConn);
                    mycomm.ExecuteNonQuery();
                }

                // Set when any single camera insert fails; it becomes the method's result once the
                // loop ends.
                bool ErroreTelecamera = false;
                // A null camera array inserts nothing after the delete, and the method then
                // returns true, leaving the table empty for this key.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif != null)
                {
                    // The loop always runs 200 times and skips indexes past the array length. A
                    // node with more than 200 cameras has only the first 200 saved, with ids 0 to
                    // 199.
                    for (int i = 0; i < 200; i++)
                    {
                        // A failure on one camera is shown here, so that camera is left out while
                        // the rest are still saved and the method then returns false. This
                        // covers a null sProfiliLetti too.
                        try
                        {
                            // Checking the length inside the loop, instead of bounding the loop by
                            // it, is what caps the save at 200 entries.
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif.Length > i)
                            {
                                sQuery = "";
                                sQuery += "INSERT INTO [TELECAMEREONVIF] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_TELECAMEREONVIF], [DESCRIZIONE],";
                                sQuery += " [FREQ], [PRE], [POST], [IP], [PORTA], [USERNAME], [PASSWORD], [PROFILE_TOKEN], [PROFILE_NAME], [SNAPSHOT_URI], [STREAM_URI],";
                                sQuery += " [ISSSL], [PTZ], [SPROFILILETTI], [LISTAPRESET], [TIPO]) values (";

                                sQuery += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                                sQuery += ID_CLUSTER.ToString() + ",";
                                sQuery += ID_NODO.ToString() + ",";
                                sQuery += i.ToString() + ",";
                                // Each text field is prefixed with "" so that null becomes empty
                                // text, then has its single quotes doubled before it is wrapped in
                                // quotes.
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].descrizione).Replace("'", "''") + "',";
                                sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].freq.ToString() + ",";
                                sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].pre.ToString() + ",";
                                sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].post.ToString() + ",";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].ip).Replace("'", "''") + "',";
                                sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].porta.ToString() + ",";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].username).Replace("'", "''") + "',";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].password).Replace("'", "''") + "',";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].profile_token).Replace("'", "''") + "',";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].profile_name).Replace("'", "''") + "',";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].snapshot_uri).Replace("'", "''") + "',";
                                sQuery += "'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].stream_uri).Replace("'", "''") + "',";
                                // Convert.ToByte on the bool gives 1 for true and 0 for false,
                                // stored unquoted in ISSSL.
                                sQuery += Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].isSSL).ToString() + ",";
                                // ptz is concatenated as it is; string concatenation turns null
                                // into empty text, and no quote doubling is applied.
                                sQuery += "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].ptz + "',";
                                // Profile text longer than 254 characters is cut to its first 255.
                                // A 300-character string keeps characters 0 to 254, and a string
                                // of exactly 255 takes the Substring path unchanged. Quotes are
                                // doubled after the cut, so the stored text is at most 255
                                // characters plus any doubled quotes.
                                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].sProfiliLetti.Length < 255)
                                    sQuery += "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].sProfiliLetti.Replace("'", "''") + "',";
                                else
                                    sQuery += "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].sProfiliLetti.Substring(0, 255).Replace("'", "''") + "',"; //Si può anche arrivare a vari KB !
                                // The presets are joined with '@' after each item, leaving a
                                // trailing '@'. For example, a and b give a@b@, while a null or
                                // empty list gives empty text.
                                string sTemp = "";
                                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].ListaPreset != null)
                                {
                                    for (int j = 0; j < RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].ListaPreset.Length; j++)
                                        sTemp += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].ListaPreset[j] + "@";
                                }
                                sQuery += "'" + sTemp.Replace("'", "''") + "',";
                                // Tipo is the last value, written unquoted.
                                sQuery += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[i].Tipo.ToString();
                                sQuery += ")";

                                mycomm = new OleDbCommand(sQuery, miaConn);
                                mycomm.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shown once per failing camera; the loop continues with the next
                            // index, so several message boxes can appear in one save.
                            MessageBox.Show(ex.Message);
                            ErroreTelecamera = true;
                        }
                    }
                }
                mycomm = null;
                ds = null;
                // Returns false if any camera failed even though the other cameras' rows are
                // already in the table.
                return (!ErroreTelecamera);
            }
            catch (Exception eccezione)
            {
                // Reached for failures in the select or the delete, or for anything thrown outside
                // the per-camera try, for example a missing cluster or node index.
                MessageBox.Show(eccezione.Message);
                return (false);
            }
        }
    }
}
