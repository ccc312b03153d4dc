/*
 * Reads rows from an OLE DB database into structures the caller owns: a threshold array, and
 * common-line records loaded in four different ways. Each method builds a SELECT by joining its
 * integer keys into the text and fills a new DataSet through an OleDbDataAdapter on the caller's
 * connection. It then walks the rows of the first table and copies columns into the ref arguments
 * with Convert calls. The methods share no state, and all results leave through the ref
 * parameters. Any exception is shown in a MessageBox and turned into a false return, and values
 * written before the failure stay in the caller's data.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Fills thr with the numbered THRESHOLD columns of the row that matches all six keys. The
        /// caller allocates thr, and its length decides how many columns are read. Returns true
        /// whenever the query and copy raise no exception, even if no row matched. Returns false
        /// after showing the exception text.
        /// </summary>
        public static bool LoadTHRESHOLD(ref UInt16[] thr, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_THRESHOLD, int TIPOCOMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand objCommand;
            OleDbDataAdapter objAdapter;
            // A new DataSet is made for each call, so Tables[0] below is the table this query just
            // filled and never one left from an earlier call.
            DataSet objDataSetSoluzioni = new DataSet();
            try
            {
                String sqlString;
                //COMPOSIZIONE QUERY
                sqlString = "";
                // The keys are ints formatted with ToString, so each is written into the WHERE
                // clause as an unquoted numeric literal. This table is filtered on ID_MODULE,
                // while the COMMONLINE queries below use a column named ID_MODULO.
                sqlString = sqlString + "SELECT * FROM THRESHOLD " +
                                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                        " AND ID_NODO=" + ID_NODO.ToString() +
                                        " AND ID_MODULE=" + ID_MODULE.ToString() +
                                        " AND ID_THRESHOLD=" + ID_THRESHOLD.ToString() +
                                        " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();


                objCommand = new OleDbCommand(sqlString, miaConn);
                objAdapter = new OleDbDataAdapter(objCommand);
                // Fill opens miaConn if it is closed and closes it again afterwards, and leaves an
                // already open connection open. It also creates the result table when no row
                // matches, so Tables[0] exists for the check below.
                objAdapter.Fill(objDataSetSoluzioni);
               
                // With zero rows the loop is skipped, thr keeps its incoming values, and the
                // method still returns true.
                if (objDataSetSoluzioni.Tables[0].Rows.Count > 0)
                {
                    // If several rows match, each one overwrites thr in turn, so the last row
                    // returned decides the contents.
                    foreach (DataRow dr in objDataSetSoluzioni.Tables[0].Rows)
                    {
                        for(int i=0;i<thr.Length;i++)
                        {
                            // Column names start at 1 while the array starts at 0: for a thr of
                            // length 4, index 0 reads THRESHOLD1 and index 3 reads THRESHOLD4. A
                            // missing column throws ArgumentException, DBNull throws
                            // InvalidCastException, and a value above 65535 or below zero throws
                            // OverflowException. Each of these ends in the catch with the earlier
                            // slots already written.
                            thr[i] = Convert.ToUInt16(dr["THRESHOLD" + Convert.ToString(i+1)]);
                        }
                    }                    
                }



                // Clearing these locals does not affect the data already copied into thr, and the
                // connection stays with the caller.
                objCommand = null;
                objAdapter = null;
                objCommand = null;
                objDataSetSoluzioni = null;
                return true;
            }
            catch (Exception e)
            {
                // The caller sees only false, whether the SQL or a conversion failed, and should
                // treat thr as possibly partly filled.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads a single common-line record into cmline from the COMMONLINE row matching solution,
        /// cluster, node, module, loop, line id and type. Fields are overwritten one column at a
        /// time, so a failure partway leaves cmline holding a mix of new and incoming values.
        /// </summary>
        public static bool LoadCommonLine(ref AnchiseGeneral.T_CommonLinePrg cmline, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand objCommand;
            OleDbDataAdapter objAdapter;
            DataSet objDataSetSoluzioni = new DataSet();
            try
            {
                String sqlString;
                //COMPOSIZIONE QUERY
                sqlString = "";
                // Unlike the array loaders, this filter includes ID_COMMONLINE, so only rows for
                // that one line are read.
                sqlString = sqlString + "SELECT * FROM COMMONLINE " +
                                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                        " AND ID_NODO=" + ID_NODO.ToString() +
                                        " AND ID_MODULO=" + ID_MODULE.ToString() +
                                        " AND ID_LOOP=" + ID_LOOP.ToString() +
                                        " AND ID_COMMONLINE=" + ID_COMMONLINE.ToString() +
                                        " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();


                objCommand = new OleDbCommand(sqlString, miaConn);
                objAdapter = new OleDbDataAdapter(objCommand);
                objAdapter.Fill(objDataSetSoluzioni);


                // When no row matches, cmline is returned untouched with true. Several matches
                // would be applied in turn, and the last one wins.
                if (objDataSetSoluzioni.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in objDataSetSoluzioni.Tables[0].Rows)
                    {
                        // LABEL gets an explicit fallback here, so a DBNull label becomes an empty
                        // string instead of keeping the old text.
                        if (dr["LABEL"]!=System.DBNull.Value) cmline.Label = Convert.ToString(dr["LABEL"]);
                        else cmline.Label = "";
                        // The columns from here to OUTNOSUPERVISION are required. DBNull throws
                        // InvalidCastException, and a value that does not fit the target throws
                        // OverflowException, for example 300 into a byte field. Either one ends
                        // the load in the catch.
                        cmline.Type = Convert.ToByte(dr["TYPE"]);
                        cmline.Zona = Convert.ToUInt16(dr["ZONA"]);
                        cmline.Mode = Convert.ToByte(dr["MODE"]);
                        cmline.InputGroups = Convert.ToUInt16(dr["INPUTGROUPS"]);
                        // The OUTPUTGROUPS column fills the singular OutputGroup field.
                        cmline.OutputGroup = Convert.ToUInt16(dr["OUTPUTGROUPS"]);
                        cmline.OnActionID = Convert.ToUInt16(dr["ONACTIONID"]);
                        cmline.OffActionID = Convert.ToUInt16(dr["OFFACTIONID"]);
                        // The four signal columns are each converted to a byte and stored in
                        // separate ByBit members of the output signal structure.
                        cmline.Output.OutputSignals.ByBit.SigForStdby = Convert.ToByte(dr["SIGFORSTDBY"]);
                        cmline.Output.OutputSignals.ByBit.SigForEW = Convert.ToByte(dr["SIGFOREW"]);
                        cmline.Output.OutputSignals.ByBit.SigForPreal = Convert.ToByte(dr["SIGFORPREAL"]);
                        cmline.Output.OutputSignals.ByBit.SigForAll = Convert.ToByte(dr["SIGFORALL"]);
                        cmline.OutputType= Convert.ToByte(dr["OUTPUTTYPE"]);


                        cmline.Flags.PreactiveMode = Convert.ToByte(dr["PREACTIVEMODE"]);
                        cmline.Flags.OutDisableMode = Convert.ToByte(dr["OUTDISABLEMODE"]);
                        cmline.Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        cmline.Flags.Unlatching = Convert.ToByte(dr["UNLATCHING"]);
                        cmline.Flags.EvaluateAlert = Convert.ToByte(dr["EVALUATEALERT"]);
                        cmline.Flags.UndisabledByZone = Convert.ToByte(dr["UNDISABLEDBYZONE"]);
                        cmline.Flags.MoreInfo = Convert.ToByte(dr["MOREINFO"]);
                        cmline.Flags.Tacitabile = Convert.ToByte(dr["TACITABILE"]);
                        cmline.Flags.LogOutActivation= Convert.ToByte(dr["LOGOUTACTIVATION"]);
                        cmline.Flags.IsMultiModule= Convert.ToByte(dr["ISMULTIMODULE"]);
                        // The code looks up POSTRESETFILTERD and FILTERD spelled exactly as
                        // written. The database columns must carry these spellings, or the row
                        // lookup throws ArgumentException.
                        cmline.Flags.PostResetFiltered= Convert.ToByte(dr["POSTRESETFILTERD"]);
                        cmline.Flags.Filtered= Convert.ToByte(dr["FILTERD"]);
                        cmline.Flags.UseVerify= Convert.ToByte(dr["USEVERIFY"]);
                        cmline.Flags.NoSupervision= Convert.ToByte(dr["NOSUPERVISION"]);
                        cmline.Flags.OutIgnoreReset= Convert.ToByte(dr["OUTIGNORERESET"]);
                        cmline.Flags.Inverted= Convert.ToByte(dr["INVERTED"]);
                        cmline.Flags.OutNoSupervision= Convert.ToByte(dr["OUTNOSUPERVISION"]);

                        // These six columns are optional. A DBNull leaves the matching flag at
                        // whatever value cmline already held, so the result depends on what the
                        // caller passed in, and only non-null values overwrite.
                        if (dr["OUTPUTLATCHED"] != System.DBNull.Value) cmline.Flags.OutputLatched = Convert.ToByte(dr["OUTPUTLATCHED"]);
                        if (dr["LOWVOLUME"] != System.DBNull.Value) cmline.Flags.LowVolume = Convert.ToByte(dr["LOWVOLUME"]);
                        if (dr["LOWLIGHT"] != System.DBNull.Value) cmline.Flags.LowLight = Convert.ToByte(dr["LOWLIGHT"]);
                        if (dr["INDICATEDSILENCED"] != System.DBNull.Value) cmline.Flags.IndicateSilenced = Convert.ToByte(dr["INDICATEDSILENCED"]);
                        if (dr["NOTSYNCHRONIZED"] != System.DBNull.Value) cmline.Flags.NotSynchronized = Convert.ToByte(dr["NOTSYNCHRONIZED"]);
                        if (dr["ALERTTOSUPERVISE"] != System.DBNull.Value) cmline.Flags.AlertToSupervise = Convert.ToByte(dr["ALERTTOSUPERVISE"]);




                        // EWSENSITIVITY, EW2SENSITIVITY, FILTERTIME and VERIFICATIONOFFTIME must
                        // fit in 0 to 255. ENDURANCE and DELAY must fit in 0 to 65535.
                        cmline.EWSensitivity = Convert.ToByte(dr["EWSENSITIVITY"]);
                        cmline.EW2Sensitivity = Convert.ToByte(dr["EW2SENSITIVITY"]);
                        cmline.Endurance = Convert.ToUInt16(dr["ENDURANCE"]);
                        cmline.Delay = Convert.ToUInt16(dr["DELAY"]);
                        cmline.FilterTime = Convert.ToByte(dr["FILTERTIME"]);
                        cmline.Verification_OFF_Time = Convert.ToByte(dr["VERIFICATIONOFFTIME"]);
                        // VERIFICATIONCHECKTIME is the only optional numeric setting. Like the
                        // optional flags, it is written only when non-null.
                        if (dr["VERIFICATIONCHECKTIME"] != System.DBNull.Value) cmline.Verification_Check_time = Convert.ToUInt16(dr["VERIFICATIONCHECKTIME"]);

                    }
                }



                objCommand = null;
                objAdapter = null;
                objCommand = null;
                objDataSetSoluzioni = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads every common line of one loop into cmline, using each row's ID_COMMONLINE as the
        /// array index. The caller must allocate cmline with a slot for the largest id stored. The
        /// ID_COMMONLINE parameter is not part of the query, so all lines matching solution,
        /// cluster, node, module, loop and type are read in one pass.
        /// </summary>
        public static bool LoadCommonLineS(ref AnchiseGeneral.T_CommonLinePrg[] cmline, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand objCommand;
            OleDbDataAdapter objAdapter;
            DataSet objDataSetSoluzioni = new DataSet();
            // Holds the slot index of the row being copied. It is filled from the row, separately
            // from the ID_COMMONLINE parameter.
            int ID_COMMOLINE;
            try
            {
                String sqlString;
                //COMPOSIZIONE QUERY
                sqlString = "";
                sqlString = sqlString + "SELECT * FROM COMMONLINE " +
                                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                        " AND ID_NODO=" + ID_NODO.ToString() +
                                        " AND ID_MODULO=" + ID_MODULE.ToString() +
                                        " AND ID_LOOP=" + ID_LOOP.ToString() +
                                        " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();


                objCommand = new OleDbCommand(sqlString, miaConn);
                objAdapter = new OleDbDataAdapter(objCommand);
                objAdapter.Fill(objDataSetSoluzioni);


                    // Slots with no matching row are never touched and keep the caller's values.
                    if (objDataSetSoluzioni.Tables[0].Rows.Count > 0)
                    {
                    foreach (DataRow dr in objDataSetSoluzioni.Tables[0].Rows)
                    {
                            // The row id picks the target slot: a row with ID_COMMONLINE 7 writes
                            // cmline[7]. A negative id, or one at or beyond cmline.Length, throws
                            // IndexOutOfRangeException, which ends the whole load in the catch
                            // with earlier rows already stored. Two rows with the same id leave
                            // the later row's values.
                            ID_COMMOLINE = Convert.ToInt32(dr["ID_COMMONLINE"]);
                            // There is no explicit null check here, but Convert.ToString turns
                            // DBNull into an empty string, so a null label still ends up empty.
                            cmline[ID_COMMOLINE].Label = Convert.ToString(dr["LABEL"]);
                            cmline[ID_COMMOLINE].Type = Convert.ToByte(dr["TYPE"]);
                            cmline[ID_COMMOLINE].Zona = Convert.ToUInt16(dr["ZONA"]);
                            cmline[ID_COMMOLINE].Mode = Convert.ToByte(dr["MODE"]);
                            cmline[ID_COMMOLINE].InputGroups = Convert.ToUInt16(dr["INPUTGROUPS"]);
                            cmline[ID_COMMOLINE].OutputGroup = Convert.ToUInt16(dr["OUTPUTGROUPS"]);
                            cmline[ID_COMMOLINE].OnActionID = Convert.ToUInt16(dr["ONACTIONID"]);
                            cmline[ID_COMMOLINE].OffActionID = Convert.ToUInt16(dr["OFFACTIONID"]);
                            cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForStdby = Convert.ToByte(dr["SIGFORSTDBY"]);
                            cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForEW = Convert.ToByte(dr["SIGFOREW"]);
                            cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForPreal = Convert.ToByte(dr["SIGFORPREAL"]);
                            cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForAll = Convert.ToByte(dr["SIGFORALL"]);
                            cmline[ID_COMMOLINE].OutputType = Convert.ToByte(dr["OUTPUTTYPE"]);


                            cmline[ID_COMMOLINE].Flags.PreactiveMode = Convert.ToByte(dr["PREACTIVEMODE"]);
                            cmline[ID_COMMOLINE].Flags.OutDisableMode = Convert.ToByte(dr["OUTDISABLEMODE"]);
                            cmline[ID_COMMOLINE].Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                            cmline[ID_COMMOLINE].Flags.Unlatching = Convert.ToByte(dr["UNLATCHING"]);
                            cmline[ID_COMMOLINE].Flags.EvaluateAlert = Convert.ToByte(dr["EVALUATEALERT"]);
                            cmline[ID_COMMOLINE].Flags.UndisabledByZone = Convert.ToByte(dr["UNDISABLEDBYZONE"]);
                            cmline[ID_COMMOLINE].Flags.MoreInfo = Convert.ToByte(dr["MOREINFO"]);
                            cmline[ID_COMMOLINE].Flags.Tacitabile = Convert.ToByte(dr["TACITABILE"]);
                            cmline[ID_COMMOLINE].Flags.LogOutActivation = Convert.ToByte(dr["LOGOUTACTIVATION"]);
                            cmline[ID_COMMOLINE].Flags.IsMultiModule = Convert.ToByte(dr["ISMULTIMODULE"]);
                            cmline[ID_COMMOLINE].Flags.PostResetFiltered = Convert.ToByte(dr["POSTRESETFILTERD"]);
                            cmline[ID_COMMOLINE].Flags.Filtered = Convert.ToByte(dr["FILTERD"]);
                            cmline[ID_COMMOLINE].Flags.UseVerify = Convert.ToByte(dr["USEVERIFY"]);
                            cmline[ID_COMMOLINE].Flags.NoSupervision = Convert.ToByte(dr["NOSUPERVISION"]);
                            cmline[ID_COMMOLINE].Flags.OutIgnoreReset = Convert.ToByte(dr["OUTIGNORERESET"]);
                            cmline[ID_COMMOLINE].Flags.Inverted = Convert.ToByte(dr["INVERTED"]);
                            cmline[ID_COMMOLINE].Flags.OutNoSupervision = Convert.ToByte(dr["OUTNOSUPERVISION"]);




                            // These value fields keep the same limits as in LoadCommonLine: one
                            // byte for the sensitivities, FilterTime and Verification_OFF_Time,
                            // and UInt16 for Endurance and Delay.
                            cmline[ID_COMMOLINE].EWSensitivity = Convert.ToByte(dr["EWSENSITIVITY"]);
                            cmline[ID_COMMOLINE].EW2Sensitivity = Convert.ToByte(dr["EW2SENSITIVITY"]);
                            cmline[ID_COMMOLINE].Endurance = Convert.ToUInt16(dr["ENDURANCE"]);
                            cmline[ID_COMMOLINE].Delay = Convert.ToUInt16(dr["DELAY"]);
                            cmline[ID_COMMOLINE].FilterTime = Convert.ToByte(dr["FILTERTIME"]);
                            cmline[ID_COMMOLINE].Verification_OFF_Time = Convert.ToByte(dr["VERIFICATIONOFFTIME"]);
                            // The optional columns come after all required ones here. If a
                            // required column fails, the row stops before any of its optional
                            // fields are written.
                            if (dr["VERIFICATIONCHECKTIME"] != System.DBNull.Value) cmline[ID_COMMOLINE].Verification_Check_time = Convert.ToUInt16(dr["VERIFICATIONCHECKTIME"]);
                            if (dr["OUTPUTLATCHED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.OutputLatched = Convert.ToByte(dr["OUTPUTLATCHED"]);
                            if (dr["LOWVOLUME"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.LowVolume = Convert.ToByte(dr["LOWVOLUME"]);
                            if (dr["LOWLIGHT"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.LowLight = Convert.ToByte(dr["LOWLIGHT"]);
                            if (dr["INDICATEDSILENCED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.IndicateSilenced = Convert.ToByte(dr["INDICATEDSILENCED"]);
                            if (dr["NOTSYNCHRONIZED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.NotSynchronized = Convert.ToByte(dr["NOTSYNCHRONIZED"]);
                            if (dr["ALERTTOSUPERVISE"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.AlertToSupervise = Convert.ToByte(dr["ALERTTOSUPERVISE"]);
                            // LoadCommonLineS and LoadCommonLineMICRO read ASSOCIATEAUDIOZONE,
                            // while LoadCommonLine and LoadCommonLineSFIREGENIUS leave
                            // AssociatedAudioZone as it was.
                            if (dr["ASSOCIATEAUDIOZONE"] != System.DBNull.Value) cmline[ID_COMMOLINE].AssociatedAudioZone = Convert.ToUInt16(dr["ASSOCIATEAUDIOZONE"]);
                    }
                }



                objCommand = null;
                objAdapter = null;
                objCommand = null;
                objDataSetSoluzioni = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same query and id-indexed walk as LoadCommonLineS, but fills
        /// T_CommonLineMicroPrg records with only part of the columns. It skips Type, Zona,
        /// OutputType and both sensitivities. It also skips the Enrolled, UndisabledByZone,
        /// MoreInfo, IsMultiModule, OutIgnoreReset and OutNoSupervision flags, and the LOWVOLUME,
        /// LOWLIGHT and INDICATEDSILENCED columns. The ID_COMMONLINE parameter does not enter the
        /// query.
        /// </summary>
        public static bool LoadCommonLineMICRO(ref AnchiseGeneral.T_CommonLineMicroPrg[] cmline, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn)
        {
            OleDbCommand objCommand;
            OleDbDataAdapter objAdapter;
            DataSet objDataSetSoluzioni = new DataSet();
            int ID_COMMOLINE;

            try
            {
                String sqlString;
                //COMPOSIZIONE QUERY
                sqlString = "";
                sqlString = sqlString + "SELECT * FROM COMMONLINE " +
                                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                        " AND ID_NODO=" + ID_NODO.ToString() +
                                        " AND ID_MODULO=" + ID_MODULE.ToString() +
                                        " AND ID_LOOP=" + ID_LOOP.ToString() +
                                        " AND TIPOCOMMONLINE=" + TIPOCOMMONLINE.ToString();


                objCommand = new OleDbCommand(sqlString, miaConn);
                objAdapter = new OleDbDataAdapter(objCommand);
                objAdapter.Fill(objDataSetSoluzioni);


                if (objDataSetSoluzioni.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in objDataSetSoluzioni.Tables[0].Rows)
                    {
                        // The row id again selects the slot, with the same bounds and duplicate
                        // behaviour as in LoadCommonLineS.
                        ID_COMMOLINE = Convert.ToInt32(dr["ID_COMMONLINE"]);
                        cmline[ID_COMMOLINE].Label = Convert.ToString(dr["LABEL"]);
                        cmline[ID_COMMOLINE].Mode = Convert.ToByte(dr["MODE"]);
                        cmline[ID_COMMOLINE].InputGroups = Convert.ToUInt16(dr["INPUTGROUPS"]);
                        cmline[ID_COMMOLINE].OutputGroup = Convert.ToUInt16(dr["OUTPUTGROUPS"]);
                        cmline[ID_COMMOLINE].OnActionID = Convert.ToUInt16(dr["ONACTIONID"]);
                        cmline[ID_COMMOLINE].OffActionID = Convert.ToUInt16(dr["OFFACTIONID"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForStdby = Convert.ToByte(dr["SIGFORSTDBY"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForEW = Convert.ToByte(dr["SIGFOREW"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForPreal = Convert.ToByte(dr["SIGFORPREAL"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForAll = Convert.ToByte(dr["SIGFORALL"]);

                        // Only eleven flag columns apply to the micro record, and all of them are
                        // required, so DBNull in any of them aborts the load.
                        cmline[ID_COMMOLINE].Flags.PreactiveMode = Convert.ToByte(dr["PREACTIVEMODE"]);
                        cmline[ID_COMMOLINE].Flags.OutDisableMode = Convert.ToByte(dr["OUTDISABLEMODE"]);
                        cmline[ID_COMMOLINE].Flags.Unlatching = Convert.ToByte(dr["UNLATCHING"]);
                        cmline[ID_COMMOLINE].Flags.EvaluateAlert = Convert.ToByte(dr["EVALUATEALERT"]);
                        cmline[ID_COMMOLINE].Flags.Tacitabile = Convert.ToByte(dr["TACITABILE"]);
                        cmline[ID_COMMOLINE].Flags.LogOutActivation = Convert.ToByte(dr["LOGOUTACTIVATION"]);
                        cmline[ID_COMMOLINE].Flags.PostResetFiltered = Convert.ToByte(dr["POSTRESETFILTERD"]);
                        cmline[ID_COMMOLINE].Flags.Filtered = Convert.ToByte(dr["FILTERD"]);
                        cmline[ID_COMMOLINE].Flags.UseVerify = Convert.ToByte(dr["USEVERIFY"]);
                        cmline[ID_COMMOLINE].Flags.NoSupervision = Convert.ToByte(dr["NOSUPERVISION"]);
                        cmline[ID_COMMOLINE].Flags.Inverted = Convert.ToByte(dr["INVERTED"]);


                        // Endurance and Delay must fit a UInt16, and FilterTime and
                        // Verification_OFF_Time must fit a byte.
                        cmline[ID_COMMOLINE].Endurance = Convert.ToUInt16(dr["ENDURANCE"]);
                        cmline[ID_COMMOLINE].Delay = Convert.ToUInt16(dr["DELAY"]);
                        cmline[ID_COMMOLINE].FilterTime = Convert.ToByte(dr["FILTERTIME"]);
                        cmline[ID_COMMOLINE].Verification_OFF_Time = Convert.ToByte(dr["VERIFICATIONOFFTIME"]);
                        if (dr["VERIFICATIONCHECKTIME"] != System.DBNull.Value) cmline[ID_COMMOLINE].Verification_Check_time = Convert.ToUInt16(dr["VERIFICATIONCHECKTIME"]);
                        if (dr["OUTPUTLATCHED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.OutputLatched = Convert.ToByte(dr["OUTPUTLATCHED"]);
                        // For this record type the NOTSYNCHRONIZED column is stored in
                        // Flags.NoPullup, while the other loaders put it in NotSynchronized.
                        if (dr["NOTSYNCHRONIZED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.NoPullup = Convert.ToByte(dr["NOTSYNCHRONIZED"]);
                        if (dr["ALERTTOSUPERVISE"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.AlertToSupervise = Convert.ToByte(dr["ALERTTOSUPERVISE"]);
                        if (dr["ASSOCIATEAUDIOZONE"] != System.DBNull.Value) cmline[ID_COMMOLINE].AssociatedAudioZone = Convert.ToUInt16(dr["ASSOCIATEAUDIOZONE"]);
                    }
                }
                objCommand = null;
                objAdapter = null;
                objCommand = null;
                objDataSetSoluzioni = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Works like LoadCommonLineS but also writes device options into RamGlobale. The query
        /// filters on ID_SOLUZIONE alone, so every common line of the solution is read, whatever
        /// its cluster, node, module, loop or type. Each row's ID_COMMONLINE indexes both cmline
        /// and the Device array reached through the ID_CLUSTER, ID_NODO, ID_MODULE and ID_LOOP
        /// arguments. TIPOCOMMONLINE and ID_COMMONLINE do not affect the query.
        /// </summary>
        public static bool LoadCommonLineSFIREGENIUS(ref AnchiseGeneral.T_CommonLinePrg[] cmline, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MODULE, int ID_LOOP, int TIPOCOMMONLINE, int ID_COMMONLINE, OleDbConnection miaConn, ref AnchiseGeneral.Tag_RAM_Globale RamGlobale)
        {
            OleDbCommand objCommand;
            OleDbDataAdapter objAdapter;
            DataSet objDataSetSoluzioni = new DataSet();
            int ID_COMMOLINE;
            try
            {
                String sqlString;
                //COMPOSIZIONE QUERY
                sqlString = "";
                sqlString = sqlString + "SELECT * FROM COMMONLINE " +
                                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();


                objCommand = new OleDbCommand(sqlString, miaConn);
                objAdapter = new OleDbDataAdapter(objCommand);
                objAdapter.Fill(objDataSetSoluzioni);


                if (objDataSetSoluzioni.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in objDataSetSoluzioni.Tables[0].Rows)
                    {
                        // The row id is the slot index for both cmline and the RamGlobale Device
                        // array, and a later row with the same id overwrites an earlier one.
                        ID_COMMOLINE = Convert.ToInt32(dr["ID_COMMONLINE"]);
                        cmline[ID_COMMOLINE].Label = Convert.ToString(dr["LABEL"]);
                        cmline[ID_COMMOLINE].Type = Convert.ToByte(dr["TYPE"]);
                        cmline[ID_COMMOLINE].Zona = Convert.ToUInt16(dr["ZONA"]);
                        cmline[ID_COMMOLINE].Mode = Convert.ToByte(dr["MODE"]);
                        // INPUTGROUPS and OUTPUTGROUPS go into byte locals instead of InputGroups
                        // and OutputGroup, and are decoded bit by bit after the flag columns. A
                        // stored value above 255 throws OverflowException here.
                        byte inputgroup = Convert.ToByte(dr["INPUTGROUPS"]);
                        byte outputgroup = Convert.ToByte(dr["OUTPUTGROUPS"]);
                        cmline[ID_COMMOLINE].OnActionID = Convert.ToUInt16(dr["ONACTIONID"]);
                        cmline[ID_COMMOLINE].OffActionID = Convert.ToUInt16(dr["OFFACTIONID"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForStdby = Convert.ToByte(dr["SIGFORSTDBY"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForEW = Convert.ToByte(dr["SIGFOREW"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForPreal = Convert.ToByte(dr["SIGFORPREAL"]);
                        cmline[ID_COMMOLINE].Output.OutputSignals.ByBit.SigForAll = Convert.ToByte(dr["SIGFORALL"]);
                        cmline[ID_COMMOLINE].OutputType = Convert.ToByte(dr["OUTPUTTYPE"]);


                        cmline[ID_COMMOLINE].Flags.PreactiveMode = Convert.ToByte(dr["PREACTIVEMODE"]);
                        cmline[ID_COMMOLINE].Flags.OutDisableMode = Convert.ToByte(dr["OUTDISABLEMODE"]);
                        cmline[ID_COMMOLINE].Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        cmline[ID_COMMOLINE].Flags.Unlatching = Convert.ToByte(dr["UNLATCHING"]);
                        cmline[ID_COMMOLINE].Flags.EvaluateAlert = Convert.ToByte(dr["EVALUATEALERT"]);
                        cmline[ID_COMMOLINE].Flags.UndisabledByZone = Convert.ToByte(dr["UNDISABLEDBYZONE"]);
                        cmline[ID_COMMOLINE].Flags.MoreInfo = Convert.ToByte(dr["MOREINFO"]);
                        cmline[ID_COMMOLINE].Flags.Tacitabile = Convert.ToByte(dr["TACITABILE"]);
                        cmline[ID_COMMOLINE].Flags.LogOutActivation = Convert.ToByte(dr["LOGOUTACTIVATION"]);
                        cmline[ID_COMMOLINE].Flags.IsMultiModule = Convert.ToByte(dr["ISMULTIMODULE"]);
                        cmline[ID_COMMOLINE].Flags.PostResetFiltered = Convert.ToByte(dr["POSTRESETFILTERD"]);
                        cmline[ID_COMMOLINE].Flags.Filtered = Convert.ToByte(dr["FILTERD"]);
                        cmline[ID_COMMOLINE].Flags.UseVerify = Convert.ToByte(dr["USEVERIFY"]);
                        cmline[ID_COMMOLINE].Flags.NoSupervision = Convert.ToByte(dr["NOSUPERVISION"]);
                        cmline[ID_COMMOLINE].Flags.OutIgnoreReset = Convert.ToByte(dr["OUTIGNORERESET"]);
                        cmline[ID_COMMOLINE].Flags.Inverted = Convert.ToByte(dr["INVERTED"]);
                        cmline[ID_COMMOLINE].Flags.OutNoSupervision = Convert.ToByte(dr["OUTNOSUPERVISION"]);
                        cmline[ID_COMMOLINE].EWSensitivity = Convert.ToByte(dr["EWSENSITIVITY"]);
                        cmline[ID_COMMOLINE].EW2Sensitivity = Convert.ToByte(dr["EW2SENSITIVITY"]);
                        cmline[ID_COMMOLINE].Endurance = Convert.ToUInt16(dr["ENDURANCE"]);
                        cmline[ID_COMMOLINE].Delay = Convert.ToUInt16(dr["DELAY"]);
                        cmline[ID_COMMOLINE].FilterTime = Convert.ToByte(dr["FILTERTIME"]);
                        cmline[ID_COMMOLINE].Verification_OFF_Time = Convert.ToByte(dr["VERIFICATIONOFFTIME"]);
                        if (dr["VERIFICATIONCHECKTIME"] != System.DBNull.Value) cmline[ID_COMMOLINE].Verification_Check_time = Convert.ToUInt16(dr["VERIFICATIONCHECKTIME"]);
                        if (dr["OUTPUTLATCHED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.OutputLatched = Convert.ToByte(dr["OUTPUTLATCHED"]);
                        if (dr["LOWVOLUME"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.LowVolume = Convert.ToByte(dr["LOWVOLUME"]);
                        if (dr["LOWLIGHT"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.LowLight = Convert.ToByte(dr["LOWLIGHT"]);
                        if (dr["INDICATEDSILENCED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.IndicateSilenced = Convert.ToByte(dr["INDICATEDSILENCED"]);
                        // ALERTTOSUPERVISE and ASSOCIATEAUDIOZONE are not read in this method, so
                        // AlertToSupervise and AssociatedAudioZone keep the caller's values.
                        if (dr["NOTSYNCHRONIZED"] != System.DBNull.Value) cmline[ID_COMMOLINE].Flags.NotSynchronized = Convert.ToByte(dr["NOTSYNCHRONIZED"]);


                        // Bits 0, 1 and 2 of the input group map onto LedBlink, RemoteBlink and
                        // LedAutoDrived of the device with the same index as the line. Each is
                        // assigned 1 or 0, so the previous option value is always replaced.
                        if (AnchiseFunction.IsBitSet(inputgroup, 0)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.LedBlink = 1;
                        else RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.LedBlink = 0;
                        if (AnchiseFunction.IsBitSet(inputgroup, 1)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.RemoteBlink = 1;
                        else RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.RemoteBlink = 0;
                        if (AnchiseFunction.IsBitSet(inputgroup, 2)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.LedAutoDrived = 1;
                        else RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].Options.LedAutoDrived = 0;
                        // For bits 5, 6 and 7, Mode is reassigned from SetBit on Mode with the
                        // same position and true, but only when the input bit is set. A clear bit
                        // skips the assignment and leaves Mode as it was. For example, an input
                        // group with bits 5 and 7 set makes two SetBit calls and skips the bit 6
                        // step.
                        if (AnchiseFunction.IsBitSet(inputgroup, 5)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode, 5, true);
                        if (AnchiseFunction.IsBitSet(inputgroup, 6)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode, 6, true);
                        if (AnchiseFunction.IsBitSet(inputgroup, 7)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_MODULE].LoopPrg[ID_LOOP].Device[ID_COMMOLINE].MainSensitivity.MainSensitivityByBit.Mode, 7, true);
                        // These run after the UNLATCHING and INVERTED columns were copied above.
                        // Bits 3 and 4 of the output group therefore set the final Unlatching and
                        // Inverted values, and the column values are always overwritten. Moving
                        // these lines above the column copies would let the columns win instead.
                        if (AnchiseFunction.IsBitSet(outputgroup, 3)) cmline[ID_COMMOLINE].Flags.Unlatching = 1;
                        else cmline[ID_COMMOLINE].Flags.Unlatching = 0;
                        if (AnchiseFunction.IsBitSet(outputgroup, 4)) cmline[ID_COMMOLINE].Flags.Inverted = 1;
                        else cmline[ID_COMMOLINE].Flags.Inverted = 0;

                    }
                }
                objCommand = null;
                objAdapter = null;
                objCommand = null;
                objDataSetSoluzioni = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
