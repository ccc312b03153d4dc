/*
 * Reads one node's configuration from an OLE DB database and writes it into the nested arrays of
 * the shared RamGlobale structure, under LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Every loader
 * follows the same path: it builds a SELECT filtered by solution, cluster and node, fills a
 * DataSet, and copies each row's columns into the slot chosen by that row's own id column.
 * Load_EQUATION_IAS calls Load_EQUATIONITEM_IAS once per equation row, and Load_PAGER_KEYS takes a
 * single pager id and a line selector. Each method catches every exception, shows its message in a
 * MessageBox and returns false, so callers learn of failure only through the return value.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace PanelAnchise
{
    internal partial class Database
    {
        //---------------caricamento db CANSTATUS_IAS----------------------------
        public static bool Load_CANSTATUS_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        {
            // Loads the CAN status flags of one node; RamGlobale is passed by ref so the writes
            // below reach the caller's structure.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
               try
            {
                String SQL = "";
                // The ids are appended as decimal text, so solution 3, cluster 1, node 2 produce
                // "... WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2"; the same ids also
                // index LanCluster and Nodo below.
                SQL = "SELECT * FROM [CANSTATUS_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                // Fill opens the connection if it is closed and closes it again afterwards, so
                // callers may pass the connection open or closed; the query result lands in
                // Tables[0].
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    // No row id is used here, so every row writes the same CanStatusIAS fields
                    // and, if several rows match, the values of the last one remain.
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // Convert.ToByte throws on a DBNull cell or a value above 255; the catch
                        // below then returns false, and fields already written stay changed.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Flags.Changed = Convert.ToByte(dr["FLAGS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.DoubleAddress = Convert.ToByte(dr["DOUBLEADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.InvalidAddress = Convert.ToByte(dr["INVALIDADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.notConfiguredAddress = Convert.ToByte(dr["NOTCONFIGUREADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.MultiPacketCommand.ByBit.MissingModule = Convert.ToByte(dr["MISSINGMODULE"]);
                    }
                }
                // These assignments only drop local references; they run only on the success path,
                // never after an exception.
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
               catch (Exception EWC)
            {
                // Any failure, from a bad query to an out-of-range index or a failed conversion,
                // ends here: the user sees the message and the caller gets false instead of an
                // exception.
                MessageBox.Show(EWC.Message);
                return false;
            }


        }



        //---------------caricamento db  MODULES_IAS ----------------------------
        public static bool Load_MODULES_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        
        {
            // Loads the module list of one node into CanStatusIAS.Modules, one array slot per row.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [MODULES_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // The row's ID_MODULES_IAS value is the array index itself, so a table id
                        // of 5 writes Modules[5]; an id outside the array bounds throws, and the
                        // rows handled before it stay written.
                        int ID_MODULES_IAS = Convert.ToInt32(dr["ID_MODULES_IAS"]);
                       
                        // SerialNumber is converted to UInt32, so it accepts 0 to 4294967295; the
                        // other module fields are bytes limited to 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].SerialNumber = Convert.ToUInt32(dr["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Address = Convert.ToByte(dr["ADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Position = Convert.ToByte(dr["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Cabinet = Convert.ToByte(dr["CABINET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Tipo = Convert.ToByte(dr["TIPO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].ModuleFlag.Presence = Convert.ToByte(dr["PRESENCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].ModuleFlag.Ignore = Convert.ToByte(dr["IGNORE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].ModuleFlag.Channel = Convert.ToByte(dr["CHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Timeout = Convert.ToByte(dr["TIMEOUT"]);
                        // The ARBITRAGGIO column is stored in the Future field.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatusIAS.Modules[ID_MODULES_IAS].Future = Convert.ToByte(dr["ARBITRAGGIO"]);

                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }
    
    
    //-----------caricamento database GROUPLIST_IAS
     public static bool Load_GROUPLIST_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        
        {
            // Loads the group list of one node; each row fills the GrupListIAS slot named by its
            // ID_GROUPLIST_IAS value.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [GROUPLIST_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString()+ " AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        int ID_GROUPLIST_IAS = Convert.ToInt32(dr["ID_GROUPLIST_IAS"]);
                       
                        // GroupId and NextGroup are 16-bit unsigned values, so a cell outside 0 to
                        // 65535 throws and the method returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupListIAS[ID_GROUPLIST_IAS].GroupId = Convert.ToUInt16(dr["GROUPID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupListIAS[ID_GROUPLIST_IAS].NextGroup = Convert.ToUInt16(dr["NEXTGROUP"]);

                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }
     
         //-----------caricamento database GRUPPO_IAS
     public static bool Load_GRUPPO_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        
        {
            // Loads the group definitions of one node into GruppiIAS, indexed by each row's
            // ID_GRUPPO_IAS.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [GRUPPO_IAS] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {

                        int ID_GRUPPO_IAS = Convert.ToInt32(dr["ID_GRUPPO_IAS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Label = Convert.ToString(dr["LABEL"]);
                        // The three timing fields are UInt16 values taken straight from their
                        // columns, with no unit conversion.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].activation_time = Convert.ToUInt16(dr["ACTIVATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].deactivation_time = Convert.ToUInt16(dr["DEACTIVATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].AutoAlarmDelay = Convert.ToUInt16(dr["AUTOALARMDELAY"]);
                        // Each flag is a whole byte copied from its own column rather than a bit
                        // packed into one value.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.HornetGroup = Convert.ToByte(dr["HORNETGROUP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.ClusterGroup = Convert.ToByte(dr["CLUSTERGROUP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.enabled = Convert.ToByte(dr["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.force_deactivation = Convert.ToByte(dr["FORCE_DEACTIVATION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.LampFuncTest = Convert.ToByte(dr["LAMPFUNCTEST"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.LampBattTest = Convert.ToByte(dr["LAMPBATTTEST"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.LampRestMode = Convert.ToByte(dr["LAMPRESTMODE"]);
                        // Only these three columns are checked for DBNull; a null cell leaves the
                        // earlier value in RamGlobale untouched, while a null in any unguarded
                        // column above throws and aborts the load.
                        if (dr["LAMPDIMMER"] != DBNull.Value)  RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.LampDimmer = Convert.ToByte(dr["LAMPDIMMER"]);
                        if (dr["PROTECTED"] != DBNull.Value) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Flags.Protected = Convert.ToByte(dr["PROTECTED"]);
                        if (dr["DIMMING"] != DBNull.Value)  RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GruppiIAS[ID_GRUPPO_IAS].Dimming = Convert.ToByte(dr["DIMMING"]);

                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }

     //------------------caricamento database EQUATION_IAS
     
   public static bool Load_EQUATION_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        
        {
            // Loads the equations of one node into EquationIAS, indexed by each row's
            // ID_EQUATION_IAS.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [EQUATION_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    // For every equation row, after its scalar fields are stored,
                    // Load_EQUATIONITEM_IAS reads that equation's items over the same connection;
                    // its return value is ignored, so a failed item load shows its own message
                    // while this loop goes on and still returns true.
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {

                        int ID_EQUATION_IAS = Convert.ToInt32(dr["ID_EQUATION_IAS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].Label = Convert.ToString(dr["LABEL"]);
                        // InputGroups, the two action ids and both times are UInt16 values;
                        // StatusToGroup is read from the STATUSGROUP column as a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].InputGroups = Convert.ToUInt16(dr["INPUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].OnActionId = Convert.ToUInt16(dr["ONACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].OffActionId = Convert.ToUInt16(dr["OFFACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].ValidationTime = Convert.ToUInt16(dr["VALIDATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS ].SustainTime = Convert.ToUInt16(dr["SUSTAINTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION_IAS].StatusToGroup = Convert.ToByte(dr["STATUSGROUP"]);
                        //Caricamento Equotion item----------
                        Load_EQUATIONITEM_IAS(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_EQUATION_IAS,miaConn);

                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }


        /// <summary>
        /// Loads the items of a single equation, selected by ID_EQUATION, into
        /// EquationIAS[ID_EQUATION].EquationItem; it runs from inside Load_EQUATION_IAS's row loop,
        /// after that equation's own fields are set.
        /// </summary>
        public static bool Load_EQUATIONITEM_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,int ID_EQUATION, System.Data.OleDb.OleDbConnection miaConn)
        
        {
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                // The extra filter on ID_EQUATION_IAS limits rows to this equation; ORDER BY
                // visits items by ascending id, which decides which row wins only if two rows
                // carry the same id.
                SQL = "SELECT * FROM [EQUATIONITEM_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString()+" AND ID_EQUATION_IAS="+ID_EQUATION.ToString()+" ORDER BY ID_EQUATIONITEM_IAS";
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // The item id is the array index, so item 0 lands in EquationItem[0]; each
                        // item stores a byte type and a 16-bit value.
                        int ID_EQUATION_ITEM_IAS = Convert.ToInt32(dr["ID_EQUATIONITEM_IAS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[ID_EQUATION_ITEM_IAS].itype = Convert.ToByte(dr["ITYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[ID_EQUATION_ITEM_IAS].ivalue = Convert.ToUInt16(dr["IVALUE"]);
                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }



        //--------------------MAN_EMERGPRG----------------

        public static bool Load_MAN_EMERGPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        {
            // Loads the manual emergency program of one node: flag bits, the end-of-emergency
            // message and four zone masks.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [MAN_EMERGPRG] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // FLAGS is a packed byte that is split below into separate fields.
                        byte Flag = 0;
                        Flag = Convert.ToByte (dr["FLAGS"]);
                        // Each set bit stores its own weight, bit n giving 2 to the power n; for
                        // FLAGS 19, binary 00010011, bits 0, 1 and 4 are set, so UseManEmergHelp
                        // becomes 1, SystemParts 2 and Groups 16. Bit 5 is never read, and a clear
                        // bit assigns nothing, leaving that field at its earlier value.
                        if (AnchiseFunction.IsBitSet (Flag,0)==true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.UseManEmergHelp = 1; }
                        if (AnchiseFunction.IsBitSet(Flag, 1) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.SystemParts = 2; }
                        if (AnchiseFunction.IsBitSet(Flag, 2) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.WholeSystem = 4; }
                        if (AnchiseFunction.IsBitSet(Flag, 3) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Zones = 8; }
                        if (AnchiseFunction.IsBitSet(Flag, 4) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Groups = 16; }
                        if (AnchiseFunction.IsBitSet(Flag, 6) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Warning = 64; }
                        if (AnchiseFunction.IsBitSet(Flag, 7) == true) { RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.AlertEvac = 128; }
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EmergencyEndMex= Convert.ToByte (dr["EMERGENCYENDMEX"]);
 		                // The mask is stored as hex bytes joined by dashes; "0A-FF-00" splits into
 		                // three parts that become AlertZonesMask[0]=10, [1]=255 and [2]=0. Only as
 		                // many entries as parts are written, and a part that is not valid hex, or
 		                // more parts than the array holds, throws.
 		                string[] stringarray = Convert.ToString(dr["ALERTZONEMASK"].ToString()).Split('-');
		                for (int j=0; j< stringarray.Length; j++)
		                {
			                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.AlertZonesMask[j] = Convert.ToByte(stringarray[j],16);
            		    }

                        // Same dash-separated hex format, written into EvacZonesMask.
                        stringarray = Convert.ToString(dr["EVACZONEMASK"].ToString()).Split('-');
                        for (int j = 0; j < stringarray.Length; j++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EvacZonesMask [j] = Convert.ToByte(stringarray[j], 16);
                        }

                        // The PPTZONEMASK column fills the PTTZonesMask array in the same way.
                        stringarray = Convert.ToString(dr["PPTZONEMASK"].ToString()).Split('-');
                        for (int j = 0; j < stringarray.Length; j++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.PTTZonesMask[j] = Convert.ToByte(stringarray[j], 16);
                        }
                        // Same format again for EmergencyEndZonesMask; with several matching rows,
                        // each mask keeps the entries of the last row that wrote them.
                        stringarray = Convert.ToString(dr["EMERGENCYENDZONEMASK"].ToString()).Split('-');
                        for (int j = 0; j < stringarray.Length; j++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EmergencyEndZonesMask[j] = Convert.ToByte(stringarray[j], 16);
                        }


                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }




        //---------------PAGER----------
        public static bool Load_PAGER(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn, byte TIPO_AB)

        
        {
            // Loads the pagers of one line of one node; TIPO_AB picks the line, 0 for line A and 1
            // for line B.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                // TIPO_AB filters the query as well as choosing the target arrays below, so every
                // fetched row belongs to the line that is being written.
                SQL = "SELECT * FROM [PAGER] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString() +" AND [TIPO_AB] ="+ TIPO_AB.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // For line A, each row's ID_PAGER indexes four places: the type in
                        // PagersConfig, the label in LineAPagerLabels, and the volume, speech
                        // filter and priorities in LineAPagerPrg.
                        if (TIPO_AB  == 0)
                        {
                            int ID_PAGER = Convert.ToInt32(dr["ID_PAGER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PagersConfig.LineAPagersTypes[ID_PAGER] = Convert.ToByte(dr["TYPE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerLabels.Label[ID_PAGER] = Convert.ToString(dr["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Config.Volume = Convert.ToByte(dr["VOLUME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Config.UseSpeechFilter = Convert.ToByte (dr["USESPEECHFILTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Config.StandardPriority = Convert.ToByte(dr["STANDARDPRIORITY"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER].Config.EmergencyPriority = Convert.ToByte(dr["EMERGENCYPRIORITY"]);
                        }
                       
                        
                        else if(TIPO_AB  == 1)
                        {
                            // The line B branch writes the same columns into the LineB arrays. For
                            // a TIPO_AB other than 0 or 1, rows may be fetched but nothing is
                            // written, and the method still returns true.
                            int ID_PAGER = Convert.ToInt32(dr["ID_PAGER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PagersConfig.LineBPagersTypes[ID_PAGER] = Convert.ToByte(dr["TYPE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerLabels.Label[ID_PAGER] = Convert .ToString (dr["LABEL"]);
                             RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Config.Volume = Convert.ToByte(dr["VOLUME"]);
                             RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Config.UseSpeechFilter = Convert.ToByte(dr["USESPEECHFILTER"]);
                             RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Config.StandardPriority = Convert.ToByte(dr["STANDARDPRIORITY"]);
                             RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER].Config.EmergencyPriority = Convert.ToByte(dr["EMERGENCYPRIORITY"]);
                        }
                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }



         //----------------Caricamento Pager keys-------------
         public static bool Load_PAGER_KEYS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn, byte TIPO_AB, byte ID_PAGER)

        
        {
            // Loads the keys of a single pager on line A (TIPO_AB 0) or line B (TIPO_AB 1),
            // selected by the ID_PAGER parameter.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
                SQL = "SELECT * FROM [PAGER_KEYS] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString() +" AND [TIPO_AB] ="+ TIPO_AB.ToString() +" AND [ID_PAGER] =" + ID_PAGER.ToString ();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        // Because the WHERE clause already fixes ID_PAGER, this row value always
                        // equals the parameter; it is read back from the row and used as the pager
                        // index.
                        int ID_PAGER_NEL_DB = Convert.ToInt32(dr["ID_PAGER"]);
                        // ID_PAGER_KEYS picks the key slot inside that pager's Keys array.
                        int ID_KEY = Convert.ToInt32(dr["ID_PAGER_KEYS"]);
                        if (TIPO_AB  == 0)
                        {
                           
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].Type  = Convert.ToByte(dr["TYPE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].Source = Convert.ToByte(dr["SOURCE"]);
                            // The audio zone mask uses the dash-separated hex format, so "01-80"
                            // sets ZoneMask[0]=1 and ZoneMask[1]=128, and later entries keep their
                            // old values.
                            string[] stringarray = Convert.ToString(dr["AUDIO_ZONEMASK"].ToString()).Split('-');
                            for (int j = 0; j < stringarray.Length; j++)
                            {
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineAPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].ZoneMask [j] = Convert.ToByte(stringarray[j], 16);
                            }
                        }


                        else if (TIPO_AB == 1)
                        {
                            
                            // Line B repeats the line A steps with LineBPagerPrg as the target.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].Type = Convert.ToByte(dr["TYPE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].Source = Convert.ToByte(dr["SOURCE"]);
                            string[] stringarray = Convert.ToString(dr["AUDIO_ZONEMASK"].ToString()).Split('-');
                            for (int j = 0; j < stringarray.Length; j++)
                            {
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LineBPagerPrg[ID_PAGER_NEL_DB].Keys[ID_KEY].ZoneMask[j] = Convert.ToByte(stringarray[j], 16);
                            }

                          }
                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                MessageBox.Show(EWC.Message);
                return false;
            }


        }
        
        
        
      
         //--------------------PERIODICACTION_IAS----------------

        public static bool Load_PERIODICACTION_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, System.Data.OleDb.OleDbConnection miaConn)
        {
            // Loads the periodic actions of one node into PeriodicActionIAS, indexed by each row's
            // ID_PERIODICACTION_IAS.
            System.Data.OleDb.OleDbCommand myselect;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                String SQL = "";
               SQL = "SELECT * FROM [PERIODICACTION_IAS] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +" AND ID_CLUSTER=" + ID_CLUSTER.ToString() +" AND ID_NODO=" + ID_NODO.ToString();
                myselect = new System.Data.OleDb.OleDbCommand(SQL, miaConn);
                da = new System.Data.OleDb.OleDbDataAdapter(myselect);
                da.Fill(dt);
                // Then use any DataTable method
                if (dt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        int ID_PERIODICACTION_IAS = Convert.ToInt32(dr["ID_PERIODICACTION_IAS"]);
                        // Period and ActionIdx are UInt16 values copied as stored, with no unit
                        // conversion.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicActionIAS[ID_PERIODICACTION_IAS].Period= Convert.ToUInt16 (dr["PERIOD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PeriodicActionIAS[ID_PERIODICACTION_IAS].ActionIdx = Convert.ToUInt16(dr["ACTIONIDX"]);
                    }
                }
                myselect = null;
                da = null;
                myselect = null;
                dt = null;
                return true;
            }
            catch (Exception EWC)
            {
                // As in the other loaders, any earlier rows stay written and the caller sees only
                // false.
                MessageBox.Show(EWC.Message);
                return false;
            }


        }
    }
}
