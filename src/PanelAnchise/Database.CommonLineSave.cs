/*
 * Copies panel configuration held in memory into the COMMONLINE and NACMODULE tables over a
 * connection the caller has already opened. Each save method first queries for rows under the same
 * key, deletes them if any exist, and then inserts fresh rows built from the passed structures, so
 * a save replaces the stored data rather than merging with it. The two array methods run the
 * delete and all inserts in one transaction and number lines from 0 by array position. The
 * single-line method and the NAC module method work without a transaction. Every method reports
 * failure by showing the exception text in a message box and returning false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        public static bool SaveCOMMONLINESMICRO(T_CommonLineMicroPrg[] cmlineS, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULO, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn, Tag_RAM_Globale RamGlobale)
        {
            OleDbCommand miaCMD;
            // Kept null until the transaction starts, so the catch block can tell whether there is
            // anything to roll back.
            OleDbTransaction tr = null;
            OleDbDataAdapter da;
            DataSet myDataSet = new DataSet();
            string SQL;
            bool AlreadyExist = false;


            try
            {
                SQL = "";
                // The key uses integers only and covers six columns but not ID_COMMONLINE, so it
                // matches every line of the group at once.
                SQL = SQL + "SELECT * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();
                miaCMD = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCMD);
                // Runs before the transaction begins; only the row count is used, to decide
                // whether the delete is issued.
                da.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) AlreadyExist = false;
                else AlreadyExist = true;

                miaCMD = null;
                da = null;

                // From here on, the delete and all inserts belong to tr and are committed or
                // rolled back together. The connection must already be open for this call.
                tr = miaConn.BeginTransaction();
                if (AlreadyExist)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();
                    miaCMD = new OleDbCommand(SQL, miaConn);
                    // A command on a connection with a pending transaction must be enlisted in it,
                    // or OleDb throws when the command runs.
                    miaCMD.Transaction = tr;
                    miaCMD.ExecuteNonQuery();
                }

                // Lines are renumbered from 0 in array order, whatever ID_COMMONLINE the caller
                // passed.
                ID_COMMONLINE = 0;
                // One command object is reused for every insert; only its text and its parameter
                // change per element.
                miaCMD = new OleDbCommand();
                miaCMD.Connection = miaConn;
                miaCMD.Transaction = tr;
                // An empty array still deletes the existing rows and returns true with nothing
                // inserted. A null array throws after the delete has run, so the delete is rolled
                // back and false is returned.
                foreach (T_CommonLineMicroPrg cmline in cmlineS)
                {

                    SQL = "";
                    // The column list fixes the order of every value appended below; LABEL is the
                    // eighth column and lines up with the single ? placeholder.
                    SQL = SQL + "INSERT INTO [COMMONLINE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_COMMONLINE], [ID_MODULO], [ID_LOOP], [TIPOCOMMONLINE],  [LABEL], [TYPE], [ZONA], [MODE], [INPUTGROUPS], [OUTPUTGROUPS], [ONACTIONID], [OFFACTIONID], [SIGFORSTDBY], [SIGFOREW], [SIGFORPREAL], [SIGFORALL], [OUTPUTTYPE], [PREACTIVEMODE], [OUTDISABLEMODE], [ENROLLED], [UNLATCHING], [EVALUATEALERT], [UNDISABLEDBYZONE], [MOREINFO], [TACITABILE], [LOGOUTACTIVATION],  [ISMULTIMODULE], [POSTRESETFILTERD], [FILTERD], [USEVERIFY], [NOSUPERVISION], [OUTIGNORERESET], [INVERTED], [OUTNOSUPERVISION], [EWSENSITIVITY], [EW2SENSITIVITY], [ENDURANCE], [DELAY], [FILTERTIME], [VERIFICATIONOFFTIME], [VERIFICATIONCHECKTIME], [OUTPUTLATCHED], [LOWVOLUME], [LOWLIGHT], [INDICATEDSILENCED], [NOTSYNCHRONIZED], [ALERTTOSUPERVISE], [ASSOCIATEAUDIOZONE]) values (";
                    SQL = SQL + ID_SOLUZIONE.ToString() + ",";
                    SQL = SQL + ID_CLUSTER.ToString() + ",";
                    SQL = SQL + ID_NODO.ToString() + ",";
                    // The running line number, 0 for the first element.
                    SQL = SQL + ID_COMMONLINE.ToString() + ",";
                    SQL = SQL + ID_MODULO.ToString() + ",";
                    SQL = SQL + ID_LOOP.ToString() + ",";
                    SQL = SQL + TIPOCOMMONLINE.ToString() + ",";
                    // A null label is stored as an empty string.
                    string Lab = cmline.Label; if (Lab == null) Lab = "";
                    // The label is the only value sent as a parameter, so quotes in it cannot end
                    // the statement; every other value is concatenated as text.
                    SQL = SQL + "?,";
                    // For line type 10 the TYPE column is read from the node's terminal
                    // configuration at the current line number; an array longer than that table
                    // throws, and the whole save is rolled back. Other types store 0.
                    if (TIPOCOMMONLINE == 10) //terminale
                    {
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TerminalCfg.type[ID_COMMONLINE].ToString() + ",";
                    }
                    else
                    {
                        SQL = SQL + "0,";
                    }
                    // ZONA; this and the other literal 0 values below fill columns that this
                    // method does not take from cmline.
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Mode.ToString() + ",";
                    SQL = SQL + cmline.InputGroups.ToString() + ",";
                    SQL = SQL + cmline.OutputGroup.ToString() + ",";
                    SQL = SQL + cmline.OnActionID.ToString() + ",";
                    SQL = SQL + cmline.OffActionID.ToString() + ",";
                    // The four signal columns come from the bit view of Output.OutputSignals, one
                    // column per named bit.
                    SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForStdby.ToString() + ",";
                    SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForEW.ToString() + ",";
                    SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForPreal.ToString() + ",";
                    SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForAll.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.PreactiveMode.ToString() + ",";
                    SQL = SQL + cmline.Flags.OutDisableMode.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.Unlatching.ToString() + ",";
                    SQL = SQL + cmline.Flags.EvaluateAlert.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.Tacitabile.ToString() + ",";
                    SQL = SQL + cmline.Flags.LogOutActivation.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.PostResetFiltered.ToString() + ",";
                    SQL = SQL + cmline.Flags.Filtered.ToString() + ",";
                    SQL = SQL + cmline.Flags.UseVerify.ToString() + ",";
                    SQL = SQL + cmline.Flags.NoSupervision.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.Inverted.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + "0,";
                    SQL = SQL + "0,";
                    // Timing values follow in column-list order: endurance, delay, filter time and
                    // the two verification times.
                    SQL = SQL + cmline.Endurance.ToString() + ",";
                    SQL = SQL + cmline.Delay.ToString() + ",";
                    SQL = SQL + cmline.FilterTime.ToString() + ",";
                    SQL = SQL + cmline.Verification_OFF_Time.ToString() + ",";
                    SQL = SQL + cmline.Verification_Check_time.ToString() + ",";
                    SQL = SQL + cmline.Flags.OutputLatched.ToString() + ",";
                    SQL = SQL + "0,";
                    SQL = SQL + "0,";
                    SQL = SQL + "0,";
                    SQL = SQL + cmline.Flags.NoPullup.ToString() + ",";
                    SQL = SQL + cmline.Flags.AlertToSupervise.ToString() + ",";
                    // Values are matched to columns purely by position, so adding or removing one
                    // on either list without the other shifts every later value into the wrong
                    // column.
                    SQL = SQL + cmline.AssociatedAudioZone.ToString() + ")";

                    miaCMD.CommandText = SQL;
                    // OleDb binds parameters by position, not by the name @LABEL; clearing keeps
                    // exactly one parameter for the single ? placeholder on each pass.
                    miaCMD.Parameters.Clear();
                    miaCMD.Parameters.AddWithValue("@LABEL", Lab);
                    miaCMD.ExecuteNonQuery();
                    // Also serves as the index into TerminalCfg.type on the next pass.
                    ID_COMMONLINE++;
                }
                // The old rows are removed only if every insert succeeded.
                tr.Commit();
                miaCMD = null;
                myDataSet = null;
                return true;
            }
            catch (Exception myEx)
            {
                if (tr != null)
                {
                    // A failing rollback is ignored so the original error still reaches the
                    // message box.
                    try { tr.Rollback(); } catch (Exception) { }
                }
                // The error is shown to the user here; callers see only false.
                MessageBox.Show(myEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Same replace-in-one-transaction flow as SaveCOMMONLINESMICRO, but every column is taken
        /// from the T_CommonLinePrg element, so no RamGlobale is needed. For line type 1, elements
        /// whose Enrolled flags fail the bit 4 check are skipped; other types insert every element.
        /// </summary>
        public static bool SaveCOMMONLINES(T_CommonLinePrg[] cmlineS, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULO, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbTransaction tr = null;
            OleDbDataAdapter da;
            DataSet myDataSet = new DataSet();
            string SQL;
            bool AlreadyExist = false;


            try
            {
                SQL = "";
                SQL = SQL + "SELECT * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();
                miaCMD = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCMD);
                da.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) AlreadyExist = false;
                else AlreadyExist = true;

                miaCMD = null;
                da = null;

                // As in the micro variant, the existence query ran before this point; the delete
                // and inserts below are enlisted in tr.
                tr = miaConn.BeginTransaction();
                if (AlreadyExist)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();
                    miaCMD = new OleDbCommand(SQL, miaConn);
                    miaCMD.Transaction = tr;
                    miaCMD.ExecuteNonQuery();
                }

                // Same renumbering from 0 as in the micro variant.
                ID_COMMONLINE = 0;
                miaCMD = new OleDbCommand();
                miaCMD.Connection = miaConn;
                miaCMD.Transaction = tr;
                foreach (T_CommonLinePrg cmline in cmlineS)
                {
                    // Bit 4 of Flags.Enrolled gates insertion only when TIPOCOMMONLINE is 1.
                    // Example: three type 1 lines where only the middle one fails the check
                    // produce rows with ID_COMMONLINE 0 and 2.
                    if (AnchiseFunction.IsBitSet(cmline.Flags.Enrolled, 4) || (TIPOCOMMONLINE!=1))
                    {

                        SQL = "";
                        SQL += "INSERT INTO [COMMONLINE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_COMMONLINE], [ID_MODULO], [ID_LOOP], [TIPOCOMMONLINE],  [LABEL], [TYPE], [ZONA], [MODE], [INPUTGROUPS], [OUTPUTGROUPS], [ONACTIONID], [OFFACTIONID], [SIGFORSTDBY], [SIGFOREW], [SIGFORPREAL], [SIGFORALL], [OUTPUTTYPE], [PREACTIVEMODE], [OUTDISABLEMODE], [ENROLLED], [UNLATCHING], [EVALUATEALERT], [UNDISABLEDBYZONE], [MOREINFO], [TACITABILE], [LOGOUTACTIVATION],  [ISMULTIMODULE], [POSTRESETFILTERD], [FILTERD], [USEVERIFY], [NOSUPERVISION], [OUTIGNORERESET], [INVERTED], [OUTNOSUPERVISION], [EWSENSITIVITY], [EW2SENSITIVITY], [ENDURANCE], [DELAY], [FILTERTIME], [VERIFICATIONOFFTIME], [VERIFICATIONCHECKTIME], [OUTPUTLATCHED], [LOWVOLUME], [LOWLIGHT], [INDICATEDSILENCED], [NOTSYNCHRONIZED], [ALERTTOSUPERVISE], [ASSOCIATEAUDIOZONE]) values (";
                        SQL = SQL + ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + ID_COMMONLINE.ToString() + ",";
                        SQL = SQL + ID_MODULO.ToString() + ",";
                        SQL = SQL + ID_LOOP.ToString() + ",";
                        SQL = SQL + TIPOCOMMONLINE.ToString() + ",";
                        // A null label is stored as an empty string, bound to the ? placeholder
                        // below.
                        string Lab = cmline.Label; if (Lab == null) Lab = "";
                        SQL = SQL + "?,";
                        // TYPE and ZONA come from the element here, where the micro variant uses
                        // RamGlobale and 0.
                        SQL = SQL + cmline.Type.ToString() + ",";
                        SQL = SQL + cmline.Zona.ToString() + ",";
                        SQL = SQL + cmline.Mode.ToString() + ",";
                        SQL = SQL + cmline.InputGroups.ToString() + ",";
                        SQL = SQL + cmline.OutputGroup.ToString() + ",";
                        SQL = SQL + cmline.OnActionID.ToString() + ",";
                        SQL = SQL + cmline.OffActionID.ToString() + ",";
                        SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForStdby.ToString() + ",";
                        SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForEW.ToString() + ",";
                        SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForPreal.ToString() + ",";
                        SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForAll.ToString() + ",";
                        SQL = SQL + cmline.OutputType.ToString() + ",";
                        SQL = SQL + cmline.Flags.PreactiveMode.ToString() + ",";
                        SQL = SQL + cmline.Flags.OutDisableMode.ToString() + ",";
                        // The whole Enrolled value is stored, including the bit 4 tested above.
                        SQL = SQL + cmline.Flags.Enrolled.ToString() + ",";
                        SQL = SQL + cmline.Flags.Unlatching.ToString() + ",";
                        SQL = SQL + cmline.Flags.EvaluateAlert.ToString() + ",";
                        SQL = SQL + cmline.Flags.UndisabledByZone.ToString() + ",";
                        SQL = SQL + cmline.Flags.MoreInfo.ToString() + ",";
                        SQL = SQL + cmline.Flags.Tacitabile.ToString() + ",";
                        SQL = SQL + cmline.Flags.LogOutActivation.ToString() + ",";
                        SQL = SQL + cmline.Flags.IsMultiModule.ToString() + ",";
                        SQL = SQL + cmline.Flags.PostResetFiltered.ToString() + ",";
                        SQL = SQL + cmline.Flags.Filtered.ToString() + ",";
                        SQL = SQL + cmline.Flags.UseVerify.ToString() + ",";
                        SQL = SQL + cmline.Flags.NoSupervision.ToString() + ",";
                        SQL = SQL + cmline.Flags.OutIgnoreReset.ToString() + ",";
                        SQL = SQL + cmline.Flags.Inverted.ToString() + ",";
                        SQL = SQL + cmline.Flags.OutNoSupervision.ToString() + ",";
                        SQL = SQL + cmline.EWSensitivity.ToString() + ",";
                        SQL = SQL + cmline.EW2Sensitivity.ToString() + ",";
                        SQL = SQL + cmline.Endurance.ToString() + ",";
                        SQL = SQL + cmline.Delay.ToString() + ",";
                        SQL = SQL + cmline.FilterTime.ToString() + ",";
                        SQL = SQL + cmline.Verification_OFF_Time.ToString() + ",";
                        SQL = SQL + cmline.Verification_Check_time.ToString() + ",";
                        SQL = SQL + cmline.Flags.OutputLatched.ToString() + ",";
                        SQL = SQL + cmline.Flags.LowVolume.ToString() + ",";
                        SQL = SQL + cmline.Flags.LowLight.ToString() + ",";
                        SQL = SQL + cmline.Flags.IndicateSilenced.ToString() + ",";
                        SQL = SQL + cmline.Flags.NotSynchronized.ToString() + ",";
                        SQL = SQL + cmline.Flags.AlertToSupervise.ToString() + ",";
                        SQL = SQL + cmline.AssociatedAudioZone.ToString() + ")";

                        miaCMD.CommandText = SQL;
                        miaCMD.Parameters.Clear();
                        // OleDb binds by position; the collection is cleared first so exactly one
                        // value meets the one placeholder.
                        miaCMD.Parameters.AddWithValue("@LABEL", Lab);
                        miaCMD.ExecuteNonQuery();
                    }
                    // Incremented for skipped elements too, so the stored ID always equals the
                    // array index and gaps mark skipped lines.
                    ID_COMMONLINE++;
                }
                tr.Commit();
                miaCMD = null;
                myDataSet = null;
                return true;
            }
            catch (Exception myEx)
            {
                if (tr != null)
                {
                    // Rolling back restores the deleted rows when any insert failed, even one in
                    // the middle of the array.
                    try { tr.Rollback(); } catch (Exception) { }
                }
                MessageBox.Show(myEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces a single line identified by all seven key columns, including ID_COMMONLINE. No
        /// transaction is used: if the insert fails after the delete, the old row stays deleted and
        /// false is returned. The insert fills 44 columns, stopping at VERIFICATIONCHECKTIME, so
        /// the columns from OUTPUTLATCHED to ASSOCIATEAUDIOZONE written by the array methods are
        /// not set here. cmline is passed by ref but only read.
        /// </summary>
        public static bool SaveCOMMONLINE_OLD(ref T_CommonLinePrg cmline, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULO, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter da;
            DataSet myDataSet = new DataSet();
            string SQL;
            bool AlreadyExist = false;


            try
            {
                SQL = "";
                // Adds ID_COMMONLINE to the key, so only the one line is matched, not its whole
                // group.
                SQL = SQL + "SELECT * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString() + " AND ID_COMMONLINE=" + ID_COMMONLINE.ToString();
                miaCMD = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCMD);
                da.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) AlreadyExist = false;
                else AlreadyExist = true;

                miaCMD = null;
                da = null;

                if (AlreadyExist)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM [COMMONLINE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MODULO=" + ID_MODULO.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString() + " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString() + " AND ID_COMMONLINE=" + ID_COMMONLINE.ToString();
                    miaCMD = new OleDbCommand(SQL, miaConn);
                    miaCMD.ExecuteNonQuery();
                }

                SQL = "";
                SQL += "INSERT INTO [COMMONLINE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_COMMONLINE], [ID_MODULO], [ID_LOOP], [TIPOCOMMONLINE], [LABEL], [TYPE], [ZONA], [MODE], [INPUTGROUPS], [OUTPUTGROUPS], [ONACTIONID],  [OFFACTIONID], [SIGFORSTDBY], [SIGFOREW], [SIGFORPREAL], [SIGFORALL], [OUTPUTTYPE], [PREACTIVEMODE], [OUTDISABLEMODE], [ENROLLED], [UNLATCHING], [EVALUATEALERT], [UNDISABLEDBYZONE], [MOREINFO], [TACITABILE], [LOGOUTACTIVATION], [ISMULTIMODULE], [POSTRESETFILTERD], [FILTERD], [USEVERIFY], [NOSUPERVISION], [OUTIGNORERESET], [INVERTED], [OUTNOSUPERVISION], [EWSENSITIVITY], [EW2SENSITIVITY], [ENDURANCE], [DELAY], [FILTERTIME], [VERIFICATIONOFFTIME], [VERIFICATIONCHECKTIME]) values (";
                SQL = SQL + ID_SOLUZIONE.ToString() + ",";
                SQL = SQL + ID_CLUSTER.ToString() + ",";
                SQL = SQL + ID_NODO.ToString() + ",";
                SQL = SQL + ID_COMMONLINE.ToString() + ",";
                SQL = SQL + ID_MODULO.ToString() + ",";
                SQL = SQL + ID_LOOP.ToString() + ",";
                SQL = SQL + TIPOCOMMONLINE.ToString() + ",";
                SQL = SQL + "?,";
                SQL = SQL + cmline.Type.ToString() + ",";
                SQL = SQL + cmline.Zona.ToString() + ",";
                SQL = SQL + cmline.Mode.ToString() + ",";
                SQL = SQL + cmline.InputGroups.ToString() + ",";
                SQL = SQL + cmline.OutputGroup.ToString() + ",";
                SQL = SQL + cmline.OnActionID.ToString() + ",";
                SQL = SQL + cmline.OffActionID.ToString() + ",";
                SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForStdby.ToString() + ",";
                SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForEW.ToString() + ",";
                SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForPreal.ToString() + ",";
                SQL = SQL + cmline.Output.OutputSignals.ByBit.SigForAll.ToString() + ",";
                SQL = SQL + cmline.OutputType.ToString() + ",";
                SQL = SQL + cmline.Flags.PreactiveMode.ToString() + ",";
                SQL = SQL + cmline.Flags.OutDisableMode.ToString() + ",";
                SQL = SQL + cmline.Flags.Enrolled.ToString() + ",";
                SQL = SQL + cmline.Flags.Unlatching.ToString() + ",";
                SQL = SQL + cmline.Flags.EvaluateAlert.ToString() + ",";
                SQL = SQL + cmline.Flags.UndisabledByZone.ToString() + ",";
                SQL = SQL + cmline.Flags.MoreInfo.ToString() + ",";
                SQL = SQL + cmline.Flags.Tacitabile.ToString() + ",";
                SQL = SQL + cmline.Flags.LogOutActivation.ToString() + ",";
                SQL = SQL + cmline.Flags.IsMultiModule.ToString() + ",";
                SQL = SQL + cmline.Flags.PostResetFiltered.ToString() + ",";
                SQL = SQL + cmline.Flags.Filtered.ToString() + ",";
                SQL = SQL + cmline.Flags.UseVerify.ToString() + ",";
                SQL = SQL + cmline.Flags.NoSupervision.ToString() + ",";
                SQL = SQL + cmline.Flags.OutIgnoreReset.ToString() + ",";
                SQL = SQL + cmline.Flags.Inverted.ToString() + ",";
                SQL = SQL + cmline.Flags.OutNoSupervision.ToString() + ",";
                SQL = SQL + cmline.EWSensitivity.ToString() + ",";
                SQL = SQL + cmline.EW2Sensitivity.ToString() + ",";
                SQL = SQL + cmline.Endurance.ToString() + ",";
                SQL = SQL + cmline.Delay.ToString() + ",";
                SQL = SQL + cmline.FilterTime.ToString() + ",";
                SQL = SQL + cmline.Verification_OFF_Time.ToString() + ",";
                SQL = SQL + cmline.Verification_Check_time.ToString() + ")";

                miaCMD = new OleDbCommand(SQL, miaConn);
                // The single ? takes the label, with null stored as an empty string.
                miaCMD.Parameters.AddWithValue("@LABEL", cmline.Label ?? "");
                miaCMD.ExecuteNonQuery();
                miaCMD = null;
                myDataSet = null;
                return true;
            }
            catch (Exception myEx)
            {
                // No rollback happens here; whatever ran before the exception stays in the table.
                MessageBox.Show(myEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the NACMODULE rows of one node with one row per enrolled module among its 16
        /// slots, reading every value from RamGlobale. The solution id comes from
        /// RamGlobale.Soluzione rather than from a parameter. RamGlobale is passed by ref but only
        /// read.
        /// </summary>
        public static bool SaveNACMODULE(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCMD;
            OleDbDataAdapter da;
            DataSet myDataSet = new DataSet();
            string SQL;
            bool AlreadyExist = false;


            try
            {
                SQL = "";
                // NACMODULE is keyed here by solution, cluster and node only, so the check and the
                // delete cover all 16 slots at once.
                SQL = SQL + "SELECT * FROM NACMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCMD = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCMD);
                da.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0) AlreadyExist = false;
                else AlreadyExist = true;

                miaCMD = null;
                da = null;

                // Unlike the line tables, there is no transaction here. A failing insert leaves the
                // earlier modules written and the remaining ones missing after the delete.
                if (AlreadyExist)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM NACMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCMD = new OleDbCommand(SQL, miaConn);
                    miaCMD.ExecuteNonQuery();
                }

                // The slot index becomes ID_NACMODULE, so a module keeps its slot number even when
                // earlier slots are skipped.
                for (int i = 0; i < 16; i++)
                {
                    // Only an Enrolled value of exactly 1 is saved; this compares the whole value,
                    // unlike the bit test used for common lines.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        SQL = "";
                        SQL += "INSERT INTO [NACMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_NACMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [ARBITRAGGIO]) values (";
                        SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + i.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].BoardCfg.SerialNumber.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].BoardCfg.SLot.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].BoardCfg.Position.ToString() + ",";
                        // ENROLLED is always written as 1, since only such modules pass the check
                        // above.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].CanChannel.ToString() + ",";
                        // Each module carries four pattern entries, indexes 0 to 3, stored as
                        // pattern and length column pairs.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[0].NacPattern.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[0].Length.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[1].NacPattern.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[1].Length.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[2].NacPattern.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[2].Length.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[3].NacPattern.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Pattern[3].Length.ToString() + ",";
                        // Arbitraggio closes the value list, matching the last of the 18 columns
                        // named above.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[i].Arbitraggio.ToString() + ")";

                        miaCMD = new OleDbCommand(SQL, miaConn);
                        miaCMD.ExecuteNonQuery();
                    }
                }
                miaCMD = null;
                myDataSet = null;
                return true;
            }
            catch (Exception myEx)
            {
                MessageBox.Show(myEx.Message);
                return false;
            }
        }
    }
}
