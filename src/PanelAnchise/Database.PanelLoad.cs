/*
 * Loads the stored configuration of one node of one cluster from an OLE DB database into the
 * in-memory RamGlobale structure. Each method builds one SELECT filtered by solution, cluster and
 * node numbers (plus a repeater index for PANELPRG and ACTION) and fills a DataSet. It then copies
 * each returned row into fixed slots under RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].
 * Repeaters, actions, periodic actions and zones are placed by an ID column in the row, used
 * directly as the array index. The methods share only RamGlobale and the caller's connection. Each
 * reports an exception by showing its message and returning false, and rows already copied stay in
 * RamGlobale.
 */
using System;
using System.Data.OleDb;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Reads the PANELPRG rows for one node and repeater index into Nodo[ID_NODO].Panel and a
        /// few node-level fields, and sets IsPresente from whether any row matched. Returns true
        /// when the query ran and every row converted, including when nothing matched. RamGlobale
        /// is passed by ref, so all writes land in the caller's variable.
        /// </summary>
        public static Boolean LoadPanelPrg(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {

            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                // Example: solution 3, cluster 0, node 2 and repeater 0 give "SELECT * FROM
                // PANELPRG  WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=0 AND ID_NODO=2 AND
                // ID_REPEATER=0". The doubled space before WHERE is harmless.
                mySQL += "SELECT * FROM PANELPRG " +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString() +
                        " AND ID_REPEATER=" + IndexRepeater.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                // Fill opens the connection itself if it is closed and returns it to its earlier
                // state. It creates Tables[0] even when no row matches, so the Rows.Count check
                // below can read Tables[0] without a null test.
                miei_Dati.Fill(miei_Dati_DS);


                // With zero rows the else branch marks the node absent, and the method still goes
                // on to return true. Callers can therefore tell "no configuration" only from
                // IsPresente, not from the return value.
                if (miei_Dati_DS.Tables[0].Rows.Count > 0)
                {
                    // Any exception raised inside this block is caught below, where its message
                    // is shown and false is returned. That includes a missing column, a DBNull
                    // value and an out-of-range conversion. The panel is left partly loaded.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IsPresente = true;


                    try
                    {
                        // Every row writes the same Panel fields, so if several rows match, the
                        // values of the last row read are the ones that remain.
                        foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                        {


                            // DataRow values that are DBNull turn into an empty string through
                            // ToString, so a missing label gives "" rather than an exception.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Label = Riga["LABEL"].ToString();

                            // CUSTUMERCODE is read as five two-digit hex pairs, using characters 0
                            // to 9. A value longer than 1 but shorter than 10 characters makes
                            // Substring throw partway through, and the catch below reports it.
                            // Example: "0A1B2C3D4E" gives the bytes 10, 27, 44, 61 and 78.
                            if (Riga["CUSTUMERCODE"].ToString().Length > 1)
                            {
                                for (int i = 0; i < 5; i++)
                                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.CustomerCodes[i] = System.Convert.ToByte(AnchiseFunction.ConvertAny2Any(System.Convert.ToString(Riga["CUSTUMERCODE"]).Substring(i * 2, 2), 16, 10));
                            }

                            // Each indexer lookup throws ArgumentException if the table has no
                            // column of that name. The names here must match the table's columns
                            // as spelled, including GASFLAGBYTE, POPGASPRELALARM and
                            // AFTEREXTIGUISHLOCKTIME below.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Info.Cabinet = System.Convert.ToByte(Riga["CABINET"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Info.Slot = System.Convert.ToByte(Riga["SLOT"]);

                            // ToUInt16 accepts 0 to 65535, so ClearSilenceTime and the other
                            // UInt16 fields below have a wider range than the byte fields.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.ClearSilenceTime = System.Convert.ToUInt16(Riga["CLEARSILENCETIME"]);

                            // RestoreSounderOnGas is filled from the GASFLAGBYTE column, not from
                            // a column named after the field.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.RestoreSounderOnGas = System.Convert.ToByte(Riga["GASFLAGBYTE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasAlarm = System.Convert.ToByte(Riga["MUTEGASALARM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasPrealarm = System.Convert.ToByte(Riga["MUTEGASPREALARM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasAlert = System.Convert.ToByte(Riga["MUTEGASALERT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasAlarm = System.Convert.ToByte(Riga["POPGASALARM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasPrelarm = System.Convert.ToByte(Riga["POPGASPRELALARM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasAlert = System.Convert.ToByte(Riga["POPGASALERT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.AfterExtinguishLockTime = System.Convert.ToByte(Riga["AFTEREXTIGUISHLOCKTIME"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.Mode = System.Convert.ToByte(Riga["MODE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.InputGroups = System.Convert.ToUInt16(Riga["INPUTGROUPS"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.RepeaterAddress = System.Convert.ToUInt16(Riga["REPEATERADDRESS"]);

                            // Reads eleven priority columns by building their names. For example,
                            // t = 0 reads ACTIVEEVT1 and t = 10 reads ACTIVEEVT11 into
                            // ActiveEvtPriority[10].
                            for (int t = 0; t < 11; t++)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.ActiveEvtPriority[t] = System.Convert.ToByte(Riga["ACTIVEEVT" + System.Convert.ToString(t + 1)]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.DimLCDOnMainFault = System.Convert.ToByte(Riga["DIMLCDONMAINFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.TwoAlarmSkipPrealarm = System.Convert.ToByte(Riga["TWOALARMSKIPPREALARM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.stopPrealarmOnSilence = System.Convert.ToByte(Riga["STOPPREALARMONSILENCE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.BackupPanel = System.Convert.ToByte(Riga["BACKUPPANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.IsPanel = System.Convert.ToByte(Riga["ISPANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.LockSilence = System.Convert.ToByte(Riga["LOCKSILENCE"]);

                            // FaultDataPrg is stored on the node itself rather than on its Panel,
                            // as a UInt32.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FaultDataPrg = System.Convert.ToUInt32(Riga["FAULTDATAPRG"]);

                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.BuzzerMute = System.Convert.ToByte(Riga["BUZZERMUTE"]);

                            // When the column is DBNull the assignment is skipped, so
                            // ModBusTcpDisabled keeps whatever value it held before this call.
                            if (Riga["MODBUSTCPDISABLED"] != System.DBNull.Value)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.ModBusTcpDisabled = System.Convert.ToByte(Riga["MODBUSTCPDISABLED"]);

                            // Two model values are read: MODELLO as a string onto the node, and
                            // MODEL as a byte onto the Panel.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO = System.Convert.ToString(Riga["MODELLO"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Model = System.Convert.ToByte(Riga["MODEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyDNS = System.Convert.ToInt32(Riga["MYDNS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.AfterResetTime = System.Convert.ToByte(Riga["AFTERRESETTIME"]);

                            // Convert.ToBoolean yields true for any nonzero number and parses the
                            // strings "True" and "False". A DBNull here throws, unlike the
                            // optional columns that follow.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_present = System.Convert.ToBoolean(Riga["FPMCPU_PRESENT"]);

                            // The five columns in this group are optional. Each is written only
                            // when not DBNull, so a null leaves the earlier value in place.
                            if (Riga["MINIMLEVELTOBYPASS"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToBypass = System.Convert.ToByte(Riga["MINIMLEVELTOBYPASS"]);
                            if (Riga["MINIMLEVELTOACTIVATE"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToActivate = System.Convert.ToByte(Riga["MINIMLEVELTOACTIVATE"]);
                            if (Riga["REARMEVENTMANAGED"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.RearmEventManaged = System.Convert.ToByte(Riga["REARMEVENTMANAGED"]);
                            if (Riga["MINLEVELTOMANAGE"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinLevelToManage = System.Convert.ToByte(Riga["MINLEVELTOMANAGE"]);
                            if (Riga["INVESTIGATE_TIME"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.SystemInvestigateTime = System.Convert.ToUInt16(Riga["INVESTIGATE_TIME"]);

                        }
                    }
                    catch (Exception ex)
                    {
                        // MessageBox.Show blocks until the user closes it. The method then returns
                        // false from here, so the outer catch is not reached for errors in the row
                        // loop.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        return false;
                    }
                }
                else
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IsPresente = false;


                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;

                // Reached both after a successful copy and when no row matched.
                return true;
            }
            catch (Exception e)
            {
                // Catches errors outside the row loop: a failing connection, a missing table or a
                // query error in Fill. It also catches an out-of-range ID_CLUSTER or ID_NODO when
                // IsPresente is set.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Runs the same PANELPRG query as LoadPanelPrg but writes into
        /// Nodo[ID_NODO].Repeater[IndexRepeater].Panel. It does not touch IsPresente and has no
        /// inner try, so every error reaches the single catch below. It reads fewer columns: no
        /// FAULTDATAPRG, MODELLO, MYDNS, FPMCPU_PRESENT, MINLEVELTOMANAGE or INVESTIGATE_TIME. When
        /// nothing matches, nothing is written and true is returned.
        /// </summary>
        public static Boolean LoadPanelPrgRepeater(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {

            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                mySQL += "SELECT * FROM PANELPRG " +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString() +
                        " AND ID_REPEATER=" + IndexRepeater.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                miei_Dati.Fill(miei_Dati_DS);

                if (miei_Dati_DS.Tables[0].Rows.Count > 0)
                {

                    // As in LoadPanelPrg, each matching row overwrites the same fields and the
                    // last row read wins.
                    foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                    {

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Label = Riga["LABEL"].ToString();

                        // A DBNull code becomes "" and is skipped. The parsed bytes are written to
                        // Nodo[ID_NODO].Panel.CustomerCodes.
                        if (Riga["CUSTUMERCODE"].ToString().Length > 1)
                        {
                            for (int i = 0; i < 5; i++)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.CustomerCodes[i] = System.Convert.ToByte(AnchiseFunction.ConvertAny2Any(System.Convert.ToString(Riga["CUSTUMERCODE"]).Substring(i * 2, 2), 16, 10));
                        }

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Info.Cabinet = System.Convert.ToByte(Riga["CABINET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Info.Slot = System.Convert.ToByte(Riga["SLOT"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.ClearSilenceTime = System.Convert.ToUInt16(Riga["CLEARSILENCETIME"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.RestoreSounderOnGas = System.Convert.ToByte(Riga["GASFLAGBYTE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlarm = System.Convert.ToByte(Riga["MUTEGASALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasPrealarm = System.Convert.ToByte(Riga["MUTEGASPREALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlert = System.Convert.ToByte(Riga["MUTEGASALERT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlarm = System.Convert.ToByte(Riga["POPGASALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasPrelarm = System.Convert.ToByte(Riga["POPGASPRELALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlert = System.Convert.ToByte(Riga["POPGASALERT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.AfterExtinguishLockTime = System.Convert.ToByte(Riga["AFTEREXTIGUISHLOCKTIME"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.Mode = System.Convert.ToByte(Riga["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.InputGroups = System.Convert.ToUInt16(Riga["INPUTGROUPS"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.RepeaterAddress = System.Convert.ToUInt16(Riga["REPEATERADDRESS"]);

                        // Same naming scheme as in LoadPanelPrg: columns ACTIVEEVT1 to ACTIVEEVT11
                        // fill indices 0 to 10.
                        for (int t = 0; t < 11; t++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.ActiveEvtPriority[t] = System.Convert.ToByte(Riga["ACTIVEEVT" + System.Convert.ToString(t + 1)]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.DimLCDOnMainFault = System.Convert.ToByte(Riga["DIMLCDONMAINFAULT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.TwoAlarmSkipPrealarm = System.Convert.ToByte(Riga["TWOALARMSKIPPREALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.stopPrealarmOnSilence = System.Convert.ToByte(Riga["STOPPREALARMONSILENCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.BackupPanel = System.Convert.ToByte(Riga["BACKUPPANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.IsPanel = System.Convert.ToByte(Riga["ISPANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.LockSilence = System.Convert.ToByte(Riga["LOCKSILENCE"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.BuzzerMute = System.Convert.ToByte(Riga["BUZZERMUTE"]);

                        // A DBNull column leaves the repeater panel's ModBusTcpDisabled unchanged.
                        if (Riga["MODBUSTCPDISABLED"] != System.DBNull.Value)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.ModBusTcpDisabled = System.Convert.ToByte(Riga["MODBUSTCPDISABLED"]);


                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Model = System.Convert.ToByte(Riga["MODEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.AfterResetTime = System.Convert.ToByte(Riga["AFTERRESETTIME"]);


                        // These EvacuateMode values go to Repeater[IndexRepeater].Panel. Each is
                        // skipped when its column is DBNull.
                        if (Riga["MINIMLEVELTOBYPASS"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.MinimLevelToBypass = System.Convert.ToByte(Riga["MINIMLEVELTOBYPASS"]);
                        if (Riga["MINIMLEVELTOACTIVATE"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.MinimLevelToActivate = System.Convert.ToByte(Riga["MINIMLEVELTOACTIVATE"]);
                        if (Riga["REARMEVENTMANAGED"] != System.DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.RearmEventManaged = System.Convert.ToByte(Riga["REARMEVENTMANAGED"]);

                    }
                }

                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;

                return true;
            }
            catch (Exception e)
            {
                // A conversion failure partway through a row ends up here. Fields already assigned
                // from that row and earlier rows stay written.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads every REPEATER row of the node, with no repeater filter. Each row's ID_REPEATER
        /// selects the Repeater slot that receives its label and enrolment flag. Slots without a
        /// row are left untouched.
        /// </summary>
        public static Boolean LoadRepeater(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                mySQL += "SELECT * FROM REPEATER " +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                miei_Dati.Fill(miei_Dati_DS);

                if (miei_Dati_DS.Tables[0].Rows.Count > 0)
                {

                    foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                    {
                        // The ID is used directly as the array index. For example, ID_REPEATER 2
                        // writes Repeater[2]. An ID outside the array throws
                        // IndexOutOfRangeException, which the catch below reports as false.
                        int Index = System.Convert.ToInt32(Riga["ID_REPEATER"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[Index].Label = System.Convert.ToString(Riga["LABEL"]);
                        // The column is read under the name ENROLEED, as spelled in the table.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[Index].Flag.Enrolled = System.Convert.ToByte(Riga["ENROLEED"]);
                    }
                }

                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;

                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads the ACTION rows for one node and repeater index. It stores each row under
        /// ActionList.ActionOfAction[IndexRepeater], at the Action slot given by ID_ACTION. Only
        /// the slots named by returned rows are written.
        /// </summary>
        public static Boolean LoadAction(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {

            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                // The brackets quote ACTION as an identifier in the SQL text.
                mySQL += "SELECT * FROM [ACTION]" +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString() +
                        " AND ID_REPEATER=" + IndexRepeater.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                miei_Dati.Fill(miei_Dati_DS);

                if (miei_Dati_DS.Tables[0].Rows.Count > 0)

                {
                    foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                    {
                        // Example: IndexRepeater 1 and ID_ACTION 4 put this row into
                        // ActionOfAction[1].Action[4]. Either index out of range throws and is
                        // reported by the catch below.
                        int Index = System.Convert.ToInt32(Riga["ID_ACTION"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].Label = System.Convert.ToString(Riga["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].ActionElement.How = System.Convert.ToByte(Riga["HOW"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].ActionElement.What = System.Convert.ToByte(Riga["WHAT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].Cluster = System.Convert.ToByte(Riga["CLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].Panel = System.Convert.ToByte(Riga["PANEL"]);
                        // The Where target is split into an Idx (UInt16, up to 65535) and a Block
                        // (byte, up to 255).
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].ActionElement.Where.Idx = System.Convert.ToUInt16(Riga["IDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].ActionElement.Where.Block = System.Convert.ToByte(Riga["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].ActionElement.For = System.Convert.ToUInt16(Riga["FOR"]);
                        // NextAction is stored as a number only; this method does not check that
                        // it names an existing action.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[Index].NextAction = System.Convert.ToUInt16(Riga["NEXTACTION"]);


                    }
                }

                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;

                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }




        /// <summary>
        /// Reads every PERIODICACTION row of the node and places each by its ID_PERIODICACTION into
        /// the PeriodicAction array. The row supplies the delay, the period, the action index and
        /// two flag bytes.
        /// </summary>
        public static Boolean LoadPeriodicAction(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                mySQL += "SELECT * FROM [PERIODICACTION]" +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                miei_Dati.Fill(miei_Dati_DS);

                if (miei_Dati_DS.Tables[0].Rows.Count > 0)

                {
                    foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                    {
                        // Used unchanged as the array index, so an ID beyond the PeriodicAction
                        // array throws and the method returns false.
                        int Index = System.Convert.ToInt32(Riga["ID_PERIODICACTION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[Index].Delay = System.Convert.ToUInt16(Riga["DELAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[Index].Period = System.Convert.ToUInt16(Riga["PERIOD"]);
                        // ActionIdx is copied as a UInt16 without any check against the loaded
                        // action list.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[Index].ActionIdx = System.Convert.ToUInt16(Riga["ACTIONIDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[Index].Flag.Enabled = System.Convert.ToByte(Riga["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicAction[Index].Flag.Now = System.Convert.ToByte(Riga["NOW"]);

                    }
                }

                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;


                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads every ZONA row of the node into the Zone array, indexed by ID_ZONA. Each zone gets
        /// its label, two UInt16 times and four byte flags.
        /// </summary>
        public static Boolean LoadZone(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand oleDbSelectCmdIn;
            OleDbDataAdapter miei_Dati;
            System.Data.DataSet miei_Dati_DS = new System.Data.DataSet();

            try
            {

                string mySQL = "";
                mySQL += "SELECT * FROM ZONA " +
                        " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString();

                oleDbSelectCmdIn = new OleDbCommand(mySQL, miaConn);
                miei_Dati = new OleDbDataAdapter(oleDbSelectCmdIn);
                miei_Dati.Fill(miei_Dati_DS);

                if (miei_Dati_DS.Tables[0].Rows.Count > 0)

                {
                    foreach (System.Data.DataRow Riga in miei_Dati_DS.Tables[0].Rows)
                    {
                        // Example: ID_ZONA 7 fills Zone[7]. A negative ID or one past the array
                        // end throws, and the catch below returns false.
                        int Index = System.Convert.ToInt32(Riga["ID_ZONA"]);

                        // A DBNull label becomes an empty string here rather than an exception.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].Label = Riga["LABEL"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].PreAlarmTime = System.Convert.ToUInt16(Riga["PREALARMTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].RecognizeTime = System.Convert.ToUInt16(Riga["RECOGNIZETIME"]);

                        // TwoPrealarmForceAlarm and CorrelationTypeB live under Flags, while
                        // BypassZone and ClearAir are fields of the zone itself.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].Flags.TwoPrealarmForceAlarm = System.Convert.ToByte(Riga["TWOPREALARMFORCEALARM"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].Flags.CorrelationTypeB = System.Convert.ToByte(Riga["CORRELATIONTYPEB"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].BypassZone = System.Convert.ToByte(Riga["BYPASSZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Zone[Index].ClearAir = System.Convert.ToByte(Riga["CLEARAIR"]);
                    }
                }

                oleDbSelectCmdIn = null;
                miei_Dati = null;
                oleDbSelectCmdIn = null;
                miei_Dati_DS = null;


                return true;
            }
            catch (Exception e)
            {
                // Any conversion, index or query error stops the loop here. Zones read before the
                // failing row keep their new values.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

    }
}
