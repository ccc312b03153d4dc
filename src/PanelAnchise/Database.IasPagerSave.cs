/*
 * Saves one node's configuration from the in-memory RamGlobale structure into OleDb tables, one
 * method per table: IFAMFFT modules, IFAMAMP amplifier modules, IAS timers, IAS periodic actions,
 * pager keys and pager settings. Each method first selects the rows matching the solution, cluster
 * and node (plus pager and line for the pager tables). If any exist it deletes them, then inserts
 * one row per slot as a concatenated SQL string, so a save replaces the stored set instead of
 * adding to it. All methods use the caller's connection and catch every exception, showing its
 * message in a message box and returning false. This code starts no transaction, so rows deleted
 * or inserted before a failure stay in the database.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace PanelAnchise {
    partial class Database {
        /// <summary>
        /// Replaces the IFAMFFT rows of one solution, cluster and node with one row per enrolled
        /// module among the 16 slots. The delete and inserts run through ExecuteNonQuery, which
        /// needs miaConn already open. A closed connection throws there and ends in the catch block
        /// with false.
        /// </summary>
        public static bool Save_IFAMFFT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            // Receives the single table produced by the SELECT. Only its row count is read
            // afterwards.
            DataSet myDataSet = new DataSet();
            string mia_query;
            // Set by the SELECT and used only to decide whether the DELETE runs.
            bool trovato = false;
            try {
                mia_query = "";
                // Key values are appended as bare numbers. For example, solution 3, cluster 0 and
                // node 2 give "WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=0 AND ID_NODO=2".
                mia_query = mia_query + "SELECT * FROM [IFAMFFT]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                // Fill adds a table to the DataSet even when the query returns no rows, so
                // Tables[0] exists in both outcomes.
                myDataAdapter.Fill(myDataSet);
                // Any count above zero counts as found. The rows themselves are never compared
                // with the in-memory data.
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                // The adapter is not used again. Command is reassigned below before any further
                // use.
                Command = null; myDataAdapter = null;

                if (trovato) {
                    mia_query = "";
                    // Uses the same WHERE clause as the SELECT, so it removes exactly the rows
                    // just counted. The re-insert that follows then cannot leave old slots beside
                    // new ones.
                    mia_query = mia_query + "DELETE * FROM [IFAMFFT]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }
                // ID_IFAMFFT is the slot index i, so slot 5 is stored as 5. Slots that are not
                // enrolled get no row, so a module that is no longer enrolled disappears from the
                // table after this save.
                for (int i = 0; i < 16; i++) {
                    // Only the value 1 counts as enrolled. Any other flag value skips the slot.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                        mia_query = "";
                        // The values below are appended in exactly this column order, eight in
                        // all. Adding a column means adding its value at the matching position.
                        // The column name SERILANUMBER must stay as the table spells it.
                        mia_query = mia_query + "INSERT INTO [IFAMFFT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IFAMFFT], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED]) values (";
                        mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        // Concatenating the int directly yields the same digits as ToString on the
                        // line above.
                        mia_query = mia_query + ID_CLUSTER + ",";
                        mia_query = mia_query + ID_NODO + ",";
                        mia_query = mia_query + i.ToString() + ",";
                        // Serial number, slot, position and flag are written as unquoted numeric
                        // text. Only the final value closes the list with ")" instead of a comma.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[i].BoardCfg.SerialNumber.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[i].BoardCfg.SLot.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[i].BoardCfg.Position.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ")";
                        // A new command is built for each enrolled slot and run immediately, so a
                        // failure partway leaves earlier slots inserted.
                        Command = new OleDbCommand(mia_query, miaConn);
                        // After the module row is written, Save_RISE_IFAMFFT is called with the
                        // same cluster, node and slot index i, so the companion rows follow the
                        // same enrolled filter.
                        Command.ExecuteNonQuery();
                        //inserisco anche i RISE_IFAMFFT
                        Save_RISE_IFAMFFT(ref RamGlobale, ID_CLUSTER, ID_NODO, miaConn, i);
                    }
                }

                // Releases the references only; the method returns true right after.
                Command = null;
                myDataSet = null;

                // Reached only when the SELECT, the optional DELETE and every INSERT for enrolled
                // slots completed without an exception.
                return true;
            }
            catch (Exception ex) {
                // Any exception, including a bad cluster or node index into LanCluster or Nodo,
                // ends here. The message is shown to the user and false tells the caller the save
                // did not complete.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same delete-then-insert pattern as Save_IFAMFFT, over 32 amplifier slots. For each
        /// enrolled slot it stores 31 values: identity, board config, label, line-impedance
        /// thresholds, three volumes, fan temperatures and three three-band equalizer settings.
        /// Returns false after showing the message on any exception.
        /// </summary>
        public static bool Save_IFAMAMP(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            string mia_query;
            bool trovato = false;
            try {
                mia_query = "";
                mia_query = mia_query + "SELECT * FROM [IFAMAMP]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                Command = null; myDataAdapter = null;

                if (trovato) {
                    mia_query = "";
                    mia_query = mia_query + "DELETE * FROM [IFAMAMP]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }
                // Unlike the IFAMFFT loop, this covers 32 slots. IFAMAMPModulePrg must hold at
                // least 32 entries or the index throws into the catch block.
                for (int i = 0; i < 32; i++) {
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                        mia_query = "";
                        // The column list spans this string and the next; together they name 31
                        // columns. Values are appended below in the same order, 31 values in
                        // total.
                        mia_query += "INSERT INTO [IFAMAMP] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IFAMAMP], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [LABEL], [LEVEL20KHZ], [MODE], [LINE_FAULT_HI_THR], [LINE_FAULT_LO_THR], [LINEFAULTFILTER], [VOLUME1], [VOLUME2], [VOLUME3], ";
                        // The column list closes on this line. The remaining columns are
                        // IGNOREOPENTIMEOUT through HIGH3, with LOCALAUXPRIORTY spelled as the
                        // table has it.
                        mia_query += "[IGNOREOPENTIMEOUT], [ZONE], [LOCALAUXPRIORTY], [ACTIVATIONTEMPERATURE], [RESTORETEMPERATURE], [LOW1], [MID1], [HIGH1], [LOW2], [MID2], [HIGH2], [LOW3], [MID3], [HIGH3]) values (";
                        mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        mia_query = mia_query + ID_CLUSTER + ",";
                        mia_query = mia_query + ID_NODO + ",";
                        mia_query = mia_query + i.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].BoardCfg.SerialNumber.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].BoardCfg.SLot.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].BoardCfg.Position.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                        // The label is the only text value and the only one wrapped in single
                        // quotes. It passes through saveLabel before being placed between the
                        // quotes.
                        mia_query = mia_query + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].Label) + "',";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Level20Khz.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Mode.ToString() + ",";
                        // The high threshold is written before the low one, matching
                        // LINE_FAULT_HI_THR then LINE_FAULT_LO_THR in the column list.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.ImpedanceControl.LineFaultFilter.ToString() + ",";
                        // Volume[0], [1] and [2] fill VOLUME1, VOLUME2 and VOLUME3, so Volume
                        // needs at least three entries.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Volume[0].ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Volume[1].ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Volume[2].ToString() + ",";
                        // IgnoreOpenTimeout, Zone and LocalAuxPriority follow in the column order
                        // IGNOREOPENTIMEOUT, ZONE, LOCALAUXPRIORTY.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.IgnoreOpenTimeout.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Zone.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.LocalAuxPriority.ToString() + ",";
                        // The two fan temperatures come from the nested Fan structure and fill
                        // ACTIVATIONTEMPERATURE then RESTORETEMPERATURE.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Fan.ActivationTemperature.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Fan.RestoreTemperature.ToString() + ",";
                        // Equalizer[k] fills LOW, MID and HIGH with suffix k+1. For example,
                        // Equalizer[1].Mid goes to MID2, and Equalizer[2].High is the last value,
                        // closing the list.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[0].Low.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[0].Mid.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[0].High.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[1].Low.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[1].Mid.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[1].High.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[2].Low.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[2].Mid.ToString() + ",";
                        //Riga a fine riga senza la virgola finale
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMAMPModulePrg[i].AmpBoardParams.Equalizer[2].High.ToString() + ")";

                        // One INSERT per enrolled amplifier. An exception here leaves the rows of
                        // earlier slots in place.
                        Command = new OleDbCommand(mia_query, miaConn);
                        Command.ExecuteNonQuery();
                    }

                }

                // Only references are cleared. The adapter was already dropped after the SELECT.
                Command = null;
                myDataSet = null;
                // True means every enrolled amplifier row was inserted.
                return true;
            }
            catch (Exception ex) {
                // Errors are reported to the user and swallowed; the caller sees only false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the TIMER_IAS rows of one solution, cluster and node with all 32 timers. No
        /// enrolled or enabled filter applies, so every timer slot gets a row even if unused.
        /// </summary>
        public static bool Save_Timer_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            string mia_query;
            bool trovato = false;

            try {
                mia_query = "";
                // The timer table is keyed only by solution, cluster and node. All 32 timers of
                // the node are selected and later deleted together.
                mia_query = mia_query + "SELECT * FROM [TIMER_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                Command = null; myDataAdapter = null;

                // The DELETE runs only when the SELECT found rows. On a first save the loop
                // inserts into an empty key range.
                if (trovato) {
                    mia_query = "";
                    mia_query = mia_query + "DELETE * FROM [TIMER_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }
                // ID_TIMER_IAS is the index i from 0 to 31. TimersIAS must hold at least 32
                // entries.
                for (int i = 0; i < 32; i++) {
                    mia_query = "";
                    // Names 28 columns. The 28 values appended below follow this order exactly,
                    // with the final one closed by ")" rather than a comma.
                    mia_query += "INSERT INTO [TIMER_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_TIMER_IAS], [LABEL], [ORASTART1], [ORASTOP1], [MINSTART1], [MINSTOP1], [ORASTART2], [ORASTOP2], [MINSTART2], [MINSTOP2], [DAY], [MONTH], [YEAR], [DOMENICA], [LUNEDI], [MARTEDI], [MERCOLEDI], [GIOVEDI], [VENERDI], [SABATO], [FESTIVI], [NOFESTIVO], [ENABLED], [STARTACTIONID], [STOPACTIONID]) values (";
                    mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mia_query = mia_query + ID_CLUSTER + ",";
                    mia_query = mia_query + ID_NODO + ",";
                    mia_query = mia_query + i.ToString() + ",";
                    // The label is the only quoted value and passes through saveLabel first.
                    mia_query = mia_query + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Label) + "',";
                    // Each time band is written as start hour, stop hour, start minute, stop
                    // minute. This matches ORASTART1, ORASTOP1, MINSTART1, MINSTOP1 rather than
                    // pairing hour and minute.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia1.OraStart.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia1.OraStop.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia1.MinStart.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia1.MinStop.ToString() + ",";
                    // The second band, Fascia2, uses the same hour-hour-minute-minute order for
                    // the columns with suffix 2.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia2.OraStart.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia2.OraStop.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia2.MinStart.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Fascia2.MinStop.ToString() + ",";
                    // Day, month and year are written as three separate numeric columns, not as
                    // one date value.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Day.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Month.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].Year.ToString() + ",";
                    // The seven weekday flags go from Sunday (Domenica) through Saturday (Sabato),
                    // matching DOMENICA through SABATO. FESTIVI and NOFESTIVO follow.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Domenica.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Lunedi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Martedi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Mercoledi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Giovedi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Venerdi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Sabato.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Festivi.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.NoFestivo.ToString() + ",";
                    // The ENABLED column is read from the DayOfWeek structure, not from a field
                    // directly on the timer.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].DayOfWeek.Enabled.ToString() + ",";
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].StartActionId.ToString() + ",";
                    // StopActionId is the last value and gets no trailing comma. The list is
                    // closed on the next line.
                    mia_query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[i].StopActionId.ToString();
                    // Without this closing parenthesis the INSERT is malformed and the provider
                    // throws into the catch block.
                    mia_query += ")";
                    // One INSERT per timer, so a failing row leaves earlier timers saved and later
                    // ones missing.
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }

                Command = null;
                myDataSet = null;

                // True only after all 32 timer rows were inserted.
                return true;
            }
            catch (Exception ex) {
                // Same error handling as the other save methods: show the message, return false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the PERIODICACTION_IAS rows of one solution, cluster and node with five rows,
        /// one per periodic action. Each row stores only a period and an action index. Every entry
        /// is written whether used or not.
        /// </summary>
        public static bool Save_PeriodicAction_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            string mia_query;
            bool trovato = false;

            try {
                mia_query = "";
                // This table is keyed only by solution, cluster and node, so all five entries are
                // replaced as a group.
                mia_query = mia_query + "SELECT * FROM [PERIODICACTION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                Command = null; myDataAdapter = null;

                if (trovato) {
                    mia_query = "";
                    mia_query = mia_query + "DELETE * FROM [PERIODICACTION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }
                // The count 5 is fixed here. PeriodicActionIAS must hold at least five entries,
                // and ID_PERIODICACTION_IAS takes the values 0 to 4.
                for (int i = 0; i < 5; i++) {
                    mia_query = "";
                    // Six columns, matched by the six values appended below in the same order.
                    mia_query += "INSERT INTO [PERIODICACTION_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PERIODICACTION_IAS], [PERIOD], [ACTIONIDX]) values (";
                    mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mia_query = mia_query + ID_CLUSTER + ",";
                    mia_query = mia_query + ID_NODO + ",";
                    mia_query = mia_query + i.ToString() + ",";
                    // Period is stored as the numeric text produced by its ToString.
                    mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicActionIAS[i].Period.ToString() + ",";
                    // ActionIdx is the last value, so it gets no trailing comma.
                    mia_query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicActionIAS[i].ActionIdx.ToString();
                    mia_query += ")";
                    
                    // A new command per periodic action, executed immediately.
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }

                Command = null;
                myDataSet = null;

                return true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the 24 key rows of one pager on one line. The key includes ID_PAGER and
        /// TIPO_AB, so other pagers and the other line are left untouched. TIPO_AB equal to 0 reads
        /// line A. Any other value reads line B.
        /// </summary>
        public static bool SavePAGER_KEYS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, byte ID_PAGER, byte TIPO_AB) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();
            string mia_query;
            bool trovato = false;

            try {
                mia_query = "";
                // The filter adds ID_PAGER and TIPO_AB to the usual three keys. For example,
                // ID_PAGER 4 with TIPO_AB 1 selects only the rows of pager 4 on line B.
                mia_query = mia_query + "SELECT * FROM [PAGER_KEYS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_PAGER=" + ID_PAGER.ToString() + " AND TIPO_AB=" + TIPO_AB.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;
                Command = null; myDataAdapter = null;

                if (trovato) {
                    mia_query = "";
                    // Deletes with the same five-key filter as the SELECT, so only this pager's
                    // keys are replaced.
                    mia_query = mia_query + "DELETE * FROM [PAGER_KEYS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_PAGER=" + ID_PAGER.ToString() + " AND TIPO_AB=" + TIPO_AB.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }

                // One command object is reused for all 24 inserts. Only CommandText changes per
                // key.
                Command = new OleDbCommand();
                Command.Connection = miaConn;
                // ID_PAGER_KEYS is the key index i from 0 to 23. Keys must hold at least 24
                // entries.
                for (int i = 0; i < 24; i++) {
                    mia_query = "";
                    mia_query += "INSERT INTO [PAGER_KEYS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PAGER_KEYS], [ID_PAGER], [TIPO_AB], [TYPE], [SOURCE], [AUDIO_ZONEMASK]) values (";
                    mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mia_query = mia_query + ID_CLUSTER.ToString() + ",";
                    mia_query = mia_query + ID_NODO.ToString() + ",";
                    mia_query = mia_query + i.ToString() + ",";
                    // The line selection decides both the source array and the stored TIPO_AB
                    // value. Zero reads LineAPagerPrg and stores 0. Any non-zero value reads
                    // LineBPagerPrg and stores 1.
                    if (TIPO_AB == 0) {
                        mia_query = mia_query + ID_PAGER.ToString() + ",";
                        mia_query = mia_query + "0,";
                        // ID_PAGER indexes LineAPagerPrg directly. A pager number outside the
                        // array raises an exception that the catch block reports.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Keys[i].Type.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Keys[i].Source.ToString() + ",";
                        // BitConverter.ToString writes the zone mask bytes as two-digit hex pairs
                        // joined by hyphens, quoted as text. For example, bytes 0x01 and 0xFF
                        // become '01-FF'.
                        mia_query = mia_query + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Keys[i].ZoneMask) + "'";
                    }
                    else {
                        mia_query = mia_query + ID_PAGER.ToString() + ",";
                        mia_query = mia_query + "1,";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Keys[i].Type.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Keys[i].Source.ToString() + ",";
                        mia_query = mia_query + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Keys[i].ZoneMask) + "'";
                    }
                    // Both branches end without a trailing comma, so the closing parenthesis
                    // completes the nine-value list.
                    mia_query += ")";
                    // Replaces the previous key's text on the shared command before executing.
                    Command.CommandText = mia_query;
                    Command.ExecuteNonQuery();
                }

                // Returns true once all 24 key rows for this pager and line are inserted.
                Command = null;
                myDataSet = null;
                return true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the 64 pager rows of one line for a solution, cluster and node. TIPO_AB equal
        /// to 0 reads line A; any other value reads line B. Each row combines the pager type,
        /// configuration and label held in separate arrays.
        /// </summary>
        public static bool SavePAGER(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, byte TIPO_AB) {
            OleDbCommand Command;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            string mia_query;
            bool trovato = false;

            try {
                mia_query = "";
                // Filters by line as well as node, so saving line A leaves line B rows untouched.
                mia_query = mia_query + "SELECT * FROM [PAGER] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString()+" AND TIPO_AB=" + TIPO_AB.ToString();
                Command = new OleDbCommand(mia_query, miaConn);
                myDataAdapter = new OleDbDataAdapter(Command);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) trovato = false;
                else trovato = true;

                Command = null; myDataAdapter = null;

                if (trovato) {
                    mia_query = "";
                    mia_query = mia_query + "DELETE * FROM [PAGER] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND TIPO_AB=" + TIPO_AB.ToString();
                    Command = new OleDbCommand(mia_query, miaConn);
                    Command.ExecuteNonQuery();
                }

                // As in SavePAGER_KEYS, a single command is reused and only its text changes per
                // pager.
                Command = new OleDbCommand();
                Command.Connection = miaConn;

                // ID_PAGER is the index i from 0 to 63. The types array, the Prg array and the
                // labels array for the chosen line each need at least 64 entries.
                for (int i = 0; i < 64; i++) {
                    mia_query = "";
                    mia_query += "INSERT INTO [PAGER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PAGER], [TIPO_AB], [TYPE], [VOLUME], [USESPEECHFILTER], [STANDARDPRIORITY], [EMERGENCYPRIORITY], [LABEL]) values (";
                    mia_query = mia_query + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mia_query = mia_query + ID_CLUSTER + ",";
                    mia_query = mia_query + ID_NODO + ",";
                    mia_query = mia_query + i.ToString() + ",";
                    // Zero stores TIPO_AB 0 and reads the line A arrays. The else branch stores 1
                    // for any other value.
                    if (TIPO_AB == 0) {
                        mia_query += "0,";
                        // The type comes from PagersConfig.LineAPagersTypes and the settings from
                        // LineAPagerPrg[i].Config. The label comes from LineAPagerLabels, so the
                        // three arrays must stay aligned by pager index.
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PagersConfig.LineAPagersTypes[i].ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[i].Config.Volume.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[i].Config.UseSpeechFilter.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[i].Config.StandardPriority.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[i].Config.EmergencyPriority.ToString() + ",";
                        // The label is the only quoted value and the last one, passed through
                        // saveLabel and closed without a trailing comma.
                        mia_query = mia_query + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerLabels.Label[i]) + "'";
                    }
                    else {
                        // The line B branch mirrors line A field for field, reading the LineB
                        // arrays instead.
                        mia_query += "1,";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PagersConfig.LineBPagersTypes[i].ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[i].Config.Volume.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[i].Config.UseSpeechFilter.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[i].Config.StandardPriority.ToString() + ",";
                        mia_query = mia_query + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[i].Config.EmergencyPriority.ToString() + ",";
                        mia_query = mia_query + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerLabels.Label[i]) + "'";
                    }

                    // Closes the eleven-value list that both branches built.
                    mia_query += ")";
                    // Each pager's INSERT replaces the previous text on the shared command.
                    Command.CommandText = mia_query;
                    Command.ExecuteNonQuery();
                }

                Command = null;
                myDataSet = null;

                // True only after all 64 pager rows for the chosen line were inserted.
                return true;
            }
            catch (Exception ex) {
                // Errors are shown to the user and reported as false. Rows written before the
                // failure remain.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
