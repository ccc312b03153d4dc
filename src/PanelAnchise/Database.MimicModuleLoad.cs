/*
 * Reads the stored configuration of one node from an OleDb database into the in-memory tree
 * RamGlobale.LanCluster[cluster].Nodo[node]. It covers mimic panels, NAC, 16-line I/O, PSU and
 * relay modules, and the per-repeater display buttons, bitmaps, labels and image descriptors.
 * Every method follows the same path: build a SELECT filtered by solution, cluster, node and, for
 * the display tables, repeater; fill a DataSet on the caller's connection; then, for each row, use
 * the row's own ID column as the array index and convert each column into the matching field.
 * Several methods call sibling loaders on the same connection for each row's sub-items. Any
 * exception inside the try is shown in a message box and turns into a false result, while fields
 * written before the failure stay set.
 */
#region Using directives

using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using MetroFramework;

#endregion Using directives
/***********************************************************************************************************
/*                                                 DATABASE
/*  GESTIONE ACCESSO ALLA BASE DATI
/***********************************************************************************************************/
/*----------------------------------------------------------------------------------------------------------
                                                 CLASSE                              
----------------------------------------------------------------------------------------------------------*/
namespace PanelAnchise
{
    partial class Database
    {
        #region FUNZIONI PER ACCESSO AL DATABASE
        /*----------------------------------------------------------------------------------------------------------
                                            LOAD_MIMIC                                                               |
        Lettura della tabella MIMIC                                                                                 |
        oggetto db                                             -                                                |    
        miao ID di soluzione                                   -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO      -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC             -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                         |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadMIMIC(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, 
            int ID_NODO, OleDbConnection miaConn)
        {
            // Loads the MIMIC rows of one node. Each row's ID_MIMIC picks the MimicPrg slot, so it
            // must lie inside that array; otherwise the index throws and the method returns false.
            // The buzzer flags and IsPresent come straight from the row. Then the five input
            // programs and thirty-two output programs are read through LoadMIMIC_IN and
            // LoadMIMIC_OUT into local arrays and copied into the slot.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                // The filters are int parameters turned into text, so no quoting is needed. With
                // ID_SOLUZIONE=1, ID_CLUSTER=0 and ID_NODO=2 the statement reads, apart from
                // spacing, SELECT * FROM MIMIC WHERE ID_SOLUZIONE=1 AND ID_CLUSTER=0 AND
                // ID_NODO=2. There is no ORDER BY, so the provider decides the order in which rows
                // are visited.
                string sql = "";
                sql = sql + "SELECT * FROM MIMIC " +
                    " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                    " AND ID_NODO=" + ID_NODO.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // OleDbDataAdapter.Fill opens miaConn if it is closed and closes it again
                // afterwards, and leaves an already open connection open. It reads every row into
                // memory before the loop starts, so the nested loaders that reuse miaConn run with
                // no reader from this query still pending.
                da.Fill(ds);
                // With no matching rows nothing in RamGlobale is touched and the method still
                // returns true, so an empty table is not treated as an error.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                       

                        // The database ID is used directly as the array index, with no offset. If
                        // two rows carry the same ID_MIMIC, the row visited later overwrites the
                        // fields of the earlier one.
                        int ID_MIMIC = Convert.ToInt32(myDataRow["ID_MIMIC"]);

                       

                        // Convert.ToByte throws InvalidCastException on a DBNull column and
                        // OverflowException on a value outside 0–255, for example 300. Either
                        // exception ends the loop and jumps to the catch block.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].Buzzer.BeepInAlarm = Convert.ToByte(myDataRow["BEEPINALARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].Buzzer.BeepInFault = Convert.ToByte(myDataRow["BEEPINFAULT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].Buzzer.BeepNewLedOn = Convert.ToByte(myDataRow["BEEPNEWLEDON"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].IsPresent = Convert.ToByte(myDataRow["ISPRESENT"]);


                        // The local array has exactly five elements and the copy loop below runs i
                        // from 0 to 4. The two bounds must stay equal, and MimicInputPrg must have
                        // room for at least five entries, or the copy throws
                        // IndexOutOfRangeException. The array is passed by reference to
                        // LoadMIMIC_IN, and its slots are then assigned one by one into the stored
                        // mimic.
                        T_MimicInputPrg[] T_MimicInputPrg = new T_MimicInputPrg[5];
                        LoadMIMIC_IN(ref T_MimicInputPrg, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_MIMIC, miaConn);
                        for (int i = 0; i < 5; i++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicInputPrg[i] = T_MimicInputPrg[i];
                        }


                        

                        // Same pattern as the inputs, with thirty-two elements. The loop bound 32
                        // must match both this length and the size of MimicOutput. The bool
                        // results of LoadMIMIC_IN and LoadMIMIC_OUT are not read here, so a false
                        // from either one does not change what this method returns.
                        T_MimicOutputPrg[] T_MimicOutputPrg = new T_MimicOutputPrg[32];
                        LoadMIMIC_OUT(ref T_MimicOutputPrg, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_MIMIC, miaConn);
                        for (int i = 0; i < 32; i++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MimicPrg[ID_MIMIC].MimicOutput[i] = T_MimicOutputPrg[i];
                        }
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // Reaching this line only means that no exception escaped the loop. It says
                // nothing about whether any row matched.
                return true;
            }
            catch (Exception e)
            {
                // MessageBox.Show is modal and waits for the user before false is returned. Rows
                // handled before the failing one stay applied. For example, if the third row has a
                // null BEEPINALARM, the first two mimics are fully loaded and the third is left
                // unchanged.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                                 LOAD_NACMODULE                                                               |
        Lettura della tabella NACMODULE                                                                              |
        oggetto db                                             -                                                |    
        miao ID di soluzione                                   -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO      -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC             -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                         |
        ----------------------------------------------------------------------------------------------------------*/

        public static bool LoadNacModule(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, 
            int ID_NODO, OleDbConnection miaConn)
        {
            // Loads the NACMODULE rows of one node into NacsModule[ID_NACMODULE]. It covers board
            // data, CAN channel, four NAC channels (common line, threshold and output pattern for
            // each) and the optional ARBITRAGGIO value. ARBITRAGGIO is the only column in this
            // method checked for DBNull; when it is null, Arbitraggio keeps whatever value it held
            // before the call.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same filter shape as in LoadMIMIC, applied to the NACMODULE table.
                sql = sql + "SELECT * FROM NACMODULE " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // As in LoadMIMIC, the whole result is in memory before the loop runs, so the
                // per-row calls to LoadCommonLineS and LoadTHRESHOLD can reuse miaConn.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_NACMODULE is used unchanged as the NacsModule index. Duplicate IDs
                        // make the last visited row win.
                        int ID_NACMODULE = Convert.ToInt32(myDataRow["ID_NACMODULE"]);
                        // The column is looked up under the name SERILANUMBER. DataRow lookup by
                        // name falls back to a case-insensitive match, so the table schema must
                        // carry exactly this spelling apart from case. Convert.ToUInt32 throws
                        // OverflowException on a negative value.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].BoardCfg.SerialNumber = Convert.ToUInt32(myDataRow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].BoardCfg.SLot = Convert.ToByte(myDataRow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].BoardCfg.Position = Convert.ToByte(myDataRow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myDataRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].CanChannel = Convert.ToByte(myDataRow["CANCHANNEL"]);
                        // A four-element array is passed by reference to LoadCommonLineS in a
                        // single call, together with the module ID and the values 0, 2 and 0 as
                        // written. Element i is then copied into NacPrg[i].CommonLinePrg in the
                        // loop below, so the array length and the loop bound of 4 must agree.
                        T_CommonLinePrg[] TCommonLinePrg = new T_CommonLinePrg[4];
                        LoadCommonLineS(ref TCommonLinePrg, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NACMODULE, 0, 2, 0, miaConn);
                        for (int i = 0; i < 4; i++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].NacPrg[i].CommonLinePrg = TCommonLinePrg[i];
                            // The threshold is passed by ref straight into the stored
                            // NacPrg[i].Threshold field, so no copy-back step is needed, unlike
                            // the common line above. The channel index i and the value 2 go along
                            // with the module ID.
                            LoadTHRESHOLD(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].NacPrg[i].Threshold, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NACMODULE, i, 2, miaConn);
                            // The column name is built from the loop index plus one. For i=0 it
                            // reads NACPATTERN1 and LENGTH1, and for i=3 it reads NACPATTERN4 and
                            // LENGTH4. All four pairs must exist in the table, or the lookup
                            // throws and the method returns false.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].Pattern[i].NacPattern = Convert.ToUInt16(myDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].Pattern[i].Length = Convert.ToByte(myDataRow["LENGTH" + Convert.ToString(i + 1)]);
                        }
                        // DA SKELETON 3 
                        if (myDataRow["ARBITRAGGIO"] != DBNull.Value)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NacsModule[ID_NACMODULE].Arbitraggio = Convert.ToByte(myDataRow["ARBITRAGGIO"]);
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // True is returned without consulting LoadCommonLineS or LoadTHRESHOLD results.
                // Only an exception raised in this method changes the outcome.
                return true;
            }
            catch (Exception e)
            {
                // Errors are reported to the user here and reduced to false. Modules loaded from
                // earlier rows are not rolled back.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                                 LOAD_16IOMODULE                                                               |
        Lettura della tabella IO16MODULE                                                                              |
        oggetto db                                             -                                                |    
        miao ID di soluzione                                   -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO      -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC             -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                         |
        ----------------------------------------------------------------------------------------------------------*/

        public static bool Load16IOModule(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, 
            int ID_NODO, OleDbConnection miaConn)
        {
            // Loads the IO16MODULE rows of one node into IOModule16[ID_IO16MODULE]. It covers
            // board data and CAN channel, sixteen line programs read one at a time through
            // LoadCommonLine, four output patterns and ARBITRAGGIO.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                sql = sql + "SELECT * FROM IO16MODULE " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // Fill buffers the full result, which lets the sixteen LoadCommonLine calls per
                // row run on the same connection.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_IO16MODULE indexes IOModule16 directly and must fall inside its
                        // bounds.
                        int ID_IO16MODULE = Convert.ToInt32(myDataRow["ID_IO16MODULE"]);
                        // Same board fields and column names as in the NAC loader. A DBNull in any
                        // of them throws InvalidCastException and stops the load with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].BoardCfg.SerialNumber = Convert.ToUInt32(myDataRow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].BoardCfg.SLot = Convert.ToByte(myDataRow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].BoardCfg.Position = Convert.ToByte(myDataRow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myDataRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].CanChannel = Convert.ToByte(myDataRow["CANCHANNEL"]);

                        // Each of the sixteen lines is loaded separately by reference into
                        // LinePrg[i], passing the module ID, 0, 4 and the line index i. LinePrg
                        // must therefore hold at least sixteen entries.
                        for (int i = 0; i < 16; i++)
                        {
                            LoadCommonLine(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].LinePrg[i], ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_IO16MODULE, 0, 4, i, miaConn);
                        }
                        // Four pattern pairs, NACPATTERN1/LENGTH1 through NACPATTERN4/LENGTH4, are
                        // read independently of the sixteen lines above. Convert.ToUInt16 rejects
                        // values above 65535 or below 0 with OverflowException.
                        for (int i = 0; i < 4; i++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].Pattern[i].NacPattern = Convert.ToUInt16(myDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].Pattern[i].Length = Convert.ToByte(myDataRow["LENGTH" + Convert.ToString(i + 1)]);
                        }
                        // Unlike LoadNacModule, ARBITRAGGIO is not checked for DBNull here. A null
                        // value throws InvalidCastException, the catch block shows the message,
                        // and the method returns false with this module's other fields already
                        // written.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IOModule16[ID_IO16MODULE].Arbitraggio = Convert.ToByte(myDataRow["ARBITRAGGIO"]);
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // True only reports that no exception escaped. The LoadCommonLine results are not
                // examined.
                return true;
            }
            catch (Exception e)
            {
                // The message is shown modally before false is returned. Earlier modules keep
                // their loaded values.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                                 LOAD_PSUMODULE                                                             |
        Lettura della tabella PSUMODULE                                                                              |
        oggetto db                                             -                                                |    
        miao ID di soluzione                                   -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO      -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC             -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                         |
        ----------------------------------------------------------------------------------------------------------*/

        public static bool LoadPsuModule(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, 
            int ID_NODO, OleDbConnection miaConn)
        {
            // Loads the PSUMODULE rows of one node into PSUModule[ID_PSUMODULE]. It covers board
            // data, three NAC channels (each with a common line and a threshold read through the
            // sibling loaders using the value 5), four output patterns, the mains fault delay, fan
            // temperatures and the investigate settings.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same filter shape as the other module loaders, applied to PSUMODULE.
                sql = sql + "SELECT * FROM PSUMODULE " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // The whole result set is read before the loop, so the six nested calls per row
                // can share miaConn.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Scorre i modulo PSU
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // Verifica l'indice del modulo PSU
                        int ID_PSUMODULE = Convert.ToInt32(myDataRow["ID_PSUMODULE"]);
                        // ID_PSUMODULE, read just above, is used unchanged as the PSUModule index.
                        // Duplicate IDs let the last row win.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].BoardCfg.SerialNumber = Convert.ToUInt32(myDataRow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].BoardCfg.SLot = Convert.ToByte(myDataRow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].BoardCfg.Position = Convert.ToByte(myDataRow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myDataRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].CanChannel = Convert.ToByte(myDataRow["CANCHANNEL"]);
                        // Only three NAC channels are handled, indices 0 to 2. Both LoadCommonLine
                        // and LoadTHRESHOLD write by ref straight into NacPrg[i], so NacPrg needs
                        // at least three entries.
                        for (int i = 0; i < 3; i++)
                        {
                            LoadCommonLine(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].NacPrg[i].CommonLinePrg, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_PSUMODULE, 0, 5, i, miaConn);
                            LoadTHRESHOLD(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].NacPrg[i].Threshold, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_PSUMODULE, 
                                i, 5, miaConn);
                            // Inside the three-channel loop this sets Pattern[0] to Pattern[2]
                            // from NACPATTERN1–3 and LENGTH1–3.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].Pattern[i].NacPattern = Convert.ToUInt16(myDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].Pattern[i].Length = Convert.ToByte(myDataRow["LENGTH" + Convert.ToString(i + 1)]);
                        }
                        // DA SKELETON 3 
                        for (int i = 0; i < 4; i++)
                        {
                            // This four-step loop reads the same columns again. Pattern[0] to
                            // Pattern[2] end with the values already set above, and this loop is
                            // the one that sets Pattern[3] from NACPATTERN4 and LENGTH4. Pattern
                            // must therefore hold four entries.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].Pattern[i].NacPattern =
                                Convert.ToUInt16(myDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].Pattern[i].Length =
                                Convert.ToByte(myDataRow["LENGTH" + Convert.ToString(i + 1)]);
                        }
                        // MainsFaultDelay is converted to a full Int32, so negative values are
                        // accepted. ARBITRAGGIO on the next statement is read without a DBNull
                        // check, so a null there throws.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].MainsFaultDelay =
                            Convert.ToInt32(myDataRow["MAINSFAULTDELAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].Arbitraggio =
                            Convert.ToByte(myDataRow["ARBITRAGGIO"]);
                        // Both fan temperatures go through Convert.ToByte, so only 0–255 is
                        // accepted. A stored value of 256 throws OverflowException and aborts the
                        // load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].FanActivationTemperature =
                            Convert.ToByte(myDataRow["FANACTIVATIONTEMPERATURE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].FanRestoreTemperature =
                            Convert.ToByte(myDataRow["FANRESTORETEMPERATURE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].InvestigateMode =
                            Convert.ToByte(myDataRow["INVESTIGATE_MODE"]);
                        // INVESTIGATE_TIME must fit in 0–65535. For example, 70000 throws
                        // OverflowException, while INVESTIGATE_MODE on the line before must fit in
                        // a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PSUModule[ID_PSUMODULE].SystemInvestigateTime =
                            Convert.ToUInt16(myDataRow["INVESTIGATE_TIME"]);
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // Reaching here means every matching row was converted without an exception.
                return true;
            }
            catch (Exception e)
            {
                // Shows the exception text modally and returns false. PSU modules filled from
                // earlier rows stay as written.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /*----------------------------------------------------------------------------------------------------------
                                     LOAD_RELEMODULE   modificata per SKELETON II                                                           |
        Lettura della tabella RELEMODULE                                                                            |
        oggetto db                                             -                                                |    
        ID di soluzione                                        -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO  -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC         -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                     |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadReleModule(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER,
            int ID_NODO, OleDbConnection miaConn)
        {
            // Loads the RELEMODULE rows of one node into RelayModule[ID_RELEMODULE]. It covers
            // board data, CAN channel, four relay programs loaded one by one through
            // LoadCommonLine with the value 3, the matching four output patterns and ARBITRAGGIO.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same filter shape as the other module loaders, applied to RELEMODULE.
                sql = sql + "SELECT * FROM RELEMODULE " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // Fill loads all relay modules into memory first, so the four LoadCommonLine calls
                // per row can reuse miaConn.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_RELEMODULE is the RelayModule index as stored. It must be inside the
                        // array bounds, or the resulting exception ends the load with false.
                        int ID_RELEMODULE = Convert.ToInt32(myDataRow["ID_RELEMODULE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].BoardCfg.SerialNumber = Convert.ToUInt32(myDataRow["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].BoardCfg.SLot = Convert.ToByte(myDataRow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].BoardCfg.Position = Convert.ToByte(myDataRow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(myDataRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].CanChannel = Convert.ToByte(myDataRow["CANCHANNEL"]);
                        for (int i = 0; i < 4; i++)
                        {
                            // Each relay program is filled by ref in RelePrg[i], with the module
                            // ID, 0, 3 and the relay index i. In the same step, pattern i is read
                            // from NACPATTERN(i+1) and LENGTH(i+1), so relay 0 pairs with
                            // NACPATTERN1.
                            LoadCommonLine(ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].RelePrg[i], ID_SOLUZIONE,
                                ID_CLUSTER, ID_NODO, ID_RELEMODULE, 0, 3, i, miaConn);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].Pattern[i].NacPattern = Convert.ToUInt16(myDataRow["NACPATTERN" + Convert.ToString(i + 1)]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].Pattern[i].Length = Convert.ToByte(myDataRow["LENGTH" + Convert.ToString(i + 1)]);
                        }
                        // ARBITRAGGIO has no DBNull guard here. A null throws and the method
                        // returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].RelayModule[ID_RELEMODULE].Arbitraggio = Convert.ToByte(myDataRow["ARBITRAGGIO"]);
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // The LoadCommonLine results are not checked. True reflects only this method's own
                // conversions.
                return true;
            }
            catch (Exception e)
            {
                // The modal message comes first, then false. Relay modules already processed are
                // not reset.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                     LOAD_CUSTOMBUTTON   modificata per SKELETON II                                                           |
        Lettura della tabella CUSTOMBUTTON                                                                              |
        oggetto db                                             -                                                |    
        ID di soluzione                                        -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO  -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC         -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                     |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadCustomButton(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER,
           int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Loads the CUSTOMBUTTON rows of one node for a single repeater. IndexRepeater serves
            // both as the ID_REPEATER filter and as the Display index, so rows for repeater 2 land
            // in Display[2]. Each row fills Button[ID_CUSTOMBUTTON] with its label, action,
            // position, size, bitmap number, flags and presence.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // The extra ID_REPEATER condition narrows the rows to one repeater. For example,
                // solution 1, cluster 0, node 2 and repeater 3 end the statement with AND
                // ID_NODO=2 AND ID_REPEATER=3.
                sql = sql + "SELECT * FROM CUSTOMBUTTON " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString() +
                 " AND ID_REPEATER=" + IndexRepeater.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_CUSTOMBUTTON is used as the Button index with no offset. Duplicate
                        // IDs within a repeater let the last row overwrite the earlier one.
                        int ID_BUTTOM = Convert.ToInt32(myDataRow["ID_CUSTOMBUTTON"]);
                        // Convert.ToString turns a DBNull LABEL into an empty string instead of
                        // throwing, so a missing label does not stop the load. The numeric columns
                        // that follow do throw on DBNull.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].Label = Convert.ToString(myDataRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].ActionId = Convert.ToUInt16(myDataRow["ACTIONID"]);
                        // Position and size go through Convert.ToUInt16, so each must lie in
                        // 0–65535. A negative coordinate throws OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].xPos = Convert.ToUInt16(myDataRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].yPos = Convert.ToUInt16(myDataRow["YPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].xSize = Convert.ToUInt16(myDataRow["XSIZE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].ySize = Convert.ToUInt16(myDataRow["YSIZE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].BitMapNumber = Convert.ToUInt16(myDataRow["BITMAPNUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].Flags.Enabled = Convert.ToByte(myDataRow["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].Flags.Level = Convert.ToByte(myDataRow["LEVEL"]);
                        // Convert.ToBoolean gives true for any non-zero number and false for 0,
                        // and takes a boolean column as is. A DBNull value throws
                        // InvalidCastException and sends control to the catch block.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Button[ID_BUTTOM].isPresente = Convert.ToBoolean(myDataRow["ISPRESENTE"]);

                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // True is returned even when no button row exists for this repeater.
                return true;
            }
            catch (Exception e)
            {
                // The modal message is followed by false. Buttons loaded from earlier rows stay in
                // the Display entry.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                     LOAD_CUSTOMBITMAP   modificata per SKELETON II                                                           |
        Lettura della tabella CUSTOMBITMAP                                                                              |
        oggetto db                                             -                                                |    
        ID di soluzione                                        -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO  -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC         -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                     |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadCustomBitmap(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER,
           int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Loads the CUSTOMBITMAP rows of one node and repeater into
            // Display[IndexRepeater].Bitmap[ID_CUSTOMBITMAP]. It covers geometry, the BMS panel,
            // register and mask, the set and unset bitmap IDs, the enabled flag and presence.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same repeater-filtered query shape as LoadCustomButton, on the CUSTOMBITMAP
                // table.
                sql = sql + "SELECT * FROM CUSTOMBITMAP " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString() +
                 " AND ID_REPEATER=" + IndexRepeater.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_CUSTOMBITMAP indexes the Bitmap array directly and must fall inside
                        // its bounds.
                        int ID_BITMAP = Convert.ToInt32(myDataRow["ID_CUSTOMBITMAP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].xPos = Convert.ToUInt16(myDataRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].yPos = Convert.ToUInt16(myDataRow["YPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].xSize = Convert.ToUInt16(myDataRow["XSIZE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].ySize = Convert.ToUInt16(myDataRow["YSIZE"]);
                        // BMSPANEL, BMSREGISTER and MASK are each converted to UInt16, so a value
                        // above 65535 throws OverflowException and aborts the load with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].BmsPanel = Convert.ToUInt16(myDataRow["BMSPANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].BmsRegister = Convert.ToUInt16(myDataRow["BMSREGISTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].Mask = Convert.ToUInt16(myDataRow["MASK"]);
                        // The bitmap set and unset IDs come from the IDBITMAPSET and IDBITMAPUNSET
                        // columns and must fit in a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].IdBmpSet = Convert.ToByte(myDataRow["IDBITMAPSET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].IdBmpUnset = Convert.ToByte(myDataRow["IDBITMAPUNSET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].Flags.Enabled = Convert.ToByte(myDataRow["ENABLED"]);
                        // ISPRESENTE follows the same Convert.ToBoolean rule as for buttons:
                        // non-zero gives true and DBNull throws.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[ID_BITMAP].isPresente = Convert.ToBoolean(myDataRow["ISPRESENTE"]);


                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // An empty result still gives true and leaves every bitmap slot as it was.
                return true;
            }
            catch (Exception e)
            {
                // The error is shown modally and false returned. Bitmaps from rows before the
                // failure remain set.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                                     LOAD_CUSTOMLABEL   modificata per SKELETON II                                                           |
        Lettura della tabella CUSTOMLABEL                                                                              |
        oggetto db                                             -                                                |    
        ID di soluzione                                        -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO  -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC         -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                     |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadCustomLabel(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER,
           int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Loads the CUSTOMLABEL rows of one node and repeater into
            // Display[IndexRepeater].Label[ID_CUSTOMLABEL]. It covers text, position, colour, the
            // font and enabled style bytes, and presence.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same repeater-filtered query shape as the other display loaders, on the
                // CUSTOMLABEL table.
                sql = sql + "SELECT * FROM CUSTOMLABEL " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString() +
                 " AND ID_REPEATER=" + IndexRepeater.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_CUSTOMLABEL is the Label index as stored. If two rows share an ID,
                        // the last one visited wins.
                        int ID_LABEL = Convert.ToInt32(myDataRow["ID_CUSTOMLABEL"]);
                        // A DBNull LABEL becomes an empty string through Convert.ToString, so the
                        // label is cleared rather than the load failing.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].Label = Convert.ToString(myDataRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].xPos = Convert.ToUInt16(myDataRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].yPos = Convert.ToUInt16(myDataRow["YPOS"]);
                        // COLOR is converted to UInt32, which rejects negative numbers. A stored
                        // value of -1 throws OverflowException instead of wrapping to 4294967295.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].Color = Convert.ToUInt32(myDataRow["COLOR"]);
                        // FONT and, on the next line, ENABLED must each fit in a byte (0–255).
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].Stile.Font = Convert.ToByte(myDataRow["FONT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].Stile.Enabled = Convert.ToByte(myDataRow["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[ID_LABEL].isPresente = Convert.ToBoolean(myDataRow["ISPRESENTE"]);

                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // True only means the conversions of every matching row succeeded.
                return true;
            }
            catch (Exception e)
            {
                // Shows the message modally and returns false. Labels set from earlier rows are
                // kept.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------
                             LOAD_IMGPANEL                                                           |
        Lettura della tabella IMGPANEL                                                                              |
        oggetto db                                             -                                                |    
        ID di soluzione                                        -                                                |
        ID_CLUSTER ID del cluster al quale appartiene il NODO  -                                                |
        ID_NODO ID del NODO al quale appartiene il NAC         -                                            |
        miaConn connessione del DB                             -                                                |
        In caso di ERRORE restituisce false                                                                     |
        ----------------------------------------------------------------------------------------------------------*/
        public static bool LoadIMGPANEL(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER,
          int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Loads the IMGPANEL rows of one node and repeater into Img[IndexRepeater]. Each row
            // sets Descrittore[ID_IMG] to a start address, length and extension, and may set
            // File[ID_IMG] to the stored binary content.
            OleDbCommand miaSel;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // Same repeater-filtered query shape as the display loaders, on the IMGPANEL
                // table.
                sql = sql + "SELECT * FROM IMGPANEL " +
                " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                " AND ID_NODO=" + ID_NODO.ToString() +
                 " AND ID_REPEATER=" + IndexRepeater.ToString();
                miaSel = new OleDbCommand(sql, miaConn);
                da = new OleDbDataAdapter(miaSel);
                // Fill pulls any binary FILE columns fully into memory together with the other
                // fields.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow myDataRow in ds.Tables[0].Rows)
                    {
                        // ID_IMG indexes both Descrittore and File, so both arrays must be large
                        // enough for every stored ID.
                        int ID_IMG = Convert.ToInt32(myDataRow["ID_IMG"]);
                        // ADDR_INIZIO and LENIMG go through Convert.ToUInt32, so negative stored
                        // numbers throw OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[ID_IMG].addr_inizio = Convert.ToUInt32(myDataRow["ADDR_INIZIO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[ID_IMG].lenImg = Convert.ToUInt32(myDataRow["LENIMG"]);
                        // After this line, FILE is copied only when it is not DBNull, and the cast
                        // to byte[] throws InvalidCastException if the provider returns another
                        // type. When FILE is null, the slot keeps whatever array it held before. A
                        // stored array of length 1 is then replaced by null: a 1-byte value ends
                        // as null, while a 2-byte value is kept. The null check before Length
                        // prevents a NullReferenceException for a slot that was never assigned.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[ID_IMG].ext = Convert.ToString(myDataRow["EXT"]);
                        // controllo esistenza file binario nel DB 
                        if (Convert.IsDBNull(myDataRow["FILE"]) == false)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[ID_IMG].file = (byte[])myDataRow["FILE"];
                        // elimino l'eventuale vacuum byte file messo al fine di poter memorizzare il file nal database 
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[ID_IMG].file != null && RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[ID_IMG].file.Length == 1)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[ID_IMG].file = null;
                    }
                }
                miaSel = null;
                da = null;
                miaSel = null;
                ds = null;
                // True is returned whether or not any image rows matched this repeater.
                return true;
            }
            catch (Exception e)
            {
                // The message is shown modally and false returned. Image descriptors and files
                // from earlier rows stay loaded.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /*----------------------------------------------------------------------------------------------------------*/


        #endregion FUNZIONI PER ACCESSO AL DATABASE
    }
}
