/*
 * Writes the in-memory configuration held in RamGlobale for one cluster node into the CLUSTERPRG,
 * PANELPRG, REPEATER and ACTION tables through OleDb. Each method works on one table in the same
 * way. A SELECT on the row key (solution, cluster, node, plus the repeater index for PANELPRG and
 * ACTION) decides whether a DELETE is needed, then INSERT statements rebuild the rows from
 * RamGlobale. Numbers are written into the SQL text, while labels and the model string are bound
 * as parameters. All methods use the connection they are given and report failure with a message
 * box and a false result. The methods do not call each other, so the caller decides their order.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms.VisualStyles;

namespace PanelAnchise
{
    partial class Database
    {
        //************************
        // TABLE:CLUSTERPRG
        //************************ 
        public static bool SaveClusterPrg(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Replaces all CLUSTERPRG rows for one solution, cluster and node with the 20 entries
            // of LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg. miaConn must already be
            // open, because Fill opens a closed connection but ExecuteNonQuery does not. The
            // method returns true once all 20 inserts have run.
            OleDbCommand myCmd;
            OleDbDataAdapter myDataAdapter;
            Boolean ValuesDb = false;
            DataSet myDataSet = new DataSet();
            string strComando;

            try
            {
                strComando = "";
                strComando += "SELECT * "; 
                strComando += "FROM CLUSTERPRG "; 
                // The key values are integers formatted into the text, so the WHERE clause needs
                // no quoting. The DELETE repeats the same three conditions so both statements
                // address the same rows.
                strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString() ;
                strComando += " AND ID_NODO=" + ID_NODO.ToString();
                myCmd = new OleDbCommand(strComando, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCmd);
                myDataAdapter.Fill(myDataSet);
                // Fill adds one result table even when no row matches, so Tables[0] exists. An
                // empty table means the DELETE below is skipped.
                if (myDataSet.Tables[0].Rows.Count == 0)
                    ValuesDb = false;
                else
                    ValuesDb = true;

                myCmd = null;
                myDataAdapter = null;

                if (ValuesDb)
                {
                    strComando = "";
                    strComando += "DELETE * FROM CLUSTERPRG ";
                    strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    strComando += " AND ID_NODO=" + ID_NODO.ToString();
                    myCmd = new OleDbCommand(strComando, miaConn);
                    // The method starts no transaction of its own. Once this delete has run, an
                    // exception in a later insert leaves the table holding only the rows inserted
                    // before it.
                    myCmd.ExecuteNonQuery();
                }

                // Exactly 20 rows are inserted, with J becoming ID_CLUSTERPRG 0 to 19, so
                // ClusterPrg must have at least 20 entries. A shorter array throws
                // IndexOutOfRangeException, which ends in the catch after the delete has already
                // run.
                for (int J = 0; J < 20; J++)
                {
                    // saveLabel's result is bound below as the LabelString parameter rather than
                    // written into the SQL text. A null result is replaced there by an empty
                    // string.
                    string LabelString = saveLabel(RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].Label);

                    strComando = "";
                    strComando += "INSERT INTO [CLUSTERPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_NETWORKPRG], [ID_CLUSTERPRG], [LABEL], [IP], [PORT], [PANELS], [REPEATEROFCLUSTER], [REPEATEROFPANEL]) values (";

                    strComando += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strComando += ID_CLUSTER.ToString()  + ",";
                    strComando += ID_NODO.ToString()  + ",";
                    // ID_NODO is written twice, once as ID_NODO and once as ID_NETWORKPRG,
                    // matching the NetworkPrg[ID_NODO] index used to read the data.
                    strComando += ID_NODO.ToString() + ",";
                    strComando += J.ToString()  + ",";
                    strComando += "@LabelString,";
                    // IP and Port are written unquoted from their ToString text, so each must
                    // format as a plain SQL literal for the insert to succeed.
                    strComando += RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].IP.ToString()  + ",";
                    strComando += RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].Port.ToString()  + ",";

                    // PANELS
                    strComando += "'";
                    // The five Panels values are joined into one quoted text. Each value's decimal
                    // text is passed to ConvertAny2Any with 10 and 2, and the result is
                    // left-padded with '0' to eight characters. If the call returns "101", the
                    // piece becomes "00000101", and five such pieces give 40 characters. A result
                    // already eight or more characters long is kept as it is.
                    for (int x = 0; x < 5; x++)
                    {
                        string stringBinary;
                        stringBinary = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].Panels[x]), 10, 2);
                        if (stringBinary.Length < 8)
                        {
                            for (int y = stringBinary.Length; y < 8; y++)
                                stringBinary = "0" + stringBinary;
                        }
                        strComando += stringBinary;
                    }
                    // The closing quote ends the PANELS text before the two RepeaterOf numbers are
                    // added. The last value has no trailing comma because ")" follows it.
                    strComando += "'," + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].RepeaterOf.Cluster.ToString() + ",";
                    strComando += RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].ClusterPrg[J].RepeaterOf.Panels.ToString();
                    strComando += ")";

                    myCmd = new OleDbCommand(strComando, miaConn);
                    // OleDb binds parameters by position, not by name, so this single AddWithValue
                    // fills the one @LabelString placeholder in the statement.
                    myCmd.Parameters.AddWithValue("LabelString", LabelString ?? "");
                    myCmd.ExecuteNonQuery();
                }

                myCmd = null;
                myDataSet = null;

                return true;
            }
            catch (System.Exception E)
            {
                // Every failure, including a bad index or a rejected statement, is shown as the
                // bare exception message and returned as false. Nothing is rethrown, so the caller
                // has to check the result.
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
        }
        //************************
        // TABLE:PANELPRG
        //************************ 
        public static bool SavePANELPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Replaces the PANELPRG rows keyed by solution, cluster, node and IndexRepeater with
            // one row built from LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel and from fields of the
            // node itself. IndexRepeater only enters the key and the ID_REPEATER column, and no
            // value is read through it. The connection must be open, and the true/false result
            // follows the same rule as SaveClusterPrg.
            OleDbCommand myCmd;
            OleDbDataAdapter myDataAdapter;
            Boolean ValuesDb = false;
            DataSet myDataSet = new DataSet();
            string strComando;

            try
            {
                strComando = "";
                strComando += "SELECT * ";
                strComando += "FROM PANELPRG ";
                strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strComando += " AND ID_NODO=" + ID_NODO.ToString();
                // ID_REPEATER is part of the key here, so the delete leaves rows for other
                // repeater indexes of the same node untouched.
                strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();
                myCmd = new OleDbCommand(strComando, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCmd);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    ValuesDb = false;
                else
                    ValuesDb = true;

                myCmd = null;
                myDataAdapter = null;

                if (ValuesDb)
                {
                    strComando = "";
                    strComando += "DELETE * FROM PANELPRG ";
                    strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    strComando += " AND ID_NODO=" + ID_NODO.ToString();
                    strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();
                    myCmd = new OleDbCommand(strComando, miaConn);
                    myCmd.ExecuteNonQuery();
                }

                strComando = "";
                // The column list is split over five strings. The values added after it must
                // follow the same order, one value per column, or the INSERT fails or stores
                // values in the wrong columns.
                strComando += "INSERT INTO [PANELPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [LABEL], [CUSTUMERCODE], [CABINET], [SLOT], [CLEARSILENCETIME], [GASFLAGBYTE], ";
                strComando += "[MUTEGASALARM], [MUTEGASPREALARM], [MUTEGASALERT], [POPGASALARM], [POPGASPRELALARM], [POPGASALERT], [AFTEREXTIGUISHLOCKTIME], [MODE], [INPUTGROUPS], [REPEATERADDRESS], ";
                strComando += "[ACTIVEEVT1], [ACTIVEEVT2], [ACTIVEEVT3], [ACTIVEEVT4], [ACTIVEEVT5], [ACTIVEEVT6], [ACTIVEEVT7], [ACTIVEEVT8], [ACTIVEEVT9], [ACTIVEEVT10], [ACTIVEEVT11], [DIMLCDONMAINFAULT], ";
                strComando += "[TWOALARMSKIPPREALARM], [BACKUPPANEL], [ISPANEL], [LOCKSILENCE], [FAULTDATAPRG], [BUZZERMUTE], [MODBUSTCPDISABLED], [MODELLO], [MODEL], [MYDNS], [STOPPREALARMONSILENCE], [AFTERRESETTIME], [FPMCPU_PRESENT], ";
                strComando += "[MINIMLEVELTOBYPASS], [MINIMLEVELTOACTIVATE], [REARMEVENTMANAGED], [MINLEVELTOMANAGE], [INVESTIGATE_TIME]) values (";

                strComando += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                strComando += ID_CLUSTER.ToString() + ",";
                strComando += ID_NODO.ToString() + ",";
                strComando += IndexRepeater.ToString() + ",";
                // The label is computed here but bound only when the command runs. @LabelString is
                // the first placeholder in the text, so it is added first below.
                string LabelString = saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Label);
                strComando += "@LabelString,";
                
                // CustomerCode
                strComando += "'" ;
                String CCForLabel = "";
                // Customer codes become one quoted hexadecimal text. Each of the five values is
                // passed to ConvertAny2Any with 10 and 16, and a one-character result gets one
                // leading '0'. For example, results "A" and "1F" give "0A1F", and five
                // two-character pieces give ten characters.
                for (int t = 0; t < 5; t++)
               {
                    string stringHexa;
                    stringHexa = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.CustomerCodes[t]), 10, 16);
                    if (stringHexa.Length < 2)
                    {
                        stringHexa = "0" + stringHexa;
                    }
                    CCForLabel += stringHexa;
                }

                strComando += CCForLabel;
                strComando+="'," ;

                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Info.Cabinet.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Info.Slot.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.ClearSilenceTime.ToString() + ",";
                // RestoreSounderOnGas fills GASFLAGBYTE, the tenth column in the list. The six
                // columns after it take the separate mute and pop gas flags.
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.RestoreSounderOnGas.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasAlarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasPrealarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.MuteGasAlert.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasAlarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasPrelarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.GasFlag.PopGasAlert.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.AfterExtinguishLockTime.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.Mode.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.InputGroups.ToString() + ",";
                // No comma follows RepeaterAddress because each remaining value is added with a
                // leading comma instead.
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.RepeaterAddress.ToString() ;
                
               // Eleven priorities fill ACTIVEEVT1 to ACTIVEEVT11, so ActiveEvtPriority needs at
               // least 11 entries.
               for(int x=0;x<11;x++)
                  strComando+= "," +  RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.ActiveEvtPriority[x].ToString();

                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.DimLCDOnMainFault.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.TwoAlarmSkipPrealarm.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.BackupPanel.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.IsPanel.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.LockSilence.ToString();
                // FaultDataPrg is read from the node, not from its Panel, yet it sits between
                // LOCKSILENCE and BUZZERMUTE to match the column order.
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FaultDataPrg.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.BuzzerMute.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.ModBusTcpDisabled.ToString();
                // @Modello is the second placeholder, so the Modello parameter must be added after
                // LabelString because OleDb matches them by position.
                strComando += ",@Modello";
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Model.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyDNS.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.stopPrealarmOnSilence.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.AfterResetTime.ToString();
                // Convert.ToByte turns these values into numbers before formatting. A numeric
                // value outside 0 to 255 throws OverflowException and ends in the catch after the
                // delete.
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_present).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToBypass).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToActivate).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.RearmEventManaged).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinLevelToManage).ToString();
                // Convert.ToUInt16 limits the investigate time to 0 to 65535 in the same way.
                strComando += "," + Convert.ToUInt16(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.SystemInvestigateTime).ToString();

                strComando += ")";

                myCmd = new OleDbCommand(strComando, miaConn);
                myCmd.Parameters.AddWithValue("LabelString", LabelString ?? "");
                // Joining with "" turns MODELLO into a string, and a null MODELLO into an empty
                // string, before it is bound.
                myCmd.Parameters.AddWithValue("Modello", "" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO);
                myCmd.ExecuteNonQuery();

                myCmd = null;
                myDataSet = null;
                return true;
            }
            catch (System.Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
        }
        public static bool SavePANELPRGRepeater(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Uses the same delete-and-insert pattern as SavePANELPRG on the same PANELPRG key,
            // but takes most panel values from Nodo[ID_NODO].Repeater[IndexRepeater].Panel. The
            // column list has no FAULTDATAPRG, MYDNS, MINLEVELTOMANAGE or INVESTIGATE_TIME, so
            // this insert does not write those columns.
            OleDbCommand myCmd;
            OleDbDataAdapter myDataAdapter;
            Boolean ValuesDb = false;
            DataSet myDataSet = new DataSet();
            string strComando;

            try
            {
                strComando = "";
                strComando += "SELECT * ";
                strComando += "FROM PANELPRG ";
                strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strComando += " AND ID_NODO=" + ID_NODO.ToString();
                strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();
                myCmd = new OleDbCommand(strComando, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCmd);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    ValuesDb = false;
                else
                    ValuesDb = true;

                myCmd = null;
                myDataAdapter = null;

                if (ValuesDb)
                {
                    strComando = "";
                    strComando += "DELETE * FROM PANELPRG ";
                    strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    strComando += " AND ID_NODO=" + ID_NODO.ToString();
                    strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();
                    myCmd = new OleDbCommand(strComando, miaConn);
                    myCmd.ExecuteNonQuery();
                }

                strComando = "";
                strComando += "INSERT INTO [PANELPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [LABEL], [CUSTUMERCODE], [CABINET], [SLOT], [CLEARSILENCETIME], [GASFLAGBYTE], ";
                strComando += "[MUTEGASALARM], [MUTEGASPREALARM], [MUTEGASALERT], [POPGASALARM], [POPGASPRELALARM], [POPGASALERT], [AFTEREXTIGUISHLOCKTIME], [MODE], [INPUTGROUPS], [REPEATERADDRESS], ";
                strComando += "[ACTIVEEVT1], [ACTIVEEVT2], [ACTIVEEVT3], [ACTIVEEVT4], [ACTIVEEVT5], [ACTIVEEVT6], [ACTIVEEVT7], [ACTIVEEVT8], [ACTIVEEVT9], [ACTIVEEVT10], [ACTIVEEVT11], [DIMLCDONMAINFAULT], ";
                strComando += "[TWOALARMSKIPPREALARM], [BACKUPPANEL], [ISPANEL], [LOCKSILENCE], [BUZZERMUTE], [MODBUSTCPDISABLED], [MODELLO], [MODEL], [STOPPREALARMONSILENCE], [AFTERRESETTIME], [FPMCPU_PRESENT], ";
                strComando += "[MINIMLEVELTOBYPASS], [MINIMLEVELTOACTIVATE], [REARMEVENTMANAGED]) values (";

                strComando += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                strComando += ID_CLUSTER.ToString() + ",";
                strComando += ID_NODO.ToString() + ",";
                strComando += IndexRepeater.ToString() + ",";
                // The label comes from the repeater's panel, while the customer codes below are
                // read from the node's own Panel.
                string LabelString = saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Label);
                strComando += "@LabelString,";

                // CustomerCode
                strComando += "'";
                String CCForLabel = "";
                for (int t = 0; t < 5; t++)
                {
                    string stringHexa;
                    // This reads Nodo[ID_NODO].Panel.CustomerCodes, not the repeater's, so the
                    // stored code text is the node panel's, formatted the same way as in
                    // SavePANELPRG.
                    stringHexa = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.CustomerCodes[t]), 10, 16);
                    if (stringHexa.Length < 2)
                    {
                        stringHexa = "0" + stringHexa;
                    }
                    CCForLabel += stringHexa;
                }

                strComando += CCForLabel;
                strComando += "',";



                // From here to AfterResetTime every value comes from
                // Repeater[IndexRepeater].Panel, in the same column order as the list above.
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Info.Cabinet.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Info.Slot.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.ClearSilenceTime.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.RestoreSounderOnGas.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasPrealarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlert.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasPrelarm.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlert.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.AfterExtinguishLockTime.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.Mode.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.EvacuateMode.InputGroups.ToString() + ",";
                strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.RepeaterAddress.ToString();

                for (int x = 0; x < 11; x++)
                    strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.ActiveEvtPriority[x].ToString();

                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.DimLCDOnMainFault.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.TwoAlarmSkipPrealarm.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.BackupPanel.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.IsPanel.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.LockSilence.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.BuzzerMute.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.ModBusTcpDisabled.ToString();
                strComando += ",@Modello";
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Model.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.Flag.stopPrealarmOnSilence.ToString();
                strComando += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.AfterResetTime.ToString();
                // FPMCPU_present and the three evacuate levels below are taken from the node and
                // its own Panel again, not from the repeater. The same 0 to 255 range applies
                // through Convert.ToByte.
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_present).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToBypass).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.MinimLevelToActivate).ToString();
                strComando += "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.EvacuateMode.RearmEventManaged).ToString();
                strComando += ")";

                myCmd = new OleDbCommand(strComando, miaConn);
                myCmd.Parameters.AddWithValue("LabelString", LabelString ?? "");
                // MODELLO is the node's field here too. It is bound second, matching @Modello
                // after @LabelString.
                myCmd.Parameters.AddWithValue("Modello", "" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO);
                myCmd.ExecuteNonQuery();

                myCmd = null;
                myDataSet = null;
                return true;
            }
            catch (System.Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
        }
        //************************
        // TABLE:REPEATER
        //************************ 
        public static bool SaveRepeater(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Replaces the REPEATER rows of one solution, cluster and node with 15 rows, one per
            // Nodo[ID_NODO].Repeater entry, each holding its label and Enrolled flag. Unlike
            // PANELPRG, the key has no repeater index, so all repeater rows of the node are
            // deleted together.
            OleDbCommand myCmd;
            OleDbDataAdapter myDataAdapter;
            Boolean ValuesDb = false;
            DataSet myDataSet = new DataSet();
            string strComando;

            try
            {
                strComando = "";
                strComando += "SELECT * ";
                strComando += "FROM REPEATER ";
                strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strComando += " AND ID_NODO=" + ID_NODO.ToString();
                myCmd = new OleDbCommand(strComando, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCmd);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    ValuesDb = false;
                else
                    ValuesDb = true;

                myCmd = null;
                myDataAdapter = null;

                if (ValuesDb)
                {
                    strComando = "";
                    strComando += "DELETE * FROM REPEATER ";
                    strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    strComando += " AND ID_NODO=" + ID_NODO.ToString();
                    myCmd = new OleDbCommand(strComando, miaConn);
                    myCmd.ExecuteNonQuery();
                }

                // J from 0 to 14 becomes ID_REPEATER, so Repeater must hold at least 15 entries. A
                // failure midway leaves only the rows already inserted.
                for (int J = 0; J < 15; J++)
                {
                    String LabelString = saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[J].Label);

                    strComando = "";
                    strComando += "INSERT INTO [REPEATER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [LABEL], [ENROLEED]) values (";

                    strComando += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strComando += ID_CLUSTER.ToString() + ",";
                    strComando += ID_NODO.ToString() + ",";
                    strComando += J.ToString() + ",";
                    strComando += " @LabelString, ";
                    // Enrolled goes into the ENROLEED column as its ToString text and closes the
                    // values list.
                    strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[J].Flag.Enrolled.ToString() + ")";

                    myCmd = new OleDbCommand();
                    myCmd.Connection = miaConn;
                    myCmd.CommandText = strComando;
                    // pass the value as a parameter to prevent injection attacks
                    if (LabelString == null)
                    {
                        LabelString = "";
                    }
                    // This Add(string, object) overload creates a parameter with that name and
                    // value, binding it the way AddWithValue does in the other methods.
                    myCmd.Parameters.Add("LabelString", LabelString);
                    myCmd.ExecuteNonQuery();
                }

                myCmd = null;
                myDataSet = null;
                return true;
            }
            catch (System.Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
        }
        //************************
        // TABLE:ACTION
        //************************ 
        public static bool SaveAction(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Replaces ACTION rows for one solution, cluster, node and IndexRepeater with 100 rows
            // from ActionList.ActionOfAction[IndexRepeater].Action. Unlike SavePANELPRG,
            // IndexRepeater here selects the data as well as the key.
            OleDbCommand myCmd;
            OleDbDataAdapter myDataAdapter;
            Boolean ValuesDb = false;
            DataSet myDataSet = new DataSet();
            string strComando;

            try
            {
                strComando = "";
                strComando += "SELECT * ";
                // The table name is bracketed in the SELECT, the DELETE and the INSERT alike.
                strComando += "FROM [ACTION] ";
                strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strComando += " AND ID_NODO=" + ID_NODO.ToString();
                strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();

                myCmd = new OleDbCommand(strComando, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCmd);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    ValuesDb = false;
                else
                    ValuesDb = true;

                myCmd = null;
                myDataAdapter = null;

                if (ValuesDb)
                {
                    strComando = "";
                    strComando += "DELETE * FROM [ACTION] ";
                    strComando += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    strComando += " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    strComando += " AND ID_NODO=" + ID_NODO.ToString();
                    strComando += " AND ID_REPEATER=" + IndexRepeater.ToString();
                    myCmd = new OleDbCommand(strComando, miaConn);
                    myCmd.ExecuteNonQuery();
                }

                // All 100 slots are written whatever they contain, with J 0 to 99 as ID_ACTION, so
                // Action needs at least 100 entries.
                for (int J = 0; J < 100; J++)
                {
                   string LabelString = saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].Label);

                   strComando = "";
                   strComando += "INSERT INTO [ACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_ACTION], [LABEL], [HOW], [WHAT], [CLUSTER], [PANEL], [IDX], [BLOCK], [FOR], [NEXTACTION]) values (";

                   strComando += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                   strComando += ID_CLUSTER.ToString() + ",";
                   strComando += ID_NODO.ToString() + ",";
                   strComando += IndexRepeater.ToString() + ",";
                   strComando += J.ToString() + ",";
                   strComando += "@LabelString,";
                   // How, What and For come from ActionElement, Cluster and Panel from the action
                   // itself, and Idx and Block from ActionElement.Where, keeping the order of the
                   // column list.
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].ActionElement.How.ToString()  + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].ActionElement.What.ToString()  + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].Cluster.ToString()  + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].Panel.ToString() + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].ActionElement.Where.Idx.ToString()  + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].ActionElement.Where.Block.ToString()  + ",";
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].ActionElement.For.ToString()  + ",";
                   // NextAction is the last value, so it has no trailing comma before the closing
                   // parenthesis.
                   strComando += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionList.ActionOfAction[IndexRepeater].Action[J].NextAction.ToString();
                   strComando += ")";

                   myCmd = new OleDbCommand(strComando, miaConn);
                   myCmd.Parameters.AddWithValue("LabelString", LabelString ?? "");
                   myCmd.ExecuteNonQuery();
                }

                myCmd = null;
                myDataSet = null;
                return true;
            }
            catch (System.Exception E)
            {
                // As in the other methods, the error is only shown and reported as false, after
                // any delete and earlier inserts have already run.
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
        }
    }
}
