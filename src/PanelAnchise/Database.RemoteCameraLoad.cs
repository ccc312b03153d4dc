/*
 * Loads five kinds of per-node configuration from database tables into the shared in-memory model
 * passed as RamGlobale. Each loader builds a SELECT keyed on solution, cluster and node (and
 * dialer, for three of them) and fills a DataSet over the given connection. It then copies each
 * row into the slot under LanCluster[ID_CLUSTER].Nodo[ID_NODO] whose index is the row's own ID
 * column. SMS commands and remote call actions go to one of three dialer structures chosen from
 * the node's model string and firmware versions, while phone numbers always go to Dialer. On any
 * exception the message is shown in a dialog and false is returned, with rows already copied left
 * in place.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Copies the SMS command rows of one dialer into SmsCmdx of the dialer structure that
        /// matches the node, and returns true even when no rows match.
        /// </summary>
        public static bool LoadCMDSMS(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_DIALER, OleDbConnection miaConn)
        {
            OleDbCommand miaCom;
            OleDbDataAdapter miaDA;
            DataSet Dati = new DataSet();
            try
            {
                string miaQuery = "";
                // The query reads columns by name later, so SELECT * must return at least
                // ID_CMDSMS, ACTION and TEXT.
                miaQuery = miaQuery + "SELECT * FROM CMDSMS " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_DIALER=" + ID_DIALER.ToString();
                // Fill opens the connection itself if it is closed and closes it again afterwards;
                // when the connection is already open it stays open. A SELECT always yields
                // Tables[0], even when no rows match.
                miaCom = new OleDbCommand(miaQuery, miaConn); miaDA = new OleDbDataAdapter(miaCom); miaDA.Fill(Dati);

                //если есть какие либо значения
                if (Dati.Tables[0].Rows.Count > 0)
                {
                    // The comparison is exact and case-sensitive; any other model string,
                    // including an empty one, sends the rows to DialerCompact whatever the
                    // firmware reports.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // Any one of the four versions at 12 or above is enough: for example
                        // PrgMapVersion 11, StructVersion 11, RtMapVersion 11 and CmdVersion 12
                        // still selects Dialer4G. Only Repeater[0] is consulted, so it must exist
                        // for these models.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.StructVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.RtMapVersion >= 12 ||
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.CmdVersion >= 12)
                        {
                            foreach (DataRow riga in Dati.Tables[0].Rows)
                            {
                                // The row's ID is used directly as the array index, so an ID
                                // outside the bounds of SmsCmdx throws and ends the load in the
                                // catch block, keeping the rows already written.
                                int ID = Convert.ToInt32(riga["ID_CMDSMS"]);
                                // Convert.ToByte throws for DBNull and overflows for values above
                                // 255, so ACTION must hold a value from 0 to 255.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.SmsCmdx[ID].Action = Convert.ToByte(riga["ACTION"]);
                                // The text is written through the ref overload of ScriviStringa
                                // into the existing Text field, with 10 and 0 as its extra
                                // arguments.
                                Database.ScriviStringa(riga["TEXT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.SmsCmdx[ID].Text, 10, 0);
                            }
                        }
                        else
                        {
                            // Same copy as above, but into Dialer, used for the two model strings
                            // when every firmware version is below 12.
                            foreach (DataRow riga in Dati.Tables[0].Rows)
                            {
                                int ID = Convert.ToInt32(riga["ID_CMDSMS"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.SmsCmdx[ID].Action = Convert.ToByte(riga["ACTION"]);
                                Database.ScriviStringa(riga["TEXT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.SmsCmdx[ID].Text, 10, 0);
                            }
                        }
                    }
                    else
                    {
                        // Models other than the two compared above use DialerCompact; the copy
                        // itself is the same.
                        foreach (DataRow riga in Dati.Tables[0].Rows)
                        {
                            int ID = Convert.ToInt32(riga["ID_CMDSMS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.SmsCmdx[ID].Action = Convert.ToByte(riga["ACTION"]);
                            Database.ScriviStringa(riga["TEXT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.SmsCmdx[ID].Text, 10, 0);
                        }

                    }
                }

                //укончание работы
                miaCom = null;
                miaDA = null;
                miaCom = null;
                Dati = null;

                //возвращаем результат
                return true;
            }
            catch (Exception ex)
            {
                // The dialog is modal, so the calling thread waits until it is dismissed before
                // false reaches the caller.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies the remote call action rows of one dialer into Action of the matching dialer
        /// structure, following the same model and firmware selection as LoadCMDSMS.
        /// </summary>
        public static bool LoadREMOTECALLACTION(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_DIALER, OleDbConnection miaConn)
        {
            OleDbCommand miaCom;
            OleDbDataAdapter miaDA;
            DataSet Dati = new DataSet();
            try
            {

                string miaQuery = "";
                miaQuery = miaQuery + "SELECT * FROM REMOTECALLACTION " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_DIALER=" + ID_DIALER.ToString();
                // The loop below needs at least ID_REMOTECALLACTION, the zone, event, point,
                // block, cluster and panel bounds, CODICEEVENTO, the four MESSAGGIVOCALI columns,
                // IDXSMS, FLAGS and MASKNUMERI; LABEL is needed only for DialerCompact nodes.
                miaCom = new OleDbCommand(miaQuery, miaConn); miaDA = new OleDbDataAdapter(miaCom); miaDA.Fill(Dati);

                //если есть какие либо значения
                if (Dati.Tables[0].Rows.Count > 0)
                {
                    // The same model test as LoadCMDSMS decides between the two full dialer
                    // structures and DialerCompact.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // As in LoadCMDSMS, one version at 12 or above selects Dialer4G.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.StructVersion >= 12 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.RtMapVersion >= 12 || 
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[0].Panel.FirmaRom.CmdVersion >= 12)
                        {
                            foreach (DataRow riga in Dati.Tables[0].Rows)
                            {
                                // An ID beyond the Action array throws, and fields of earlier rows
                                // stay written.
                                int ID = Convert.ToInt32(riga["ID_REMOTECALLACTION"]);
                                // MaskNumeri is read as an unsigned 32-bit value, so a negative
                                // column value throws an OverflowException.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].MaskNumeri = Convert.ToUInt32(riga["MASKNUMERI"]);
                                // Zone bounds are 16-bit unsigned; values above 65535 or below 0
                                // make the load fail.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.FromZone = Convert.ToUInt16(riga["FROMZONE"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.ToZone = Convert.ToUInt16(riga["TOZONE"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.FromEvent = Convert.ToByte(riga["FROMEVENT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.ToEvent = Convert.ToByte(riga["TOEVENT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.FromPoint = Convert.ToByte(riga["FROMPOINT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.ToPoint = Convert.ToByte(riga["TOPOINT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.Block = Convert.ToByte(riga["BLOCK"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.Cluster = Convert.ToByte(riga["CLUSTER"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.Panel = Convert.ToByte(riga["PANEL"]);
                                // Unlike the Text fields, the event code uses the ScriviStringa
                                // overload that returns the value, with a length argument of 4.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.CodiceEvento = Database.ScriviStringa(riga["CODICEEVENTO"].ToString(), 4);
                                // The four voice message columns fill indexes 0 to 3 of
                                // MessaggiVocali in order, so that array needs at least four
                                // slots.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].MessaggiVocali[0] = Convert.ToByte(riga["MESSAGGIVOCALI1"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].MessaggiVocali[1] = Convert.ToByte(riga["MESSAGGIVOCALI2"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].MessaggiVocali[2] = Convert.ToByte(riga["MESSAGGIVOCALI3"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].MessaggiVocali[3] = Convert.ToByte(riga["MESSAGGIVOCALI4"]);
                                // IdxSms is stored as a byte.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].IdxSms = Convert.ToByte(riga["IDXSMS"]);
                                // FLAGS is written last but is independent of the other fields, so
                                // the order inside the loop does not matter.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Action[ID].BodyAction.Flags = Convert.ToByte(riga["FLAGS"]);
                            }
                        }
                        else
                        {
                            // Same field copy into Dialer for the two model strings when firmware
                            // versions are all below 12.
                            foreach (DataRow riga in Dati.Tables[0].Rows)
                            {
                                int ID = Convert.ToInt32(riga["ID_REMOTECALLACTION"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].MaskNumeri = Convert.ToUInt32(riga["MASKNUMERI"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.FromZone = Convert.ToUInt16(riga["FROMZONE"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.ToZone = Convert.ToUInt16(riga["TOZONE"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.FromEvent = Convert.ToByte(riga["FROMEVENT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.ToEvent = Convert.ToByte(riga["TOEVENT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.FromPoint = Convert.ToByte(riga["FROMPOINT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.ToPoint = Convert.ToByte(riga["TOPOINT"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.Block = Convert.ToByte(riga["BLOCK"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.Cluster = Convert.ToByte(riga["CLUSTER"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.Panel = Convert.ToByte(riga["PANEL"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.CodiceEvento = Database.ScriviStringa(riga["CODICEEVENTO"].ToString(), 4);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].MessaggiVocali[0] = Convert.ToByte(riga["MESSAGGIVOCALI1"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].MessaggiVocali[1] = Convert.ToByte(riga["MESSAGGIVOCALI2"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].MessaggiVocali[2] = Convert.ToByte(riga["MESSAGGIVOCALI3"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].MessaggiVocali[3] = Convert.ToByte(riga["MESSAGGIVOCALI4"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].IdxSms = Convert.ToByte(riga["IDXSMS"]);
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Action[ID].BodyAction.Flags = Convert.ToByte(riga["FLAGS"]);
                            }
                        }
                    }
                    else
                    {
                        // DialerCompact nodes take the same fields plus a label.
                        foreach (DataRow riga in Dati.Tables[0].Rows)
                        {
                            int ID = Convert.ToInt32(riga["ID_REMOTECALLACTION"]);
                            // Only this branch reads LABEL; Convert.ToString turns a DBNull label
                            // into an empty string rather than throwing.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.ActionLabel[ID]=Convert.ToString(riga["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].MaskNumeri = Convert.ToUInt32(riga["MASKNUMERI"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.FromZone = Convert.ToUInt16(riga["FROMZONE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.ToZone = Convert.ToUInt16(riga["TOZONE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.FromEvent = Convert.ToByte(riga["FROMEVENT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.ToEvent = Convert.ToByte(riga["TOEVENT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.FromPoint = Convert.ToByte(riga["FROMPOINT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.ToPoint = Convert.ToByte(riga["TOPOINT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.Block = Convert.ToByte(riga["BLOCK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.Cluster = Convert.ToByte(riga["CLUSTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.Panel = Convert.ToByte(riga["PANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.CodiceEvento = Database.ScriviStringa(riga["CODICEEVENTO"].ToString(), 4);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].MessaggiVocali[0] = Convert.ToByte(riga["MESSAGGIVOCALI1"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].MessaggiVocali[1] = Convert.ToByte(riga["MESSAGGIVOCALI2"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].MessaggiVocali[2] = Convert.ToByte(riga["MESSAGGIVOCALI3"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].MessaggiVocali[3] = Convert.ToByte(riga["MESSAGGIVOCALI4"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].IdxSms = Convert.ToByte(riga["IDXSMS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Action[ID].BodyAction.Flags = Convert.ToByte(riga["FLAGS"]);
                        }
                    }
                }

                //укончание работы
                miaCom = null;
                miaDA = null;
                miaCom = null;
                Dati = null;

                //возвращаем результат
                return true;
            }
            catch (Exception ex)
            {
                // As in LoadCMDSMS, the error is shown and false tells the caller that the load
                // stopped part way.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies the phone number rows of one dialer into Dialer.NumTel; unlike the other dialer
        /// loaders it never looks at the model or firmware, so Dialer4G and DialerCompact are not
        /// filled here.
        /// </summary>
        public static bool LoadREMOTENUMTEL(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_DIALER, OleDbConnection miaConn)
        {
            OleDbCommand miaCom;
            OleDbDataAdapter miaDA;
            DataSet Dati = new DataSet();
            try
            {

                string miaQuery = "";
                // The table name has no trailing space, but the WHERE fragment starts with one, so
                // the text stays valid SQL.
                miaQuery = miaQuery + "SELECT * FROM REMOTENUMTEL" +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_DIALER=" + ID_DIALER.ToString();
                miaCom = new OleDbCommand(miaQuery, miaConn); miaDA = new OleDbDataAdapter(miaCom); miaDA.Fill(Dati);

                //если есть какие либо значения
                if (Dati.Tables[0].Rows.Count > 0)
                {
                    // Rows are written in the order Fill returns them; if two rows shared an ID,
                    // the later one would overwrite the earlier in the same slot.
                    foreach (DataRow riga in Dati.Tables[0].Rows)
                    {
                        // ID_REMOTENUMTEL indexes NumTel directly and must fall inside its bounds.
                        int ID = Convert.ToInt32(riga["ID_REMOTENUMTEL"]);
                        // The label is assigned as a plain string, while the number and customer
                        // code go through helper writers.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].Label = Convert.ToString(riga["LABEL"]);
                        // The number uses a separate writer, ScriviStringaNumeriTel, with 20 and 0
                        // as extra arguments, and writes into Numero by reference.
                        Database.ScriviStringaNumeriTel(riga["NUMERO"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].Numero, 20, 0);
                        // The customer code uses ScriviStringa by reference with 6 and 0 as extra
                        // arguments.
                        Database.ScriviStringa(riga["CODICECLIENTE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].CodCliente, 6, 0);
                        // Type, recognized action and options are bytes; DBNull or out-of-range
                        // values throw and end the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].Tipo = Convert.ToByte(riga["TIPO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].ActionOnRecognized = Convert.ToByte(riga["ACTIONRECOGNIZED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.NumTel[ID].Opzioni = Convert.ToByte(riga["OPZIONI"]);
                    }
                }

                //укончание работы
                miaCom = null;
                miaDA = null;
                miaCom = null;
                Dati = null;

                //возвращаем результат
                return true;
            }
            catch (Exception ex)
            {
                // Same error handling as the other loaders.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies snapshot rows for a whole node into SnapshotInfo; the query has no dialer or LAN
        /// filter, so every row of the node is loaded.
        /// </summary>
        public static bool LoadSNAPSHOTINFO(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, OleDbConnection miaConn)
        {
            OleDbCommand miaCom;
            OleDbDataAdapter miaDA;
            DataSet Dati = new DataSet();
            try
            {

                string miaQuery = "";
                // Filters on solution, cluster and node only.
                miaQuery = miaQuery + "SELECT * FROM SNAPSHOTINFO " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString();
                miaCom = new OleDbCommand(miaQuery, miaConn); miaDA = new OleDbDataAdapter(miaCom); miaDA.Fill(Dati);

                //если есть какие либо значения
                if (Dati.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow riga in Dati.Tables[0].Rows)
                    {
                        // ID_SNAPSHOTINFO is the index into SnapshotInfo and must be within its
                        // bounds.
                        int ID = Convert.ToInt32(riga["ID_SNAPSHOTINFO"]);
                        // IP is read as one unsigned 32-bit number, so the column must hold a
                        // numeric value, not dotted text.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].IP = Convert.ToUInt32(riga["IP"]);
                        // Port and Zone are 16-bit unsigned; the remaining fields are bytes, each
                        // throwing on DBNull or overflow.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Port = Convert.ToUInt16(riga["PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Zone = Convert.ToUInt16(riga["ZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Point = Convert.ToByte(riga["POINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Block = Convert.ToByte(riga["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Cluster = Convert.ToByte(riga["CLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Panel = Convert.ToByte(riga["PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Camera = Convert.ToByte(riga["CAMERA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SnapshotInfo[ID].Preset = Convert.ToByte(riga["PRESET"]);
                    }
                }
                //укончание работы
                miaCom = null;
                miaDA = null;
                miaCom = null;
                Dati = null;

                //возвращаем результат
                return true;
            }
            catch (Exception ex)
            {
                // Same error handling as the other loaders.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the camera list of one node from the table, replacing the TelecamereOnvif array
        /// whenever at least one row exists.
        /// </summary>
        public static bool LoadTELECAMEREONVIF(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, OleDbConnection miaConn)
        {
            OleDbCommand miaCom;
            OleDbDataAdapter miaDA;
            DataSet Dati = new DataSet();
            try
            {

                string miaQuery = "";
                miaQuery = miaQuery + "SELECT * FROM TELECAMEREONVIF " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString();
                // Rows are read for one node only; ID_LAN is not part of the filter.
                miaCom = new OleDbCommand(miaQuery, miaConn); miaDA = new OleDbDataAdapter(miaCom); miaDA.Fill(Dati);
                
                //если есть какие либо значения
                if (Dati.Tables[0].Rows.Count > 0)
                {
                    // The array is sized by the highest ID_TELECAMEREONVIF plus one, since it is
                    // indexed by that ID; slots with no matching row keep default values. When
                    // the table has no rows, the previous array is left as it was.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif = new t_telecamere_onvif[Math.Max(Dati.Tables[0].Rows.Count, Convert.ToInt32(Dati.Tables[0].Compute("MAX(ID_TELECAMEREONVIF)", "")) + 1)];
                    // Example: rows with IDs 0 and 3 give a row count of 2 and a maximum of 3, so
                    // the array has 4 slots and slots 1 and 2 stay default. A negative ID would
                    // still fail as an index.
                    foreach (DataRow riga in Dati.Tables[0].Rows)
                    {
                        int ID = Convert.ToInt32(riga["ID_TELECAMEREONVIF"]);
                        // The ID is stored inside the element as well as being its index, so a
                        // default slot can be told apart by comparing id with its position, except
                        // at slot 0 where both are 0.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].id=ID;
                        // Convert.ToString yields an empty string for DBNull, so the text columns
                        // never leave null in these fields.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].descrizione = Convert.ToString(riga["DESCRIZIONE"]);
                        // FREQ, PRE and POST are 32-bit integers and throw on DBNull.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].freq = Convert.ToInt32(riga["FREQ"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].pre = Convert.ToInt32(riga["PRE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].post = Convert.ToInt32(riga["POST"]);
                        
                        // IP here is kept as text, unlike the numeric IP in SnapshotInfo.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].ip = Convert.ToString(riga["IP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].porta = Convert.ToInt32(riga["PORTA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].username = Convert.ToString(riga["USERNAME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].password = Convert.ToString(riga["PASSWORD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].profile_token = Convert.ToString(riga["PROFILE_TOKEN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].profile_name = Convert.ToString(riga["PROFILE_NAME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].snapshot_uri = Convert.ToString(riga["SNAPSHOT_URI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].stream_uri = Convert.ToString(riga["STREAM_URI"]);

                        // Convert.ToBoolean accepts a boolean column or a number, where nonzero
                        // gives true, but throws on DBNull.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].isSSL = Convert.ToBoolean(riga["ISSSL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].ptz = Convert.ToString(riga["PTZ"]);
                        // The read profile list is kept as a single string.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].sProfiliLetti = Convert.ToString(riga["SPROFILILETTI"]);
                        if (riga["LISTAPRESET"]!=null)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].ListaPreset = Convert.ToString(riga["LISTAPRESET"]).Split('@');
                        // Tipo is a byte like the other type codes in this file.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TelecamereOnvif[ID].Tipo = Convert.ToByte(riga["TIPO"]);
                    }
                }

                //укончание работы
                miaCom = null;
                miaDA = null;
                miaCom = null;
                Dati = null;

                //возвращаем результат
                return true;
            }
            catch (Exception ex)
            {
                // Because the array is replaced before the loop, an exception part way leaves the
                // new array holding only the rows copied so far.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
