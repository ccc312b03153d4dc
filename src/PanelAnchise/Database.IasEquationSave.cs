/*
 * Copies one cluster node's configuration out of the in-memory RamGlobale structure into OLE DB
 * tables, one method per table. Most methods follow the same shape. They select the rows keyed by
 * solution, cluster and node, delete them if any exist, then insert fresh rows whose SQL text is
 * built by string concatenation. SaveEQUATIONITEM_IAS instead adds rows to a DataSet and lets a
 * command builder write them. Save_MYGROUPLIST_IAS calls Salva_MYGROUPLIST_ITEM_IAS twice per
 * group, so group rows and their item rows are rewritten together. Each method catches any
 * exception, shows its message in a message box and returns false; rows already deleted or
 * inserted by earlier commands stay as they are.
 */
using System;

using System.Data;
using System.Windows.Forms;
using System.Data.OleDb ;


namespace PanelAnchise
{
    partial class Database
    {

        
        /// <summary>
        /// Replaces the single MAN_EMERGPRG row for this solution, cluster and node with values
        /// taken from the node's ManEmergPrg block. Returns true when the delete and insert both
        /// ran, and false after showing the error otherwise.
        /// </summary>
        public static bool Save_MAN_EMERGPRG(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            // Set from the row count of the select below, and decides whether the delete step
            // runs.
            bool Riga_trovata = false;


            try
            {

                mySQL = "";
                // The key values are written into the SQL as plain numbers through ToString. All
                // three keys, solution, cluster and node, must match for a row to be selected here
                // and deleted below.
                mySQL = mySQL + "SELECT * FROM [MAN_EMERGPRG] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();


                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);

                // Fill adds one table to the empty DataSet, so Tables[0] is that select's result
                // even when no rows matched.
                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;

                miaCommand = null;
                miadb = null;


                // The delete runs only when the select found at least one row; with none, the
                // insert goes straight in. In both cases the table ends with just the row written
                // below for this key.
                if (Riga_trovata)
                {
                    mySQL = "";
                    mySQL = mySQL + "DELETE * FROM [MAN_EMERGPRG] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }



                mySQL = "";

                // The value list below must follow this column order exactly, because values are
                // matched to columns by position.
                mySQL += "INSERT INTO [MAN_EMERGPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MAN_EMERGPRG], [FLAGS], [EMERGENCYENDMEX], [ALERTZONEMASK], [EVACZONEMASK], [PPTZONEMASK], [EMERGENCYENDZONEMASK]) values (";

                mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," ;
                mySQL = mySQL +  ID_CLUSTER.ToString()  + "," ; 
                mySQL = mySQL + ID_NODO.ToString()  +  "," ;

                // ID_MAN_EMERGPRG is written as the constant 1, so each solution, cluster and node
                // pair has exactly one row here.
                mySQL = mySQL + "1" + ",";

                // Costruisco FLAGS
                byte FLAGS = 0;

                // Each source flag is tested at the same bit position it takes in FLAGS, and bit 5
                // is never set. For example, if Zones has bit 3 set and AlertEvac has bit 7 set,
                // FLAGS = 8 + 128 = 136.
                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.UseManEmergHelp, 0) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 0, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.SystemParts, 1) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 1, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.WholeSystem, 2) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 2, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Zones, 3) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 3, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Groups, 4) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 4, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.Warning, 6) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 6, true);

                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.Flags.AlertEvac, 7) == true)
                    FLAGS = AnchiseFunction.SetBit(FLAGS, 7, true);



                // FLAGS is written as its decimal byte value, 0 to 255.
                mySQL = mySQL + FLAGS.ToString() + "," ;


                // EMERGENCYENDMEX,
                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EmergencyEndMex.ToString() + "," ;

                //[ALERTZONEMASK]
                mySQL = mySQL + "'" + BitConverter.ToString  (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.AlertZonesMask) + "'," ;

                //[EVACZONEMASK] 
                mySQL = mySQL + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EvacZonesMask) + "'," ;

                //[PPTZONEMASK]
                mySQL = mySQL + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.PTTZonesMask) + "'," ;

                //[EMERGENCYENDZONEMASK]
                mySQL = mySQL + "'" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ManEmergPrg.EmergencyEndZonesMask) + "'" ;



                // Each of the four mask arrays above is written by BitConverter.ToString as
                // quoted, hyphen-separated hex pairs. For example, the bytes {0x01, 0xA0} are
                // stored as '01-A0', so any reader must parse that text form back into bytes.
                mySQL += ")";




                // Only one insert runs here, after the optional delete.
                miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();
                miaCommand = null; 

                myDatasetRW = null; 
                return true;
            }
            catch (Exception ex)
            {
                // Errors from the select, delete or insert all end here. If the delete has already
                // run, the old row is gone and nothing is written in its place.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        
        
        
        
        /// <summary>
        /// Rewrites all 64 EQUATION_IAS rows of this node, one per entry of the node's EquationIAS
        /// array. The item rows of each equation are saved separately by SaveEQUATIONITEM_IAS.
        /// </summary>
        public static bool SaveEQUATION_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {

                mySQL = "";
                // This select only decides whether the delete is needed; its rows are not read.
                mySQL = mySQL + "SELECT * FROM [EQUATION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();


                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);


                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;



                miaCommand = null;
                miadb = null;


                if (Riga_trovata)
                {
                    mySQL = "";
                    mySQL = mySQL + "DELETE * FROM [EQUATION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }


                // Always writes 64 rows, indexes 0 to 63, so the node's EquationIAS array must
                // hold at least 64 entries or the indexer throws partway through. Rows inserted
                // before that point stay in the table.
                for (int miLoop = 0; miLoop < 64; miLoop++)
                {
                    mySQL = "";

                    // ID_EQUATION_IAS takes the loop index, so row n matches EquationIAS[n].
                    mySQL +=  "INSERT INTO [EQUATION_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EQUATION_IAS], [LABEL], [INPUTGROUPS], [ONACTIONID], [OFFACTIONID], [VALIDATIONTIME], [SUSTAINTIME], [STATUSGROUP]) values (";

                    mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," ;
                    mySQL = mySQL +  ID_CLUSTER.ToString()  + "," ; 
                    mySQL = mySQL + ID_NODO.ToString()  +  "," ;
                    mySQL = mySQL + miLoop.ToString()  +  "," ;

                    //[Label]
                    mySQL = mySQL + "'"+ saveLabel( RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].Label)  +  "'," ;

                    // The five numeric fields of the equation are written in the same order as the
                    // last five columns of the column list.
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].InputGroups.ToString() +  "," ;
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].OnActionId.ToString() +  "," ;
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].OffActionId.ToString() +  "," ;
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].ValidationTime.ToString() +  "," ;
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].SustainTime.ToString() +  "," ;
                    // The last value has no trailing comma, because the closing parenthesis
                    // follows.
                    mySQL +=        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[miLoop].StatusToGroup.ToString()  ;

                    mySQL += ")";


                    // Each equation gets its own INSERT command, so 64 commands run per call.
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();
                    
                }


                miaCommand = null; 

                myDatasetRW = null; 
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        
        /// <summary>
        /// Replaces the item rows of one equation, identified by ID_EQUATION, with its 100
        /// EquationItem entries. Unlike the other methods, it writes through a DataSet and an
        /// OleDbCommandBuilder rather than built INSERT text.
        /// </summary>
        public static bool SaveEQUATIONITEM_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO ,int ID_EQUATION,OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {
                // The DataSet is recreated with the name "Tabella", and the fill and update below
                // use that table name.
                myDatasetRW = new System.Data.DataSet("Tabella");


                mySQL = "";
                // The delete runs without a prior check, so after this line the equation has no
                // item rows. If the check below skips the save, it stays empty.
                mySQL = mySQL + "DELETE * FROM [EQUATIONITEM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EQUATION_IAS=" + ID_EQUATION.ToString();
                miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 

                // Items are saved only when the first item is not the pair itype 255 with ivalue
                // 0xFFFF. When the first item holds exactly that pair, the method returns true
                // with no item rows stored.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[0].itype != 255 || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[0].ivalue != 0xFFFF)
                {
                    mySQL = "";
                    // Run right after the delete, this select returns no rows. Fill still builds
                    // the table's columns from it, which NewRow below needs.
                    mySQL = mySQL + "SELECT * FROM [EQUATIONITEM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EQUATION_IAS=" + ID_EQUATION.ToString();





                    miaCommand = new OleDbCommand(mySQL, miaConn);
                    miadb = new OleDbDataAdapter(miaCommand);
                    OleDbCommandBuilder cmd = new OleDbCommandBuilder(miadb);
                    // Fill creates the "Tabella" table with the columns that the assignments in
                    // the loop refer to by name.
                    miadb.Fill(myDatasetRW, "Tabella");


                    DataRow NuovaRiga;
                    // Always adds 100 rows, 0 to 99, so EquationItem must hold at least 100
                    // entries. An exception here comes before Update, so nothing is written.
                    for (int miLoop = 0; miLoop < 100; miLoop++)
                    {
                        NuovaRiga = myDatasetRW.Tables["Tabella"].NewRow();
                        NuovaRiga["ID_SOLUZIONE"] = RamGlobale.Soluzione.ID_SOLUZIONE ;
                        NuovaRiga["ID_CLUSTER"] = ID_CLUSTER;
                        NuovaRiga["ID_NODO"] =  ID_NODO ;
                        // ID_EQUATIONITEM_IAS takes the loop index, so row n holds
                        // EquationItem[n].
                        NuovaRiga["ID_EQUATIONITEM_IAS"] = miLoop;
                        NuovaRiga["ID_EQUATION_IAS"] = ID_EQUATION;

                        NuovaRiga["ITYPE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[miLoop].itype;
                        NuovaRiga["IVALUE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].EquationIAS[ID_EQUATION].EquationItem[miLoop].ivalue;

                        myDatasetRW.Tables["Tabella"].Rows.Add(NuovaRiga);
                    }


                    miadb = new OleDbDataAdapter(miaCommand);
                    cmd = new OleDbCommandBuilder(miadb);
                    // Update sends every row added above to the database as inserts, using
                    // commands generated by the command builder from the select text.
                    miadb.Update(myDatasetRW, "Tabella");



                    miaCommand = null;
                    myDatasetRW = null;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        
        
        /// <summary>
        /// Rewrites this node's GROUPLIST_IAS table from the first 10000 entries of GrupListIAS,
        /// each stored with its GroupId and NextGroup.
        /// </summary>
        public static bool SaveGruppiList_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {

                mySQL = "";
                mySQL = mySQL + "SELECT * FROM [GROUPLIST_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();


                
                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);

                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;



                miaCommand = null;
                miadb = null;


                if (Riga_trovata)
                {
                    mySQL = "";
                    mySQL = mySQL + "DELETE * FROM [GROUPLIST_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }

                // Runs 10000 separate INSERT commands per call, one per entry. If GrupListIAS is
                // shorter, the indexer throws partway and the rows inserted so far remain.
                for (int miLoop = 0; miLoop < 10000; miLoop++)
                {
                    mySQL = "";


                    mySQL += "INSERT INTO [GROUPLIST_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_GROUPLIST_IAS], [GROUPID], [NEXTGROUP]) values (";


                    mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mySQL = mySQL + ID_CLUSTER.ToString() + ",";
                    mySQL = mySQL + ID_NODO.ToString() + ",";

                    // ID_GROUPLIST_IAS is the array index, so row n holds GrupListIAS[n].
                    mySQL = mySQL + miLoop.ToString()  + ",";

                    // [GROUPID] [NEXTGROUP]
                    mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupListIAS[miLoop].GroupId.ToString()  + ",";
                    // NextGroup is stored exactly as held in memory; nothing here checks it
                    // against the other rows.
                    mySQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupListIAS[miLoop].NextGroup.ToString() ;




                    mySQL += ")";

                    // A failed insert jumps to the catch block, ending the loop, so later entries
                    // are not written.
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();
                    
                }

                miaCommand = null; 
         
                myDatasetRW = null; 

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Rewrites 240 MYGROUPLIST_IAS rows for this node and, after each row, rewrites that
        /// group's input and output item rows through Salva_MYGROUPLIST_ITEM_IAS.
        /// </summary>
        public static bool Save_MYGROUPLIST_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {

                mySQL = "";
                mySQL = mySQL + "SELECT * FROM [MYGROUPLIST_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();


                
                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);

                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;



                miaCommand = null;
                miadb = null;


                if (Riga_trovata)
                {
                    mySQL = "";
                    mySQL = mySQL + "DELETE * FROM [MYGROUPLIST_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }



                // Always writes groups 0 to 239, whatever the contents of MyGrupListIAS. The item
                // saver indexes MyGrupListIAS with the same number, so the array needs at least
                // 240 entries.
                for (Int32 miLoop = 0; miLoop < 240; miLoop++)
                {
                    mySQL = "";


                    mySQL += "INSERT INTO [MYGROUPLIST_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST_IAS], [GROUPID]) values (";


                    mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    mySQL = mySQL + ID_CLUSTER.ToString() + ",";
                    mySQL = mySQL + ID_NODO.ToString() + ",";

                    // Both ID_MYGROUPLIST_IAS and GROUPID get the loop index, so the two columns
                    // hold the same number in every row written here.
                    mySQL = mySQL + miLoop.ToString()  + ",";

                    // [GROUPID] 
                    mySQL += miLoop.ToString() ;
                    
                    mySQL += ")";

                    // The group row is inserted before its items are saved.
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();

                    // Salvo le righe associate 
                    Salva_MYGROUPLIST_ITEM_IAS(ref RamGlobale, ID_CLUSTER, ID_NODO, 1, miLoop, miaConn);


                    // Inputs (TYPEIO 1) are saved first, then outputs (TYPEIO 0). The item saver's
                    // false result is not checked: after a failure it has already shown its
                    // message, and this loop carries on with the next group.
                    Salva_MYGROUPLIST_ITEM_IAS(ref RamGlobale, ID_CLUSTER, ID_NODO, 0, miLoop, miaConn);

                }

                miaCommand = null; 
         
                myDatasetRW = null; 

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Replaces the item rows of one group for the given direction. TYPEIO 1 writes the group's
        /// GroupIN entries and TYPEIO 0 its GroupOUT entries; any other value only runs the delete
        /// step and writes nothing.
        /// </summary>
        public static bool Salva_MYGROUPLIST_ITEM_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,int TYPEIO , int ID_MYGROUPLIST,OleDbConnection  miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {

                mySQL = "";
                // This existence check filters on solution, cluster, group and TYPEIO, while the
                // delete below also filters on ID_NODO.
                mySQL = mySQL + "SELECT * FROM [MYGROUPLIST_ITEM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND [ID_MYGROUPLIST_IAS]=" + ID_MYGROUPLIST.ToString() + " AND TYPEIO=" + TYPEIO.ToString();


                
                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);

                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;



                miaCommand = null;
                miadb = null;


                if (Riga_trovata)
                {
                    mySQL = "";
                    // Only rows of the same direction are removed, so saving inputs leaves the
                    // group's output rows untouched, and the reverse.
                    mySQL = mySQL + "DELETE * FROM [MYGROUPLIST_ITEM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND [ID_MYGROUPLIST_IAS]=" + ID_MYGROUPLIST.ToString() + " AND TYPEIO=" + TYPEIO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }


                // Both branches build the same column list and differ only in the element type
                // they read.
                if (TYPEIO == 1)                 {
                    Int32 miLoop = 0;
                   
                    // Every element in GroupIN is written, so the row count follows the
                    // collection's length. An empty collection leaves no rows for this direction.
                    foreach (AnchiseGeneral.T_GroupList_IN element in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupListIAS[ID_MYGROUPLIST].GroupIN)
                        {
                            mySQL = "";


                            mySQL += "INSERT INTO [MYGROUPLIST_ITEM_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST_ITEM_IAS], [ID_MYGROUPLIST_IAS], [TYPEIO], [PANEL], [TIPO], [MODULO], [LOOP], [INDICE], [PROTOCOLLO], [COMMONTYPE]) values (";


                            mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            mySQL = mySQL + ID_CLUSTER.ToString() + ",";
                            mySQL = mySQL + ID_NODO.ToString() + ",";

                            // ID_MYGROUPLIST_ITEM_IAS restarts at 0 on each call and counts up by
                            // one per element, in collection order. For example, three inputs
                            // become items 0, 1 and 2 with TYPEIO 1.
                            mySQL = mySQL + miLoop.ToString() + ",";
                            mySQL = mySQL + ID_MYGROUPLIST.ToString() + ",";
                            mySQL = mySQL + TYPEIO.ToString() + ",";


                            mySQL = mySQL + element.A_panel_IN.ToString() + ",";
                            mySQL = mySQL + element.A_tipo_IN.ToString() + ",";
                            mySQL = mySQL + element.Modulo_IN.ToString() + ",";
                            mySQL = mySQL + element.Loop_IN.ToString() + ",";
                            mySQL = mySQL + element.indice_IN.ToString() + ",";
                            mySQL = mySQL + element.protocollo_IN.ToString() + ",";
                            mySQL = mySQL + element.commontype_IN.ToString() + ")";




                            miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();

                            miLoop = miLoop + 1;
                        }

                } else if (TYPEIO == 0 )
                    {
                    Int32 miLoop = 0;
                   
                    // Same as the input branch, with numbering again starting at 0, so input and
                    // output rows of one group can share item numbers and are told apart by
                    // TYPEIO.
                    foreach (AnchiseGeneral.T_GroupList_OUT element in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupListIAS[ID_MYGROUPLIST].GroupOUT)
                        {
                            mySQL = "";


                            mySQL += "INSERT INTO [MYGROUPLIST_ITEM_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST_ITEM_IAS], [ID_MYGROUPLIST_IAS], [TYPEIO], [PANEL], [TIPO], [MODULO], [LOOP], [INDICE], [PROTOCOLLO], [COMMONTYPE]) values (";


                            mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            mySQL = mySQL + ID_CLUSTER.ToString() + ",";
                            mySQL = mySQL + ID_NODO.ToString() + ",";

                            mySQL = mySQL + miLoop.ToString() + ",";
                            mySQL = mySQL + ID_MYGROUPLIST.ToString() + ",";
                            mySQL = mySQL + TYPEIO.ToString() + ",";


                            mySQL = mySQL + element.A_panel_OUT.ToString() + ",";
                            mySQL = mySQL + element.A_tipo_OUT.ToString() + ",";
                            mySQL = mySQL + element.Modulo_OUT.ToString() + ",";
                            mySQL = mySQL + element.Loop_OUT.ToString() + ",";
                            mySQL = mySQL + element.indice_OUT.ToString() + ",";
                            mySQL = mySQL + element.protocollo_OUT.ToString() + ",";
                            mySQL = mySQL + element.commontype_OUT.ToString() + ")";




                            miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();

                            miLoop = miLoop + 1;
                        }

                }
                
                miaCommand = null ;

                myDatasetRW = null ;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        /// <summary>
        /// Replaces the single PANEL_FPAMIAS row of this node with the values of PanelFPAMIAS and a
        /// few fields kept directly on the node.
        /// </summary>
        public static bool Save_PANEL_FPAMIAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand = default(OleDbCommand);

            OleDbDataAdapter miadb = default(OleDbDataAdapter);

            System.Data.DataSet myDatasetRW = new System.Data.DataSet();


            string mySQL = "";

            bool Riga_trovata = false;


            try
            {
                mySQL = "";
                // As in the other methods, this select is used only to decide whether to delete.
                mySQL = mySQL + "SELECT * FROM [PANEL_FPAMIAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();



                miaCommand = new OleDbCommand(mySQL, miaConn);
                miadb = new OleDbDataAdapter(miaCommand);
                miadb.Fill(myDatasetRW);

                if (myDatasetRW.Tables[0].Rows.Count == 0)
                    Riga_trovata = false;
                else
                    Riga_trovata = true;



                miaCommand = null;
                miadb = null;


                if (Riga_trovata)
                {
                    mySQL = "";
                    mySQL = mySQL + "DELETE * FROM [PANEL_FPAMIAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery(); 
                }



                mySQL = "";


                // The statement is built over three lines that together list 32 columns, and
                // exactly 32 values follow in the same order.
                mySQL += "INSERT INTO [PANEL_FPAMIAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_PANEL_FPAMIAS], [LABEL], [CLEARSILENCETIME], [REPEATERADDRESS],  [CABINET], [TYPE], [SLOT], [BUZZERMUTE], [MODBUSTCPDISABLED], [DIMLCDONMAINFAULT], [CMDSFROMFIREPANEL], [ISPANEL], [LOCKSILENCE], ";
                mySQL += "[ACTIVEEVT1], [ACTIVEEVT2], [ACTIVEEVT3], [ACTIVEEVT4], [ACTIVEEVT5], [ACTIVEEVT6], [ACTIVEEVT7], [ACTIVEEVT8], [ACTIVEEVT9], [ACTIVEEVT10], [ACTIVEEVT11],";
                mySQL += " [MODELLO], [EXTRA], [FPAM_PRESENT], [SYSTEMZONESNUM], [SYSTEMSECTORSNUM]) values (";



                mySQL = mySQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                mySQL = mySQL + ID_CLUSTER.ToString() + ",";
                mySQL = mySQL + ID_NODO.ToString() + ",";
                // ID_NODO is also written as ID_PANEL_FPAMIAS, so the panel row's own ID equals
                // the node number.
                mySQL = mySQL + ID_NODO.ToString() + ",";

                //[Label]
                mySQL = mySQL + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Label) + "',";

                // CABINET and SLOT come from PanelFPAMIAS.Info, while TYPE is filled from
                // UltraType.
                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.ClearSilenceTime.ToString() + ",";
                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.RepeaterAddress.ToString() + ",";


                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Info.Cabinet.ToString() + ",";
                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.UltraType.ToString() + ",";
                mySQL = mySQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Info.Slot.ToString() + ",";



                // [BUZZERMUTE] [MODBUSTCPDISABLED] [DIMLCDONMAINFAULT] [CMDSFROMFIREPANEL] [ISPANEL] 
                mySQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.BuzzerMute.ToString();
                // Each of these values carries its own leading comma, because the slot value above
                // already ended with one.
                mySQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.ModBusTcpDisabled.ToString();
                mySQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.DimLCDOnMainFault.ToString();
                mySQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.CmdsFromFirePanel.ToString();
                // IsPanel and LockSilence are read from the node's Panel block, not from
                // PanelFPAMIAS. The eleven ActiveEvtPriority entries that follow fill ACTIVEEVT1
                // to ACTIVEEVT11 from indexes 0 to 10.
                mySQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.IsPanel.ToString();
                mySQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Flag.LockSilence.ToString();

                // Activeevt 
                for (int miLoop = 0; miLoop < 11; miLoop++)
                    mySQL = mySQL + "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.ActiveEvtPriority[miLoop].ToString();


                // Joining with "" turns a null MODELLO into empty text. Doubling the single quotes
                // keeps a quote inside the model text from closing the SQL string early.
                mySQL = mySQL + ",'" + ("" + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO).Replace("'", "''") + "'";


                // Metto insieme  EXTRA
                byte EXTRA = 0;
                // Each Extra field is turned into a bit with Convert.ToBoolean, so any nonzero
                // value sets its bit. For example, PPT = 1 and SDCard = 1 with the rest 0 gives
                // EXTRA = 2 + 8 = 10.
                EXTRA = AnchiseFunction.SetBit(EXTRA, 0, Convert.ToBoolean(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.DefaultButtonPos));
                EXTRA = AnchiseFunction.SetBit(EXTRA, 1, Convert.ToBoolean(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.PPT));
                EXTRA = AnchiseFunction.SetBit(EXTRA, 2, Convert.ToBoolean(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.FirePanelSynchro));
                EXTRA = AnchiseFunction.SetBit(EXTRA, 3, Convert.ToBoolean(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.SDCard));
                EXTRA = AnchiseFunction.SetBit(EXTRA, 4, Convert.ToBoolean(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.ChangeRemotely));

                // Bits 5 to 7 of EXTRA are always 0.
                mySQL = mySQL + "," + EXTRA.ToString();




                // FPAM_present is stored as its byte conversion, not as text.
                mySQL = mySQL + "," + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPAM_present).ToString();
                mySQL = mySQL + "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SystemZonesNum.ToString();
                mySQL = mySQL + "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SystemSectorsNum.ToString();



                mySQL += ")";



                // A single insert writes the whole row. If it fails after the delete has run, the
                // node has no PANEL_FPAMIAS row.
                miaCommand = new OleDbCommand(mySQL, miaConn); miaCommand.ExecuteNonQuery();

                
                miaCommand = null;

                myDatasetRW = null; 

                return true;
            }
            catch (Exception ex)
            {
                // As with the other methods, the caller only sees false; the error text goes to
                // the message box.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
    }
}
