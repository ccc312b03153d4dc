/*
 * Copies stored panel programming from an OleDb database into in-memory structures. Device and
 * loop settings go into the nested RamGlobale tree, indexed by cluster, node, loop module, loop
 * and device. Mimic input and output settings go into arrays supplied by the caller. Every method
 * follows the same path: build a SELECT, fill a DataSet through an OleDbDataAdapter, walk every
 * returned row, convert each column to the target field's type, and write it at the index read
 * from the row's own ID column. On any exception a message box shows the error and the method
 * returns false. Rows already copied before the failure stay written.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Copies DEVICE rows into the Device array of one loop, chosen by ID_CLUSTER, ID_NODO,
        /// ID_LOOPMODULE and ID_LOOP. It also reports a solution id back through the ref
        /// ID_SOLUZIONE parameter. Returns true when the query ran and every row converted, and
        /// false after showing the error otherwise.
        /// </summary>
        public static bool LoadDeviceFIREGENIUS(ref Tag_RAM_Globale RamGlobale, ref int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, int ID_LOOP, OleDbConnection miaConn)
        {
            OleDbCommand dbcomand;
            OleDbDataAdapter dbadapt;
            DataSet dbds = new DataSet();
            string sqlString = "";

            try
            {
                sqlString = "";
                // The query has no WHERE clause, so every row in DEVICE is written into the single
                // loop picked by the index parameters. Two rows with the same ID_DEVICE end with
                // the later row's values.
                sqlString = "SELECT * FROM DEVICE  ";
                dbcomand = new OleDbCommand(sqlString, miaConn);
                dbadapt = new OleDbDataAdapter(dbcomand);
                // Fill opens the connection if it is closed and returns it to its prior state
                // afterwards, so miaConn may be passed either open or closed.
                dbadapt.Fill(dbds);
                // With zero rows nothing is written, ID_SOLUZIONE keeps its incoming value, and
                // the method still returns true.
                if (dbds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tbrow in dbds.Tables[0].Rows)
                    {
                        // This is overwritten on each row, so after the loop the caller sees the
                        // last row's value. For example, rows carrying 3, 3 and 5 leave
                        // ID_SOLUZIONE at 5.
                        ID_SOLUZIONE = Convert.ToInt32(tbrow["ID_SOLUZIONE"]);
                        // The row's ID_DEVICE is used directly as an array index. A value outside
                        // the Device array's bounds throws, and the catch turns that into false
                        // after the earlier rows are already written.
                        int ID_DEVICE = Convert.ToInt32(tbrow["ID_DEVICE"]);
                        // Each Convert call throws on a DBNull column and on a value that does not
                        // fit the target type. For example, 300 into a byte raises
                        // OverflowException, which stops the whole load at this row.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SerialNumber = Convert.ToUInt32(tbrow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Father = Convert.ToByte(tbrow["FATHER"]);
                        // The main and second sensitivity sets each hold smoke, heat and mode
                        // values. They come from paired columns, where the second set uses the
                        // columns with the "2" suffix.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = Convert.ToByte(tbrow["SMOKESENSITIVITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.HeatSensitivity = Convert.ToByte(tbrow["HEATSENSITIVITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.Mode = Convert.ToByte(tbrow["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = Convert.ToByte(tbrow["SMOKESENSITIVITY2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = Convert.ToByte(tbrow["HEATSENSITIVITY2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.Mode = Convert.ToByte(tbrow["MODE2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].TimerIdx = Convert.ToByte(tbrow["TIMERIDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Group = Convert.ToByte(tbrow["GROUP"]);
                        // The option flags are stored as bytes, one column each. Their values are
                        // copied as stored, without any range check beyond fitting in a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.FollowGuarded = Convert.ToByte(tbrow["FOLLOWGUARDED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.FollowTimer = Convert.ToByte(tbrow["FOLLOWTIMER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.RepeatitionOutput = Convert.ToByte(tbrow["REPEATITIONOUTPUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.NoIncRemoteNum = Convert.ToByte(tbrow["NOINCREMOTENUM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.LedAutoDrived = Convert.ToByte(tbrow["LEDAUTODRIVED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.RemoteBlink = Convert.ToByte(tbrow["REMOTEBLINCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.LedBlink = Convert.ToByte(tbrow["LEDBLINCK"]);
                        // Convert.ToBoolean maps a nonzero number to true and zero to false. It
                        // also accepts the strings "True" and "False", and throws on other text.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Disegnato = Convert.ToBoolean(tbrow["DISEGNATO"]);
                        // X and Y are bytes, so stored coordinates must lie between 0 and 255 or
                        // the conversion overflows.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].X = Convert.ToByte(tbrow["X"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Y = Convert.ToByte(tbrow["Y"]);
                    }


                }

                // These assignments only drop the local references. The loaded data lives in
                // RamGlobale, and the result is decided by reaching the return below.
                dbcomand = null;
                dbadapt = null;
                dbcomand = null;
                dbds = null;

                return true;
            }
            catch (Exception ex)
            {
                // The message box is modal, so the caller does not get false until the user closes
                // it. Device entries written before the failing row are not rolled back.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the DEVICE rows that match all five keys into the Device array of the loop at
        /// those same indexes. Unlike LoadDeviceFIREGENIUS, it takes ID_SOLUZIONE by value only for
        /// filtering and also loads ExtendedDataIndex. Returns true on success, and false after
        /// showing the error.
        /// </summary>
        public static bool LoadDevice(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, int ID_LOOP, OleDbConnection miaConn)
        {
            OleDbCommand dbcomand;
            OleDbDataAdapter dbadapt;
            DataSet dbds = new DataSet();
            string sqlString = "";

            try
            {
                sqlString = "";
                // The keys are plain integers appended as text. For example, solution 1, cluster
                // 0, node 2, loop module 0 and loop 1 give "... WHERE ID_SOLUZIONE=1 AND
                // ID_CLUSTER=0 AND ID_NODO=2 AND ID_LOOPMODULE=0 AND ID_LOOP=1".
                sqlString = "SELECT * FROM DEVICE  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString() + " AND ID_LOOP=" + ID_LOOP.ToString();
                dbcomand = new OleDbCommand(sqlString, miaConn);
                dbadapt = new OleDbDataAdapter(dbcomand);
                dbadapt.Fill(dbds);
                // No matching rows means the loop's devices are left exactly as they were, and the
                // method returns true.
                if (dbds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tbrow in dbds.Tables[0].Rows)
                    {

                        // Only ID_DEVICE comes from the row. The cluster, node, module and loop
                        // indexes come from the parameters, which match the row because of the
                        // WHERE clause.
                        int ID_DEVICE = Convert.ToInt32(tbrow["ID_DEVICE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SerialNumber = Convert.ToUInt32(tbrow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Father = Convert.ToByte(tbrow["FATHER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = Convert.ToByte(tbrow["SMOKESENSITIVITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.HeatSensitivity = Convert.ToByte(tbrow["HEATSENSITIVITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].MainSensitivity.MainSensitivityByBit.Mode = Convert.ToByte(tbrow["MODE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = Convert.ToByte(tbrow["SMOKESENSITIVITY2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = Convert.ToByte(tbrow["HEATSENSITIVITY2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].SecondSensitivity.SecondSensitivityByBit.Mode = Convert.ToByte(tbrow["MODE2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].TimerIdx = Convert.ToByte(tbrow["TIMERIDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Group = Convert.ToByte(tbrow["GROUP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.FollowGuarded = Convert.ToByte(tbrow["FOLLOWGUARDED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.FollowTimer = Convert.ToByte(tbrow["FOLLOWTIMER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.RepeatitionOutput = Convert.ToByte(tbrow["REPEATITIONOUTPUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.NoIncRemoteNum = Convert.ToByte(tbrow["NOINCREMOTENUM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.LedAutoDrived = Convert.ToByte(tbrow["LEDAUTODRIVED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.RemoteBlink = Convert.ToByte(tbrow["REMOTEBLINCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Options.LedBlink = Convert.ToByte(tbrow["LEDBLINCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Disegnato = Convert.ToBoolean(tbrow["DISEGNATO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].X = Convert.ToByte(tbrow["X"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].Y = Convert.ToByte(tbrow["Y"]);
                        // This is the one field LoadDeviceFIREGENIUS does not set. It must fit in
                        // a byte, from 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[ID_DEVICE].ExtendedDataIndex = Convert.ToByte(tbrow["EXTENDEDDATAINDEX"]);

                    }


                }

                dbcomand = null;
                dbadapt = null;
                dbcomand = null;
                dbds = null;

                // Reaching here means every matching row converted and was stored.
                return true;
            }
            catch (Exception ex)
            {
                // A failure part way through leaves some devices of this loop updated and the rest
                // unchanged.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies LOOP rows for one loop module into its LoopPrg array, indexed by each row's
        /// ID_LOOP. It writes only loop-level fields and never touches the Device arrays that
        /// LoadDevice fills, so the two calls do not overwrite each other's data. Returns true on
        /// success, and false after showing the error.
        /// </summary>
        public static bool LoadLoop(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LOOPMODULE, OleDbConnection miaConn)
        {
            OleDbCommand dbcomand;
            OleDbDataAdapter dbadapt;
            DataSet dbds = new DataSet();
            string sqlString = "";


            try
            {
                sqlString = "";
                sqlString = "SELECT * FROM LOOP  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString();
                dbcomand = new OleDbCommand(sqlString, miaConn);
                dbadapt = new OleDbDataAdapter(dbcomand);
                dbadapt.Fill(dbds);
                // With no rows for this module, every loop entry keeps its previous contents and
                // the result is true.
                if (dbds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tbrow in dbds.Tables[0].Rows)
                    {

                        // ID_LOOP from the row selects the array slot. An index beyond LoopPrg's
                        // length throws and ends the load with false.
                        int ID_LOOP = Convert.ToInt32(tbrow["ID_LOOP"]);
                        // Convert.ToString turns a DBNull LABEL into an empty string instead of
                        // throwing. Every other column in this loop throws on DBNull.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Label = Convert.ToString(tbrow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Type = Convert.ToByte(tbrow["TYPE"]);
                        // The two maximum counts are bytes, so 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].MaxNumLedOn = Convert.ToByte(tbrow["MAXNUMLEDON"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].MaxNumRemoteOn = Convert.ToByte(tbrow["MAXNUMREMOTEON"]);
                        // Each loop flag is its own byte column and is copied as stored.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.EvalDirty = Convert.ToByte(tbrow["EVALDIRTY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.SkipNotEnrolled = Convert.ToByte(tbrow["SKIPNOTENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.DoppioDriving = Convert.ToByte(tbrow["DOPPIODRIVING"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.ReCheckLoop = Convert.ToByte(tbrow["RECHECKLOOP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.Wires = Convert.ToByte(tbrow["WIRES"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].LoopFlags.Enrolled = Convert.ToByte(tbrow["ENROLLED"]);
                        // Three separate parameter groups follow, InimPhy, ArgusPhy and ApolloPhy,
                        // each read from columns with the matching prefix. All three are written
                        // for every loop whatever its Type. Within each group the T-named fields
                        // and Vp are UInt16 (0 to 65535), while the VHigh and VLow fields are
                        // bytes.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TH1 = Convert.ToUInt16(tbrow["INIM_TH1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TH0 = Convert.ToUInt16(tbrow["INIM_TH0"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TL1 = Convert.ToUInt16(tbrow["INIM_TL1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TL0 = Convert.ToUInt16(tbrow["INIM_TL0"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.THI = Convert.ToUInt16(tbrow["INIM_THI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TD = Convert.ToUInt16(tbrow["INIM_TD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TP = Convert.ToUInt16(tbrow["INIM_TP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TA = Convert.ToUInt16(tbrow["INIM_TA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.TR = Convert.ToUInt16(tbrow["INIM_TR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.Vp = Convert.ToUInt16(tbrow["INIM_VP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.VHighQuiet = Convert.ToByte(tbrow["INIM_VHIGHQUIET"]);
                        // The field VHighAlarm reads the column INIM_VHIGHALARMA. The names
                        // differ, so renaming either side must keep this mapping.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.VHighAlarm = Convert.ToByte(tbrow["INIM_VHIGHALARMA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].InimPhy.VLow = Convert.ToByte(tbrow["INIM_VLOW"]);
                        // The Argus group has TM, TS, TRES and TRESH where the Inim group has TP,
                        // TA and TR. The two are not interchangeable field for field.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TH1 = Convert.ToUInt16(tbrow["ARGUS_TH1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TH0 = Convert.ToUInt16(tbrow["ARGUS_TH0"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TL1 = Convert.ToUInt16(tbrow["ARGUS_TL1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TL0 = Convert.ToUInt16(tbrow["ARGUS_TL0"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.THI = Convert.ToUInt16(tbrow["ARGUS_THI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TD = Convert.ToUInt16(tbrow["ARGUS_TD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TM = Convert.ToUInt16(tbrow["ARGUS_TM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TS = Convert.ToUInt16(tbrow["ARGUS_TS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TRES = Convert.ToUInt16(tbrow["ARGUS_TRES"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.TRESH = Convert.ToUInt16(tbrow["ARGUS_TRESH"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.Vp = Convert.ToUInt16(tbrow["ARGUS_VP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.VHighQuiet = Convert.ToByte(tbrow["ARGUS_VHIGHQUIET"]);
                        // As with Inim, VHighAlarm maps to the column with the extra "A",
                        // ARGUS_VHIGHALARMA.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.VHighAlarm = Convert.ToByte(tbrow["ARGUS_VHIGHALARMA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ArgusPhy.VLow = Convert.ToByte(tbrow["ARGUS_VLOW"]);
                        // The Apollo group has its own timing set, plus a second UInt16 V2p. It
                        // has a single VHigh byte instead of separate quiet and alarm values.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TI = Convert.ToUInt16(tbrow["APOLLO_TI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TP = Convert.ToUInt16(tbrow["APOLLO_TP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TN = Convert.ToUInt16(tbrow["APOLLO_TN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.T1 = Convert.ToUInt16(tbrow["APOLLO_T1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.T0 = Convert.ToUInt16(tbrow["APOLLO_T0"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TW = Convert.ToUInt16(tbrow["APOLLO_TW"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TR = Convert.ToUInt16(tbrow["APOLLO_TR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.TEX = Convert.ToUInt16(tbrow["APOLLO_TEX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.Vp = Convert.ToUInt16(tbrow["APOLLO_VP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.V2p = Convert.ToUInt16(tbrow["APOLLO_V2P"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.VHigh = Convert.ToByte(tbrow["APOLLO_VHIGH"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].ApolloPhy.VLow = Convert.ToByte(tbrow["APOLLO_VLOW"]);

                    }


                }

                dbcomand = null;
                dbadapt = null;
                dbcomand = null;
                dbds = null;

                // True here means every row for the module converted and was stored.
                return true;
            }
            catch (Exception ex)
            {
                // Loops written before the failing row keep their new values, and later loops keep
                // their old ones.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills the caller's mimic input array from MIMIC_IN rows matching solution, cluster, node
        /// and mimic, using each row's ID_MIMIC_IN as the index. The array must already exist and
        /// be large enough for the highest stored index. Entries without a row are left untouched.
        /// Returns true on success, and false after showing the error.
        /// </summary>
        public static bool LoadMIMIC_IN(ref T_MimicInputPrg[] input, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MIMIC, OleDbConnection miaConn)
        {
            OleDbCommand dbcomand;
            OleDbDataAdapter dbadapt;
            DataSet dbds = new DataSet();
            string sqlString = "";

            try
            {
                sqlString = "";
                // ID_MIMIC is only a filter here. Which element is written comes from the row's
                // ID_MIMIC_IN.
                sqlString = "SELECT * FROM MIMIC_IN  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MIMIC=" + ID_MIMIC.ToString();
                dbcomand = new OleDbCommand(sqlString, miaConn);
                dbadapt = new OleDbDataAdapter(dbcomand);
                dbadapt.Fill(dbds);
                if (dbds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tbrow in dbds.Tables[0].Rows)
                    {

                        // An index at or past input.Length throws, and the catch turns that into
                        // false.
                        int ID_MIMIC_IN = Convert.ToInt32(tbrow["ID_MIMIC_IN"]);
                        // Both action ids are UInt16, so stored values must lie between 0 and
                        // 65535.
                        input[ID_MIMIC_IN].OnActionId = Convert.ToUInt16(tbrow["ONACTIONID"]);
                        input[ID_MIMIC_IN].OffActionId = Convert.ToUInt16(tbrow["OFFACTIONID"]);
                        input[ID_MIMIC_IN].Function = Convert.ToByte(tbrow["FUNCTION"]);
                        // L2Required sits inside the Option sub-structure and is copied as a byte.
                        input[ID_MIMIC_IN].Option.L2Required = Convert.ToByte(tbrow["L2REQUIRED"]);

                    }


                }

                dbcomand = null;
                dbadapt = null;
                dbcomand = null;
                dbds = null;

                // True means all matching rows were copied into input.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills the caller's mimic output array from MIMIC_OUT rows matching solution, cluster,
        /// node and mimic, indexing by each row's ID_MIMIC_OUT. As with the input loader, the array
        /// must already exist and be long enough, and elements without a row are left as they were.
        /// Returns true on success, and false after showing the error.
        /// </summary>
        public static bool LoadMIMIC_OUT(ref T_MimicOutputPrg[] output, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_MIMIC, OleDbConnection miaConn)
        {
            OleDbCommand dbcomand;
            OleDbDataAdapter dbadapt;
            DataSet dbds = new DataSet();
            string sqlString = "";

            try
            {
                sqlString = "";
                sqlString = "SELECT * FROM MIMIC_OUT  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_MIMIC=" + ID_MIMIC.ToString();
                dbcomand = new OleDbCommand(sqlString, miaConn);
                dbadapt = new OleDbDataAdapter(dbcomand);
                dbadapt.Fill(dbds);
                if (dbds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tbrow in dbds.Tables[0].Rows)
                    {

                        // A duplicate ID_MIMIC_OUT among the rows leaves that element with the
                        // values of whichever row comes last.
                        int ID_MIMIC_OUT = Convert.ToInt32(tbrow["ID_MIMIC_OUT"]);
                        // BmsPanel is a byte, while BmsRegister and Mask are UInt16.
                        output[ID_MIMIC_OUT].BmsPanel = Convert.ToByte(tbrow["BMSPANEL"]);
                        output[ID_MIMIC_OUT].BmsRegister = Convert.ToUInt16(tbrow["BMSREGISTER"]);
                        output[ID_MIMIC_OUT].Mask = Convert.ToUInt16(tbrow["MASK"]);
                        // The field BlinkIfFirst reads the column BLINKFIRST. The names differ, so
                        // renaming either side must keep this mapping.
                        output[ID_MIMIC_OUT].Option.BlinkIfFirst = Convert.ToByte(tbrow["BLINKFIRST"]);
                        output[ID_MIMIC_OUT].Option.IgnoreForBlink = Convert.ToByte(tbrow["IGNOREFORBLINK"]);
                        output[ID_MIMIC_OUT].Option.IgnoreForBuzzer = Convert.ToByte(tbrow["IGNOREFORBUZZER"]);


                    }


                }

                dbcomand = null;
                dbadapt = null;
                dbcomand = null;
                dbds = null;

                // Reaching here means every matching output row converted and was stored.
                return true;
            }
            catch (Exception ex)
            {
                // Output elements written before the failing row keep their new values.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

       
    }
}
