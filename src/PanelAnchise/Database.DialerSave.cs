/*
 * Saves one node's settings from the in-memory RamGlobale structure into an OleDb database. It
 * covers two tables: FILTERACCEPTEVENT holds a repeater's event filters, and DIALER holds the
 * node's dialer, which can come from one of three in-memory layouts. Every method works the same
 * way. A SELECT on the row key decides whether a DELETE runs, and then the new rows are built as
 * SQL text and inserted on the caller's connection. The solution id always comes from
 * RamGlobale.Soluzione, while the cluster and node arguments pick the LanCluster and Nodo entries
 * that supply the values. A failure is shown in a message box and reported to the caller only as
 * false, never thrown.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Data;


namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Rewrites every FILTERACCEPTEVENT row for one repeater of one node. Returns true even
        /// when some of the row inserts fail, because each insert has its own catch that discards
        /// the error; false comes back only when the lookup or the delete throws, after the message
        /// has been shown.
        /// </summary>
        public static bool SaveFILTERACCEPTEVENTRepeater(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER,int ID_NODO, OleDbConnection miaConn,int IndexRepeater)
        {

            // cmd and adapter are reused for each statement in turn. Every new OleDbCommand
            // replaces the previous reference, so only the most recent one is held at any point.
            OleDbCommand cmd;
            OleDbDataAdapter adapter;

            // The DataSet only receives the lookup result. Fill puts the rows of the SELECT into
            // its first table, which is why Tables[0] is read below.
            DataSet ds = new DataSet();

            string SQLString;
            // IsModify stays false unless the lookup returns at least one row, and it is the only
            // thing that decides whether the DELETE runs.
            bool IsModify = false;

            // The outer try covers the lookup, the delete and the loop as a whole. The inner try
            // in the loop guards each insert by itself, so only a failure outside the loop reaches
            // the catch at the end.
            try
            {
                SQLString = "";

                // The key is solution, cluster, node and repeater. Together they pick out exactly
                // the rows that the delete removes and the loop writes again.
                SQLString = SQLString + "SELECT * FROM FILTERACCEPTEVENT" + " ";
                SQLString = SQLString + " WHERE ";
                // The ids are written as bare integers with ToString, with no quotes, so the WHERE
                // clause compares numeric columns. Each term except the last ends with " AND ".
                SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString() + " AND ";
                SQLString = SQLString + "ID_REPEATER" + "=" + IndexRepeater.ToString();

                // The method never opens or closes miaConn. The ExecuteNonQuery calls below need
                // it to be open already, so the caller owns the connection and its state.
                cmd = new OleDbCommand(SQLString, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                // Fill runs the SELECT and loads all matching rows, but only their count is used
                // afterwards.
                adapter.Fill(ds);

                // This SELECT only decides whether the DELETE runs. If the DELETE ran on an empty
                // match it would just remove nothing, so the check saves one statement and leaves
                // the result the same.
                if (ds.Tables[0].Rows.Count == 0)
                    IsModify = false;
                else
                    IsModify = true;

                cmd = null;
                adapter = null;

                //-------------------------------cancella la vecchia configurazione --------------------
                if (IsModify)
                {
                    SQLString = "";

                    // The old rows have to be removed before the new ones go in. Otherwise the
                    // loop would add a second set of 625 rows next to the old set for the same
                    // repeater.
                    SQLString = SQLString + "DELETE * FROM FILTERACCEPTEVENT" + " ";
                    SQLString = SQLString + " WHERE ";
                    SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                    SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString() + " AND ";
                    SQLString = SQLString + "ID_REPEATER" + "=" + IndexRepeater.ToString();



                    // The DELETE runs outside the inner catch. If it throws, the method shows the
                    // message and returns false before any insert is attempted, and the old rows
                    // stay in place.
                    cmd = new OleDbCommand(SQLString, miaConn);
                    cmd.ExecuteNonQuery();

                }
                //-------------------------------scrivi la nuova configurazione --------------------
                for (int i1 = 0; i1 < 5; i1++)
                    for (int i = 0; i < 125; i++)
                    {
                        // A failing insert is skipped and the loop goes on with the next index, so
                        // the table can end up with fewer than 5 x 125 rows for this repeater and
                        // the caller is not told.
                        try
                        {
                            // The statement is rebuilt from empty for every row, so each INSERT
                            // carries one filter index i1 and one position i. For example, i1 = 2
                            // and i = 10 give ID_FILTERACCEPTEVENT 2 and INDICE 10, MSKZONE from
                            // MskZone[10], MSKEVENT from MskEvent[10], and 0 for MSKCLUSTER and
                            // MSKPANEL, because 10 is not below 3 or 6.
                            SQLString = "";
                            // The ten values appended below have to follow these ten columns in
                            // the same order: four key ids, the filter number, the position, and
                            // then the four masks.
                            SQLString = SQLString + "INSERT INTO [FILTERACCEPTEVENT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_FILTERACCEPTEVENT], [INDICE], [MSKZONE], [MSKEVENT], [MSKCLUSTER], [MSKPANEL]) values (";
                            SQLString = SQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            SQLString = SQLString + ID_CLUSTER.ToString() + ",";
                            SQLString = SQLString + ID_NODO.ToString() + ",";
                            // The four leading values repeat the method's key, so every inserted
                            // row matches the WHERE clause used by the lookup and the delete.
                            SQLString = SQLString + IndexRepeater.ToString() + ",";
                            // The filter number i1 is written into ID_FILTERACCEPTEVENT, so that
                            // column runs from 0 to 4 and the rows of one filter are told apart
                            // only by INDICE.
                            SQLString = SQLString + i1.ToString() + ",";
                            // INDICE takes the loop position i, from 0 to 124, and it is the only
                            // column that tells the 125 rows of one filter apart.
                            SQLString = SQLString + i.ToString() + ",";

                            //MSKZONE
                            if(i<125)
                                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[i1].MskZone[i].ToString() + ",";
                            else
                                SQLString = SQLString + "0,";
                            //MSKEVENT
                            if (i < 32)
                                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[i1].MskEvent[i].ToString() + ",";
                            else
                                SQLString = SQLString + "0,";
                            //MSKCLUSTER
                            if (i < 3)
                                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[i1].MskCluster[i].ToString() + ",";
                            else
                                SQLString = SQLString + "0,";
                            //MSKPANEL
                            if (i < 6)
                                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[i1].MskPanel[i].ToString();
                            else
                                SQLString = SQLString + "0";


                            // Each mask array is read only below its own bound, which is 125, 32,
                            // 3 and 6, and from there on the column gets 0. A row at position 40,
                            // for example, carries its zone mask and three zeros.
                            SQLString = SQLString + ")";

                            // An index out of range for LanCluster, Nodo, Repeater or
                            // FilterAcceptEvent is thrown while the string above is built, inside
                            // this try. That happens on every row, so the method still reaches its
                            // return true even though no row was inserted.
                            cmd = new OleDbCommand(SQLString, miaConn);
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {

                        }
                }

                // The command and the dataset are only dropped here. Nothing is disposed, and the
                // connection stays open for the caller.
                cmd = null;

                ds = null;

                // This return is reached after all 625 insert attempts, whatever their outcome, as
                // long as the lookup and the delete succeeded.
                return true;

            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the false result reaches the caller only after the
                // user has closed the message.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Replaces the single DIALER row of one node with the values held in memory under Dialer.
        /// This is one insert with no inner catch: any exception, including an out-of-range cluster
        /// or node index, shows its message and returns false.
        /// </summary>
        public static bool SaveDIALER(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand cmd;
            OleDbDataAdapter adapter;

            DataSet ds = new DataSet();

            string SQLString;
            // IsModify has the same role as in SaveFILTERACCEPTEVENTRepeater: it is true when at
            // least one DIALER row exists for the key.
            bool IsModify = false;

            try
            {
                SQLString = "";

                // The DIALER key has only solution, cluster and node, with no dialer or repeater
                // term. The SELECT therefore matches every DIALER row of the node.
                SQLString = SQLString + "SELECT * FROM DIALER" + " ";
                SQLString = SQLString + " WHERE ";
                SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();

                cmd = new OleDbCommand(SQLString, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);

                // One matching row or many leads to the same single DELETE, so any duplicate rows
                // for the node are all removed before the one new row goes in.
                if (ds.Tables[0].Rows.Count == 0)
                    IsModify = false;
                else
                    IsModify = true;

                cmd = null;
                adapter = null;

                // The delete and the insert are not wrapped in a transaction. If the insert fails
                // after the delete has run, the node is left with no DIALER row.
                if (IsModify)
                {
                    SQLString = "";

                    SQLString = SQLString + "DELETE * FROM DIALER" + " ";
                    SQLString = SQLString + " WHERE ";
                    SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                    SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();



                    cmd = new OleDbCommand(SQLString, miaConn);
                    // A failure of this DELETE goes straight to the catch, before the INSERT is
                    // built, and the existing row is left as it was.
                    cmd.ExecuteNonQuery();

                }

                SQLString = "";
                // The value list below has to follow this column list one-for-one and in the same
                // order, 36 columns. A value added or dropped without its column moves every later
                // value into the wrong column or makes the insert fail.
                SQLString = SQLString + "INSERT INTO [DIALER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DIALER], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [DELAYMISSINGPSTN], [CALLATTEMPTS], [REPEATMESSAGE], [VOLUMEVOCE], [VOLUMEDTMF], [VOLUMETONIINGPSTN], [OPTIONFLAGS], [APNNAME], [USERAPN], [PASSAPN], [GREETING], [PORT], [DOMAINNAME], [USERNAME], [URLS_CLOUD], [SIAKEY], [SIA_MODEAES], [VOLUMEIN], [VOLUMEOUT], [VOLUMEBALANCE], [NUMSMSREDIRECT], [CREDITTHRESHOLD], [CREDITCHECKPERIOD], [CREDITCHECKFLAG], [NUMMESSRICHIESTA], [NUMRISPOSTA], [MESSRISPOSTA], [RITARDOGUASTOGSM]) values (";
                // The first three values repeat the lookup key, so the new row is found again by
                // the next lookup on the same node.
                SQLString = SQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                SQLString = SQLString + ID_CLUSTER.ToString() + ",";
                SQLString = SQLString + ID_NODO.ToString() + ",";
                // ID_DIALER is given the node number as well, so there is only one dialer per
                // node. A node's SaveDIALER, SaveDIALER_4G and SaveDIALER_COMPACT all write to the
                // same key and replace one another's row.
                SQLString = SQLString + ID_NODO.ToString() + ",";

                // BoardCfg supplies the serial number, slot and position. They fill SERILANUMBER,
                // SLOT and POSITION in that order, keeping the column spelling used in the list
                // above.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.SerialNumber.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.SLot.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.Position.ToString() + ",";

                // Enrolled is read from BoardCfg_Flags, a level below the other BoardCfg values,
                // and written as its ToString text with no quotes.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";

                // The Options values are appended as plain ToString text. They fill the six
                // columns DELAYMISSINGPSTN to VOLUMETONIINGPSTN in order, followed by Flags in
                // OPTIONFLAGS.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.DelayMissingPSTN.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.CallAttempts.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.RepeatMessage.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeVoce.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeDTMF.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeToniIngPSTN.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.Flags.ToString() + ",";

                // Every text field is built the same way. LeggiStringa copies up to the given
                // length from offset 0 into Stringa, and each single quote is then doubled so that
                // the value stays inside its SQL literal. For example, O'Brien is written as
                // 'O''Brien'.
                string Stringa = "";

                // The lengths given here (30, 6, 100, 16, 220, 32, 50, 20) cap how much of each
                // field is read. If a field size changes, its length here has to be changed with
                // it.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.APN_Name, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.User_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Pass_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Greeting, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                // PORT is stored as quoted text rather than a number, and at most 6 characters are
                // read for it.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Port, 0, 6);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                // DomainName is read up to 100 characters, and URLs_Cloud below up to 220, the
                // longest field in the row.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.DomainName, 0, 100);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.UserName, 0, 16);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.URLs_Cloud, 0, 220);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                // SIA_Key is quoted text like the other GPRS fields and is read up to 32
                // characters. SIA_ModeAES, which follows, is numeric and is written without
                // quotes.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.SIA_Key, 0, 32);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.SIA_ModeAES.ToString() + ",";

                // These six Gsm values fill VOLUMEIN through CREDITCHECKPERIOD in order, all
                // unquoted.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeIn.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeOut.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeBalance.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.NumSmsRedirect.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.CreditThreshold.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.CreditCheckPeriod.ToString() + ",";
                // CREDITCHECKFLAG is taken from CreditCheck.Flags rather than from Gsm, although
                // it comes right after the Gsm columns.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.Flags.ToString() + ",";

                Stringa = "";
                // The three CreditCheck text fields are read up to 50, 20 and 30 characters and
                // fill NUMMESSRICHIESTA, NUMRISPOSTA and MESSRISPOSTA.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.NumMessRichiesta, 0, 50);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.NumRisposta, 0, 20);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.MessRisposta, 0, 30);
                // This is the only text value with no trailing comma, because the comma for the
                // last column is added in front of the next numeric value.
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "'";

                // RitardoGuastoGSM sits directly on Dialer, not under Options or Gsm, and fills
                // the last column, RITARDOGUASTOGSM.
                SQLString = SQLString + "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.RitardoGuastoGSM.ToString();

                SQLString = SQLString + ")";

                cmd = new OleDbCommand(SQLString, miaConn);
                // This single INSERT writes every new value for the node. True is returned only
                // when it succeeds.
                cmd.ExecuteNonQuery();


                cmd = null;

                ds = null;

                return true;

            }
            catch (Exception ex)
            {
                // Any exception from the lookup, delete, string building or insert ends here, and
                // the caller gets false after the message has been closed.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Same delete and reinsert of the node's DIALER row as SaveDIALER, but the values come
        /// from Dialer4G. It returns false and shows the message on any failure.
        /// </summary>
        public static bool SaveDIALER_4G(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand cmd;
            OleDbDataAdapter adapter;

            DataSet ds = new DataSet();

            string SQLString;
            bool IsModify = false;

            try
            {
                SQLString = "";

                // The lookup and the delete are the same as in SaveDIALER, so a row written by any
                // of the three variants for this node is removed here before the 4G values go in.
                SQLString = SQLString + "SELECT * FROM DIALER" + " ";
                SQLString = SQLString + " WHERE ";
                SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();

                cmd = new OleDbCommand(SQLString, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    IsModify = false;
                else
                    IsModify = true;

                cmd = null;
                adapter = null;

                if (IsModify)
                {
                    SQLString = "";

                    SQLString = SQLString + "DELETE * FROM DIALER" + " ";
                    SQLString = SQLString + " WHERE ";
                    SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                    SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();



                    cmd = new OleDbCommand(SQLString, miaConn);
                    cmd.ExecuteNonQuery();

                }

                SQLString = "";
                // The column list is the same as SaveDIALER's, with 36 columns, so the values
                // below follow the same order up to MESSRISPOSTA.
                SQLString = SQLString + "INSERT INTO [DIALER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DIALER], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [DELAYMISSINGPSTN], [CALLATTEMPTS], [REPEATMESSAGE], [VOLUMEVOCE], [VOLUMEDTMF], [VOLUMETONIINGPSTN], [OPTIONFLAGS], [APNNAME], [USERAPN], [PASSAPN], [GREETING], [PORT], [DOMAINNAME], [USERNAME], [URLS_CLOUD], [SIAKEY], [SIA_MODEAES], [VOLUMEIN], [VOLUMEOUT], [VOLUMEBALANCE], [NUMSMSREDIRECT], [CREDITTHRESHOLD], [CREDITCHECKPERIOD], [CREDITCHECKFLAG], [NUMMESSRICHIESTA], [NUMRISPOSTA], [MESSRISPOSTA], [RITARDOGUASTOGSM]) values (";
                SQLString = SQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                SQLString = SQLString + ID_CLUSTER.ToString() + ",";
                SQLString = SQLString + ID_NODO.ToString() + ",";
                // As in SaveDIALER, ID_DIALER repeats the node number.
                SQLString = SQLString + ID_NODO.ToString() + ",";

                // Every value from here on comes from Dialer4G. Serial number, slot, position and
                // the Enrolled flag fill the same columns as in SaveDIALER.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.SerialNumber.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.SLot.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.Position.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";

                // The Options values fill the six volume and call columns and OPTIONFLAGS, in the
                // same order as in SaveDIALER.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.DelayMissingPSTN.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.CallAttempts.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.RepeatMessage.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeVoce.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeDTMF.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeToniIngPSTN.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.Flags.ToString() + ",";

                string Stringa = "";

                // The text lengths match SaveDIALER (30, 30, 30, 30, 6, 100, 16, 220, 32), so the
                // same column sizes hold the 4G values.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.APN_Name, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.User_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Pass_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Greeting, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Port, 0, 6);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.DomainName, 0, 100);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.UserName, 0, 16);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.URLs_Cloud, 0, 220);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.SIA_Key, 0, 32);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                // SIA_ModeAES and the six Gsm values are unquoted numbers, as in SaveDIALER.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.SIA_ModeAES.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeIn.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeOut.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeBalance.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.NumSmsRedirect.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.CreditThreshold.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.CreditCheckPeriod.ToString() + ",";
                // CREDITCHECKFLAG again comes from CreditCheck.Flags.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.Flags.ToString() + ",";

                Stringa = "";
                // Only two CreditCheck text fields are read for this variant: NumMessRichiesta up
                // to 50 characters and NumRisposta up to 20.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.NumMessRichiesta, 0, 50);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.NumRisposta, 0, 20);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                // Stringa is reset here but not used again. MessRisposta is not read for this
                // variant.
                Stringa = "";
                // For this variant MESSRISPOSTA holds Options.DelayFaultGsm written as text, and
                // RITARDOGUASTOGSM is always 0. Code that reads 4G rows back has to take the delay
                // from MESSRISPOSTA.
                SQLString = SQLString + "'" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.DelayFaultGsm.ToString() + "',"+"0";
                // The closing parenthesis follows the literal 0 that fills RITARDOGUASTOGSM,
                // completing 36 values.
                SQLString = SQLString + ")";

                cmd = new OleDbCommand(SQLString, miaConn);
                // The INSERT runs only after the DELETE, so a failure here leaves the node with no
                // DIALER row and returns false.
                cmd.ExecuteNonQuery();


                cmd = null;

                ds = null;

                return true;

            }
            catch (Exception ex)
            {
                // Failures are reported the same way as in SaveDIALER: the message is shown, then
                // false is returned.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Same delete and reinsert of the DIALER row, built from DialerCompact. The last column is
        /// VERSION instead of RITARDOGUASTOGSM, so the column list differs from the other two
        /// variants.
        /// </summary>
        public static bool SaveDIALER_COMPACT(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand cmd;
            OleDbDataAdapter adapter;

            DataSet ds = new DataSet();

            string SQLString;
            bool IsModify = false;

            try
            {
                SQLString = "";

                // The lookup and the delete again use only solution, cluster and node, so this
                // variant also replaces whatever DIALER row the node already had.
                SQLString = SQLString + "SELECT * FROM DIALER" + " ";
                SQLString = SQLString + " WHERE ";
                SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();

                cmd = new OleDbCommand(SQLString, miaConn);
                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    IsModify = false;
                else
                    IsModify = true;

                cmd = null;
                adapter = null;

                if (IsModify)
                {
                    SQLString = "";

                    SQLString = SQLString + "DELETE * FROM DIALER" + " ";
                    SQLString = SQLString + " WHERE ";
                    SQLString = SQLString + "ID_SOLUZIONE" + "=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ";
                    SQLString = SQLString + "ID_CLUSTER" + "=" + ID_CLUSTER.ToString() + " AND ";
                    SQLString = SQLString + "ID_NODO" + "=" + ID_NODO.ToString();



                    cmd = new OleDbCommand(SQLString, miaConn);
                    cmd.ExecuteNonQuery();

                }

                SQLString = "";
                // This list matches the other two except for the last column, VERSION. The value
                // order up to MESSRISPOSTA is unchanged.
                SQLString = SQLString + "INSERT INTO [DIALER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DIALER], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [DELAYMISSINGPSTN], [CALLATTEMPTS], [REPEATMESSAGE], [VOLUMEVOCE], [VOLUMEDTMF], [VOLUMETONIINGPSTN], [OPTIONFLAGS], [APNNAME], [USERAPN], [PASSAPN], [GREETING], [PORT], [DOMAINNAME], [USERNAME], [URLS_CLOUD], [SIAKEY], [SIA_MODEAES], [VOLUMEIN], [VOLUMEOUT], [VOLUMEBALANCE], [NUMSMSREDIRECT], [CREDITTHRESHOLD], [CREDITCHECKPERIOD], [CREDITCHECKFLAG], [NUMMESSRICHIESTA], [NUMRISPOSTA], [MESSRISPOSTA], [VERSION]) values (";
                SQLString = SQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                SQLString = SQLString + ID_CLUSTER.ToString() + ",";
                SQLString = SQLString + ID_NODO.ToString() + ",";
                // ID_DIALER repeats the node number here as well, so all three variants share one
                // key per node.
                SQLString = SQLString + ID_NODO.ToString() + ",";

                // SERILANUMBER is always 0 for a compact dialer.
                SQLString = SQLString + "0" + ",";    //Serial Number

                // The four channel enables are packed into one byte: bit 0 is IP, bit 1 is GPRS,
                // bit 2 is GSM and bit 3 is PSTN. Only bit 0 of each source field is tested. For
                // example, IP and GSM enabled give 1 + 4 = 5. The byte is stored in the SLOT
                // column.
                byte CommChannels = 0;

                // Only bit 0 of each channel field is tested. Bit 0 of CommChannels is set
                // directly with an OR, and the other three through AnchiseFunction.SetBit, whose
                // result replaces CommChannels.
                if(AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.IP,0))
                    CommChannels |= 1 << 0;

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GPRS, 0))
                    CommChannels = AnchiseFunction.SetBit(CommChannels, 1, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GSM, 0))
                    CommChannels = AnchiseFunction.SetBit(CommChannels, 2, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.PSTN, 0))
                    CommChannels = AnchiseFunction.SetBit(CommChannels, 3, true);


                // The packed channel byte goes into the SLOT column, in the place the other
                // variants use for BoardCfg.SLot.
                SQLString = SQLString + CommChannels.ToString() + ",";
                // POSITION is always 0 for a compact dialer.
                SQLString = SQLString + 0 + ",";
                // Enrolled is read straight from DialerCompact, not from a BoardCfg, and fills
                // ENROLLED.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Enrolled.ToString() + ",";

                // From here on the Options, GPRS, Gsm and CreditCheck values are written in the
                // same order and with the same text lengths as in SaveDIALER, all taken from
                // DialerCompact.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.DelayMissingPSTN.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.CallAttempts.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.RepeatMessage.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeVoce.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeDTMF.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeToniIngPSTN.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.Flags.ToString() + ",";

                string Stringa = "";

                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.APN_Name, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.User_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Pass_APN, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Greeting, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Port, 0, 6);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.DomainName, 0, 100);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.UserName, 0, 16);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.URLs_Cloud, 0, 220);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.SIA_Key, 0, 32);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                // SIA_ModeAES and the Gsm values that follow are unquoted numbers.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.SIA_ModeAES.ToString() + ",";

                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeIn.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeOut.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeBalance.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.NumSmsRedirect.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.CreditThreshold.ToString() + ",";
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.CreditCheckPeriod.ToString() + ",";
                // As in the other variants, CREDITCHECKFLAG comes from CreditCheck.Flags.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.Flags.ToString() + ",";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.NumMessRichiesta, 0, 50);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.NumRisposta, 0, 20);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                Stringa = "";
                // Unlike the 4G variant, MessRisposta is read here, up to 30 characters. Its
                // literal ends with a comma because the VERSION value still follows.
                Database.LeggiStringa(ref Stringa, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.MessRisposta, 0, 30);
                SQLString = SQLString + "'" + Stringa.Replace("'", "''") + "',";

                // The version number ends the value list and goes into the VERSION column that
                // only this variant writes.
                SQLString = SQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Version.ToString();

                // The closing parenthesis completes 36 values for the 36 columns.
                SQLString = SQLString + ")";

                cmd = new OleDbCommand(SQLString, miaConn);
                // As in the other variants, this insert runs after the delete, and any failure
                // returns false through the catch.
                cmd.ExecuteNonQuery();


                cmd = null;

                ds = null;

                return true;

            }
            catch (Exception ex)
            {
                // The message is shown and false is returned, the same failure path as the other
                // save methods.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

    }
}
